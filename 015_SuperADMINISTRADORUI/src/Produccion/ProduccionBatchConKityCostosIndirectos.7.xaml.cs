/*
 * Part of a production screen for kits with direct and indirect costs, covering component lookup,
 * delimited-string building for inventory movements, and assorted page helpers. A typed article
 * key in the components grid is normalized through the capture mask and sent to the server. The
 * reply fills the selected row, then a chained second request loads cost and stock into that row's
 * article. `_buscandoArticulo` marks a lookup in progress, and the busy indicator plus the enabled
 * state of the quantity column are toggled around the requests. Other methods turn
 * identified-article and lot lists into `¬`/`~` strings, read user permissions, check the
 * inventory module, recover an unsaved capture from isolated storage, export the grid and open
 * catalogs.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Text;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Looks up the key in column 0 of the selected component row and fills that row: name,
        /// key, article, account, unit, cost, stock and a default concept. A row must be selected,
        /// because `ObtenerItemSeleccionado()` is dereferenced without a null check. Quantity
        /// editing stays disabled until the second server reply arrives or an alert is shown.
        /// </summary>
        private void BuscarArticuloCapturado()
        {
            // Raised for the whole lookup. It is cleared on an empty key, when an alert is closed,
            // after the first reply, or by the one-second timer further down.
            _buscandoArticulo = true;
            // Blocks the quantity column so no amount is typed before the article's cost and stock
            // are known.
            HabilitadesHabilitaColumnasGrid(false);
            ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text = ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text.Trim();
            // An empty key simply ends the lookup with no message, through the final else branch.
            if (((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text != "")
            {
                if (((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text != "0" && ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text != "")
                {
                    ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text,_mascaraCapturaClave);
                    busy_ProduccionUnitaria.IsBusy = true;
                    new AjaxRequest()
                    {
                        // First request: resolves the key for the chosen company and branch, with
                        // client id 0 and not as a transfer.
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                        Params = new Dictionary<string, object>(){
                        {"clave", ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text},
                        {"empresa", cboEmpresa.SelectedId},
                        {"sucursal", cboSucursal.SelectedId},
                        {"idCliente",0},
                        {"esTraspaso",false}
                        },
                        AjaxResponse = (object s, UploadStringCompletedEventArgs a) =>
                        {
                            // An empty reply means the key was not found and goes to the "does not
                            // exist" alert below.
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                // The JSON reply is turned into an `ArticuloDTO`. When this yields
                                // null nothing more happens in this branch except clearing the
                                // search flag.
                                ArticuloDTO ase = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);

                                if (ase != null)
                                {
                                    ((Etiqueta)(gridComponentes.ObtenerControlColumna(1))).Text = ase.Nombre;
                                    ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text = ase.Clave;
                                    // The article is kept as the conversion article in every case;
                                    // the flag below records whether it actually uses conversions.
                                    _articuloConversion = ase;
                                    // The selected row now holds the article instance, and the
                                    // second reply later writes stock and cost into this same
                                    // object.
                                    ObtenerItemSeleccionado().Articulo = ase;
                                    _manejaSerie = ase.ManejoSerie;
                                    _manejaInfoAduanera = ase.ManejoInfoAduanera;
                                    if (ase.ActivarConversiones)
                                    {
                                        _articuloConversion = ase;
                                        _manejaConversiones = true;
                                    }
                                    else
                                    {
                                        _manejaConversiones = false;
                                    }
                                    // Cost starts at zero; the fixed string `"0"` parses to 0, and
                                    // the real cost only comes from the stock-and-cost reply.
                                    decimal _Costo = 0;
                                    string articuloCosto = "0";

                                    if (!string.IsNullOrEmpty(articuloCosto))
                                    {
                                        _Costo = decimal.Parse(articuloCosto);
                                    }


                                    // Chooses the inventory account for the cost query. Example:
                                    // with `_noModificarCuentaEnGrid` true and row account 7,
                                    // account 7 is used; with it false, the article's own
                                    // inventory account always wins.
                                    int idCuenta = 0;
                                    int idEmpresa = ((int)cboEmpresa.SelectedId);
                                    int idSucursal = ((int)cboSucursal.SelectedId);

                                    if (ObtenerItemSeleccionado().CuentaInventario != null)
                                    {
                                        idCuenta = ObtenerItemSeleccionado().CuentaInventario.Id;
                                    }
                                    else
                                    {
                                        idCuenta = (int)ase.CuentaSAInventario.Id;
                                    }

                                    if (!_noModificarCuentaEnGrid)
                                    {
                                        idCuenta = (int)ase.CuentaSAInventario.Id;
                                    }

                                    // Second request: stock and final cost of the article for
                                    // company, branch and account, with quantities in process
                                    // included.
                                    AjaxRequest solicitudExistencia = new AjaxRequest()
                                    {
                                        Uri = "Inventarios/ObtenerExistenciayCostoFinal",
                                        Params = new Dictionary<string, object>(){
                                            {"idEmpresa",idEmpresa},
                                            {"idSucursal",idSucursal},
                                            {"idCuentaInventario",idCuenta},
                                            {"idArticulo",ase.Id},
                                            {"consultarCantidadProceso",true}}
                                    };
                                    solicitudExistencia.AjaxResponse += (object ss, UploadStringCompletedEventArgs aa) =>
                                    {
                                        // On error only the local cost is reset to zero, and the
                                        // row is not changed.
                                        if (aa.Error == null)
                                        {
                                            // The reply is a list of strings: index 0 is the cost
                                            // and index 1 the available stock, both parsed as
                                            // decimals.
                                            List<string> controlesConsulta = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                                            //La cantidad obligatoriamente debe de traer datos son los que me arma el costo del articulo
                                            if (controlesConsulta.Count > 0)
                                            {
                                                _Costo = decimal.Parse(controlesConsulta[0]);
                                                _existeciaDisponible = decimal.Parse(controlesConsulta[1]);
                                                CajaTexto cont = (CajaTexto)gridComponentes.ObtenerControlColumna(2);
                                                string cadena = cont.Text;
                                                // Empty quantity text counts as zero.
                                                decimal _cantidad = 0;
                                                if (!string.IsNullOrEmpty(cadena))
                                                {
                                                    _cantidad = decimal.Parse(cadena);
                                                }
                                                // Only after a successful cost reply are the busy
                                                // indicator and quantity column released.
                                                busy_ProduccionUnitaria.IsBusy = false;
                                                HabilitadesHabilitaColumnasGrid(true);
                                                ObtenerItemSeleccionado().Articulo.Existencia = _existeciaDisponible;
                                                ObtenerItemSeleccionado().Articulo.Costo = _Costo;
                                                // When the grid may not override the account, a row
                                                // account already set by the user is kept; otherwise
                                                // the article's account replaces it.
                                                if (!_noModificarCuentaEnGrid)
                                                {
                                                    ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO() { Id = ase.CuentaSAInventario.Id, Clave = ase.CuentaSAInventario.Clave, Nombre = ase.CuentaSAInventario.Nombre };
                                                }
                                                else
                                                {
                                                    if (ObtenerItemSeleccionado().CuentaInventario == null)
                                                    {
                                                        ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO() { Id = ase.CuentaSAInventario.Id, Clave = ase.CuentaSAInventario.Clave, Nombre = ase.CuentaSAInventario.Nombre };
                                                    }
                                                }
                                                // Column 3 shows the abbreviation of the article's
                                                // first unit of measure, and focus then moves to the
                                                // quantity column.
                                                ObtenerItemSeleccionado().UnidadMedidaUno = ase.UnidadMedidaUno;
                                                ((Etiqueta)(gridComponentes.ObtenerControlColumna(3))).Text = ase.UnidadMedidaUno.Abreviacion;
                                                ((CajaTexto)(gridComponentes.ObtenerControlColumna(2))).Foco(0);
                                                // Rows without a movement concept get the
                                                // production-output concept by id.
                                                if (ObtenerItemSeleccionado().ConceptoES == null)
                                                {
                                                    ObtenerItemSeleccionado().ConceptoES = new ConceptoEntradaSalida() { Id = _idConceptoInventarioSalidasProduccion };
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _Costo = 0;
                                        }

                                    };
                                    // Sent from inside the first callback, so the two requests
                                    // always run in sequence.
                                    solicitudExistencia.Request();
                                }
                                // Cleared once the first reply is handled, while the
                                // stock-and-cost request may still be pending.
                                _buscandoArticulo = false;
                            }
                            else
                            {
                                busy_ProduccionUnitaria.IsBusy = false;
                                HabilitadesHabilitaColumnasGrid(true);
                                // Unknown key: the indicator and quantity column are released, and
                                // closing the alert returns focus to the key column.
                                CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                                {
                                    ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Foco(100);
                                    _buscandoArticulo = false;
                                }, "", "_Aceptar");

                            }
                        }
                    }.Request();
                    // One second after the first request is sent, the flag is cleared whatever
                    // state the requests are in.
                    int milisegundos = 1000;
                    VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(milisegundos, (snd, argu) =>
                    {
                        _buscandoArticulo = false;
                    });
                }
                else
                {
                    // Reached when the trimmed key is `"0"`. Closing the alert puts focus back on
                    // the key column and ends the search.
                    if (((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Text != "")
                    {
                        busy_ProduccionUnitaria.IsBusy = false;
                        HabilitadesHabilitaColumnasGrid(true);
                        CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                        {
                            ((CajaTexto)(gridComponentes.ObtenerControlColumna(0))).Foco(100);
                            _buscandoArticulo = false;
                        }, "", "_Aceptar");

                    }
                    else
                    {
                        busy_ProduccionUnitaria.IsBusy = false;
                        HabilitadesHabilitaColumnasGrid(true);
                        ((CajaTexto)(gridComponentes.ObtenerControlColumna(1))).IsEnabled = false;

                        // In this branch column 1 is disabled while the alert is open and is
                        // enabled and focused again when it closes.
                        CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                        {
                            ((CajaTexto)(gridComponentes.ObtenerControlColumna(1))).IsEnabled = true;
                            ((CajaTexto)(gridComponentes.ObtenerControlColumna(1))).Foco(100);
                            _buscandoArticulo = false;
                        }, "", "_Aceptar");
                    }
                }
            }
            else
            {
                _buscandoArticulo = false;

            }

        }
        /// <summary>
        /// Casts the grid's selected item to the component-row type. A selection of another type
        /// throws on the cast.
        /// </summary>
        private ProduccionUnitariaArticulosComponentes ObtenerItemSeleccionado()
        {
            return (ProduccionUnitariaArticulosComponentes)gridComponentes.ItemSeleccionado;
        }
        /// <summary>
        /// Same as the component version, but for the direct/indirect cost grid.
        /// </summary>
        private ProduccionUnitariaCostoDirectoIndirecto ObtenerItemSeleccionadoCostosDI()
        {
            return (ProduccionUnitariaCostoDirectoIndirecto)gridDirectosIndirectos.ItemSeleccionado;
        }
        /// <summary>
        /// Joins identified articles into one string for the second inventory movement. Each
        /// article gives 10 fields split by `¬`, and records are split by `~`. Example: two
        /// articles give `rec1~rec2`, and an empty list gives an empty string.
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista)
        {
            StringBuilder sb = new StringBuilder();
            string cadena = string.Empty;
            foreach (ArticuloIdentificado articulo in lista)
            {
                //Llenar datos con formato para la cadena del store procedure del segundo movimiento de inventario 
                string fechaEntrada = "";
                // Optional fields stay empty strings, so every record keeps its 10 positions even
                // without customs data or an exit date.
                string fechaSalida = "";
                string fechaPedimento = "";
                string agenteAduanal = "";
                string aduana = "";
                string numeroPedimento = "";
                string idInfoAduanera = string.Empty;
                string idArticuloCosteo = string.Empty;

                // A costing id of 0 is sent as an empty field instead of "0".
                if (articulo.IdArticuloCosteoId != 0) { idArticuloCosteo = articulo.IdArticuloCosteoId.ToString(); }

                // The customs fields are filled only when customs information is attached; the
                // customs date is added only when it is present.
                if (articulo.IdInformacionAduanera != null) { 
                    idInfoAduanera = articulo.IdInformacionAduanera.Id.ToString();
                    numeroPedimento = articulo.IdInformacionAduanera.NumeroPedimento.ToString();
                    aduana = articulo.IdInformacionAduanera.Aduana; agenteAduanal = articulo.IdInformacionAduanera.AgenciaAduanal;
                    if (articulo.IdInformacionAduanera.FechaPedimento != null) { fechaPedimento = Convert.ToDateTime(articulo.IdInformacionAduanera.FechaPedimento).ToString("yyyy/MM/dd HH:mm:ss"); }
                }


                // Dates use the `yyyy/MM/dd HH:mm:ss` pattern, for example `2023/01/05 14:30:00`.
                fechaEntrada = Convert.ToDateTime(articulo.FechaEntrada).ToString("yyyy/MM/dd HH:mm:ss");
                if (articulo.FechaSalida != null) { fechaSalida = Convert.ToDateTime(articulo.FechaSalida).ToString("yyyy/MM/dd HH:mm:ss"); }

                sb.Append(String.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~", articulo.Id.ToString(), idArticuloCosteo, fechaEntrada, fechaSalida, articulo.Serie, idInfoAduanera, numeroPedimento, fechaPedimento, aduana, agenteAduanal));
            }
            // Every record ends in `~`, so the last character is cut off to leave separators only
            // between records.
            cadena = sb.ToString();
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Substring(0, cadena.Length - 1);
            }

            return string.Format("{0}", cadena);
        }
        /// <summary>
        /// Joins production-in-process lots into one string for the first inventory movement, with
        /// 16 `¬` fields per lot and `~` between lots. It also writes defaults back into the lots,
        /// so the list it is given is modified.
        /// </summary>
        private string ObtenerCadenaLotesdeInventarioProduccionEnProceso(ListaLotesdeInventarioProduccionEnProceso lista)
        {
            StringBuilder sb = new StringBuilder();
            string cadena = string.Empty;
            foreach (LotesdeInventarioProduccionEnProceso lote in lista)
            {
                //Llenar datos con formato para la cadena del store procedure del primer movimiento de inventario 
                string fechaCaducidad = "";
                string fechaRegistro = "";
                string fechaUltimosMovimientos = "";
                // A date equal to the default `DateTime` (year 1, January 1, which formats as
                // `00010101`) is replaced by the current time.
                if (lote.FechaRegistro.ToString("yyyyMMdd") != "00010101") { fechaRegistro = Convert.ToDateTime(lote.FechaRegistro).ToString("yyyy/MM/dd HH:mm:ss"); }
                else { fechaRegistro = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"); }
                if (lote.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101") { fechaUltimosMovimientos = Convert.ToDateTime(lote.FechaUltimoMovimiento).ToString("yyyy/MM/dd HH:mm:ss"); }
                else { fechaUltimosMovimientos = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"); }
                if (lote.FechaCaducidad != null) { fechaCaducidad = Convert.ToDateTime(lote.FechaCaducidad).ToString("yyyy/MM/dd HH:mm:ss"); }
                // An unnumbered lot takes its one-based position in the list. Example: the third
                // lot with `Numero` 0 becomes 3.
                if (lote.Numero == 0) { lote.Numero = lista.IndexOf(lote) + 1; }
                // A lot without an identifier triggers an informational alert. The loop continues
                // and the record is still appended.
                if (string.IsNullOrEmpty(lote.Identificador))
                {
                    CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                    {
                    }, "", "_Aceptar");
                }
                string descripcion = string.Empty;
                string descripcionAdicional = string.Empty;
                string nombreEstatus = string.Empty;
                if (!string.IsNullOrEmpty(lote.Descripcion)) { descripcion = lote.Descripcion; }
                if (!string.IsNullOrEmpty(lote.DescripcionAdicional)) { descripcionAdicional = lote.DescripcionAdicional; }
                // A lot with no status is given status id 1 on the object itself, so field 14 is
                // never null.
                if (lote.Estatus == null) { lote.Estatus = new TiposdeEstatusdeLotes() { Id = 1 }; }
                if (!string.IsNullOrEmpty(lote.NombreEstatus)) { nombreEstatus = lote.NombreEstatus; }
                sb.Append(String.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~",
                    lote.Id.ToString(),
                    lote.Numero.ToString(),
                    lote.Identificador,
                    fechaRegistro,
                    fechaUltimosMovimientos,
                    fechaCaducidad,
                    lote.CantidadOriginal.ToString(),
                    lote.CantidadEnSalidas.ToString(),
                    lote.CantidadEnEntradas.ToString(),
                    lote.Saldo.ToString(),
                    lote.CantidadMovimientoActual.ToString(),
                    descripcion,
                    descripcionAdicional,
                    lote.Estatus.Id,
                    lote.EsProduccionInterna.ToString(),
                    nombreEstatus
                    ));
            }
            // The trailing `~` is trimmed exactly as in the identified-article string.
            cadena = sb.ToString();
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Substring(0, cadena.Length - 1);
            }

            return string.Format("{0}", cadena);
        }
        /// <summary>
        /// Asks asynchronously whether the selected company has the inventory module and stores the
        /// result when the callback runs. Code that reads `_manejaModuloInventario` earlier still
        /// sees its previous value.
        /// </summary>
        public void VerificarModulosEmpresa()
        {
            ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresa.SelectedId, enumModulosEmpresa.Inventario, (ss, aa) =>
            {
                _manejaModuloInventario = (bool)ss;
            });
        }
        /// <summary>
        /// Only the quantity column (index 2) is toggled; the other grid columns are unaffected.
        /// </summary>
        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
            ((CajaTexto)(gridComponentes.ObtenerControlColumna(2))).IsEnabled = habilitar;
        }
        private void GuardarMovimientodeInventario()
        {
        }
        /// <summary>
        /// The pattern is not anchored, so any matching `HH:mm` substring passes. Example: `12:30`
        /// and `x23:45y` return true, while `24:00` returns false.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
            System.Text.RegularExpressions.Match ms = rg.Match(hora);

            return ms.Success;
        }
        /// <summary>
        /// When the recovery file in isolated storage is not empty, offers to restore the capture.
        /// Answering `SI` re-reads and deserializes it into the page's entity and data context, and
        /// refreshes the button bar. Any other answer deletes the file.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            //Si existe un archivo de recuperación de captura, mostrar mensaje
            string contenidoArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            ProduccionUnitaria ultimaCapturaMI = new ProduccionUnitaria();
            if (contenidoArchivo != "")
            {
                CajaAlerta.Mostrar("Hay una captura previa sin guardar, desea recuperarla?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SecuenciaPregunta, (_a, _c) =>
                {
                    if (_a.ToString().ToUpper() == "SI")
                    {
                        ultimaCapturaMI = (ProduccionUnitaria)JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura));
                        ctrlAP.MostrarNuevo();
                        ctrlAP.Entidad = new ProduccionUnitaria();
                        ctrlAP.Entidad = ultimaCapturaMI;
                        LayoutRoot_Fuente.DataContext = (ProduccionUnitaria)ctrlAP.Entidad;
                        PaginaBase.ObtenerBarraBotones().ModificarBarra();
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                }, "");
            }
        }
        /// <summary>
        /// Fetches the user's other-option permissions, a `|`-separated reply. Field 0 is parsed as
        /// a bool and field 10, trimmed, holds the allowed concepts, so the reply needs at least 11
        /// fields. The callback is invoked afterward with a null sender.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>(){
                        {"idUsuario", PaginaPrincipal.DatosConexion.idUsuario}
                    },
                AjaxResponse = (s, a) =>
                    {
                        string[] valores = a.Result.Split('|');
                        _otrasOpciones = bool.Parse(valores[0]);
                        if (valores[0] != null) { _conceptosPermitidos = valores[10].ToString().Trim(); }
                        else { _conceptosPermitidos = string.Empty; }
                        

                        callback.Invoke(null, new EventArgs());
                    }
            }.Request();
        }
        #region Botones

        /// <summary>
        /// Exports the components grid when it has rows, otherwise shows an information alert.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, EventArgs e)
        {
            if (((List<ProduccionUnitaria>)gridComponentes.FuenteDatos).Count > 0)
            {
                // The file name uses the folio text, left-padded to two digits for the month part
                // (`5` becomes `05`), plus today's date `ddMMyyyy` and a 12-hour `hhmmss` time.
                string nombreArchivo = "Indicadores de Operación del Año "+ txtFolio.Text +" Mes "+ txtFolio.Text.PadLeft(2,'0')+" Generado el"+DateTime.Now.ToString("ddMMyyyy")+"-"+DateTime.Now.ToString("hhmmss");

                gridComponentes.Exportar(nombreArchivo);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Indicadores que exportar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                {
                }, "", "_Aceptar");
            }
        }
        /// <summary>
        /// Same export as the click handler, but the data source is cast to
        /// `ListaProduccionUnitaria` instead of a generic `List`.
        /// </summary>
        private void btnExportarXls_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (((ListaProduccionUnitaria)gridComponentes.FuenteDatos).Count > 0)
            {
                string nombreArchivo = "Indicadores de Operación del Año " + txtFolio.Text + " Mes " + txtFolio.Text.PadLeft(2, '0') + " Generado el" + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");

                gridComponentes.Exportar(nombreArchivo);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Indicadores que exportar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ok, (_a, _b) =>
                {
                }, "", "_Aceptar");
            }
        }

        #endregion

        /// <summary>
        /// Opens the screen registered under the name "Vehículos".
        /// </summary>
        private void cboTipodeIndicador_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Vehículos");
        }
        private void cboAreaSeccionZona_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Builds a generic catalog dialog tied to the location combo, with maintenance and
            // report titles for finished-product locations.
            ctrlCatalogoGenerico tipoCat = new ctrlCatalogoGenerico(cboAreaSeccionZona)
            {
                Icono = new System.Windows.Controls.Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Ubicación del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Ubicación del Producto Terminado",
                EtiquetaTotales = "Ubicaciones del Producto Terminado ",
                Width = 700,
                TituloReporte = "Ubicación del Producto Terminado ",
                TipoEntidadLista = typeof(ListaUbicacionProductoTerminado),
                TipoEntidad = typeof(UbicacionProductoTerminado)

            };
            // Four editable columns: a unique two-character key, name, description, and an
            // inventory-account combo mapped to `CuentaInventario.Id`.
            tipoCat.Columnas = new ListaColumnaGrid
            {
                new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.CajaTextoNormal, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.TextoLargo, PropiedadMapeo = "Clave" },
                new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaTextoNormal, EsObligatorio = false, Longitud = 50, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.TextoLargo, Width = 225, PropiedadMapeo = "Nombre" },
                new ColumnaGrid { Encabezado = "Descripción", TipoEditor = enumTipoEditor.CajaTextoNormal, EsObligatorio = false, Longitud = 500, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.TextoLargo, Width = 240, PropiedadMapeo = "Descripcion" },
                new ColumnaGrid { Encabezado = "Cuenta", TipoEditor = enumTipoEditor.ComboBox, Entidad = "CuentaInventario", AutoCargarCombo = true, EsObligatorio = false, Render = "CuentaInventarioRender", Longitud = 4, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.TextoLargo, Width = 80, PropiedadMapeo = "CuentaInventario.Id" }
            };
            tipoCat.Show();
        }
    }
}
