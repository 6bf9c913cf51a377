/*
 * Supports the inventory movement capture page: it looks up the article key typed in the detail
 * grid, fills the row's name, stock and average cost from two chained server requests, and takes
 * in lot lists returned by lot windows. It also turns identified articles, customs records and
 * lots into text with '¬' between fields and '~' between records, checks a requested quantity
 * against the stock fetched by the lookup, and registers series in process for the grid rows.
 * Shared state lives in page fields: _buscandoArticulo marks a lookup in progress,
 * _existeciaDisponible holds the stock that ValidaExistencia reports, and _manejaModuloInventario,
 * set asynchronously by VerificarModulosEmpresa, gates series registration. Every column control
 * is reached by index through gridDetalleMID.ObtenerControlColumna, so those numbers must match
 * the grid's column order.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using System.Windows.Interop;
using SuperADMINISTRADOR.UI.Costeos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;



#endregion



namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        #region Eventos

        /// <summary>
        /// Handles the closing of a lot window whose sender is the edited lot list; a null sender
        /// leaves the row untouched.
        /// </summary>
        private void ppc_CerrarListaLotes(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListaLotesdeInventario lotes = new ListaLotesdeInventario();
                lotes = (ListaLotesdeInventario)sender;
                // Here the row quantity is the sum of each lot's CantidadMovimientoActual, so lots
                // of 2.5 and 3 give 5.5, which is written to the row and to column 8.
                decimal cantidad = lotes.Sum(p => p.CantidadMovimientoActual);
                // The list is stored on the selected row so that ObtenerCadenaLotesdeInventario
                // can serialize it later; focus then moves to column 11.
                this.ObtenerItemSeleccionado().ListaLotesdeInventario  = lotes;
                this.ObtenerItemSeleccionado().CantidadVenta = cantidad;
                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).Text = cantidad.ToString();
                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(11)).Foco();
            }
        }

        /// <summary>
        /// Same flow as ppc_CerrarListaLotes, but for the other lot window, and it totals a
        /// different lot field.
        /// </summary>
        private void mtto_CerroVentana(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ListaLotesdeInventario lotes = new ListaLotesdeInventario();
                lotes = (ListaLotesdeInventario)sender;
                this.ObtenerItemSeleccionado().ListaLotesdeInventario = lotes;
                // Sums CantidadUltimoMovimiento rather than CantidadMovimientoActual, so the
                // quantity reflects each lot's last movement.
                decimal cantidad = lotes.Sum(p=>p.CantidadUltimoMovimiento);
                this.ObtenerItemSeleccionado().CantidadVenta = cantidad;
                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).Text = cantidad.ToString();

                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(11)).Foco();

            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Resolves the key in column 1 into an article for the selected row, using two
        /// asynchronous requests: the article search, then stock and cost. While it runs,
        /// _buscandoArticulo is true and the editable columns are disabled.
        /// </summary>
        private void BuscarArticuloCapturado()
        {
            // The flag is cleared on every exit path: the stock response, the alert callbacks, the
            // empty-key branch and the one-second timer below.
            _buscandoArticulo = true;
            HabilitadesHabilitaColumnasGrid(false);

            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text = ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text.Trim();
            // An empty key, after trimming, does nothing but clear the flag; a key of "0" goes to
            // the invalid-key alert.
            if (((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text != "")
            {
                if (((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text != "0" && ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                {
                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text = ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text, _mascaraCapturaClave);

                        // The busy indicator stays on until the stock response arrives, until an
                        // alert is raised, or until the search window opens.
                        this.busy_movimientoInventario.IsBusy = true;

                        AjaxRequest ajax = new AjaxRequest();
                        // The request carries the key, company and branch, a client id of 0,
                        // esTraspaso false and the vehicle flag as lowercase text
                        // ("true"/"false").
                        ajax.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL";
                        ajax.Params = new Dictionary<string, object>()
                        {
                            { "clave", ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text },
                            { "empresa", this.cboEmpresa.SelectedId },
                            { "sucursal", this.cboSucursal.SelectedId },
                            { "idCliente", 0 },
                            { "esTraspaso", false },
                            { "esParaVehiculo", this.chkEsParaVehiculo.IsChecked.ToString().ToLower() }
                        };
                        // An empty response means no article matched, and the article search
                        // window opens on column 1 instead.
                        ajax.AjaxResponse = delegate(object sender, UploadStringCompletedEventArgs e)
                        {
                            if (!string.IsNullOrEmpty(e.Result))
                            {
                                ArticuloDTO aTmp = (ArticuloDTO)JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), e.Result);
                                if (aTmp != null)
                                {
                                    // A withdrawn article (Baja has a value) raises an alert and
                                    // keeps column 1 disabled until the user accepts; the if block
                                    // does not return, so the lines after it run in this case as
                                    // well.
                                    if (aTmp.InformacionGenerica.Baja.HasValue)
                                    {
                                        this.busy_movimientoInventario.IsBusy = false;
                                        HabilitadesHabilitaColumnasGrid(true);
                                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = false;

                                        string _mensaje = "El Artículo/Servicio [" + aTmp.Clave + "] capturado esta dado de " +
                                            "BAJA y no puede ser utilizado en esta captura.";
                                        CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                                            delegate(object ar, EventArgs sw)
                                            {
                                                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = true;
                                                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Foco();
                                                // On acceptance the row's CostoUnitarioVenta is
                                                // reset to 0 and the key column can be edited again.
                                                this.ObtenerItemSeleccionado().CostoUnitarioVenta = 0;
                                                _buscandoArticulo = false;
                                            });
                                    }


                                    ((Etiqueta)this.gridDetalleMID.ObtenerControlColumna(2)).Text = aTmp.Nombre;
                                    ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text = aTmp.Clave;
                                    // _articuloConversion, _manejaSerie and _manejaInfoAduanera
                                    // are page fields taken from the found article, so they always
                                    // describe the most recent lookup.
                                    this._articuloConversion = aTmp;
                                    ObtenerItemSeleccionado().ArticuloServicio = aTmp;

                                    _manejaSerie = aTmp.ManejoSerie;
                                    _manejaInfoAduanera = aTmp.ManejoInfoAduanera;

                                    #region Validación decimales

                                    // The format of the quantity column changes only while the
                                    // grid is in edit mode: articles marked NoManejaDecimales get
                                    // "15.0" and all others "15.4".
                                    if (this.gridDetalleMID.EsEdicion)
                                    {
                                        if (aTmp.NoManejaDecimales == true)
                                        {
                                            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).FormatoCaptura = "15.0";
                                        }
                                        else
                                        {
                                            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).FormatoCaptura = "15.4";
                                        }
                                    }
                                    
                                    #endregion
                            
                                    #region Validación de convsersiones 

                                    // _manejaConversiones is reset on every lookup, so it never
                                    // keeps the value left by a previous article.
                                    if (aTmp.ActivarConversiones == true)
                                    {
                                        this._articuloConversion = aTmp;
                                        _manejaConversiones = true;
                                        
                                    }
                                    else
                                    {
                                        _manejaConversiones = false;
                                    }
                                    #endregion


                                    decimal costo = 0;
                                    string importe = ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).Text;
                                    if (!string.IsNullOrEmpty(importe))
                                    {
                                        costo = decimal.Parse(importe);
                                    }


                                    int idEmpresa = this.cboEmpresa.SelectedId;
                                    int idSucursal = this.cboSucursal.SelectedId;
                                    // The inventory account id comes from the combo in column 0,
                                    // so the stock query is scoped to company, branch and that
                                    // account.
                                    int idCuenta = ((ComboText)this.gridDetalleMID.ObtenerControlColumna(0)).SelectedId;

                                    AjaxRequest ajax_CantidadEnProceso = new AjaxRequest();
                                    ajax_CantidadEnProceso.Uri = "Inventarios/ObtenerExistenciayCostoFinal";
                                    ajax_CantidadEnProceso.Params = new Dictionary<string, object>()
                                    {
                                        { "idEmpresa", idEmpresa },
                                        { "idSucursal", idSucursal },
                                        { "idCuentaInventario", idCuenta },
                                        { "idArticulo", aTmp.Id },
                                        { "consultarCantidadProceso", true }
                                    };
                                    // The second response fills column 10 with Existencia and
                                    // column 11 with CostoPromedio, and stores Existencia in
                                    // _existeciaDisponible for the quantity checks in
                                    // ValidaExistencia.
                                    ajax_CantidadEnProceso.AjaxResponse += delegate(object sender2, UploadStringCompletedEventArgs e2)
                                    {
                                        decimal unitarioreal = 0;
                                        this._existeciaDisponible = 0;

                                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(10)).Text = Convert.ToDecimal(VelleLio.Silverlight.Base.JsonManager.GetUniqueValueFromJson(e2.Result, "Existencia")).ToString();
                                        this._existeciaDisponible = Convert.ToDecimal(VelleLio.Silverlight.Base.JsonManager.GetUniqueValueFromJson(e2.Result, "Existencia"));
                                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(11)).Text = Convert.ToDecimal(VelleLio.Silverlight.Base.JsonManager.GetUniqueValueFromJson(e2.Result, "CostoPromedio")).ToString();
                                        unitarioreal = Convert.ToDecimal(VelleLio.Silverlight.Base.JsonManager.GetUniqueValueFromJson(e2.Result, "PrecioUltimaCompra"));

                                        this._existeciaDisponible = Convert.ToDecimal(VelleLio.Silverlight.Base.JsonManager.GetUniqueValueFromJson(e2.Result, "Existencia"));

                                        // Only this handler turns the busy indicator off after a
                                        // successful article lookup, so it stays on until stock
                                        // and cost have been loaded.
                                        this._buscandoArticulo = false;

                                        this.busy_movimientoInventario.IsBusy = false;
                                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Foco();

                                    };


                                    ajax_CantidadEnProceso.Request();
                                }
                                this._buscandoArticulo = false;
                            }
                            else
                            {
                                this.busy_movimientoInventario.IsBusy = false;
                                // Opens the article search on the key box, so the user can pick an
                                // article when the typed key found nothing.
                                ObtenerBusquedaArticulos((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1));
                            }
                        };

                        ajax.Request();

                        // This one-shot timer clears _buscandoArticulo after 1000 ms, whether or
                        // not any response has arrived.
                        Tools.TimerUnaSolaVez(1000, delegate(object snd, EventArgs argu)
                        {
                            this._buscandoArticulo = false;

                        });
                    
                }
                else
                {
                    // Reached when the key is "0": the columns are enabled again and an
                    // invalid-key alert is shown; on acceptance the cost is reset and focus goes
                    // back to column 1.
                    if (((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Text != "")
                    {
                        this.busy_movimientoInventario.IsBusy = false;
                        HabilitadesHabilitaColumnasGrid(true);

                        string _mensaje = "La Clave capturada del Artículo/Servicio no es válida.";
                        CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object ar, EventArgs sw)
                            {
                                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Foco();
                                this.ObtenerItemSeleccionado().CostoUnitarioVenta = 0;
                                _buscandoArticulo = false;
                            });
                    }
                    else
                    {
                        this.busy_movimientoInventario.IsBusy = false;
                        HabilitadesHabilitaColumnasGrid(true);
                        ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = false;

                        string _mensaje = "Debe capturar una clave de Artículo/Servicio.";
                        CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                            delegate(object ar, EventArgs sw)
                            {
                                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).IsEnabled = true;
                                ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(1)).Foco();
                                this.ObtenerItemSeleccionado().CostoUnitarioVenta = 0;
                                _buscandoArticulo = false;
                            });
                    }
                }

            }
            else
            {
                // An empty key shows no alert and leaves the columns as
                // HabilitadesHabilitaColumnasGrid(false) set them.
                this._buscandoArticulo = false;
            }
        }

        /// <summary>
        /// Clears the summary boxes for charge and credit counts and quantities, entry and exit
        /// cost amounts, and second quantities.
        /// </summary>
        private void LimpiarTotalesPantalla()
        {
            this.txtCantidadAbono.Text = string.Empty;
            this.txtCantidadCargo.Text = string.Empty;
            this.txtImporteCostoEntrada.Text = string.Empty;
            this.txtImporteCostoSalida.Text = string.Empty;
            this.txtNumAbonos.Text = string.Empty;
            this.txtNumCargos.Text = string.Empty;
            this.txtSegundaCantidadEntrada.Text = string.Empty;
            this.txtSegundaCantidadSalida.Text = string.Empty;
           
        }

        /// <summary>
        /// Every row-level read or write in this file goes through this cast of the grid's selected
        /// item to MovimientoInventarioDetalle.
        /// </summary>
        private MovimientoInventarioDetalle ObtenerItemSeleccionado()
        {
            return (MovimientoInventarioDetalle)this.gridDetalleMID.ItemSeleccionado;
        }
         
        /// <summary>
        /// Serializes identified articles as 10 fields per record separated by '¬', with '~'
        /// between records; blank fields stay as empty strings, so each record keeps the same
        /// layout.
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista, bool esSalida = false)
        {
            StringBuilder CadenaTmp = new StringBuilder();
            string cadena = string.Empty;

            foreach (ArticuloIdentificado item in lista)
            {
                string fechaEntrada = "";
                string fechaSalida = "";
                string noPedimento = "";
                string aduana = "";
                string agenciaAduanal = "";
                string fechaPedimento = string.Empty;
                string IdArticuloCosteo = string.Empty;
                string IdInformacionAduanera = string.Empty;

                #region Si tiene IdArticuloCosteo

                // An IdArticuloCosteoId of 0 gives an empty second field rather than "0".
                if (item.IdArticuloCosteoId != 0)
                {
                    long idArticuloCosteo = item.IdArticuloCosteoId;
                    IdArticuloCosteo = idArticuloCosteo.ToString();
                }                 

                #endregion

                // Customs data is written only when esSalida is false; for exits, fields 6 to 10
                // stay empty.
                if (esSalida == false)
                {
                    #region InformaciónAduanera

                    if (item.IdInformacionAduanera != null)
                    {
                        long IdInformacionAduaneraTmp = item.IdInformacionAduanera.Id;
                        IdInformacionAduanera = IdInformacionAduaneraTmp.ToString();
                        noPedimento = item.IdInformacionAduanera.NumeroPedimento.ToString();
                        aduana = item.IdInformacionAduanera.Aduana;
                        agenciaAduanal = item.IdInformacionAduanera.AgenciaAduanal;
                        if (item.IdInformacionAduanera.FechaPedimento != null)
                        {
                            DateTime fechatmp = Convert.ToDateTime(item.IdInformacionAduanera.FechaPedimento);
                            // All dates use the "yyyy/MM/dd HH:mm:ss" pattern, and a null
                            // FechaPedimento or FechaSalida gives an empty field.
                            fechaPedimento = fechatmp.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        
                    } 


                    #endregion
                }

                #region Fechas
                // FechaEntrada is always converted and written, with no null check, unlike the
                // exit and customs dates.
                DateTime fechaEntrada1 = Convert.ToDateTime(item.FechaEntrada);
                fechaEntrada = fechaEntrada1.ToString("yyyy/MM/dd HH:mm:ss");
                if (item.FechaSalida != null)
                {
                    DateTime fechaSalida1 = Convert.ToDateTime(item.FechaSalida);
                    fechaSalida = fechaSalida1.ToString("yyyy/MM/dd HH:mm:ss");
                }
                #endregion

                CadenaTmp.Append(
                    string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~",
                    item.Id.ToString(),
                    IdArticuloCosteo,
                    fechaEntrada,
                    fechaSalida,
                    item.Serie,
                    IdInformacionAduanera,
                    noPedimento,
                    fechaPedimento,
                    aduana.Replace(",", "_coma_"),
                    agenciaAduanal.Replace(",", "_coma_")
                    ));
            }

            cadena = CadenaTmp.ToString();
            if (!string.IsNullOrEmpty(cadena))
            {
                // Drops the trailing '~', so two records give "a¬…~b¬…" and an empty list gives
                // "".
                cadena = cadena.Substring(0, cadena.Length - 1);
            }
            return string.Format("{0}", cadena);
        }

        /// <summary>
        /// Serializes customs records as "Id¬quantity" pairs joined by '~'; a
        /// CantidadMovimientoActual of 0 leaves the quantity field empty, so id 7 with quantity 0
        /// gives "7¬".
        /// </summary>
        private string ObtenerCadenaPedimentos(ListaInformacionAduanera lista)
        {
            StringBuilder CadenaTmp = new StringBuilder();
            string cadena = string.Empty;
            foreach (InformacionAduanera item in lista)
            {
                string unitario = "";
                if (item.CantidadMovimientoActual != 0)
                {
                    unitario = item.CantidadMovimientoActual.ToString();
                }

                CadenaTmp.Append(
                    string.Format("{0}¬{1}~", item.Id.ToString(), 
                    unitario
                    ));
            }

            cadena = CadenaTmp.ToString();
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Substring(0, cadena.Length - 1);
            }
            return string.Format("{0}", cadena);
        }

        /// <summary>
        /// Método para obtener la Cadena de Lotes de Inventario
        /// </summary>
        private string ObtenerCadenaLotesdeInventario(ListaLotesdeInventario lista)
        {
            // Writes 16 fields per lot, in the order of the format string below, using the same
            // '¬' and '~' separators and the same trailing trim as the other serializers.
            StringBuilder CadenaTmp = new StringBuilder();
            string cadena = string.Empty;
            foreach (LotesdeInventario item in lista)
            {
                string fRegistro = "";
                string fUltimoMovimiento = "";
                string fCaducidad = "";
                // "00010101" is how an unset DateTime formats, so a lot with no registration or
                // last-movement date gets the current time instead.
                if (item.FechaRegistro.ToString("yyyyMMdd") != "00010101")
                {
                    DateTime fechaRegistro = Convert.ToDateTime(item.FechaRegistro);
                    fRegistro = fechaRegistro.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    fRegistro = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (item.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101")
                {
                    DateTime fechaUltimoMovimiento = Convert.ToDateTime(item.FechaUltimoMovimiento);
                    fUltimoMovimiento = fechaUltimoMovimiento.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    fUltimoMovimiento = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (item.FechaCaducidad != null)
                {
                    DateTime fechaCaducidad = Convert.ToDateTime(item.FechaCaducidad);
                    fCaducidad = fechaCaducidad.ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (item.Numero == 0)
                {
                    // A lot with Numero 0 is numbered from its list position and the item itself
                    // is changed, so the third lot becomes 3.
                    item.Numero = lista.IndexOf(item) + 1;
                }

                // A lot with no Identificador raises an informational alert whose callback does
                // nothing, and processing of this item goes on.
                if (string.IsNullOrEmpty(item.Identificador))
                {
                    CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object _a, EventArgs _b)
                        {
                            return;
                        });
                }

                string descripcion = string.Empty;
                string descripcionAdicional = string.Empty;
                string estatus = string.Empty;
                if (!string.IsNullOrEmpty(item.Descripcion))
                {
                    descripcion = item.Descripcion;
                }
                if (!string.IsNullOrEmpty(item.DescripcionAdicional))
                {
                    descripcionAdicional = item.DescripcionAdicional;
                }
                if (item.Estatus == null)
                {
                    // A lot without a status gets a new status with Id 1, written to the item, so
                    // item.Estatus.Id below always has a value.
                    item.Estatus = new TiposdeEstatusdeLotes() { Id = 1 };
                }
                if (!string.IsNullOrEmpty(item.NombreEstatus))
                {
                    estatus = item.NombreEstatus;
                }

                CadenaTmp.Append(
                    string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~",
                    item.Id.ToString(),
                    item.Numero.ToString(),
                    item.Identificador,
                    fRegistro,
                    fUltimoMovimiento,
                    fCaducidad,
                    item.CantidadOriginal.ToString(),
                    item.CantidadEnSalidas.ToString(),
                    item.CantidadEnEntradas.ToString(),
                    item.Saldo.ToString(),
                    item.CantidadMovimientoActual.ToString(),
                    descripcion,
                    descripcionAdicional,
                    item.Estatus.Id,
                    item.EsProduccionInterna.ToString(),
                    estatus                    
                    ));
            }

            cadena = CadenaTmp.ToString();
            if (!string.IsNullOrEmpty(cadena))
            {
                cadena = cadena.Substring(0, cadena.Length - 1);
            }
            return string.Format("{0}", cadena);
        }

        /// <summary>
        /// Returns false only when the quantity is greater than the stock, so 10 against 8 fails
        /// and 8 against 8 passes.
        /// </summary>
        private bool ValidaExistencia(decimal cantidad, decimal existenciaDisponible)
        {
            bool _validaExistencia = true;
            if (cantidad > existenciaDisponible)
            {
                _validaExistencia = false;
                    // The message shows the _existeciaDisponible field, not the
                    // existenciaDisponible argument.
                    string _mensaje = "No hay existencia suficiente para Aplicar la Salida.  Existencia disponible [ " + this._existeciaDisponible.ToString() + "] ";
                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                        delegate(object ar, EventArgs sw)
                        {
                            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).Foco();
                            // On acceptance focus goes to the quantity column and the row's
                            // CantidadVenta is reset to 0.
                            this.ObtenerItemSeleccionado().CantidadVenta = 0;
                        });
            } 
            return _validaExistencia;
        }

        public void VerificarModulosEmpresa()
        {
            // Asynchronous: _manejaModuloInventario stays as it was until the callback casts its
            // sender to bool, so it must finish before series registration is run.
            SuperADMINISTRADOR.UI.Servicios.ServiciosEmpresa.VerificarModuloEmpresa(this.cboEmpresa.SelectedId, SuperADMINISTRADOR.UI.Core.Enumeraciones.enumModulosEmpresa.Inventario, delegate(object ss, EventArgs aa)
            {
                this._manejaModuloInventario =(bool) ss;
            });
        }

        public void ObtenerListadeSeriesApartadas()
        {
        }

        /// <summary>
        /// Metodo para crear Serie por Detalle
        /// </summary>
        public void ObtenerSerieArticuloenProcesoPorDetalle()
        {
            // Does nothing unless the company has the inventory module, as last reported by
            // VerificarModulosEmpresa.
            MovimientoInventario mi = (MovimientoInventario)this.ctrlAP.Entidad;
            if (this._manejaModuloInventario)
            {
                ListaSerieArticuloServicioProceso lista = new ListaSerieArticuloServicioProceso();
                int orden = 1;
                // Walks every grid row and builds one in-process series record for each identified
                // article, then sends the whole list in one save call.
                foreach (dynamic itemSeleccionado in this.gridDetalleMID.ObtenerListaDatos())
                {
                    MovimientoInventarioDetalle detalle = itemSeleccionado;
                    // Skips rows with no article id, with article class key 2, or whose article
                    // allows exits without stock.
                    if (detalle.ArticuloServicio.Id > 0 && detalle.ArticuloServicio.ClaseArticulo.Clave != 2 && !detalle.ArticuloServicio.SalidasSinExistencia)
                    {
                        ListaArticuloIdentificado lAi = detalle.ListaArticulosIdentificados;
                        if (lAi != null)
                        { 
                            if (lAi.Count > 0)
                            {
                                foreach (ArticuloIdentificado aid in lAi)
                                {
                                    SerieArticuloServicioProceso serieP = new SerieArticuloServicioProceso();
                                    serieP.Articulo = detalle.ArticuloServicio;
                                    serieP.CuentaInventario = detalle.CuentaInventario;
                                    serieP.Empresa = new EmpresaDTO();
                                    serieP.Empresa.Id = this.cboEmpresa.SelectedId;
                                    serieP.Orden = orden;
                                    serieP.Serie = aid.Serie;
                                    serieP.Sucursal = new SucursalDTO();
                                    serieP.Sucursal.Id = this.cboSucursal.SelectedId;
                                    serieP.TipoComprobante = null;
                                    serieP.Usuario = new UsuarioDTO();
                                    serieP.Usuario.Id = this.Principal.DatosConexion.idUsuario;

                                    lista.Add(serieP);
                                }
                            }
                        }
                    }
                    // orden counts grid rows, not series, and skipped rows still take a number:
                    // rows with two series, a skipped row and one series give orden 1, 1 and 3.
                    orden = orden + 1;
                }
                // The save call is made even when the list is empty.
                ServiciosSerieArticuloProceso.GuardarServiciosSerieArticuloServicioProceso(lista, delegate(object send, EventArgs argu)
                {
                    if((bool)send)
                    {
                        lista = new ListaSerieArticuloServicioProceso();
                    }
                });
            }
        }

        /// <summary>
        /// Builds the same in-process series record as ObtenerSerieArticuloenProcesoPorDetalle, but
        /// for one identified article of the selected row; the caller chooses orden, which defaults
        /// to 0.
        /// </summary>
        public  SerieArticuloServicioProceso GenerarSerieApartada(ArticuloIdentificado aid, int orden = 0)
        {
            SerieArticuloServicioProceso serieP = new SerieArticuloServicioProceso();
            serieP.Articulo = this.ObtenerItemSeleccionado().ArticuloServicio;
            serieP.CuentaInventario = this.ObtenerItemSeleccionado().CuentaInventario;
            serieP.Empresa = new EmpresaDTO();
            serieP.Empresa.Id = this.cboEmpresa.SelectedId;
            serieP.Orden = orden;
            serieP.Serie = aid.Serie;
            serieP.Sucursal = new SucursalDTO();
            serieP.Sucursal.Id = this.cboSucursal.SelectedId;
            serieP.TipoComprobante = null;
            serieP.Usuario = new UsuarioDTO();
            serieP.Usuario.Id = this.Principal.DatosConexion.idUsuario;
            return serieP;
        }

        #endregion

        #region Ciclo

        /// <summary>
        /// Enables or disables columns 3, 7, 8, 9 and 11 together; the key column 1 is not changed
        /// here, and BuscarArticuloCapturado handles it on its own.
        /// </summary>
        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
            ((ComboText)this.gridDetalleMID.ObtenerControlColumna(3)).IsEnabled = habilitar;
            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(7)).IsEnabled = habilitar;
            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(8)).IsEnabled = habilitar;
            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(9)).IsEnabled = habilitar;
            ((CajaTexto)this.gridDetalleMID.ObtenerControlColumna(11)).IsEnabled = habilitar;
        }

        #endregion
    }
}
