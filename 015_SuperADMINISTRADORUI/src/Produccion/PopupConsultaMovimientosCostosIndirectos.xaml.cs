/*
 * Shows, in a popup, the recorded movements of one indirect cost for a given company and branch,
 * with totals for charges, credits and available balance. The Loaded handler sets up the capture
 * grid, binds it to a list, fills three labels with the names given to the constructor and then
 * may query the server for the movements. The save button marks the popup as accepted and closes
 * it. The Closed handler then raises CerroVentana with the grid rows as sender, or with a null
 * sender when the popup closed any other way, such as after exporting. Grid events give empty date
 * cells a default value and track which column finished editing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupConsultaMovimientosCostosIndirectos : Popup
    {
        /// <summary>
        /// Cleared when a cell in column 0 finishes editing; nothing in this class sets it back to
        /// true.
        /// </summary>
        private bool _EsBuscarArticuloLostFocus = true;
        private string _nombreEmpresa = string.Empty;
        private string _nombreSucursal = string.Empty;
        private string _nombreCostoDI = string.Empty;
        private string _folioNumero = string.Empty;
        private string _turnoFolio = string.Empty;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCostoIndirecto;

        /// <summary>
        /// Set only by the save button; the Closed handler reads it to choose between passing the
        /// grid rows or null to CerroVentana.
        /// </summary>
        private bool _fueAceptar;
        /// <summary>
        /// Starts empty; AsignarDatosaGridDetalle binds it to the grid only when it holds rows,
        /// otherwise it binds a fresh empty list.
        /// </summary>
        private ListaCostoDirectosIndirectosMovimientoDetalle _listaMovimientos = new ListaCostoDirectosIndirectosMovimientoDetalle();
        /// <summary>
        /// Cuando un popup de contenido dinamico se cierra
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Ids and names are only stored here; the labels and grid are filled later in the Loaded
        /// handler, after InitializeComponent has built the controls.
        /// </summary>
        public PopupConsultaMovimientosCostosIndirectos(int idEmpresa, int idSucursal, int idCostoIndirecto, string empresaNombre, string sucursalNombre, string costoDINombre)
        {
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCostoIndirecto = idCostoIndirecto;
            _nombreEmpresa = empresaNombre;
            _nombreSucursal = sucursalNombre;
            _nombreCostoDI = costoDINombre;
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupConsultaMovimientosCostosIndirectos_Loaded);
            this.Closed += new EventHandler(PopupConsultaMovimientosCostosIndirectos_Closed);
        }

        /// <summary>
        /// Subscribers receive the result through the sender argument rather than through the
        /// EventArgs, and nothing is raised when there are no subscribers.
        /// </summary>
        void PopupConsultaMovimientosCostosIndirectos_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                List<CostoDirectosIndirectosMovimientoDetalle> _Costos = new List<CostoDirectosIndirectosMovimientoDetalle>();
                if (_fueAceptar)
                {
                    _Costos = GridCalificadores.ObtenerListaDatos();
                    CerroVentana(_Costos, new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The order matters: grid entity types and events are set before the source is bound, and
        /// the source is bound before ObtenerListadeMovimientosdeCostosIndirectos reads it back.
        /// </summary>
        private void PopupConsultaMovimientosCostosIndirectos_Loaded(object sender, RoutedEventArgs e)
        {
            InicializarAP();
            AsignarDatosaGridDetalle();
            btnGuardar.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnGuardar_MouseLeftButtonDown);
            btnExportar.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnExportar_MouseLeftButtonDown);

            etiqueta1.Text = _nombreEmpresa;
            etiqueta2.Text = _nombreSucursal;
            etiqueta3.Text = _nombreCostoDI;
            ObtenerListadeMovimientosdeCostosIndirectos();
        }

        private void btnExportar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (((List<CostoDirectosIndirectosMovimientoDetalle>)this.GridCalificadores.FuenteDatos).Count > 0)
            {
                // The date and time parts use ddMMyyyy and the 12-hour hhmmss, so an export at
                // 2:05:09 PM ends in "-020509".
                this.GridCalificadores.Exportar("Relacion de Gastos Indirectos capturados  del  " + this._nombreCostoDI + "  al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss"));
            }
            else
            {
                string msg = "No hay Costos Indirectos que exportar";
                enumTipoAlerta mensajeTipo = enumTipoAlerta.Informacion;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar;
                // When the alert is closed, focus moves to the save button.
                EventHandler onClaseCerrada = (EventHandler)((se, ar) => this.btnGuardar.Foco(0));
                CajaAlerta.Mostrar(msg, mensajeTipo, secuenciaBotones, onClaseCerrada, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, new enumTipoBotonAlerta?());
            }
            // The popup closes in both branches, and _fueAceptar is left unchanged, so subscribers
            // get a null sender unless save was already pressed.
            this.Close();
        }
        private void InicializarAP()
        {
            this.GridCalificadores.TipoEntidadCaptura = typeof(CostoDirectosIndirectosMovimientoDetalle);
            this.GridCalificadores.TipoEntidadCapturaLista = typeof(ListaCostoDirectosIndirectosMovimientoDetalle);
            this.GridCalificadores.FinEdicionCelda += new EventHandler(this.GridCalificadores_FinEdicionCelda);
            this.GridCalificadores.TerminoEdicionRenglon += new EventHandler(this.GridCalificadores_TerminoEdicionRenglon);
            this.GridCalificadores.InicioEdicion += new EventHandler(this.GridCalificadores_InicioEdicion);
        }
        /// <summary>
        /// Column 2 holds a date control. When it shows "01/01/1" or has no date, it is set to the
        /// current date and time, so a new row starts with today's date.
        /// </summary>
        private void GridCalificadores_InicioEdicion(object sender, EventArgs e)
        {
            var ctrlFecha = (ctrlFecha)this.GridCalificadores.ObtenerControlColumna(2);
            if (ctrlFecha.Text == "01/01/1" || !ctrlFecha.Fecha.HasValue)
                ctrlFecha.Fecha = new DateTime?(DateTime.Now);
        }
        void btnGuardar_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _fueAceptar = true;
            this.Close();
        }

        private void GridCalificadores_FinEdicionCelda(object sender, EventArgs e)
        {
            // Here sender is an object array whose element 1 holds the edited column index;
            // int.Parse throws if that value is not numeric.
            int columnaSeleccionada = int.Parse(((object[])sender)[1].ToString());
            if (columnaSeleccionada == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCeldaCalificadores(sender);
        }

        private void TerminaEdicionCeldaCalificadores(object sender)
        {
        }

        private CostoDirectosIndirectosMovimientoDetalle ObtenerItemSeleccionadoCalificadores()
        {
            return (CostoDirectosIndirectosMovimientoDetalle)GridCalificadores.ItemSeleccionado;
        }

        private void GridCalificadores_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ObtenerItemSeleccionadoCalificadores();
        }

        /// <summary>
        /// Binds _listaMovimientos when it has rows, otherwise a new empty list, so FuenteDatos is
        /// never null after this call.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaCostoDirectosIndirectosMovimientoDetalle lisCalificadores = new ListaCostoDirectosIndirectosMovimientoDetalle();
            if (_listaMovimientos.Count > 0)
                lisCalificadores = _listaMovimientos;
            GridCalificadores.FuenteDatos = lisCalificadores;
        }
        /// <summary>
        /// The server request is sent only when the grid's current source already has at least one
        /// row. Otherwise the method just enables the grid and clears the busy indicator, with no
        /// server call.
        /// </summary>
        void ObtenerListadeMovimientosdeCostosIndirectos()
        {
            ListaCostoDirectosIndirectosMovimientoDetalle lista = (ListaCostoDirectosIndirectosMovimientoDetalle)GridCalificadores.FuenteDatos;
            if (lista.Count > 0)
            {
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Produccion/BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal";
                ajax.Params = new Dictionary<string, dynamic>()
               {             
                    { "idEmpresa", _idEmpresa },
                    { "idSucursal", _idSucursal },
                    { "idCostoDI", _idCostoIndirecto }
                };
                // Runs when the upload completes. A null or empty response body is treated as
                // having no records.
                ajax.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        List<CostoDirectosIndirectosMovimientoDetalle> lista1 = new List<CostoDirectosIndirectosMovimientoDetalle>();
                        lista1 = (List<CostoDirectosIndirectosMovimientoDetalle>)JsonManager.ConvertJsonToObject(typeof(List<CostoDirectosIndirectosMovimientoDetalle>), a.Result);
                        this.GridCalificadores.FuenteDatos = lista1;
                        // Credits sum ImporteACosto, charges sum Importe, and the balance is
                        // charges minus credits. For example, Importe 500 and 300 with
                        // ImporteACosto 200 and 0 gives credits 200.00, charges 800.00 and balance
                        // 600.00. Larger values get group separators, as in 1,234,567.50.
                        this.txtTotalAbonos.Text = (from p in lista1 select p.ImporteACosto).Sum().ToString("##,###,##0.00");
                        this.txtTotalCargos.Text = (from p in lista1 select p.Importe).Sum().ToString("##,###,##0.00");
                        this.txtSaldoDisponible.Text = ((from p in lista1 select p.Importe).Sum() - (from p in lista1 select p.ImporteACosto).Sum()).ToString("##,###,##0.00");
                        ((Control)this.GridCalificadores).IsEnabled = true;
                        busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                    }
                    else
                    {
                        // In this branch the grid's enabled state and source are left as they
                        // were, and the busy indicator clears only once the alert is closed.
                        string msg1 = "No se encontraron registros de este Costo Indirecto.";
                        enumTipoAlerta mensajeTipo = enumTipoAlerta.Informacion;
                        enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar;
                        EventHandler onClaseCerrada = (dd, tt) =>
                            {
                                this.busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
                            };
                        CajaAlerta.Mostrar(msg1, mensajeTipo, secuenciaBotones, onClaseCerrada, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270.0, new enumTipoBotonAlerta?());
                    }
                };
                // No busy indicator or request manager is passed, so
                // busy_HistoricoCostosExistenciasDetalle is cleared only by the response callback
                // above.
                ajax.Request((BusyIndicator)null, (RequestManager)null);
            }
            else
            {
                ((Control)this.GridCalificadores).IsEnabled = true;
                busy_HistoricoCostosExistenciasDetalle.IsBusy = false;
            }
        }
}
}
