/*
 * Builds the request for the vehicle service and maintenance verification report and remembers the
 * form between visits. On first load it attaches to the host page's print button, fills the combos
 * with fixed options and makes the last saved form values the data context, read from isolated
 * storage. Print packs the combo ids, filter boxes, check boxes and date into nine strings and
 * posts them to the server. When the reply arrives, it opens the report viewer and saves the
 * current form values under the same file name. A flag keeps a second request from starting while
 * one is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Interfaces;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Servicios.Datos;
using SuperADMINISTRADOR.UI.Servicios.Datos.Interfaces;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class VerificadorServiciosMantenimiento : PaginaBase
    {
        /// <summary>
        /// Resolved again on every read through ObtenerPadre; the Loaded handler checks it for null
        /// before using it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Read in CargarUltimoTeclado and written in the print response handler; both must use
        /// this same name for values to carry over between sessions.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "servicioMantenimiento_rptServicioMantenimiento.txt";
        /// <summary>
        /// Filled from the callback passed to ObtenerMascaraCapturaClave in the Loaded handler.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;

        public VerificadorServiciosMantenimiento()
        {
            InitializeComponent();
            _loaded = false;
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // One search helper is captured by all five key handlers below, each passing its own
            // catalog type and the "Clave" field.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            Loaded += new System.Windows.RoutedEventHandler(VerificadordeComprobantes_Loaded);

            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave"); });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave"); });
            txtFiltroVehiculo.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltroVehiculo, true, null, "Clave"); });
            txtTipoServicio.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ServicioVehiculo), txtTipoServicio, true, null, "Clave"); });
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave"); });
        }

        /// <summary>
        /// Set just before a request is sent and cleared in its response handler, so a click during
        /// a pending request sends nothing new.
        /// </summary>
        private bool Imprimiendo = false;
        private bool _loaded;

        void VerificadordeComprobantes_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // _loaded is set only by the one-shot timer 1800 ms after setup, not at the end of
            // this block.
            if (!_loaded) {
                if (PaginaBase != null) {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // The print button belongs to the host page, so printing only works when
                    // PaginaBase was found.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda02-09-13Ventas-VerificadorServicios.htm";
                    PaginaBase.Titulo = "Servicios Mantenimiento Vehículos";
                }

                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => {
                    _mascaraCapturaClave = send.ToString();
                });

                // Defaults and combo contents go first; CargarUltimoTeclado then assigns the data
                // context last.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                ctrlPredefinidoImp.NombrePantalla = "ServiciosMantenimiento";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // Uses the same report type that CargarUltimoTeclado instantiates for the data
                // context.
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorComprobantesVentas);

                Tools.TimerUnaSolaVez(1800, (eee, sss) => { _loaded = true; });
            }
        }

        /// <summary>
        /// cargarCombos must run first, because SelectedId = 1 picks the first entry of each list
        /// it builds.
        /// </summary>
        private void CargarDatosIniciales() {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE SERVICIOS Y MANTENIMIENTOS";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// The Ids given here are what the print handler reads and sends as strings, e.g. "Seguros"
        /// is sent as "2".
        /// </summary>
        private void cargarCombos() {
            // Combo cboContenido
            var l2 = new ListaConsultaGenerica();
            l2.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = l2;

            // Combo cboOrdenadoPrimeroPor
            var l3 = new ListaConsultaGenerica();
            l3.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            l3.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = l3;

            // Combo cboOrdenadoDespuesPor
            var l4 = new ListaConsultaGenerica();
            l4.Add(new ConsultaGenerica() { Id = 1, Clave = "Servicios/Mantenimiento", Nombre = "Servicios/Mantenimiento", ClaveNombre = "Servicios/Mantenimiento" });
            l4.Add(new ConsultaGenerica() { Id = 2, Clave = "Seguros", Nombre = "Seguros", ClaveNombre = "Seguros" });
            cboOrdenadoDespuesPor.ItemsSource = l4;

        }

        /// <summary>
        /// Returns saved JSON when present; if the file is empty or deserialization throws, builds
        /// defaults instead. FechaInicio becomes day 1 of the current month and FechaFin its last
        /// day from DiasXMes, e.g. day 30 in a 30-day month, with five empty filter lines.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type tipo = typeof(rptVerificadorComprobantesVentas);
            dynamic obj = Activator.CreateInstance(tipo);
            if (contenido != "")
            {
                try{obj = (rptVerificadorComprobantesVentas)JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));}
                catch{
                    obj= Activator.CreateInstance(tipo);
                    obj.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    obj.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    obj.Contenido = 1;
                    obj.OrdenadoPor = 1;
                    obj.Orden = 1;
                    obj.NombreReporte = "VERIFICADOR DE SERVICIOS Y MANTENIMIENTOS";
                    obj.SaltoEmpresa = false;
                    obj.SaltoSucursal = false;
                    obj.LineasFiltro = new List<string>() { "", "", "", "", "" };
                }
            }
            else
            {
                obj.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                obj.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                obj.Contenido = 1;
                obj.OrdenadoPor = 1;
                obj.Orden = 1;
                obj.NombreReporte = "VERIFICADOR DE SERVICIOS Y MANTENIMIENTOS";
                obj.SaltoEmpresa = false;
                obj.SaltoSucursal = false;
                obj.LineasFiltro = new List<string>() { "", "", "", "", "" };
            }
            // A stored FechaOrdenCompra equal to DateTime.MinValue is turned back into null.
            if (obj.FechaOrdenCompra != null && ((DateTime?)obj.FechaOrdenCompra).Value == DateTime.MinValue)
                obj.FechaOrdenCompra = null;

            // A deserialized object with no LineasFiltro gets the same five empty entries as the
            // defaults.
            if (obj.LineasFiltro == null)
                obj.LineasFiltro = new List<string>() { "", "", "", "", "" };

            LayoutRoot_Fuente.DataContext = obj;
        }

        void br_btnImprimir_onClick(object sender, EventArgs e){
            // Falls back to the first entry of the second ordering combo when nothing is selected.
            if (cboOrdenadoDespuesPor.SelectedItem == null) {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }

            string titulo = txtNombreReporte.Text.ToUpper();
            
            // A content choice is required; otherwise an alert is shown and focus returns to the
            // combo.
            if(cboContenido.SelectedItem != null) {
                int contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                string sContenido = contenido.ToString();

                int ordenado1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                string sPrimeroPor = ordenado1.ToString();

                int ordenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                string sOrdenadoPor = ordenado2.ToString();
            
                // The boxes are passed to ObtenerFiltros in this order, which differs from the
                // order of the key handlers in the constructor.
                var l = new List<object>();
                l.Add(txtFiltroEmpresa);
                l.Add(txtFiltroSucursal);
                l.Add(txtFiltroVehiculo);
                l.Add(txtFiltroUsuarioElabora);
                l.Add(txtTipoServicio);

                var tmpClase = new VentaDetalle();
                var cb = new ServiciosImpresionGenerica();
                string FiltrosBusqueda = "", ordenLlamada = "";
                // Fills FiltrosBusqueda and ordenLlamada from the filter boxes for the
                // "VentaDetalle" entity; only FiltrosBusqueda is sent.
                cb.ObtenerFiltros(out FiltrosBusqueda, out ordenLlamada, "VentaDetalle", "", "", l, true);
                // IsChecked is a nullable bool, so ToString gives "True", "False" or an empty
                // string when it has no value.
                string soloEsSupervisor = chkEmpresa.IsChecked.ToString();
                string soloEsCajero = chkSucursal.IsChecked.ToString();
                // Both ends of the range are the same single date.
                string filtroFechas = cb.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaDesde.Fecha);

                // The server receives these nine strings by position, so their order must not
                // change; the date is formatted as yyyy/MM/dd.
                string[] parametrosSL = new string[9] {
                titulo,
                cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),
                sContenido,
                sPrimeroPor,
                sOrdenadoPor,
                soloEsSupervisor,
                soloEsCajero,
                FiltrosBusqueda,
                filtroFechas
            };

                // The busy indicator is set even when a request is already pending; that request's
                // response clears it.
                busy_verificador_comprobantes_ventas.IsBusy = true;
                if (!Imprimiendo) {
                    Imprimiendo = true;
                    AjaxRequest ar = new AjaxRequest() {
                        Uri = "Vehiculos/VerificadorServiciosMantenimiento",
                        Params = new Dictionary<string, object>() { 
                        { "parametrosSL", parametrosSL }
                    }
                    };
                    // Runs only when the server replies. It clears the flag and busy state, opens
                    // the viewer and saves the current DataContext as JSON, so form values persist
                    // only after a print completes.
                    ar.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) => {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        var obj = (rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext;
                        string sContenidoVlidacion = JsonManager.ConvertObjectToJSON(obj);
                        IsolatedStorage.GrabarArchivo(sContenidoVlidacion, _nombreArchivoUltimosTecleados);
                    });
                    ar.Request();
                }
                } else {
                    // Focus returns to the content combo when the alert is accepted.
                    CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => cboContenido.Foco(1));
            }
        }
    }
}
