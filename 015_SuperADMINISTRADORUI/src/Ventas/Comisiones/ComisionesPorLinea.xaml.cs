/*
 * Collects the filters, date range and options for the commissions-by-line report, sends them to
 * the server, then opens the report viewer and saves the parameters locally so the next visit
 * starts from them. The constructor connects each filter box to a shared generic search, links the
 * company and branch checkboxes, and keeps the two dates in order. The Loaded handler runs once:
 * it fills the combos, binds the last saved (or default) report object as the DataContext and
 * hooks the page's print button. MetodoImprimir reads that DataContext, so it relies on Loaded
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ComisionesPorLinea : PaginaBase
    {
        /// <summary>
        /// Set while a save request is in flight; MetodoImprimir ignores further calls until the
        /// response handler clears it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Keeps the Loaded setup to one run, so a repeated Loaded event neither adds a second
        /// print handler nor resets the form data.
        /// </summary>
        private bool _loaded;
        private Principal _principal;
        /// <summary>
        /// The same isolated-storage file is read by CargarUltimosTecleados and written after each
        /// successful print request.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ComisionesLineas_rptComisionesLineas.txt";

        public ComisionesPorLinea(Principal principal)
        {
            InitializeComponent();
            _loaded = false;
            _principal = principal;
            _imprimiendo = false;
            // One search service instance is captured and shared by all the filter boxes' key
            // handlers.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            Loaded += ComisionesPorLinea_Loaded;

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true, null, "Clave", 0, "", false, "", "", null, "");
            // Unlike the other boxes, the series filter searches on "Serie" and passes false with
            // an empty handler instead of true and null.
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, new EventHandler((aa, ss) => { }), "Serie", 0, "", false, "", "", null, "");
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true, null, "Clave", 0, "", false, "", "", null, "");
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave", 0, "", false, "", "", null, "");

            // Moving forward out of the last filter box prints directly, just as the page's print
            // button does.
            txtFiltroVendedor.OnControlAdelante += (s, a) => MetodoImprimir();

            chkEmpresa.ControlSiguiente = chkSucursal;
            // Unchecking company also unchecks branch, and checking branch checks company, so
            // branch is never left checked without company.
            chkEmpresa.Click += (s, a) =>
            {
                if (!chkEmpresa.IsChecked)
                {
                    chkSucursal.IsChecked = false;
                }
            };

            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            chkSucursal.Click += (s, a) =>
            {
                if (chkSucursal.IsChecked)
                {
                    chkEmpresa.IsChecked = true;
                }
            };

            // Both date pickers run the same ordering check after any selection.
            cfFechaDesde.FechaSeleccionada += (s, a) => ValidaFechas();
            cfFechaHasta.FechaSeleccionada += (s, a) => ValidaFechas();
        }

        private void ComisionesPorLinea_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Combo items are added before the saved or default values are bound into the
                // DataContext.
                CargarCombos();
                CargarUltimosTecleados();
                // The handler goes on the parent page's print button, so the _loaded guard stops
                // it from being attached more than once.
                PaginaBase.btnImprimir_onClick += (s, a) => MetodoImprimir();
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Comisiones Por Línea";
                PaginaBase.AyudaPagina = "Ayuda02-33-2Ventas-ComisionesPorLineas.htm";
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // Gives the predefined-print control the screen name, the bound container and the
                // report type it works with.
                ctrlPredefinidoImp.NombrePantalla = "ComisionesLineas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptComisionesLinea);
                txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }

        private void MetodoImprimir()
        {
            if (_imprimiendo)
            {
                return;
            }
            _imprimiendo = true;

            string strWhere = string.Empty;
            string descripcionFiltros = string.Empty;

            IList<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroSucursal);
            filtros.Add(txtFiltroTipoComprobante);
            filtros.Add(txtFiltroSerie);
            filtros.Add(txtFiltroFolio);
            if (cboEstadoSAT.SelectedId != 3)
            {
                filtros.Add(cboEstadoSAT);
            }
            filtros.Add(txtFiltroCliente);
            filtros.Add(txtFiltroNivelSocioEconomico);
            filtros.Add(txtFiltroMoneda);
            filtros.Add(txtFiltroVendedor);

            ServiciosImpresionGenerica impresion = new ServiciosImpresionGenerica();
            // Builds the where clause and a text description from the controls in the list, in the
            // order they were added.
            impresion.ObtenerFiltros(out strWhere, out descripcionFiltros, "rptComisionesLineas", "", "", filtros, true, "vd", "", false, 0, "", false, false, false);

            // Uses the report object bound to the form (set in CargarUltimosTecleados) and adds
            // the where clause and the date range to it.
            rptComisionesLinea _rpt = (rptComisionesLinea)LayoutRoot_Fuente.DataContext;
            _rpt.StrWhere = strWhere;
            _rpt.RangoFechas = impresion.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // The parameters travel as JSON that is then Base64-encoded, sent under the key
            // objParametros.
            string parametros = JsonManager.ConvertObjectToJSON(_rpt);
            parametros = Security.Base64Encode(parametros);

            busy_comisiones_lineas.IsBusy = true;
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/GuardarParametrosComisionesLineas";
            request.Params = new Dictionary<string, object> { { "objParametros", parametros } };
            // When the response arrives, the guard and busy indicator are cleared, the viewer
            // opens, and this same object is stored as the new "last typed" values.
            request.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
            {
                _imprimiendo = false;
                busy_comisiones_lineas.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
            });
            request.Request(null, null);
        }

        private void ValidaFechas()
        {
            // Runs only when both dates are set. If the start date is later than the end date, the
            // end date is moved up to match it, while equal dates stay as they are.
            if (cfFechaDesde.Fecha.HasValue && cfFechaHasta.Fecha.HasValue && cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha.Value;
            }
        }

        private void CargarUltimosTecleados()
        {
            string contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptComisionesLinea rpt = new rptComisionesLinea
            {
                NombreReporte = "COMISIONES POR LÍNEA",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                OrdenadoPor = 1,
                OrdenadoPor2 = 2,
                EstadoSAT = 3
            };
            // Defaults are bound first, so the form has values when no file exists or the stored
            // JSON converts to null.
            LayoutRoot_Fuente.DataContext = rpt;
            // An empty or whitespace-only file keeps the defaults.
            if (contenido.Trim() != "")
            {
                rpt = (rptComisionesLinea)JsonManager.ConvertJsonToObject(typeof(rptComisionesLinea), contenido);
                if (rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = rpt;
                }
            }
        }

        private void CargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A totales");
            AgregarItemCombo(cboContenido, 2, "A detalle");
            AgregarItemCombo(cboContenido, 3, "Facturas Sin Vendedor/Trabajador");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Vendedor / Trabajador - Empresa - Sucursal - Fecha Pago - Comprobante");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Empresa - Sucursal - Fecha Pago - Comprobante - Vendedor / Trabajador");
            AgregarItemCombo(cboOrdenadoDespuesPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoDespuesPor, 99, "Ninguno");
            AgregarItemCombo(cboEstadoSAT, 1, "Vigentes");
            AgregarItemCombo(cboEstadoSAT, 2, "Cancelados");
            AgregarItemCombo(cboEstadoSAT, 3, "Todos");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // Each combo's list is created when its first item is added; later calls append to
            // that list.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private PaginaBase PaginaBase
        {
            // Looks up the enclosing PaginaBase again on every access, through the persistence
            // helper.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
    }
}
