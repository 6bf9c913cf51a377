/*
 * Lets the user pick petty-cash movements for a replenishment cheque and hands the chosen ids and
 * their total back to whoever opened the popup. The constructor stores the company, branch, date
 * range, cash type and any preselected ids. On load, the cash-type combo is reloaded, and when a
 * type was passed in, the movements are fetched at once. Searching refills the grid from the
 * server, and check clicks or the select-all box recompute the selected count and sum. Generate
 * collects the checked rows, marks the popup as accepted and closes it; the Closed handler then
 * raises CerroVentana with either the results or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using VelleLio.Silverlight.Base;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupChequeReposicion : VelleLio.Silverlight.Controls.Popup
    {
        #region parametros y variables

        /// <summary>
        /// Set from the selected combo item's Extra text and reported as a string in CerroVentana;
        /// it keeps its previous value when Extra is not a single space-free token.
        /// </summary>
        private int _tipo;
        /// <summary>
        /// Only btnGenerar sets this, after at least one row is checked; it decides which payload
        /// the Closed handler sends.
        /// </summary>
        private bool _esAceptar;
        int _empresa;
        int _sucursal;
        decimal _total;
        DateTime _fechaInicio;
        DateTime _fechaFin;
        int _idTipo;
        /// <summary>
        /// Ids that arrive already chosen; they check matching rows in the first server response
        /// and are then cleared, so later searches start unchecked.
        /// </summary>
        List<string> _idsSeleccionados;
        /// <summary>
        /// Comma-joined ids of the checked rows, rebuilt by btnGenerar and read by the Closed
        /// handler.
        /// </summary>
        string _idsDetalles = "";
        #endregion

        
        #region Eventos Declarados   
        public event EventHandler CerroVentana;
        #endregion


        #region Constructor
        /// <summary>
        /// ids is split on commas and each piece is compared as-is to det.Id.ToString(), so "5,9"
        /// prechecks rows 5 and 9; null or empty prechecks nothing.
        /// </summary>
        public PopupChequeReposicion(int emp, int suc, DateTime fechaInicio, DateTime fechaFin, int idTipo, string ids)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.VentanaMoneda_Loaded);
            this.Closed += new EventHandler(this.PopupEditarEncabezadoMovimiento_Closed);
            _empresa = emp;
            _sucursal = suc;
            _fechaInicio = fechaInicio;
            _fechaFin = fechaFin;
            _idTipo = idTipo;
            _idsSeleccionados = new List<string>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string id in ids.Split(new char[] { ',' }))
                {
                    _idsSeleccionados.Add(id);
                }
            }
            
            // Tells the grid which row and list types it holds, matching the ReposicionCajaChica
            // items built from each server response.
            gridComprobantes.TipoEntidadCaptura = typeof(ReposicionCajaChica);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaReposicionCajaChica);

            //Suscripcion a eventos.                      
            this.gridComprobantes.CeldaCheckClic += new EventHandler(this.gridComprobantes_CeldaCheckClic);
            this.chkTodos.Click += new EventHandler(chkTodos_Click);
            this.cboTipoCajaChica.ElementoSeleccionado += new EventHandler(cboTipoCajaChica_ElementoSeleccionado);
            // Cancel closes without setting _esAceptar, so subscribers receive an empty string.
            this.btnCancelar.Boton_Click += (s, a) => this.Close();
            this.btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            btnGenerar.Boton_Click += new EventHandler(btnGenerar_Boton_Click); ;
        }
        #endregion

        # region Metodos        

        /// <summary>
        /// Shows the busy indicator until the company-filtered combo finishes loading; only then
        /// are the dates and the selected type applied, because the search reads both.
        /// </summary>
        private void VentanaMoneda_Loaded(object sender, RoutedEventArgs e)
        {
            this.busy_editar_mcxc.IsBusy = true;
            lblValNumeroSeleccionado.Text = "";
            lblValSeleccionado.Text = "";
            new TipoCajaChica();

            cboTipoCajaChica.Recargar("entidad.Empresa.Id=" + _empresa.ToString(), new EventHandler((ss, aa) =>
                {
                    this.busy_editar_mcxc.IsBusy = false;
                    dfFechaInicio.Fecha = _fechaInicio;
                    dfFechaFin.Fecha = _fechaFin;
                    lblValSeleccionado.Text = "0.00";
                    if (_idTipo > 0)
                    {
                        cboTipoCajaChica.SelectedId=_idTipo;
                         // Passes false so an empty result shows no alert, and sends enCheque as 1
                         // instead of the Buscar default of 0.
                         ObtenerMovimientosCajaChica(false, 1);
                    }
                    else
                    {
                        // With no preset type, focus goes to the combo so the user picks one
                        // before searching.
                        cboTipoCajaChica.Foco(1);
                    }
                }),null,"Tipo.Clave");

        }

        /// <summary>
        /// Walks the grid's current rows and counts and totals the checked ones; for example,
        /// checked rows of 100.50 and 20 show "2" and "120.50".
        /// </summary>
        private void sumarSeleccionado()
        {
            decimal _sumaSeleccionadas=new decimal(0);
            int _numerodeseleccionado = 0;

            ListaReposicionCajaChica detsegtos = gridComprobantes.ObtenerListaDatos();
            foreach (ReposicionCajaChica item in detsegtos)
            {
                if (item.Seleccionado)
                {
                    _numerodeseleccionado = _numerodeseleccionado + 1;
                    _sumaSeleccionadas = _sumaSeleccionadas + item.Total; ;
                }
            }
                       
            lblValNumeroSeleccionado.Text = _numerodeseleccionado.ToString("#,##0");
            lblValSeleccionado.Text = _sumaSeleccionadas.ToString("#,##0.00");
        }

        void chkTodos_Click(object sender, EventArgs e)
        {
            // IsChecked is nullable, so only an explicit true selects; false or null clears every
            // row.
            bool Seleccionado = chkTodos.IsChecked == true;
            SeleccionarDetalle(Seleccionado);
        }
         
        /// <summary>
        /// Sets the flag on every row, then reassigns FuenteDatos so the grid shows the new check
        /// states before the labels are recomputed.
        /// </summary>
        private void SeleccionarDetalle(bool seleccionar)
        {
            ListaReposicionCajaChica detallesSeguimientos = gridComprobantes.ObtenerListaDatos();
            foreach (ReposicionCajaChica item in detallesSeguimientos)
            {
                item.Seleccionado = seleccionar;
            }
            this.gridComprobantes.FuenteDatos = detallesSeguimientos;
                //  suma total seleccionados.
                sumarSeleccionado();
        }


        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerMovimientosCajaChica();
        }
        /// <summary>
        /// Buscar uses the defaults (alert shown, enCheque 0). Both date fields must hold a value
        /// because Fecha.Value is read, and they are sent as yyyy/MM/dd.
        /// </summary>
        private void ObtenerMovimientosCajaChica(bool _mostrarMensaje=true,int enCheque=0)
        {
            new AjaxRequest
            {
                Uri = "Tesoreria/ObtenerMovimientosCajaChica",
                Params = new Dictionary<string, object>
                {
                    {  "iEmpresa",_empresa},
                    {  "iSucursal",  _sucursal },
                    {  "iTipoCaja",cboTipoCajaChica.SelectedId  },
                    {  "finicio",  dfFechaInicio.Fecha.Value.ToString("yyyy/MM/dd") },
                    { "ffin", dfFechaFin.Fecha.Value.ToString("yyyy/MM/dd") },
                    {"enCheque", enCheque }
                },
                AjaxResponse = (ss, aa) =>
                {
                    this.busy_editar_mcxc.IsBusy = false;
                    // The result's message is Base64 text that decodes to the JSON list of
                    // CajaChicaDetalle rows.
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    ListaCajaChicaDetalle ListacajaChica = (ListaCajaChicaDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCajaChicaDetalle), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                    // A new response replaces the rows, so totals and ids from any earlier
                    // selection no longer apply.
                    _total=new decimal(0);
                    _idsDetalles = "";
                    ListaReposicionCajaChica ListarepCajaChica = new ListaReposicionCajaChica();
                    if (ListacajaChica.Count > 0)
                    {
                        foreach (CajaChicaDetalle det in ListacajaChica)
                        {
                            bool seleccionado = false;
                            if (_idsSeleccionados.Count>0)
                            {
                                // A row starts checked when its id text equals one of the
                                // preselected ids.
                                seleccionado=_idsSeleccionados.Where(f=>f==det.Id.ToString()).ToList().Count>0;
                            }
                            ReposicionCajaChica repCajaChica = new ReposicionCajaChica
                            {
                                Id = det.Id,
                                Proveedor = det.Proveedor,
                                Tipo = det.Tipo,
                                Concepto = det.Concepto,
                                Factura = det.Factura,
                                Moneda = det.Moneda,
                                TipoCambio = det.TipoCambio,
                                Total = det.Total,
                                Seleccionado=seleccionado
                            };
                            ListarepCajaChica.Add(repCajaChica);
                            
                        }
                        // The grid is replaced only when rows came back; lblTotales sums every row
                        // returned, checked or not.
                        this.gridComprobantes.FuenteDatos = ListarepCajaChica;
                        this.lblTotales.Text = ListarepCajaChica.Sum(p => p.Total).ToString("#,##0.00");
                        this.chkTodos.Foco(0);
                    }
                    else
                    {
                        // With no rows, the grid is cleared only inside the alert callback, so a
                        // silent call leaves the previous rows on screen.
                        if (_mostrarMensaje)
                        {
                            string msg = "No se encontro ningun movimiento de caja Chica disponible para reposicion en el rango de fecha seleccionado,  ¡Revisar si no fueron usados en otro cheque.!";
                            CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonNo, new EventHandler((sss, eee) =>
                            {
                                this.gridComprobantes.FuenteDatos = ListarepCajaChica;
                                this.lblTotales.Text = "0.00";
                                lblValNumeroSeleccionado.Text = "0.00";
                                lblValSeleccionado.Text = "0.00";
                                chkTodos.IsChecked = false;
                                dfFechaInicio.Foco(1);
                            }));
                        }
                        
                    }
                    // Prevents the constructor's ids from re-checking rows on later searches.
                    _idsSeleccionados = new List<string>();
                    sumarSeleccionado();
                   
                }
            }.Request();
            // The response callback clears this flag again.
            this.busy_editar_mcxc.IsBusy = true;
        }
     

        /// <summary>
        /// Actualiza la suma de los seleccionados y el nombre del proveedor del renglon actual.
        /// </summary>
        private void gridComprobantes_CeldaCheckClic(object sender, EventArgs e)
        {
            // The sender is an object array whose first element is the clicked column index.
            int columa = (int)((object[])sender)[0];

            //  suma total seleccionados.
            sumarSeleccionado();

            lblNombreProveedor.Text = "";
            // Shows the provider name of the grid's current row; it stays blank when there is no
            // current row or the row has no provider.
            if (ObtenerItemSeleccionado() != null && ObtenerItemSeleccionado().Proveedor != null)
            {
                string NombreProveedor= ObtenerItemSeleccionado().Proveedor.Nombre;
                lblNombreProveedor.Text = NombreProveedor;
            }
        }

        private ReposicionCajaChica ObtenerItemSeleccionado()
        {

            return (ReposicionCajaChica)this.gridComprobantes.ItemSeleccionado;

        }

        void cboTipoCajaChica_ElementoSeleccionado(object sender, EventArgs e)
        {
            ConsultaGenerica item = (ConsultaGenerica)cboTipoCajaChica.SelectedItem;
            if (item != null)
            {
                // Parsing only happens when splitting Extra on spaces yields exactly one piece.
                if (item.Extra.Split(new char[] { ' ' }).Count() == 1)
                 _tipo = int.Parse(item.Extra.Split(new char[] { ' ' })[0]);                                                
            }           
        }
        /// <summary>
        /// Works from the rows currently in the grid; it closes only when at least one row is
        /// checked, otherwise it alerts and stays open.
        /// </summary>
        void btnGenerar_Boton_Click(object sender, EventArgs e)
        {
            _total=new decimal(0);

            ListaReposicionCajaChica retor = gridComprobantes.ObtenerListaDatos();
            _idsDetalles = "";
            if (retor.Count > 0)
            {
                foreach (ReposicionCajaChica item in retor)
                {
                    if (item.Seleccionado)
                    {
                        // Builds the id list with a trailing comma; ids 4 and 7 give "4,7,", which
                        // is trimmed to "4,7" below.
                        _idsDetalles = _idsDetalles + item.Id.ToString() + ",";
                        _total += item.Total;
                        
                    }
                }
                 if (! string.IsNullOrEmpty(_idsDetalles))
                 {
                     _idsDetalles = _idsDetalles.Substring(0, _idsDetalles.Length - 1);
                 }
                 else
                 {
                     string msg7 = "¡para poder generar debe de seleccionar por lo menos un registro.!";
                     CajaAlerta.Mostrar(msg7, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonNo, new EventHandler((sss, eee) =>
                     {
                         dfFechaInicio.Foco(1);
                     }));
                     // Returns without closing, and _esAceptar stays false.
                     return;

                 }

                 // Must be set before Close so the Closed handler sends the results.
                 _esAceptar = true;
                 this.Close();
            }
            else
            {
                string msg = "No se encontro ningun movimiento de caja Chica disponible para reposicion en el rango de fecha seleccionado,  ¡Revisar si no fueron usados en otro cheque.!";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.BotonNo, new EventHandler((sss, eee) =>
                {
                    dfFechaInicio.Foco(1);
                }));
            }
        }


        /// <summary>
        /// Ejecuta el evento CerroVentana.
        /// </summary>
        private void PopupEditarEncabezadoMovimiento_Closed(object sender, EventArgs e)
        {
            // Nothing is raised when no subscriber is attached.
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    // The sender is an object array holding the total, the comma-joined ids, both
                    // dates re-parsed from their text as short dates (empty text gives ""), the
                    // combo id and _tipo.
                    CerroVentana(new object[] {
                        _total ,
                        _idsDetalles,
                        string.IsNullOrEmpty(dfFechaInicio.Text)?"":DateTime.Parse(dfFechaInicio.Text).ToShortDateString(),
                        string.IsNullOrEmpty(dfFechaFin.Text)?"":DateTime.Parse(dfFechaFin.Text).ToShortDateString(),cboTipoCajaChica.SelectedId.ToString(),
                        _tipo.ToString()},
                                  new EventArgs());
                }
                else
                {
                    // Any close that is not an accepted Generate sends an empty string as the
                    // sender.
                    CerroVentana("", new EventArgs());
                }


                
            }
        }
        # endregion      
    }
}
