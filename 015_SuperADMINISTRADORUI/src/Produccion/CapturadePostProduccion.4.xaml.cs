/*
 * Handles the raw-material (components) grid and the save step of the post-production capture
 * page. A key typed in the components grid is looked up on the server, and the article it returns
 * fills the selected row. That lookup then starts a second request for cost and available stock,
 * which it stores on the row and in _existeciaDisponible. Other helpers turn identified-article
 * lists into delimited strings, check a quantity against stock, read whether the company has the
 * POST_PRODUCCION module, and build reserved-serial records from the selected production row.
 * GuardarMovimientodeProduccion sends the whole movement and rebinds the page to what the server
 * returns. _saving and _buscandoArticulo are shared flags that keep these asynchronous steps from
 * running twice.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Structs;
using System.Text;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadePostProduccion : PaginaBase
    {
        #region buscar claves
        private void BuscarArticuloCapturadoMateriasPrimas()
        {
            // Marks a lookup as in progress. It is cleared after the first response, in the alert
            // callbacks, by the one-shot timer below, or at once when the trimmed key is empty.
            _buscandoArticulo = true;
            HabilitadesHabilitaColumnasGrid(false);
            ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text = ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text.Trim();
            // An empty key, after trimming, only clears the flag: no request is sent and no alert
            // is shown.
            if (((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text != "")
            {
                if (((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text != "")
                {
                    //Antes de busducar la clave antes debe de heberse armado la clave correctamente de acuerdo a la mascara definida para la llave
                    ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text, _mascaraCapturaClave);

                    // The busy indicator stays on until the cost-and-stock response is processed
                    // or the not-found alert is shown.
                    this.busy_CapturadePostProduccion.IsBusy = true;
                    // Looks the key up for the selected company and branch, with idCliente 0 and
                    // esTraspaso false.
                    var WS = new AjaxRequest
                    {
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                        Params = new Dictionary<string, object> {
                            {"clave",((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text},
                            {"empresa",this.cboEmpresa.SelectedId},
                            {"sucursal",this.cboSucursal.SelectedId},
                            {"idCliente",0},
                            {"esTraspaso",false}
                        },
                    };
                    // The response handler runs asynchronously. By then the selected row should
                    // still be the one whose key was typed, because each write below goes to
                    // ObtenerItemSeleccionadoMateriasPrimas().
                    WS.AjaxResponse += (s, a) =>
                    {
                        // An empty result means the key was not found, and the else branch shows
                        // the error alert. A non-empty result is deserialized into an ArticuloDTO.
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                        //Mandar Obtener la cuenta de inventario asociada al artículo
                        var artDTO = ((ArticuloDTO)(JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result)));
                            // The name and unit-of-measure labels, the normalized key, the
                            // article, its inventory account and the consumption concept are all
                            // copied onto the selected component row and its editors.
                            if (artDTO != null)
                            {
                                ((Etiqueta)this.GridMateriasPrimas.ObtenerControlColumna(1)).Text = artDTO.Nombre;
                                ((Etiqueta)this.GridMateriasPrimas.ObtenerControlColumna(4)).Text = artDTO.UnidadMedidaUno.Nombre;
                                ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text = artDTO.Clave;
                                // The last article found is kept in a field so that later
                                // conversion handling can read it.
                                _articuloConversion = artDTO;
                                ObtenerItemSeleccionadoMateriasPrimas().ArticuloServicio = artDTO;
                                ObtenerItemSeleccionadoMateriasPrimas().CuentaInventario = artDTO.CuentaSAInventario;
                                // Each component looked up this way is tagged with the
                                // CONSUMO_MATERIALES_PRODUCCION entry/exit concept, by id only.
                                ObtenerItemSeleccionadoMateriasPrimas().ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = (int)enumPreConceptoEntradaSalida.CONSUMO_MATERIALES_PRODUCCION };
                                ((ComboText)this.GridMateriasPrimas.ObtenerControlColumna(2)).SelectedId = artDTO.CuentaSAInventario.Id;
                                // Serial and customs-info handling are kept page-wide from the
                                // article most recently found, not per row.
                                _manejaSerie = artDTO.ManejoSerie;

                                _manejaInfoAduanera = artDTO.ManejoInfoAduanera;
                                // The capture format of the quantity column (5) is only changed
                                // while the grid is in edit mode. "15.0" is used for articles with
                                // NoManejaDecimales and "15.4" otherwise.
                                if (this.GridMateriasPrimas.EsEdicion)
                                {
                                    if (artDTO.NoManejaDecimales)
                                    {
                                        ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(5)).FormatoCaptura = "15.0";
                                    }
                                    else
                                    {
                                        ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(5)).FormatoCaptura = "15.4";
                                    }
                                }
                                // _manejaConversiones follows ActivarConversiones on the article
                                // just found.
                                if (artDTO.ActivarConversiones)
                                {
                                    _articuloConversion = artDTO;
                                    _manejaConversiones = true;
                                }
                                else
                                    _manejaConversiones = false;
                                decimal Costo = 0;
                                string UnidadDeMedidaSeleccionada = "";
                                if (!string.IsNullOrEmpty(UnidadDeMedidaSeleccionada))
                                {
                                    Costo = decimal.Parse(UnidadDeMedidaSeleccionada);
                                }
                                // Company, branch and account ids are read into locals before the
                                // second request is built.
                                int idEmpresa = this.cboEmpresa.SelectedId;
                                int idSucursal = this.cboSucursal.SelectedId;
                                int idCuentaInventario = artDTO.CuentaSAInventario.Id;
                                // The second request asks for stock and final cost of this article
                                // in its inventory account, with consultarCantidadProceso set to
                                // true.
                                var ws2 = new AjaxRequest
                                {
                                    Uri = "Inventarios/ObtenerExistenciayCostoFinal",
                                    Params = new Dictionary<string, object> {
                        {"idEmpresa",idEmpresa},
                        {"idSucursal",idSucursal},
                        {"idCuentaInventario",idCuentaInventario},
                        {"idArticulo",artDTO.Id},
                        {"consultarCantidadProceso",true}
                    }
                                };
                                // This runs only after the first response has been handled, so the
                                // two server calls always happen in this order.
                                ws2.AjaxResponse += (ss, aa) =>
                                {
                                    if (aa.Error == null)
                                    {
                                        // The result is a list of strings. Index 0 is parsed as
                                        // the cost and index 1 as available stock, so the list
                                        // needs at least two entries. Both are parsed with
                                        // decimal.Parse.
                                        var Resultado = (List<string>)JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                                        if (Resultado.Count > 0)
                                        {
                                            Costo = decimal.Parse(Resultado[0]);
                                            _existeciaDisponible = decimal.Parse(Resultado[1]);
                                            string cantidad = ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(5)).Text;

                                            if (!string.IsNullOrEmpty(cantidad))
                                            {
                                                decimal.Parse(cantidad);
                                            }
                                            // The busy indicator and column re-enabling are only
                                            // done when the list is non-empty.
                                            busy_CapturadePostProduccion.IsBusy = false;
                                            HabilitadesHabilitaColumnasGrid(true);

                                            // Stock and cost go onto the row's ArticuloServicio.
                                            // _existeciaDisponible also keeps the stock value for
                                            // the page. Focus then moves to the account combo in
                                            // column 2.
                                            ObtenerItemSeleccionadoMateriasPrimas().ArticuloServicio.Existencia = _existeciaDisponible;
                                            ObtenerItemSeleccionadoMateriasPrimas().ArticuloServicio.Costo = Costo;
                                            var index = GridMateriasPrimas.IndiceSeleccionado;
                                            ((ComboText)this.GridMateriasPrimas.ObtenerControlColumna(2)).Foco();
                                        }
                                    }
                                    else
                                    {
                                        // On a request error, only the local cost is reset; the
                                        // row keeps whatever values it had.
                                        Costo = 0;
                                    }
                                };//end ws response
                                ws2.Request();
                            }
                            // The lookup flag is cleared as soon as the first response has been
                            // handled, before the second response arrives.
                            _buscandoArticulo = false;
                        }
                        else
                        {
                            busy_CapturadePostProduccion.IsBusy = false;
                            HabilitadesHabilitaColumnasGrid(true);
                            // On the not-found path, the alert callback returns focus to the key
                            // cell, zeroes CostoUnitario on the selected row and then clears the
                            // lookup flag.
                            string Mensaje = "La Clave del Artículo/Servicio no existe o no es válida..";
                            CajaAlerta.Mostrar(
                                Mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal,
                                (ar, sw) =>
                                {
                                    ((CajaTexto)(this.GridMateriasPrimas.ObtenerControlColumna(0))).Foco(100);
                                    ObtenerItemSeleccionadoMateriasPrimas().CostoUnitario = 0;
                                    _buscandoArticulo = false;
                                });
                        }
                    };//end RES CLAVE ARTICULO



                    // The request is asynchronous, so the timer line below runs before any
                    // response.
                    WS.Request();

                    // This clears _buscandoArticulo through a one-shot timer (1000), so the flag
                    // does not rely only on a response arriving.
                    Tools.TimerUnaSolaVez(1000, (snd, argu) => _buscandoArticulo = false);
                }
                else if (((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(0)).Text != "")
                {
                    // This branch is reached when the key is "0": the outer check excludes an
                    // empty key and the inner check rejects "0". The user is told the key is
                    // invalid.
                    busy_CapturadePostProduccion.IsBusy = false;
                    HabilitadesHabilitaColumnasGrid(true);
                    string Mensaje = "La Clave capturada del Artículo/Servicio no es válida.";
                    CajaAlerta.Mostrar(
                        Mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal,
                        (ar, sw) =>
                        {
                            ((CajaTexto)(this.GridMateriasPrimas.ObtenerControlColumna(0))).Foco(100);
                            ObtenerItemSeleccionadoMateriasPrimas().CostoUnitario = 0;
                            _buscandoArticulo = false;
                        });
                }
                else
                {
                    busy_CapturadePostProduccion.IsBusy = false;
                    HabilitadesHabilitaColumnasGrid(true);
                    ((CajaTexto)this.GridMateriasPrimas.ObtenerControlColumna(1)).IsEnabled = false;
                    string Mensaje = "Debe capturar una clave de Artículo/Servicio.";
                    CajaAlerta.Mostrar(
                        Mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal,
                        (ar, sw) =>
                        {
                            ((CajaTexto)(this.GridMateriasPrimas.ObtenerControlColumna(0))).IsEnabled = true;
                            ((CajaTexto)(this.GridMateriasPrimas.ObtenerControlColumna(0))).Foco(100);
                            ObtenerItemSeleccionadoMateriasPrimas().CostoUnitario = 0;
                            _buscandoArticulo = false;
                        });
                }
            }
            else
                _buscandoArticulo = false;
        }

        #endregion

        #region todos los demas métodos

        private void LimpiarTotalesPantalla()
        {
        }
        /// <summary>
        /// Casts the production grid's selected item to PostProduccionDetalle. ValidaExistencia and
        /// GenerarSerieApartada read the selected row through this method.
        /// </summary>
        private PostProduccionDetalle ObtenerItemSeleccionado()
        {
            return ((PostProduccionDetalle)(this.gridProduccion.ItemSeleccionado));
        }
        /// <summary>
        /// Same cast for the components grid. The article-lookup code writes through it several
        /// times, each time reading the grid's current selection.
        /// </summary>
        private PostProduccionComponentesDetalle ObtenerItemSeleccionadoMateriasPrimas()
        {
            return ((PostProduccionComponentesDetalle)(this.GridMateriasPrimas.ItemSeleccionado));
        }
        /// <summary>
        /// Serializes identified articles for the server. Each item has ten fields joined by '¬',
        /// items are joined by '~', and the trailing '~' is removed. An empty list gives an empty
        /// string.
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista)
        {
            StringBuilder cad = new StringBuilder();
            string cadenaLimpio = string.Empty;
            string fechaCosteo;
            string fechaEntrada;
            string numeroPedimento;
            string aduana;
            string agenciaAduanal;
            string fechaPedimento;
            string fechaEmbarque;
            string idCosteo;
            string idInformacionAduanera;
            // Every field is reset at the start of each item, so values from one article never
            // leak into the next.
            foreach (ArticuloIdentificado AID in lista)
            {
                fechaCosteo = "";
                fechaEntrada = "";
                numeroPedimento = "";
                aduana = "";
                agenciaAduanal = "";
                fechaPedimento = "";
                fechaEmbarque = "";
                idCosteo = string.Empty;
                idInformacionAduanera = string.Empty;
                // A costing id of 0 is written as an empty field rather than "0".
                if (AID.IdArticuloCosteoId != 0) idCosteo = AID.IdArticuloCosteoId.ToString();
                // Customs fields stay empty when there is no IdInformacionAduanera. The pedimento
                // date is only formatted when it is set.
                if (AID.IdInformacionAduanera != null)
                {
                    idInformacionAduanera = AID.IdInformacionAduanera.Id.ToString();
                    numeroPedimento = AID.IdInformacionAduanera.NumeroPedimento.ToString();
                    aduana = AID.IdInformacionAduanera.Aduana;
                    agenciaAduanal = AID.IdInformacionAduanera.AgenciaAduanal;
                    if (AID.IdInformacionAduanera.FechaPedimento != null)
                    {
                        DateTime fecha = Convert.ToDateTime(AID.IdInformacionAduanera.FechaPedimento);
                        fechaPedimento = fecha.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                }
                if (AID.FechaEntrada != null)
                {
                    DateTime fecha = Convert.ToDateTime(AID.FechaEntrada);
                    fechaEntrada = fecha.ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (AID.FechaSalida != null)
                {
                    // FechaSalida fills the fourth field, the one held in fechaCosteo.
                    DateTime fecha = Convert.ToDateTime(AID.FechaSalida);
                    fechaCosteo = fecha.ToString("yyyy/MM/dd HH:mm:ss");
                }

                // Field order: Id, costing id, entry date, exit date, Serie, customs id, pedimento
                // number, pedimento date, aduana, agencia aduanal. For example, Id 5 with serie
                // "S1" and nothing else set gives "5¬¬¬¬S1¬¬¬¬¬".
                cad.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}",
                    AID.Id.ToString(),
                    idCosteo,
                    fechaEntrada,
                    fechaCosteo,
                    AID.Serie,
                     idInformacionAduanera,
                    numeroPedimento,
                    fechaPedimento,
                    aduana,
                    agenciaAduanal));
                cad.Append("~");
            }//termina el recorrido de las series
            cadenaLimpio = (cad).ToString();
            // The length check keeps Substring from running on an empty string when the list had
            // no items.
            if (!string.IsNullOrEmpty(cadenaLimpio))
                cadenaLimpio = cadenaLimpio.Substring(0, cadenaLimpio.Length - 1);
            return string.Format("{0}", cadenaLimpio);

        }
        /// <summary>
        /// Returns false and shows an alert only when the quantity is greater than the stock. Equal
        /// values pass: 8 against 8 is true, 10 against 8 is false.
        /// </summary>
        private bool ValidaExistencia(decimal cantidad, decimal existenciaDisponible)
        {
            bool bandera;
            bandera = true;
            if (cantidad > existenciaDisponible)
            {
                bandera = false;
                // The amount in the message comes from the _existeciaDisponible field, not from
                // the existenciaDisponible parameter.
                string Mensaje = "No hay existencia suficiente para Aplicar la Salida.  Existencia disponible [ " + _existeciaDisponible.ToString() + "] ";
                CajaAlerta.Mostrar(
                    Mensaje, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Normal,
                    (ar, sw) =>
                    {
                        ((CajaTexto)(this.gridProduccion.ObtenerControlColumna(7))).Foco(100);
                        // After the alert is closed, focus goes to column 7 of the production grid
                        // and the selected row's Cantidad is set to 0.
                        ObtenerItemSeleccionado().Cantidad = 0;
                    });
            }
            return bandera;
        }
        public void VerificarModulosEmpresa()
        {
            // The answer arrives in a callback, so _manejaModuloProduccion only reflects the
            // selected company after that callback has run.
            ServiciosEmpresa.VerificarModuloEmpresa(this.cboEmpresa.SelectedId, enumModulosEmpresa.POST_PRODUCCION, (s, a) =>
            {
                _manejaModuloProduccion = (bool)s;
            });
        }
        public void ObtenerListadeSeriesApartadas()
        {
        }
        public void ObtenerSerieArticuloenProcesoPorDetalle()
        {
            var pp = (PostProduccion)this.ctrlAP.Entidad;
            // Does nothing unless the POST_PRODUCCION module flag is set. It relies on
            // VerificarModulosEmpresa having already completed.
            if (_manejaModuloProduccion)
            {
                ListaSerieArticuloServicioProceso lista = new ListaSerieArticuloServicioProceso();
                int orden = 1;
                foreach (PostProduccionDetalle det in this.gridProduccion.ObtenerListaDatos())
                {
                    // Rows with no article (Id 0) and rows whose article class is SERVICIOS are
                    // passed over.
                    if (det.ArticuloServicio.Id > 0 && det.ArticuloServicio.ClaseArticulo.Clave != (int)SuperADMINISTRADOR.UI.Core.Enumeraciones.enumClaseArticulo.SERVICIOS)
                    {
                        bool salidasSinExistencia = det.ArticuloServicio.SalidasSinExistencia;
                    }
                    orden++;
                }
                //guardar
                ServiciosSerieArticuloProceso.GuardarServiciosSerieArticuloServicioProceso(lista, (send, argu) =>
                {
                    if ((bool)send)
                        lista = new ListaSerieArticuloServicioProceso();
                });
            }
        }
        /// <summary>
        /// Builds one reserved-serial record from the production row selected now, the selected
        /// company and branch, and the connected user. orden defaults to 0 and TipoComprobante is
        /// left null.
        /// </summary>
        public SerieArticuloServicioProceso GenerarSerieApartada(ArticuloIdentificado aid, int orden = 0)
        {
            SerieArticuloServicioProceso sp = new SerieArticuloServicioProceso();
            sp.Articulo = ObtenerItemSeleccionado().ArticuloServicio;
            sp.CuentaInventario = ObtenerItemSeleccionado().CuentaInventario;
            sp.Empresa = new EmpresaDTO() { Id = cboEmpresa.SelectedId };
            sp.Orden = orden;
            sp.Serie = aid.Serie;
            sp.Sucursal = new SucursalDTO() { Id = cboSucursal.SelectedId };
            sp.TipoComprobante = null;
            sp.Usuario = new UsuarioDTO() { Id = Principal.DatosConexion.idUsuario };
            return sp;
        }
        #endregion

        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
        }

        private void GuardarMovimientodeProduccion()
        {
            ((BarraBotones)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = false;
            // The toolbar and production grid are disabled before anything else, so the user
            // cannot trigger the save again.
            this.gridProduccion.IsEnabled = false;
            // _saving stops a second save request from being sent while one is still in flight.
            if (!_saving)
            {
                ///********Verificar la fecha mínima de proceso***************************
                if (Principal.PermisosUsuario.FechaMinimaProceso != null)
                {
                    // A movement dated before the user's minimum process date is rejected. The
                    // alert callback re-enables the controls, and the method returns before
                    // _saving is set.
                    if (this.cfFechaDesde.Fecha < Principal.PermisosUsuario.FechaMinimaProceso)
                    {
                        string Mensaje;
                        Mensaje = "La Fecha del movimiento es menor que la fecha mínima de proceso :[" + Principal.PermisosUsuario.FechaMinimaProceso.Value.ToShortDateString() + "]";
                        CajaAlerta.Mostrar(
                            Mensaje, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Normal,
                            (aa, gg) =>
                            {
                                this.cfFechaDesde.Foco(100);
                                ((BarraBotones)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                                this.gridProduccion.IsEnabled = true;
                            });

                        return;
                    }
                }
                // _saving is set only after validation passes. Both the success path and the
                // error-alert callback reset it.
                _saving = true;

                string Trazabilidad = string.Empty;
                // Both detail strings are built before the request, from the grids' current data.
                string detallePostProduccion = obtenerCadenaDetalle();
                string detalleComponenetesPostProduccion = obtenerCadenaDetalleComponentes();
                busy_CapturadePostProduccion.IsBusy = true;
                // Parameters include a folio parsed with int.Parse from txtFolio, so the box must
                // hold a whole number. Applied and cancelled are sent as false with empty dates
                // and zero concept ids.
                var WS = new AjaxRequest
                {
                    Uri = "Produccion/SavePostProduccionSL",
                    Params = new Dictionary<string, object> {
                {"id",((PostProduccion)this.ctrlAP.Entidad).Id},
                {"idEmpresa",(int)(this.cboEmpresa).SelectedId},
                {"idSucursal",(int)(this.cboSucursal).SelectedId},
                {"fecha", ((DateTime)(this.cfFechaDesde.Fecha)).ToString("yyyy-MM-dd")},
                {"hora","" },
                {"folio", int.Parse(this.txtFolio.Text) },
                {"trazabilidad",string.Format(Trazabilidad) },
                {"turno",this.cboTurno.SelectedId},
                {"detallePostProduccion",detallePostProduccion},
                {"detalleComponenetesPostProduccion",detalleComponenetesPostProduccion},
                {"aplicada", false },
                {"fechaAplicada", "" },
                {"horaAplicada", "" },
                {"idConceptodeEntrada",0},
                {"idConceptodeSalida",0},
                {"fechaCancelada", "" },
                {"horaCancelada", "" },
                {"cancelada", false },
                {"observaciones", this.txtObservaciones.Text.Replace("\"","_comilla_")},
                {"idJefedeTurno", this.cboJefeDeTurno.SelectedId },
                {"idUsuarioElabora",Principal.DatosConexion.idUsuario},
                {"idUsuarioCancela",Principal.DatosConexion.idUsuario}
            }

                };
                // A non-empty result is treated as the saved PostProduccion. An empty result shows
                // the save-error alert.
                WS.AjaxResponse += (s, a) =>
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var ent = new PostProduccion();
                        ent = (PostProduccion)(JsonManager.ConvertJsonToObject(typeof(PostProduccion), a.Result));
                        // This reverses the "_comilla_" escaping applied to observaciones when
                        // sending, restoring double quotes.
                        ent.Observaciones = ent.Observaciones.Replace("_comilla_", "\"");
                        this.ctrlAP.Entidad = ((PostProduccion)ent);
                        // IdAnterior is only updated when the server returned a non-zero Id.
                        if (((PostProduccion)this.ctrlAP.Entidad).Id != 0)
                            this.ctrlAP.IdAnterior = ((PostProduccion)this.ctrlAP.Entidad).Id;
                        //Es importante actualizar el datacontext de tu layoutroot, de lo 
                        //contrario al hacer databinding no se acualizaran los registros.
                        LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                        PonerlaHoraMovimiento();

                        // The parent PaginaBase of txtFolio supplies the toolbar, which is
                        // switched with ModificarBarra(false) while the new button is hidden.
                        var p = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtFolio, "");
                        PonerFechayHoradeCancelacion();
                        BarraBotones barra = p.ObtenerBarraBotones();
                        barra.ModificarBarra(false);
                        this.ctrlAP.OcultarNuevo();

                        _desdeFolio = false;
                        _esFecha=false;
                        _seleccionoTipoPoliza = false;
                        // After a successful save, the locally stored last-capture file for this
                        // page is deleted.
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                        busy_CapturadePostProduccion.IsBusy = false;
                        MostrarOcultarTextoCancelado(((PostProduccion)this.ctrlAP.Entidad));
                        // For new movements, the user is told when the server used a folio other
                        // than _folioAGrabar. For example, requesting 120 and getting 121 back
                        // produces the notice.
                        if (!_esSoloModificacion)
                        {
                            if (_folioAGrabar != 0)
                            {
                                if (_folioAGrabar != ((PostProduccion)this.ctrlAP.Entidad).Folio)
                                {
                                    string Mensaje = "El Folio con el que se grabó el Movimiento es [ " + ((PostProduccion)this.ctrlAP.Entidad).Folio.ToString() + " ] \nDebido a que el Folio anterior [" + _folioAGrabar.ToString() + "] ya fue utilizado";
                                    CajaAlerta.Mostrar(
                                        Mensaje, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Normal,
                                        null);
                                    _folioAGrabar = 0;
                                    _esSoloModificacion = false;
                                }
                            }
                        }
                        // Flags are reset and both grids and the toolbar re-enabled, then the
                        // record count and totals are refreshed for the saved entity.
                        _saving = false;
                        _esSoloModificacion = false;
                        this.GridMateriasPrimas.IsEnabled = true;
                        this.gridProduccion.IsEnabled = true;
                        ((BarraBotones)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                        ctrlAP.TotalRegistros();
                        CalcularTotales(true);
                    }
                    else
                    {
                        // On failure, nothing is re-enabled until the alert is closed. Its
                        // callback clears busy and _saving and re-enables the production grid and
                        // toolbar.
                        string Mensaje = "Ocurrio un error al Guardar la Producción";
                        CajaAlerta.Mostrar(
                            Mensaje, enumTipoAlerta.Info, enumTipoSecuenciaBotones.Normal,
                            (_a, _s) =>
                            {
                                    busy_CapturadePostProduccion.IsBusy = false;
                                    _saving = false;
                                    this.gridProduccion.IsEnabled = true;
                                    ((BarraBotones)this.PaginaBase.ObtenerBarraBotones()).IsEnabled = true;
                            });
                    }

                };//end WSresponse
                // The request is asynchronous. The controls stay disabled until one of the two
                // response paths above runs.
                WS.Request();
            }
        }
    }
}
