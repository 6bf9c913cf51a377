/*
 * Builds the parameters for a treasury journal report and posts them to the server. The page
 * serves cheques when the type is 1 and transfers for any other value. The constructor sets
 * type-specific labels and search lookups. The one-time Loaded handler hooks the host page's print
 * button, fills the combos and restores the last-used parameters from isolated storage as the data
 * context of LayoutRoot_Fuente. Printing turns the filter controls and options into a positional
 * string array and sends it via AjaxRequest. The response handler opens the report viewer, saves
 * that data context back as JSON and releases the print lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class DiariodeTesoreria : PaginaBase
    {
        /// <summary>
        /// Replaced by the host page's button bar in the Loaded handler when a host page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Only a default: the constructor replaces it with a per-type name, so cheque and transfer
        /// pages keep separate saved parameters.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "Diarios_rptDiarioTesoreria.txt";
          
        /// <summary>
        /// Host page, looked up through AdministradorPersistencia.ObtenerPadre with the PaginaBase
        /// type and this control; the Loaded handler treats null as no host page and skips the
        /// button-bar setup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); 
            }        
        }

        /// <summary>
        /// Set while a print request is pending and cleared only inside the response handler, so
        /// repeated clicks don't send overlapping requests.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Guards the Loaded handler so its setup and event subscriptions run once even if Loaded
        /// fires again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// 1 selects cheque wording; any other value selects transfer wording.
        /// </summary>
        private int _tipo;

        /// <summary>
        /// One ServiciosBusquedaGenerica instance is shared by every lookup lambda registered here.
        /// </summary>
        public DiariodeTesoreria(int tipo = 1)
        {
            InitializeComponent();
            _loaded = false;
            _tipo = tipo;
            this.Loaded += new RoutedEventHandler(DiariodeTesoreria_Loaded);
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown        += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa,          true);
            txtFiltroSucursal.CajaTexto_KeyDown       += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal,         true);
            txtFiltroTipoPago.CajaTexto_KeyDown       += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoPago), txtFiltroTipoPago,         true);
            // Unlike the other lookups, the chequera search passes extra arguments, including a
            // condition built from the page type, e.g. "obj.Tipo=2" on the transfers page.
            txtFiltroChequera.CajaTexto_KeyDown       += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria), txtFiltroChequera, false, new EventHandler((aa, ss) => { }), "Clave", 0, "obj.Tipo=" + _tipo );
            txtFiltroProveedor.CajaTexto_KeyDown      += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor,       true);
            txtFiltroMoneda.CajaTexto_KeyDown         += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda,             true);
            txtFiltroTipoCheque.CajaTexto_KeyDown     += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoCheque), txtFiltroTipoCheque,     true);
            txtFiltroConcepto.CajaTexto_KeyDown       += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ConceptoIngresoEgresoTesoreria), txtFiltroConcepto,     true);
            txtFiltroCuenta.CajaTexto_KeyDown         += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuenta,             true);
            cfFechaDesde.LostFocus          += new RoutedEventHandler(cfFechaDesde_LostFocus);
            cfFechaHasta.LostFocus          += new RoutedEventHandler(cfFechaHasta_LostFocus);
            txtFiltroFacturaProveedor.CajaTexto_KeyDown        += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroFacturaProveedor,        true);
            txtFiltroUsuarioElabora.CajaTexto_KeyDown          += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora,          true);
            txtFiltroChequera.Etiqueta = _tipo == 1 ? "Chequera" : "Folio";
            txtFiltroFolio.Etiqueta = _tipo == 1 ? "Folio" : "Transferencia";
            txtFiltroTipoCheque.Etiqueta = _tipo == 1 ? "Tipo Cheque" : "Tipo Transferencia";
            txtNombreReporte.Text = _tipo == 1 ? "DIARIO DE CHEQUES" : "DIARIO DE TRANSFERENCIAS";
            // Example: tipo 2 gives "Diarios_rptDiarioTesoreria2.txt".
            _nombreArchivoUltimosTecleados = string.Format("Diarios_rptDiarioTesoreria{0}.txt", tipo);
        }

        #region Eventos

        #region DiariodeTesoreria_Loaded
        void DiariodeTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                #region Barra botones
                if (this.PaginaBase != null)
                {
                    _br = this.PaginaBase.ObtenerBarraBotones();
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.Titulo = _tipo == 1 ? "Diario de Cheques" : "Diario de Transferencias";
                    // Only types 1 and 2 get a help page; other values leave AyudaPagina
                    // untouched.
                    if (_tipo == 1){ this.PaginaBase.AyudaPagina = "Ayuda07-17Tesoreria-DiarioCheques.htm"; }
                    else if (_tipo == 2) { this.PaginaBase.AyudaPagina = "Ayuda07-06-3Tesoreria-DiarioTransferencias.htm"; }
                }
                #endregion
                // Defaults are applied first; CargarUltimoTeclado then installs the saved or
                // default parameter object as the data context.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                // If nothing ended up selected in the content combo, fall back to item 1 ("A
                // detalle").
                if (cboContenido.Text == ""){
                    cboContenido.SelectedId = 1;
                }

                txtNombreReporte.Foco(400);
                // The print-preset control gets this screen's name, the same panel whose
                // DataContext holds the parameters, and the report type.
                ctrlPredefinidoImp.NombrePantalla = "DiarioTesoreria";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptDiariodeTesoreria);
                _loaded = true;
            }
        }
        #endregion

        #region br_btnImprimir_onClick
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Nothing happens unless the page's controls pass validation.
            if (Tools.ValidarControles(this.busy_diario_de_tesoreria))
            {
                // Guarantees a selection because cboContenido.SelectedItem is cast and
                // dereferenced further down.
                if (cboContenido.SelectedItem == null || cboContenido.Text == "")
                {
                    cboContenido.SelectedId = 1;
                }
                // A click while a request is pending is ignored.
                if (!imprimiendo)
                {
                    imprimiendo = true;
                    string filtros = string.Empty;
                    string filtrosStr = string.Empty;
                    // The filter controls are passed in this order to ObtenerFiltros, which builds
                    // both the query filter and its readable text.
                    IList<object> listcontroles = new List<object>();
                    listcontroles.Add(txtFiltroEmpresa);
                    listcontroles.Add(txtFiltroSucursal);
                    listcontroles.Add(txtFiltroTipoPago);
                    listcontroles.Add(txtFiltroChequera);
                    listcontroles.Add(txtFiltroFolio);
                    listcontroles.Add(cboEstado);
                    listcontroles.Add(txtFiltroProveedor);
                    listcontroles.Add(txtFiltroMoneda);
                    listcontroles.Add(txtFiltroFacturaProveedor);
                    listcontroles.Add(txtFiltroCuenta);
                    listcontroles.Add(txtFiltroTipoCheque);
                    listcontroles.Add(txtFiltroConcepto);
                    listcontroles.Add(txtFiltroUsuarioElabora);
                    ServiciosImpresionGenerica vm = new ServiciosImpresionGenerica();
                    vm.ObtenerFiltros(out filtros, out filtrosStr, "rptDiarioTesoreria", "", "", listcontroles);
                    // Assumes an item is selected; CargarOrdenadoDespuesPor always selects one,
                    // restoring it or falling back to the first.
                    int orw = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                    string orden = orw.ToString();
                    int num;
                    if (!string.IsNullOrEmpty(orden))
                    {
                        num = int.Parse(orden);
                        // Ids 1–5 and 7 map to the same digit as text, e.g. Id 3 gives "3"; only 6
                        // becomes a property path instead of a number.
                        switch (num)
                        {
                            case 1: orden = String.Format("1"); break;
                            case 2: orden = String.Format("2"); break;
                            case 3: orden = String.Format("3"); break;
                            case 4: orden = String.Format("4"); break;
                            case 5: orden = String.Format("5"); break;
                            case 6: orden = String.Format(" vd.Venta.Cliente.Clave "); break;
                            case 7: orden = String.Format("7"); break;
                        }
                    }
                    filtros = filtros.Replace("'Cancelados'", "0");
                    filtros = filtros.Replace("'Vigentes'", "1");
                    filtros = filtros.Replace("and  ( c.Estado = 'Todos')", "");
                    // When ordering by type (5), no chequera-type condition is added. Otherwise
                    // the keyword depends on whether "where" already appears anywhere in the
                    // lowercased filter. Example: an empty filter on tipo 1 becomes " where
                    // c.tipoChequera=1".
                    if (orden != "5"){
                        filtros = filtros + (filtros.ToLower().Contains("where") ? " and " : " where ") +  "c.tipoChequera=" + _tipo;
                    }
                    string nombre = txtNombreReporte.Text.ToUpper();
                    int forw = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                    string contenido = forw.ToString();
                    int f = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                    string inde = f.ToString();
                    // The three checkboxes are sent as "True"/"False" text.
                    bool b = (bool)chkEmpresa.IsChecked;
                    string ordempre = b.ToString();
                    bool b2 = (bool)chkSucursal.IsChecked;
                    string ordsucs = b2.ToString();
                    bool b3 = (bool)chkTipoComp.IsChecked;
                    string orddeudor = b3.ToString();
                    // Text describing the date range, sent as the tenth parameter.
                    string rango = vm.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                    // Entries are positional: reordering them changes which value lands in which
                    // slot of parametrosSL. Both dates must be set because .Value is read; the
                    // LostFocus handlers refill blank dates with today.
                    string[] parametrosSL =  {
                                                nombre, 
                                                cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), 
                                                cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), 
                                                contenido, 
                                                inde, 
                                                orden, 
                                                ordempre, 
                                                ordsucs, 
                                                filtros, 
                                                rango,
                                                orddeudor
                                            };
                    // The busy indicator stays on until the response handler clears it.
                    this.busy_diario_de_tesoreria.IsBusy = true;
                    var request = new AjaxRequest
                    {
                        Uri = "Tesoreria/GuardarParametrosDiarioTesoreriaSL",
                        Params = new Dictionary<string, object>() { 
                            { "parametrosSL", parametrosSL } 
                        },
                    };
                    // Attached before Request() is called, so the handler is in place when the
                    // response arrives.
                    request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        this.busy_diario_de_tesoreria.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        // The data context set in CargarUltimoTeclado is saved as JSON under the
                        // per-type file name, so the next load of this page restores these
                        // parameters.
                        rptDiariodeTesoreria rep = (rptDiariodeTesoreria)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rep), _nombreArchivoUltimosTecleados);
                        // Rebuilds the second-order list and reselects its value from the saved
                        // object's OrdenadoPor.
                        CargarOrdenadoDespuesPor();
                        imprimiendo = false;
                    };
                    request.Request();
                }
            }
        }
        #endregion

        #endregion

        #region Metodos

        #region Cargar datos
        /// <summary>
        /// Runs on load and again from CargarUltimoTeclado whenever no saved parameters can be
        /// used.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = _tipo == 1 ? "DIARIO DE CHEQUES" : "DIARIO DE TRANSFERENCIAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }
        #endregion

        #region cargarCombos
        private void cargarCombos()
        {
            ListaConsultaGenerica listaConsultaGenerica = new ListaConsultaGenerica();

            listaConsultaGenerica = new ListaConsultaGenerica();
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = listaConsultaGenerica;

            listaConsultaGenerica = new ListaConsultaGenerica();
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstado.ItemsSource = listaConsultaGenerica;
          
            listaConsultaGenerica = new ListaConsultaGenerica();
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            cboContenido.ItemsSource = listaConsultaGenerica;
            cboContenido.SeleccionarPrimerItem();
            // Both selection events rebuild the second-order list.
            cboContenido.ElementoSeleccionado += (s, a) => { seleccionComboContenido(); };
            cboContenido.CambioSelccion += (s, a) => { seleccionComboContenido(); };
            CargarOrdenadoDespuesPor();
        }

        private void seleccionComboContenido()
        {
            CargarOrdenadoDespuesPor();
        }

        /// <summary>
        /// Recreates the five ordering options each time, then tries to reselect the saved choice.
        /// </summary>
        private void CargarOrdenadoDespuesPor()
        {
            ListaConsultaGenerica listaConsultaGenerica = new ListaConsultaGenerica();
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 1, Clave = "Folio - Fecha Emision - Estado", Nombre = "Folio - Fecha Emision - Estado", ClaveNombre = "Folio - Fecha Emision - Estado" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 2, Clave = "Chequera - Folio - Fecha Emision - Estado", Nombre = "Chequera - Folio - Fecha Emision - Estado", ClaveNombre = "Chequera - Folio - Fecha Emision - Estado" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 3, Clave = "Clave Proveedor", Nombre = "Clave Proveedor", ClaveNombre = "Clave Proveedor" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 4, Clave = "Nombre Proveedor", Nombre = "Nombre Proveedor", ClaveNombre = "Nombre Proveedor" });
            listaConsultaGenerica.Add(new ConsultaGenerica { Id = 5, Clave = "Tipo Cheque/Trasferencia - Folio - Fecha Emision - Estado", Nombre = "Tipo Cheque/Trasferencia - Folio - Fecha Emision - Estado", ClaveNombre = "Tipo Cheque/Trasferencia - Folio - Fecha Emision - Estado" });
            cboOrdenadoDespuesPor.ItemsSource = listaConsultaGenerica;
            try
            {
                // Through dynamic, a null data context or one without OrdenadoPor throws, and the
                // catch selects the first item instead.
                cboOrdenadoDespuesPor.SelectedId = ((dynamic)LayoutRoot_Fuente.DataContext).OrdenadoPor;
            }
            catch
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }
        }
        #endregion

        #region CargarUltimoTeclado
        /// <summary>
        /// Restores the last parameters saved by a print, or builds defaults. Either way, the
        /// object becomes the data context and the ordering combo is resynchronised with it.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string contenidoArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeTesoreria rptGeneral = new rptDiariodeTesoreria();
            // An empty read is treated as no saved parameters.
            if (contenidoArchivo != "")
            {
                try
                {
                    rptGeneral = (rptDiariodeTesoreria)JsonManager.ConvertJsonToObject(typeof(rptDiariodeTesoreria), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    rptGeneral.FechaInicio      = DateTime.Now;
                    rptGeneral.FechaFin         = DateTime.Now;
                    rptGeneral.Orden            = 1;
                    rptGeneral.OrdenadoPor      = 1;
                    rptGeneral.NombreReporte    = _tipo == 1 ? "DIARIO DE CHEQUES" : "DIARIO DE TRANSFERENCIAS";
                    rptGeneral.SaltoEmpresa     = false;
                    rptGeneral.SaltoSucursal    = false;
                    CargarDatosIniciales();
                }
            }
            else
            {
                rptGeneral.FechaInicio      = DateTime.Now;
                rptGeneral.FechaFin         = DateTime.Now;
                rptGeneral.Orden            = 1;
                rptGeneral.OrdenadoPor      = 1;
                rptGeneral.NombreReporte    = _tipo == 1 ? "DIARIO DE CHEQUES" : "DIARIO DE TRANSFERENCIAS";
                rptGeneral.SaltoEmpresa     = false;
                rptGeneral.SaltoSucursal    = false;
                CargarDatosIniciales();
            }
            // The print handler later reads this same object back to save it.
            this.LayoutRoot_Fuente.DataContext = rptGeneral;
            // Runs after the data context is set so OrdenadoPor from the restored object can be
            // selected.
            CargarOrdenadoDespuesPor();
        } 
        #endregion

        #region Eventos de los controles

        /// <summary>
        /// Together with chkSucursal_Click this keeps one rule: the branch box can only be checked
        /// while the company box is checked. Unchecking company clears branch.
        /// </summary>
        private void chkEmpresa_Click(object sender, EventArgs e)
        {            
            if (!((CajaCheck)sender).IsChecked)
            {
                chkSucursal.IsChecked = false;
            }
        }

        /// <summary>
        /// Checking branch forces company on.
        /// </summary>
        private void chkSucursal_Click(object sender, EventArgs e)
        {         
            if (((CajaCheck)sender).IsChecked)
            {
                chkEmpresa.IsChecked = true;            
            }      
        }

        /// <summary>
        /// A blank end date is replaced by today's date (time zeroed) when the field loses focus.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            DateTime? d = cfFechaHasta.Fecha;
            {
                if (d == null)
                {
                    cfFechaHasta.Fecha = DateTime.Now.Date;
                }
            }
        }

        /// <summary>
        /// Same rule for the start date: a blank field becomes today on losing focus.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            DateTime? d = cfFechaDesde.Fecha;
            {
                if (d == null)
                {
                    cfFechaDesde.Fecha = DateTime.Now.Date;
                }
            }
        }
        #endregion

        #endregion
    }
}
