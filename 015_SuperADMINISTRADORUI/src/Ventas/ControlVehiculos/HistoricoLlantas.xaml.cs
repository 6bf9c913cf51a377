/*
 * Builds the parameter screen for a tire history report and sends those parameters to the server
 * when the host page's print button is pressed. On its first load it takes the host page's button
 * bar and print event, fills the option combos with defaults, and restores the last used
 * parameters from isolated storage as the data context of LayoutRoot_Fuente. The print handler
 * gathers the dates, combo Ids, checkboxes and filter text into a string array and posts it to the
 * server. When the server responds, it opens the report viewer and writes the current data context
 * back to the same storage file, so the next load starts from those values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Catalagos;
using cl=VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos{
    public partial class HistoricoLlantas:PaginaBase{

        #region Propiedades

    	/// <summary>
    	/// Looked up again on every access by asking AdministradorPersistencia for an enclosing
    	/// PaginaBase; the Loaded handler checks it for null before using it.
    	/// </summary>
    	private PaginaBase PaginaBase{ 
			get{ 
				return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); 
			}
		}

        #endregion

    	#region "Atributos"

    	/// <summary>
    	/// Replaced on load by the host page's bar; the initial instance only keeps the field from
    	/// being null.
    	/// </summary>
    	private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// The same file is read when the page loads and written after each print request that gets
        /// a response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "historicoLlanta_rptHistoricoLlantas.txt";
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Set when a print request is sent and cleared in its response handler, so a second press
        /// while one is pending sends nothing.
        /// </summary>
        private bool Imprimiendo;
        /// <summary>
        /// Stops the setup in the Loaded handler from running again when Loaded fires a second
        /// time.
        /// </summary>
        private bool _loaded;

    	#endregion

    	#region Constructor

        public HistoricoLlantas(){

			this.InitializeComponent();
			_loaded = false;

		    ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
		    // One search service is shared by the four key-down handlers below.
		    ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

		    this.Loaded += new RoutedEventHandler(VerificadordeComprobantes_Loaded);

            // Each key press is passed, together with the entity type the box searches, to the
            // generic search, which works on the given text box.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            txtFiltroVehiculo.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltroVehiculo, true);
            };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true);
            };
        }

    	#endregion

        #region Eventos

    	#endregion

    	#region Metodos

        /// <summary>
        /// Runs the one-time setup: connects to the host page, loads defaults, then restores the
        /// saved parameters.
        /// </summary>
        private void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e){
            if (!_loaded) { 
               	if (PaginaBase != null) { 
					_br = PaginaBase.ObtenerBarraBotones(); 
					// The print action comes from the host page's event rather than a button on
					// this control, so it is only wired up when a host is found.
					PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);
					PaginaBase.EsCatalogo = false;
					PaginaBase.AyudaPagina = "Ayuda02-09-9Ventas-HistoricoLlantas.htm";
                    PaginaBase.Titulo = "Historico de Llantas";
				}

                // The mask arrives asynchronously as the callback's sender and is stored as its
                // string form.
                EventHandler accionCargarMascara = (send, args) => { _mascaraCapturaClave = send.ToString(); };
                ServiciosArticulo.ObtenerMascaraCapturaClave(accionCargarMascara);
                CargarDatosIniciales();

                // Runs after CargarDatosIniciales, so any control bound to the data context shows
                // the restored values instead of the defaults just set.
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                // Configures the predefined-print control with a screen key, the container whose
                // data context holds the parameters, and the entity type it works with.
                ctrlPredefinidoImp.NombrePantalla = "HistoricoLlantas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorComprobantesVentas);
                                        
               	// _loaded only turns true when this one-shot timer fires 1800 ms later; a Loaded
               	// event before then runs this block again.
               	int milisegundos = 1800; 
                Tools.TimerUnaSolaVez(milisegundos, (eee, sss) => { _loaded = true; });
            }
        }

        /// <summary>
        /// Sets the defaults: today for both dates, the default report name, and Id 1, the first
        /// entry of each combo as filled by cargarCombos.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "HISTORICO DE LLANTAS";
            cboContenido.SelectedId = 1;
            
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets its own new list; the Id of the selected item is what the print handler
        /// sends.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Llanta", Nombre = "Llanta", ClaveNombre = "Llanta" });
            cboOrdenadoDespuesPor.ItemsSource = lista;
        }

        /// <summary>
        /// Builds the data context from the saved JSON, or from defaults covering the current month
        /// when there is nothing to read or the JSON fails to parse.
        /// </summary>
        private void CargarUltimoTeclado() {
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            dynamic entidad = Activator.CreateInstance(typeof(rptVerificadorComprobantesVentas));
            // An empty read goes to the else branch; text that fails to convert goes to the catch,
            // and both paths set the same defaults.
            if (ultimoTeclado != "") {
                try {
                    entidad = JsonManager.ConvertJsonToObject(typeof(rptVerificadorComprobantesVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch { 
                    entidad = Activator.CreateInstance(typeof(rptVerificadorComprobantesVentas));
                    entidad.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    // The range runs from day 1 to the last day returned by Tools.DiasXMes for the
                    // current month, e.g. day 1 to day 30 when it returns 30.
                    entidad.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    entidad.Contenido = 1;
                    entidad.OrdenadoPor = 1;
                    entidad.Orden = 1;
                    entidad.NombreReporte = "HISTORICO DE LLANTAS";
                    entidad.SaltoEmpresa = false;
                    entidad.SaltoSucursal = false;
                    entidad.LineasFiltro = new List<string> { "", "", "", "", "" };
                }
            }
            else {
                entidad.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                entidad.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                entidad.Contenido = 1;
                entidad.OrdenadoPor = 1;
                entidad.Orden = 1;
                entidad.NombreReporte = "HISTORICO DE LLANTAS";
                entidad.SaltoEmpresa = false;
                entidad.SaltoSucursal = false;
                entidad.LineasFiltro = new List<string> { "", "", "", "", "" };
            }

            // A stored DateTime.MinValue is reset to null so the date counts as unset.
            if (entidad.FechaOrdenCompra != null && entidad.FechaOrdenCompra == DateTime.MinValue) {
                entidad.FechaOrdenCompra = null;
            }

            // A parsed file may leave LineasFiltro null; five empty lines match what the default
            // paths create.
            if (entidad.LineasFiltro == null) {
                entidad.LineasFiltro = new List<string> { "", "", "", "", "" };
            }

            LayoutRoot_Fuente.DataContext = entidad;
        }

        /// <summary>
        /// When Hasta is earlier than Desde, it shows an error and sends focus back to the Hasta
        /// field once the alert is accepted.
        /// </summary>
        void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e) {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha) {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (aa, ss) => cfFechaHasta.Foco(0));
            }
        }

        /// <summary>
        /// Moves Hasta forward instead of warning, e.g. Desde on the 10th and Hasta on the 5th
        /// makes Hasta the 10th.
        /// </summary>
        void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e) {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha) {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }

        void br_btnImprimir_onClick(object sender, EventArgs e) {
            // Makes sure the second ordering combo has a selection before its SelectedItem is cast
            // below.
            if (cboOrdenadoDespuesPor.SelectedItem == null) {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }

            string nombreReporte = txtNombreReporte.Text.ToUpper(),
                    contenido = "",
                    ordenadoPrimeroPor,
                    ordenadoDespuesPor;

            // Only cboContenido is checked for null; the two ordering combos are cast directly and
            // rely on the defaults set on load.
            if (cboContenido.SelectedItem != null) {
                contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                ordenadoPrimeroPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                ordenadoDespuesPor = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();

                // The filter boxes are passed as a list, and ObtenerFiltros builds the
                // filtrosReporte text from them.
                var combos = new List<Object>();
                combos.Add(txtFiltroEmpresa);
                combos.Add(txtFiltroSucursal);
                combos.Add(txtFiltroVehiculo);
                combos.Add(txtFiltroLlanta);
                combos.Add(txtFiltroLlantaAnt);
                combos.Add(txtFiltroUsuarioElabora);

                VentaDetalle vd = new VentaDetalle();
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                string filtrosReporte = "";
                string dynamicFilters = "";
                sig.ObtenerFiltros(out filtrosReporte, out dynamicFilters, "VentaDetalle", "", "", combos, true);

                // IsChecked is a nullable bool, so ToString gives "True", "False", or an empty
                // string when it has no value.
                string ordenarEmpresa = chkEmpresa.IsChecked.ToString();
                string ordenarSucursal = chkSucursal.IsChecked.ToString();
                string rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);                

                // Both dates are read with .Value, which throws if either date is empty, and are
                // formatted as yyyy/MM/dd strings.
                string[] parametrosSL = {
                                           nombreReporte, 
                                           cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                                           cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),
                                           contenido, 
                                           ordenadoPrimeroPor, 
                                           ordenadoDespuesPor, 
                                           ordenarEmpresa,
                                           ordenarSucursal,
                                           filtrosReporte,
                                           rangoFechas
                                       };

                // The busy indicator is switched on before the Imprimiendo check, so a press while
                // a request is pending also sets it.
                busy_verificador_comprobantes_ventas.IsBusy = true;
                if (!Imprimiendo) {
                    Imprimiendo = true;

                    var peticion = new AjaxRequest {
                        Uri = "Vehiculos/GuardarParametrosHistoricoLLantas",
                        Params = new Dictionary<string, object> {
                            { "parametrosSL", parametrosSL }
                        }
                    };
                    // The response handler clears the flag and the busy indicator, then opens the
                    // report viewer.
                    peticion.AjaxResponse += (s, a) => {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);

                        // The parameters are saved only after a response, so a request that never
                        // answers leaves the previous file as it was.
                        var entidad = (rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(entidad), _nombreArchivoUltimosTecleados);
                    };
                    peticion.Request();
                }
            } else {
                // With no contenido selected nothing is sent; the alert returns focus to that
                // combo.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => cboContenido.Foco(1));
            }
        }

    	#endregion
    }
}
