/*
 * Shows the stock movements of one inventory item with their costs, either for an item given by
 * ids or as a kardex built from key strings and a date range; the _desdeKardex flag set by each
 * constructor chooses which. On Loaded, the costing-type response starts AsignarIdsaCombos, which
 * fills the company, branch and account combos and then calls
 * CargarDetalledeMovimientosPorCuentayArticulo or CargarKardex. Both loaders share _lista, fill
 * gridDetalle and write the totals. Combo changes, item key entry and date entry reload through
 * the same two methods. Row clicks open the sale or purchase document behind a movement, and two
 * buttons export or print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupArticulosHistoricoCostoExistencia : Popup
    {
        #region Variables Locales
        string _claveArticuloCurrent = string.Empty;
        /// <summary>
        /// Ids of the item, company, branch and inventory account used by the id-based loader;
        /// CargarKardex overwrites them from the first row it receives, and the combo handlers
        /// overwrite them from the user's selection.
        /// </summary>
        long _idArticulo = 0;
        string _claveArticulo = string.Empty;
        string _nombreArticulo = string.Empty;
        int _idEmpresa = 0;
        int _idSucursal = 0;
        int _idCuentaInventario = 0;
        bool _isLostFocus = false;
        /// <summary>
        /// Last list returned by either loader; the grid is bound to it and the totals are summed
        /// from it, so rows are changed in place (decimals, sign) before binding.
        /// </summary>
        ListaArticuloCosteo _lista = new ListaArticuloCosteo();
        /// <summary>
        /// Mode flag: false for the constructor that takes ids, true for both kardex constructors;
        /// every reload point branches on it to pick the loader.
        /// </summary>
        bool _desdeKardex = false;
        /// <summary>
        /// Date range sent by CargarKardex; the id constructor leaves both at the default DateTime
        /// value.
        /// </summary>
        DateTime _fechaInicial;
        DateTime _fechaFinal;
        /// <summary>
        /// Kardex filters sent to the server as text. The array constructor fills all of them,
        /// while the date-and-keys constructor fills only the first four and leaves the others
        /// empty.
        /// </summary>
        string _clavesEmpresa = string.Empty;
        string _clavesSucursal = string.Empty;
        string _clavesCuentaI = string.Empty;
        string _clavesArticulo = string.Empty;
        string _linea = string.Empty;
        string _subLinea = string.Empty;
        string _claveConceptos = string.Empty;
        string _cantidad = string.Empty;
        string _costoUnitario = string.Empty;
        /// <summary>
        /// Decimal places given to rows that arrive with zero; starts at 2 and is replaced on
        /// Loaded by the DiversosInventarioDecimales setting when that lookup returns a non-empty
        /// value.
        /// </summary>
        int _numeroDecimalesUsar = 2;
        /// <summary>
        /// Both display flags are read only by the array constructor (indexes 21 and 19); the other
        /// constructors keep true, which leaves the sales columns visible and negates exits.
        /// </summary>
        bool _mostrarDatosdeVentas = true;
        string _mascaraCapturaClave = string.Empty;
        bool _mostrarSalidasComoNegativos = true;
        /// <summary>
        /// Full parameter array from the array constructor, forwarded unchanged by
        /// PrepararImpresionNueva; the other two constructors leave it null.
        /// </summary>
        string[] _parametrosDesde;
        /// <summary>
        /// Ordering options from indexes 23 to 25 of the array; no request here passes them
        /// individually, they travel only inside the full array.
        /// </summary>
        string _ordenadoPrimeroPor = "1";
        string _ordenadoDespuesPor1 = "1";
        string _ordenadoDespuesPor2 = "1";
        /// <summary>
        /// Index 22 of the array; sent by CargarKardex as origenDestino and empty in the other
        /// constructors.
        /// </summary>
        string _origenDestino = "";
        #endregion
        #region Constructor

        /// <summary>
        /// Id mode: stores the ids, shows the given key and name, and hides the date pickers
        /// because the id-based loader sends no date range.
        /// </summary>
        public PopupArticulosHistoricoCostoExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string claveArticulo, string nombreArticulo)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;
            _claveArticulo = claveArticulo;
            _nombreArticulo = nombreArticulo;
            this.txtArticuloClave.Text = _claveArticulo;
            this.txtArticuloNombre.Text = _nombreArticulo;
            this._desdeKardex = false;
            this.cfFechaDesde.Visibility = System.Windows.Visibility.Collapsed;
            this.cfFechaHasta.Visibility = System.Windows.Visibility.Collapsed;
            this.TieneBotonAyuda = false;

            Handler_Definition();
        }

        /// <summary>
        /// Kardex mode from nullable dates and keys; a null date makes .Value throw
        /// InvalidOperationException here. Concepts, quantity, cost and origin filters stay empty
        /// strings.
        /// </summary>
        public PopupArticulosHistoricoCostoExistencia(DateTime? fechaInicial, DateTime? fechafinal, string claveEmpresa, string claveSucursal,
            string claveCuentaInventario, string claveArticulo)
        {
            InitializeComponent();
            this._fechaInicial = fechaInicial.Value;
            this._fechaFinal = fechafinal.Value;
            this._clavesEmpresa = claveEmpresa;
            this._clavesSucursal = claveSucursal;
            this._clavesCuentaI = claveCuentaInventario;
            this._clavesArticulo = claveArticulo;
            this._desdeKardex = true;
            this.cfFechaDesde.Visibility = System.Windows.Visibility.Visible;
            this.cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
            // The pickers start at the given range; their Enter handlers write the chosen date
            // back into these fields before reloading.
            this.cfFechaDesde.Fecha = this._fechaInicial;
            this.cfFechaHasta.Fecha = this._fechaFinal;
            this.TieneBotonAyuda = false;

            Handler_Definition();
        }
        /// <summary>
        /// Kardex mode from a positional string array that needs at least 26 entries, since index
        /// 25 is read; a shorter array or a null entry throws. Indexes 1 and 2 are dates parsed by
        /// Convert.ToDateTime, 3 to 11 are filters (8 is the item key, 6 and 7 line and subline),
        /// 19 and 21 must be boolean text such as True or False or Convert.ToBoolean throws, and 22
        /// to 25 hold origin and ordering. Index 0 and the other gaps are not read here.
        /// </summary>
        public PopupArticulosHistoricoCostoExistencia(string[] _parametros)
        {
            InitializeComponent();
            this._parametrosDesde = _parametros;
            this._fechaInicial = Convert.ToDateTime(_parametros.GetValue(1).ToString());
            this._fechaFinal = Convert.ToDateTime(_parametros.GetValue(2).ToString());
            this._clavesEmpresa = _parametros.GetValue(3).ToString();
            this._clavesSucursal = _parametros.GetValue(4).ToString();
            this._clavesCuentaI = _parametros.GetValue(5).ToString();
            this._clavesArticulo = _parametros.GetValue(8).ToString();
            this._linea = _parametros.GetValue(6).ToString();
            this._subLinea = _parametros.GetValue(7).ToString() ;
            this._claveConceptos = _parametros.GetValue(9).ToString();
            this._cantidad = _parametros.GetValue(10).ToString() ;
            this._costoUnitario = _parametros.GetValue(11).ToString();
            this._mostrarDatosdeVentas = System.Convert.ToBoolean(_parametros.GetValue(21).ToString());
            this._mostrarSalidasComoNegativos = System.Convert.ToBoolean(_parametros.GetValue(19).ToString());
            this._desdeKardex = true;
            this.cfFechaDesde.Visibility = System.Windows.Visibility.Visible;
            this.cfFechaHasta.Visibility = System.Windows.Visibility.Visible;
            this.cfFechaDesde.Fecha = this._fechaInicial;
            this.cfFechaHasta.Fecha = this._fechaFinal;
            this._origenDestino = _parametros.GetValue(22).ToString();
            this._ordenadoPrimeroPor = _parametros.GetValue(23).ToString();
            this._ordenadoDespuesPor1 = _parametros.GetValue(24).ToString();
            this._ordenadoDespuesPor2 = _parametros.GetValue(25).ToString();
            this.TieneBotonAyuda = false;
            Handler_Definition();
        }

        #endregion
        #region Metodos Privados
        /// <summary>
        /// Exports only when the grid has rows. The file name joins the first row's item key, the
        /// account combo text, the date as ddMMyyyy and the time as hhmmss, which is a 12-hour
        /// clock. With no rows an alert is shown, and focus returns to the button once it is
        /// accepted.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.gridDetalle.FuenteDatos.Count > 0)
            {
                string _nombreArchivo = "Detalle de Movimientos del Articulo " + this.gridDetalle.FuenteDatos[0].Articulo.Clave + " Cuenta de Inventarios " + 
                    this.cboCuentaInventarios.Text + " Al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridDetalle.Exportar(_nombreArchivo);
            }
            else
            {
                CajaAlerta.Mostrar("No hay movimientos que exportar", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar, (se, ar) =>
                {
                    btnExportarXls.Foco();
                });
            }
        }

        /// <summary>
        /// Printing also requires rows; the report itself is built on the server by
        /// PrepararImpresionNueva.
        /// </summary>
        private void btnImprimirRep_Boton_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.gridDetalle.FuenteDatos.Count > 0)
                PrepararImpresionNueva();
            else
                CajaAlerta.Mostrar("No hay movimientos que Imprimir", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignores the zero id the combo reports when nothing is selected. The costing-type label
        /// is refreshed for the new account, and the movements are reloaded with that account id.
        /// </summary>
        private void cboCuentaInventarios_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCuentaInventarios.SelectedId != 0)
            {
                ObtenerTipoCosteodesdeCuentadeInventario(cboCuentaInventarios.SelectedId);
                _idCuentaInventario = cboCuentaInventarios.SelectedId;
                if (!this._desdeKardex)
                {
                    CargarDetalledeMovimientosPorCuentayArticulo();
                }
                else
                {
                    CargarKardex();
                }
            }
        }

        /// <summary>
        /// Starts three callback-based lookups: the decimals setting, the key capture mask, and the
        /// item's costing type, whose response triggers the whole combo and data load. The pickers
        /// are reset from the fields here, after the constructor has set them. Columns 7, 9 and 10
        /// are hidden by setting their width to 0, depending on the two display flags. The busy
        /// indicator turned on at the end stays on until a loader finishes.
        /// </summary>
        private void PopupArticulosHistoricoCostoExistencia_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosArticulo.ObtenerValorXCampo("DiversosInventarioDecimales", (send, args) =>
            {
                // An empty setting keeps the default of 2; a non-numeric value makes int.Parse
                // throw.
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    this._numeroDecimalesUsar = int.Parse(send.ToString());
                }
            });
            ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                this._mascaraCapturaClave = send.ToString();
            });
            CargarTipoCosteo(_idArticulo);
            cfFechaDesde.Fecha = _fechaInicial;
            cfFechaHasta.Fecha = _fechaFinal;

            if (this._mostrarSalidasComoNegativos == false)
            {
                this.gridDetalle.Columnas[7].Width = 0;
            }
            if (this._mostrarDatosdeVentas == false)
            {
                this.gridDetalle.Columnas[9].Width = 0;
                this.gridDetalle.Columnas[10].Width = 0;
            }
            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
        }

        /// <summary>
        /// Reloads the branch combo filtered by the chosen company. Only when the reload leaves no
        /// branch selected does the callback pick one (the stored _idSucursal, else the first item)
        /// and reload the movements; if a branch is still selected, nothing is reloaded from here.
        /// </summary>
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboEmpresas.SelectedId != 0)
            {
                this._idEmpresa = this.cboEmpresas.SelectedId;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
                {

                    if (cboSucursales.SelectedId == 0)
                    {
                        cboSucursales.SelectedId = _idSucursal;
                        if (cboSucursales.SelectedId == 0)
                            cboSucursales.SeleccionarPrimerItem();
                        _idCuentaInventario = cboCuentaInventarios.SelectedId;
                        if (!_desdeKardex)
                        {
                            CargarDetalledeMovimientosPorCuentayArticulo();
                        }
                        else
                        {
                            CargarKardex();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// A branch change reloads with the current account. _clavesSucursal is set to the combo's
        /// display text, so the kardex request filters by that text, not by the id.
        /// </summary>
        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboSucursales.SelectedId != 0)
            {
                _idSucursal = cboSucursales.SelectedId;
                _idCuentaInventario = cboCuentaInventarios.SelectedId;
                this._clavesSucursal = this.cboSucursales.Text;
                if (!_desdeKardex)
                {
                    CargarDetalledeMovimientosPorCuentayArticulo();
                }
                else
                {
                    CargarKardex();
                }
            }
        }

        /// <summary>
        /// Shows the item's costing type by parsing the response as the enumeration and printing
        /// its name, then calls AsignarIdsaCombos. That call starts the first data load, so on an
        /// error response neither the label nor the load happens.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            request.Params = new Dictionary<string, object>
            {
                { "idArticulo", idArticulo }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    lblTipoCosteo.Text = "Tipo de Costeo: " + ((Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(Enumeraciones.enumTipoCosteoArticulo), a.Result)).ToString() ;
                    this.AsignarIdsaCombos();
                }
            };
            request.Request(null, null);
        }

        /// <summary>
        /// Labels the costing type of an account. The message field holds a JSON string and is
        /// parsed a second time; a false success shows a fixed invalid-type text. This request
        /// leaves the busy indicator alone.
        /// </summary>
        private void ObtenerTipoCosteodesdeCuentadeInventario(int idCuentaInventario)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerCuentaInventarioPorId";
            request.Params = new Dictionary<string, object>
            {
                { "idCuentaInventario", idCuentaInventario }
            };
            request.AjaxResponse += (s, a) =>
            {
                ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                if (serverResult.success)
                    lblTipoCosteo.Text = "Tipo de Costeo: " + (string)JsonManager.ConvertJsonToObject(typeof(string), serverResult.message);
                else
                    lblTipoCosteo.Text = "Tipo de Costeo: Tipo no Valido";
            };
            request.Request(null, null);
        }


        /// <summary>
        /// Id-mode loader: asks for all costing rows of the item for the current company, branch
        /// and account, with no date range.
        /// </summary>
        private void CargarDetalledeMovimientosPorCuentayArticulo()
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerListaArticuloCosteoPorArticulo";
            request.Params = new Dictionary<string, object>
            {
                { "idEmpresa", _idEmpresa },
                { "idSucursal", _idSucursal },
                { "idCuentaInventario", _idCuentaInventario },
                { "idArticulo", _idArticulo }
             };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    _lista = (ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCosteo), a.Result);
                    // An empty result shows an alert; closing it clears the grid and returns focus
                    // to the key box so another item can be entered.
                    if (this._lista.Count > 0)
                    {
                        // Rows with 0 decimals take _numeroDecimalesUsar; that value reflects the
                        // setting only if its lookup answered before this response.
                        this._lista.Where(element => element.NumeroDeDecimalesEnFormato == 0).ToList().ForEach(element => { element.NumeroDeDecimalesEnFormato = this._numeroDecimalesUsar; });
                        // Exits are negated in place before binding and summing. With the flag on,
                        // rows with CantidadAbono 3 and 2 at Costo 10 become -3 and -2, so the
                        // exit totals read -5.00 and -50.00.
                        if (this._mostrarSalidasComoNegativos == true)
                        {
                            this._lista.Where(element => element.CantidadAbono != 0).ToList().ForEach(element => { element.CantidadAbono = element.CantidadAbono * -1; });
                        }
                        gridDetalle.FuenteDatos = _lista;
                        _fechaFinal = _lista[0].Fecha;
                        _fechaFinal = _lista[_lista.Count - 1].Fecha;
                        this.txtRegistros.Text = this._lista.Count.ToString();
                        // Each amount is the row's quantity times its cost, summed over all rows;
                        // the totals always use two decimals, whatever _numeroDecimalesUsar is.
                        decimal CantidadCargoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadCargo);
                        decimal CantidadAbonoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadAbono);
                        decimal ImporteCargoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadCargo * c.Costo);
                        decimal ImporteAbonoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadAbono * c.Costo);
                        this.txtTotalEntradasCantidad.Text = CantidadCargoTotal.ToString("#,##0.00");
                        this.txtTotalEntradasImporte.Text = ImporteCargoTotal.ToString("#,##0.00");
                        this.txtTotalSalidasCantidad.Text = CantidadAbonoTotal.ToString("#,##0.00");
                        this.txtTotalSalidasImporte.Text = ImporteAbonoTotal.ToString("#,##0.00");
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        this.txtArticuloClave.Foco(200);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar, (A, B) =>
                        {
                            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            this.gridDetalle.FuenteDatos = null;
                            txtArticuloClave.Foco();
                        }
                        );
                    }
                }
            };
            request.Request(null, null);
        }

        // Metodo para la implementacion de ctrFecha y Kardex de Inventario
        private void CargarKardex()
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            string fechaInicialString = _fechaInicial.ToShortDateString();
            string fechaFinalString = _fechaFinal.ToShortDateString();
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerKardexParaGrid";
            request.Params = new Dictionary<string, object>
            {
                { "fechaInicial", fechaInicialString },
                { "fechaFinal", fechaFinalString },
                { "claveEmpresa", _clavesEmpresa },
                { "claveSucursal", _clavesSucursal },
                { "cuentaInventario", _clavesCuentaI },
                { "claveArticulo", _clavesArticulo },
                { "claveConceptos", _claveConceptos },
                { "cantidad", _cantidad },
                { "costo", _costoUnitario },
                { "origenDestino", _origenDestino }
             };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    _lista = (ListaArticuloCosteo)JsonManager.ConvertJsonToObject(typeof(ListaArticuloCosteo), a.Result);
                    if (this._lista.Count > 0)
                    {
                        this._lista.Where(element => element.NumeroDeDecimalesEnFormato == 0).ToList().ForEach(element => { element.NumeroDeDecimalesEnFormato = this._numeroDecimalesUsar; });
                        if (this._mostrarSalidasComoNegativos == true)
                        {
                            this._lista.Where(element => element.CantidadAbono != 0).ToList().ForEach(element => { element.CantidadAbono = element.CantidadAbono * -1; });
                        }
                        gridDetalle.FuenteDatos = _lista;
                        this.txtRegistros.Text = this._lista.Count.ToString();
                        // Kardex rows carry their own company, branch, account and item ids. The
                        // first row's values become the popup's current ids and drive the combos
                        // and the key and name boxes.
                        this._idEmpresa = (int)(this._lista[0].IdEmpresa.Id);
                        this._idSucursal = (int)(this._lista[0].IdSucursal.Id);
                        this._idCuentaInventario = (int)(this._lista[0].IdCuentaInventario.Id);
                        this.cboEmpresas.SelectedId = this._idEmpresa;
                        this._idArticulo = (long)this._lista[0].Articulo.Id;
                        // The branch reload answers later, so the account combo and costing-type
                        // label below are set before its callback runs; that callback only selects
                        // a branch and does not reload data.
                        cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (aas, aaa) =>
                        {

                            if (cboSucursales.SelectedId == 0)
                            {
                                cboSucursales.SelectedId = _idSucursal;
                                if (cboSucursales.SelectedId == 0)
                                    cboSucursales.SeleccionarPrimerItem();

                            }
                        });
                        this.cboCuentaInventarios.SelectedId = this._idCuentaInventario;
                        ObtenerTipoCosteodesdeCuentadeInventario(this._idCuentaInventario);
                        this.txtArticuloClave.Text = (this._lista[0].Articulo.Clave).ToString();
                        this.txtArticuloNombre.Text = this._lista[0].Articulo.Nombre ;
                        decimal CantidadCargoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadCargo);
                        decimal CantidadAbonoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadAbono);
                        decimal ImporteCargoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadCargo * c.Costo);
                        decimal ImporteAbonoTotal = this._lista.Sum<ArticuloCosteo>(c => c.CantidadAbono * c.Costo);
                        this.txtTotalEntradasCantidad.Text = CantidadCargoTotal.ToString("#,##0.00");
                        this.txtTotalEntradasImporte.Text = ImporteCargoTotal.ToString("#,##0.00");
                        this.txtTotalSalidasCantidad.Text = CantidadAbonoTotal.ToString("#,##0.00");
                        this.txtTotalSalidasImporte.Text = ImporteAbonoTotal.ToString("#,##0.00");
                        this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        this.txtArticuloClave.Foco(200);
                    }
                    else
                    {
                        // Unlike the id loader, an empty kardex closes the popup once the alert is
                        // accepted.
                        CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar, (A, B) =>
                        {
                            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            this.gridDetalle.FuenteDatos = null;
                            base.Close();
                        }
                        );
                    }
                }
            };
            request.Request(null, null);
        }

        /// <summary>
        /// Waits 1000 ms on a one-shot timer, then selects the account and company and reloads the
        /// branches for that company. Its callback performs the first load when the reload leaves
        /// no branch selected, using the account id read back from the combo.
        /// </summary>
        private void AsignarIdsaCombos()
        {
            Tools.TimerUnaSolaVez(1000, (send, arg) =>
            {
                cboCuentaInventarios.SelectedId = _idCuentaInventario;
                this.cboEmpresas.SelectedId = this._idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
                {

                    if (cboSucursales.SelectedId == 0)
                    {
                        cboSucursales.SelectedId = _idSucursal;
                        if (cboSucursales.SelectedId == 0)
                            cboSucursales.SeleccionarPrimerItem();
                        _idCuentaInventario = cboCuentaInventarios.SelectedId;
                        if (!_desdeKardex)
                        {
                            CargarDetalledeMovimientosPorCuentayArticulo();
                        }
                        else
                        {
                            CargarKardex();
                        }
                    }
                });
            });

        }

        /// <summary>
        /// Acts only when the event value is 2. IndiceSeleccionado is used as one-based, since one
        /// is subtracted. A sale detail id above 0 takes precedence over a purchase detail id. The
        /// tipo passed on is 1 for a sale and 2 for a purchase, and BuscarIdComprobante keeps that
        /// meaning.
        /// </summary>
        private void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            switch((int)sender)
            {
                case 2:
                    int Seleccionado = this.gridDetalle.IndiceSeleccionado;
                    long _idComprobanteVentaDetalle = ((ListaArticuloCosteo)this.gridDetalle.ObtenerListaDatos())[Seleccionado - 1].MovimientoInventarioDetalleAfecta.IdComprobanteVentaDetalle;
                    long _idCompraDetalle = ((ListaArticuloCosteo)this.gridDetalle.ObtenerListaDatos())[Seleccionado - 1].MovimientoInventarioDetalleAfecta.IdComprobanteCompraDetalle;
                    if (_idComprobanteVentaDetalle > 0)
                    {
                        this.BuscarIdComprobante(_idComprobanteVentaDetalle, 1);

                    }
                    else if (_idCompraDetalle > 0)
                    {
                        this.BuscarIdComprobante(_idCompraDetalle, 2);
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se puede imprimir el Comprobante.", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar);
                    }
                 break;
                default:
                 break;
            }
              
        }

        #endregion
        #region Busquedas
        /// <summary>
        /// Searches the typed key within the selected company and branch. A reply whose first
        /// |-separated part is false means not found; anything else is parsed as the item JSON. A
        /// hit stores the id and both key fields so either loader uses the new item, reloads, and
        /// 700 ms later moves focus to the grid.
        /// </summary>
        private void BuscarArticuloServicio()
        {
            txtArticuloClave.CancelarNavegacion = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL";
            request.Params = new Dictionary<string, object>
            {
                { "clave", this.txtArticuloClave.Valor },
                { "empresa", cboEmpresas.SelectedId },
                { "sucursal", cboSucursales.SelectedId }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Result.Split('|')[0] == "false")
                {
                    CajaAlerta.Mostrar("No se encontro el Articulo/Servicio", enumTipoAlerta.Danger, enumTipoSecuenciaBotones.Aceptar, (iku, g) =>
                    {
                        this.txtArticuloClave.Foco();
                        this._isLostFocus = false;
                    });
                    return;
                }
                ArticuloServicio _busqueda;
                _busqueda = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                this._isLostFocus = false;
                this._claveArticuloCurrent = _busqueda.Clave;
                this._idArticulo = _busqueda.Id;
                this._claveArticulo = _busqueda.Clave;
                this._clavesArticulo = _busqueda.Clave;
                this.txtArticuloNombre.Text = _busqueda.Nombre;

                if (_desdeKardex)
                {
                    CargarKardex();
                }
                else
                {
                    CargarDetalledeMovimientosPorCuentayArticulo();
                }

                Tools.TimerUnaSolaVez(700, (aa,ss) =>
                {
                    this.gridDetalle.Foco(150);
                });
            };
            request.Request(null, RequestManager);
        }
        #endregion

        /// <summary>
        /// Resolves a movement detail to its document id and print scheme. A reply of the form
        /// id|scheme is split and parsed, so 120|3 gives document 120 and scheme 3. tipo 1 goes to
        /// the sale printer and any other value to the purchase printer. A reply with no bar is
        /// shown whole as a warning.
        /// </summary>
        private void BuscarIdComprobante(long idMovDetalle, int tipo)
        {
            busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle";
            request.Params = new Dictionary<string, object>
            {
                { "idMovVentaDetalle", idMovDetalle },
                { "tipo", tipo },
                { "pantallaOrigen", (int)Enumeraciones.enumPantallaOrigen.Inventarios }
            };
            request.AjaxResponse += (s, a) =>
            {
                if (a.Result.IndexOf("|") != -1)
                {
                    long _idComprobante = long.Parse(a.Result.Split('|')[0]);
                    int _esquemaImpresion = int.Parse(a.Result.Split('|')[1]);
                    if (tipo == 1)
                        this.ImprimirComprobante(_idComprobante, _esquemaImpresion);
                    else
                        this.ImprimirComprobanteCompra(_idComprobante, _esquemaImpresion);
                }
                else
                {
                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                    CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Warning, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 500d);
                }
            };
            request.Request(null, null);
        }
        
        /// <summary>
        /// Prints a purchase only for the CompraV1 scheme; any other scheme makes no request.
        /// Backslashes in the raw reply become forward slashes before parsing, so the path in
        /// message can be appended to the server URI. The report opens with .pdf appended, in a
        /// window sized to the available screen.
        /// </summary>
        private void ImprimirComprobanteCompra(long idCompra, int esquema)
        {
            switch (esquema)
            {
                case (int)Enumeraciones.enumEsquemaImpresionComprobante.CompraV1:
                    string compraCadena = "";
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Compras/ImprimirCompra";
                    request.Params = new Dictionary<string, object>
                    {
                        { "idCompra", idCompra },
                        { "tipo", (int)Enumeraciones.enumAccionImpresion.Visualizar },
                        { "esEnviarCorreo", false },
                        { "compraCadena", compraCadena },
                        { "cargosExtrasSubtotales", false }
                    };
                    request.AjaxResponse += (s, a) =>
                    {
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result.Replace("\\", "/"));
                        if (result.success != false)
                        {
                            string urlReporte = Tools.ServerUri() + result.message;
                            decimal w = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal h = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());
                            // The window name is fixed, so each document opened from this popup
                            // reuses the same browser window.
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlReporte + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    request.Request(null, null);
                    break;
            }
        }

        /// <summary>
        /// The V1 sale and service schemes get a path back and open it with .pdf appended. The CFDI
        /// schemes take two requests: the first stores print parameters and returns an id in
        /// message; the second prints that id for the selected company and branch and returns a
        /// full file path, opened as is. Other schemes make no request.
        /// </summary>
        private void ImprimirComprobante(long idComp, int esquema)
        {
            switch (esquema)
            {
                case (int)Enumeraciones.enumEsquemaImpresionComprobante.VentaV1:
                case (int)Enumeraciones.enumEsquemaImpresionComprobante.ServicioV1:
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Ventas/ImprimirVentaSL";
                    request.Params = new Dictionary<string, object>
                    {
                        { "idVenta", idComp },
                        { "tipo", (int)Enumeraciones.enumAccionImpresion.Visualizar }
                    };
                    request.AjaxResponse += (s, a) =>
                    {
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success != false)
                        {
                            string urlReporte = Tools.ServerUri() + result.message;
                            decimal w = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                            decimal h = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());
                            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + urlReporte + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    request.Request(null, null);
                    break;
                case (int)Enumeraciones.enumEsquemaImpresionComprobante.VentaCFDI:
                case (int)Enumeraciones.enumEsquemaImpresionComprobante.ServicioCFDI:
                    AjaxRequest req = new AjaxRequest();
                    req.Uri = "Ventas/GuardarParametrosCFDSL";
                    req.Params = new Dictionary<string, object>
                    {
                        { "id", idComp },
                        { "tipoBusqueda", "Emitido" }
                    };
                    req.AjaxResponse += (s, a) =>
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success != false)
                        {
                            // long.Parse throws if a successful reply carries a non-numeric
                            // message.
                            long ids = long.Parse(result.message);
                            AjaxRequest reque = new AjaxRequest();
                            reque.Uri = "Fiscal/ImprimirComprobantesSL";
                            reque.Params = new Dictionary<string, object>
                            {
                                { "ids", ids },
                                { "tipoBusqueda", "Emitido" },
                                { "pantalla", "Inventario" },
                                { "empresa", this.cboEmpresas.SelectedId },
                                { "sucursal", this.cboSucursales.SelectedId }
                            };
                            reque.AjaxResponse += (ss, aa) =>
                            {
                                ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                if (resultado.success)
                                {
                                    string namePdf = Tools.ServerUri() + resultado.message;
                                    decimal w = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                                    decimal h = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());
                                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + namePdf + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + h + ",width=" + w + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                                else
                                {
                                    busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                                    CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar);
                                }
                            };
                            reque.Request(null, null);

                        }
                        else
                        {
                            busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            CajaAlerta.Mostrar(result.message, enumTipoAlerta.Ok, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    req.Request(null, null);
                    break;
            }
        }
        /// <summary>
        /// If the start date is still the default DateTime, which formats as 00010101, the first
        /// grid row's date is used. The request sends only _parametrosDesde, which is null unless
        /// the array constructor was used. When the reply arrives, the report viewer opens without
        /// the reply being checked.
        /// </summary>
        private void PrepararImpresionNueva()
        {
            if (_fechaInicial.ToString("yyyyMMdd") == "00010101")
            {
                    _fechaInicial = ((ListaArticuloCosteo)this.gridDetalle.ObtenerListaDatos())[0].Fecha;
            }
            this.busy_HistoricoCostosExistenciasDetalle.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Inventarios/GenerarImpresiondeMovimientosdeInventarioconCosteos";
            request.Params = new Dictionary<string, object>
            {
                { "parametrosSL", _parametrosDesde }
            };
            request.AjaxResponse += (s, a) =>
            {
                this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
            };
            request.Request(null, null);
        }
        /// <summary>
        /// Each constructor calls this after setting its fields, so the Loaded handler sees them.
        /// The print and export buttons act on mouse down, and their mouse up is marked handled so
        /// it does not bubble further.
        /// </summary>
        private void Handler_Definition()
        {
            this.Loaded += PopupArticulosHistoricoCostoExistencia_Loaded;
            this.cboCuentaInventarios.ElementoSeleccionado += cboCuentaInventarios_ElementoSeleccionado;
            this.gridDetalle.TipoEntidadCaptura = typeof(ArticuloCosteo);
            this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaArticuloCosteo);
            this.gridDetalle.RenglonClic += new System.EventHandler(this.gridDetalle_RenglonClic);
            this.txtArticuloClave.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs>(txtArticuloClave_CajaTexto_KeyDown);
            cfFechaDesde.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaDesde_ctrlFecha_KeyDown);
            cfFechaHasta.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(cfFechaHasta_ctrlFecha_KeyDown);
            this.btnImprimirRep.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnImprimirRep.MouseLeftButtonDown += new MouseButtonEventHandler(btnImprimirRep_Boton_Click);
            this.btnExportarXls.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
            });
            this.btnExportarXls.MouseLeftButtonDown += new MouseButtonEventHandler(btnExportarXls_Boton_Click);
        }

        /// <summary>
        /// Enter stores the picked date and reloads the kardex; these pickers are visible only in
        /// kardex mode. .Value throws if the picker holds no date.
        /// </summary>
        void cfFechaHasta_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    _fechaFinal = cfFechaHasta.Fecha.Value;
                    CargarKardex();
                    break;
            }
        }

        void cfFechaDesde_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    _fechaInicial = cfFechaDesde.Fecha.Value;
                    CargarKardex();
                    break;
            }
        }

        #region Captura de Id
        /// <summary>
        /// Enter first rewrites the typed key through the capture mask and then searches. Every
        /// key, Enter included, is then also passed to a new ServiciosBusquedaGenerica, whose
        /// callback runs the same search.
        /// </summary>
        private void txtArticuloClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    this.txtArticuloClave.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtArticuloClave.Valor.ToString(), this._mascaraCapturaClave);
                    this.BuscarArticuloServicio();
                    break;
            }
            ServiciosBusquedaGenerica _busquedaGenerica = new ServiciosBusquedaGenerica();
            _busquedaGenerica.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtArticuloClave, false, (s, a) =>
            {
                this.BuscarArticuloServicio();
            });
        }
        #endregion
    }
}
