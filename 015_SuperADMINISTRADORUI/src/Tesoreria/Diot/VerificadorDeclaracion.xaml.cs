/*
 * Collects the filters, date range, content type and sort choices for a verification report over
 * operations with third parties, and sends them to the server to produce it. The constructor wires
 * the filter boxes to a generic search, a link that opens another screen, and an Excel button. The
 * Loaded handler runs once: it hooks into the parent page's print button and form-complete event,
 * fills the combos and defaults, and restores the last inputs from isolated storage. Printing
 * builds a positional parameter array and posts it to "Tesoreria/GuardarParametrosDeclaracion".
 * The response shows the report viewer, keeps the returned Excel path, and saves the current
 * inputs for next time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Linq;
using System.Windows.Input;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Tesoreria.RetirarFondos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Tesoreria.Diot
{
    public partial class VerificadorDeclaracion : PaginaBase
    {
        /// <summary>
        /// parametrosExtras is only stored here. It is read later by CargarParametrosExtras, once
        /// the parent page's request manager reports the form complete.
        /// </summary>
        public VerificadorDeclaracion(Home.Principal principal, string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);

            _principal = principal;
            // One search service instance is shared by all four filter boxes; each box passes its
            // own entity type so the search knows what to look up.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            txtFiltroTipoTercero.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoOpTercero), txtFiltroTipoTercero, true); };
            txtFiltroTipoOperacion.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Core.DiotOperacion), txtFiltroTipoOperacion, true); };

            lnkGenerarForma.Hipervinculo_onClick += (s, a) => { _principal.AbrirPantalla("Forma A-29 operaciones con terceros"); };

            // The Excel button stays hidden until a print response returns a non-empty path in its
            // message.
            btnExcel.Visibility = System.Windows.Visibility.Collapsed;
            // Marking the press as handled stops it from bubbling to parent elements; the actual
            // action runs on button release.
            btnExcel.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnExcel.MouseLeftButtonUp += (s, a) =>
            {
                // Before the first successful print the path is empty, so a click does nothing.
                // Otherwise the server base URI and the relative path are joined and opened
                // through the browser window.
                if (!String.IsNullOrEmpty(_rutaExcel))
                    HtmlPage.Window.Invoke("open", Tools.ServerUri() + _rutaExcel);
            };
            _rutaExcel = "";
        }

        /// <summary>
        /// Looks up an ancestor of type PaginaBase through AdministradorPersistencia.ObtenerPadre
        /// on every access, so the result can be null when no such parent exists.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Replaced by the parent page's button bar during the first Loaded event.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set after the first Loaded run so the one-time setup is not repeated.
        /// </summary>
        bool _cargoForma = false;
        private Home.Principal _principal;
        private string _parametrosExtras = "";
        /// <summary>
        /// Isolated-storage file that holds the last bound report object as JSON, written after
        /// each print and read on load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorDeclaracion_rptVerificadorDeclaracion.txt";
        private string _nombreReporte = "VERIFICADOR DECLARACIÓN INFORMATIVA DE OPERACIONES CON TERCEROS (DIOT)";
        /// <summary>
        /// True while a print request is pending; the response handler clears it.
        /// </summary>
        private bool Imprimiendo = false;
        /// <summary>
        /// Relative path of the generated Excel file, taken from the server response message.
        /// </summary>
        private string _rutaExcel = "";
        void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador Declaración Informativa de Operaciones con Terceros";
                    PaginaBase.AyudaPagina = "Ayuda07-15-3Tesoreria-VerificadorDeclaracion.htm";
                }

                // Defaults are set first so that CargarUltimoTeclado can then overwrite them with
                // the saved data context and the last typed dates.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;

                // Extra parameters are applied only when the form is complete, so their date
                // overrides the dates restored during load.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                ctrlPredefinidoImp.NombrePantalla = "VerificadorDeclaración";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTesoreria);

                // Unsubscribing makes the handler run once even if the control is loaded again,
                // together with the _cargoForma flag.
                Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Each combo gets a selection if it has none, because the casts below read
            // SelectedItem and would fail on null.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            if (cboContenido.SelectedItem == null)
                cboContenido.SeleccionarPrimerItem();
            if (cboOrdenadoDespuesPor2.SelectedItem == null)
                cboOrdenadoDespuesPor2.SeleccionarPrimerItem();

            string FiltroSql = string.Empty;
            string FiltroEspecialReporteRTF = string.Empty;

            // These controls are handed to ObtenerFiltros with the "Diot" key. It turns their
            // values into the SQL filter string and a report filter text.
            IList<object> FiltroElementosGenericos = new List<object>();
            FiltroElementosGenericos.Add(txtFiltroEmpresa);
            FiltroElementosGenericos.Add(txtFiltroProveedor);
            FiltroElementosGenericos.Add(txtFiltroTipoTercero);
            FiltroElementosGenericos.Add(txtFiltroTipoOperacion);
            FiltroElementosGenericos.Add(txtFiltroFecha);
            FiltroElementosGenericos.Add(cboUsadoMes);

            ServiciosImpresionGenerica spg = new ServiciosImpresionGenerica();
            spg.ObtenerFiltros(out FiltroSql, out FiltroEspecialReporteRTF, "Diot", "", "", FiltroElementosGenericos, true);


            string reporte = txtNombreReporte.Text.ToUpper();
            string contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
            string ordenadoPrimero = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            // Converts the selected Id into the sort expression sent to the server. For example,
            // Id 2 ("Proveedor Clave - Tasa Impuesto") becomes "d.proveedorRFC".
            switch (ordenadoPrimero)
            {
                case "1": ordenadoPrimero = "d.fecha"; break;
                case "2": ordenadoPrimero = "d.proveedorRFC"; break;
                case "3": ordenadoPrimero = "TipoProveedor"; break;
                case "4": ordenadoPrimero = "FechaPoliza"; break;
                case "5": ordenadoPrimero = "ProveedorNombre"; break;
                case "6": ordenadoPrimero = "d.proveedorRFCFactura"; break;
            }

            string ordenadoDespues = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            // Id 1 becomes "ninguno" and Id 2 becomes "e.Clave", so the second sort is either
            // nothing or the company key.
            switch (ordenadoDespues)
            {
                case "1": ordenadoDespues = "ninguno"; break;
                case "2": ordenadoDespues = "e.Clave"; break;
            }

            // IsChecked is a nullable bool, so this yields "True" or "False", or an empty string
            // when unset.
            string SaltoEmpresSuc = chkSaltoEmpresaSucursal.IsChecked.ToString();

            string rangoFechas = spg.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // The date range text is appended to the report title after a space and also sent on
            // its own as the last parameter.
            reporte += " " + rangoFechas;

            // The values reach the request only by their position in this array, so reordering it
            // changes what is sent at each index.
            string[] parametros = { reporte, cfFechaDesde.Text, cfFechaHasta.Text, contenido, ordenadoPrimero, ordenadoDespues, SaltoEmpresSuc, FiltroSql, rangoFechas };
            busy_Verificador_Movtos_Tesorería.IsBusy = true;

            // While a request is pending, pressing print again sends nothing.
            if (!Imprimiendo)
            {
                Imprimiendo = true;

                AjaxRequest ar = new AjaxRequest();
                ar.Uri = "Tesoreria/GuardarParametrosDeclaracion";
                ar.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };


                // The response resets the flag and busy indicator, and opens the viewer. It keeps
                // the message as the Excel path and shows the button only when that path is
                // non-empty. It then saves the bound report object and the typed dates and company
                // for the next load.
                ar.AjaxResponse += (s, a) =>
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_Tesorería.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    _rutaExcel = resultado.message;
                    btnExcel.Visibility = !String.IsNullOrEmpty(resultado.message) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                    Core.rptVerificadorMovimientosTesoreria enlace = (Core.rptVerificadorMovimientosTesoreria)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(enlace), _nombreArchivoUltimosTecleados);

                    SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.Fecha.Value, cfFechaHasta.Fecha.Value, txtFiltroEmpresa.Text);
                };
                ar.Request();
            }

        }

        /// <summary>
        /// Splits the extra parameters on '|' and uses only the first part. When it is non-empty,
        /// it is parsed as a date and put in both date pickers, so for "A|B" the range is the
        /// single day A.
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                string[] parametrosExtras = _parametrosExtras.Split(new char[] { '|' });
                if (!String.IsNullOrEmpty(parametrosExtras[0]))
                {
                    cfFechaDesde.Fecha = DateTime.Parse(parametrosExtras[0]);
                    cfFechaHasta.Fecha = DateTime.Parse(parametrosExtras[0]);
                }

            }
        }

        /// <summary>
        /// Both dates start as today. Content starts as Id 2 ("A Totales"), first sort as Id 1
        /// ("Fecha") and second sort as Id 1 ("Ninguno").
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = System.DateTime.Now;
            cfFechaHasta.Fecha = System.DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DECLARACIÓN";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Each combo is filled with ConsultaGenerica items whose Id is what the print handler
        /// reads.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Proveedor Clave - Tasa Impuesto", Nombre = "Proveedor Clave - Tasa Impuesto", ClaveNombre = "Proveedor Clave - Tasa Impuesto" });
            lcg.Add(new ConsultaGenerica() { Id = 3, Clave = "Tipo - Proveedor", Nombre = "Tipo - Proveedor", ClaveNombre = "Tipo - Proveedor" });
            lcg.Add(new ConsultaGenerica() { Id = 4, Clave = "Fecha - Poliza", Nombre = "Fecha - Poliza", ClaveNombre = "Fecha - Poliza" });
            lcg.Add(new ConsultaGenerica() { Id = 5, Clave = "Proveedor Nombre", Nombre = "Proveedor Nombre", ClaveNombre = "Proveedor Nombre" });
            lcg.Add(new ConsultaGenerica() { Id = 6, Clave = "Proveedor Clave - Factura", Nombre = "Proveedor Clave - Factura", ClaveNombre = "Proveedor Clave - Factura" });
            // The first-sort list is shown alphabetically by Clave, so display order differs from
            // Id order. Selection by Id and the Id-based switch in printing are unaffected.
            cboOrdenadoPrimeroPor.ItemsSource = lcg.OrderBy(f => f.Clave).ToList();

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa", Nombre = "Empresa", ClaveNombre = "Empresa" });

            cboOrdenadoDespuesPor2.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Si", Nombre = "Si", ClaveNombre = "Si" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "No", Nombre = "No", ClaveNombre = "No" });

            // This Si/No combo is one of the filter controls passed to ObtenerFiltros when
            // printing.
            cboUsadoMes.ItemsSource = lcg;
        }

        /// <summary>
        /// Restores the report object bound to LayoutRoot_Fuente. If the storage file has content,
        /// it is deserialized and only the report name is reset. Otherwise defaults are built.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var ultimaInformacion = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            var obj = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTesoreria);
            // dynamic lets the code set the report properties below without casting to the
            // concrete type.
            dynamic objeto = Activator.CreateInstance(obj);
            if (ultimaInformacion != "")
            {
                objeto = JsonManager.ConvertJsonToObject(obj, IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados));
                objeto.NombreReporte = _nombreReporte;
            }
            else
            {
                // The default range spans the whole current month: day 1 to the day count from
                // Tools.DiasXMes, for example day 1 to day 30 in a 30-day month.
                objeto.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objeto.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                objeto.Contenido = 1;
                objeto.Ordenado1 = 1;
                objeto.Ordenado2 = 1;
                objeto.Ordenado3 = 1;
                objeto.NombreReporte = _nombreReporte;
                objeto.NoMostrarEmpleados = false;
                objeto.SaltoCuenta = false;
                objeto.SaltoEmpresaSucursal = false;
                this.CargarDatosIniciales();
            }
            LayoutRoot_Fuente.DataContext = objeto;

            // These last typed dates and company are applied after binding, so they replace the
            // dates from both branches above.
            rptContabilidadUltimaFechaUI x = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            cfFechaDesde.Fecha = x.FechaInicio;
            cfFechaHasta.Fecha = x.FechaFin;
            txtFiltroEmpresa.Text = x.Empresa;
        }
    }
}
