/*
 * Code-behind for the profitability-ratio report page. The constructor wires search boxes and the
 * combo and date events. The first Loaded event sets up the host page's toolbar, fills the combos
 * and restores the last-used options into the data context. Printing reads that bound options
 * object, adds the filter clause and date range, and posts it as Base64-encoded JSON to the
 * server. A successful response opens the report viewer and saves the options for the next load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Collections;
using System.Linq.Expressions;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class RazonRentabilidad : PaginaBase
    {
        #region Variables y Constructor

        /// <summary>
        /// Set while a report request is in flight so a second print click cannot start another
        /// request; cleared on either the response or the error callback.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Guards the Loaded setup, which would otherwise add duplicate combo items and print
        /// handlers each time the page is loaded again.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last printed options, read back when the
        /// page loads.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "razon_rentabilidad.txt";
        /// <summary>
        /// Fixed prefix of the report name; the date range text is appended to it whenever the
        /// dates change.
        /// </summary>
        private string _nombreReporteBase = "RAZÓN DE RENTABILIDAD";
        

        public RazonRentabilidad(Home.Principal principal)
        {
            //Inicialiar Componentes
            InitializeComponent();

            //Methodos Predeterminados, no modificar
            this.Loaded += new RoutedEventHandler(RazonRentabilidad_Loaded);

            _imprimiendo = false;
            _principal = principal;

            //Asignar Búsquedas
            AsignarServicioBusqueda(txtFiltroEmpresa, typeof(Empresa));
            // Each filter box gets its own search-service instance, bound to the entity type it
            // looks up.
            AsignarServicioBusqueda(txtFiltroCliente, typeof(Cliente));
            AsignarServicioBusqueda(txtFiltroTipoComprobante, typeof(TipoComprobanteVenta));

            //Eventos de Controles - EDITAR MÉTODOS
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(delegate { cboOrdenadoPrimeroPor_Cambio(); });
            cboOrdenadoPrimeroPor.CambioSelccion += new SelectionChangedEventHandler(delegate { cboOrdenadoPrimeroPor_Cambio(); });
            cboContenido.ElementoSeleccionado += new EventHandler(delegate { cboContenido_Cambio(); });
            cfFechaDesde.FechaSeleccionada += new EventHandler(delegate { ValidaFecha(); });
            cfFechaHasta.FechaSeleccionada += new EventHandler(delegate { ValidaFecha(); });
        }
        
        #endregion

        #region Métodos Predeterminados - NO MODIFICAR!!! NO BORRAR

        private void RazonRentabilidad_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                //Habilitar Botones Barra
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                //Asignación Formulario
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Razón de Rentabilidad"; //*EDITAR
                PaginaBase.AyudaPagina = "Ayuda03-25CuentasPorCobrar-RazonRentabilidad.htm"; //*EDITAR

                //Barra de botones
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // Only the Print button stays visible. Both this toolbar handler and the host page
                // handler above call MetodoImprimir, so the _imprimiendo flag decides whether a
                // request starts.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(delegate { MetodoImprimir(); });

                //Controles Predeterminados
                ctrlPredefinidoImp.NombrePantalla = "razonRentabilidad"; //*EDITAR
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptRazonRentabilidadUI);

                CargarCombos();
                // Combos are filled before the saved options are restored, so bound Contenido and
                // Orden values (1 or 2) match existing item Ids.
                CargarUltimosTecleados();
                txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas(); //*EDITAR
                txtNombreReporte.Foco(150);

                _loaded = true;
            }
        }

        private void AsignarServicioBusqueda(CajaTexto txt, Type tipo)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txt.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
                {
                    // Forwards every key pressed in the box, with the entity type, to the captured
                    // search service, which handles filtering for that box.
                    sbg.FiltrarBusqueda(a.Key, tipo, txt);
                });
        }

        #endregion

        #region Métodos Auxiliares y de Eventos
        
        private void cboContenido_Cambio() {}

        private void ValidaFecha()
        {
            if (cfFechaHasta.Fecha != null && cfFechaDesde.Fecha != null)
            {
                // Keeps the range ordered by moving the end date up. For example, From 10 Mar and
                // To 1 Mar makes To 10 Mar. The report name is refreshed either way.
                if (cfFechaDesde.Fecha != null && cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                    cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
            txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas();
        }

        private void CargarUltimosTecleados()
        {
            string opcionesTeclados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptRazonRentabilidadUI ultimosTecleados;

            // Defaults used when nothing is saved: January 1 of the current year through now,
            // totals content, ordered by key.
            ultimosTecleados = new rptRazonRentabilidadUI() { NombreReporte = _nombreReporteBase, FechaInicio = new DateTime(DateTime.Now.Year, 1, 1), 
                                             FechaFin = DateTime.Now, Contenido = 1, Orden = 1};

            LayoutRoot_Fuente.DataContext = ultimosTecleados;
            // The defaults are bound first, and a stored JSON object replaces them only when the
            // file has text and it converts to a non-null object.
            if (opcionesTeclados.Trim() != "")
            {
                ultimosTecleados = (rptRazonRentabilidadUI)JsonManager.ConvertJsonToObject(ultimosTecleados.GetType(), opcionesTeclados);
                if (ultimosTecleados != null) LayoutRoot_Fuente.DataContext = ultimosTecleados;
            }

            cboContenido_Cambio(); //Correr ajustes de controles al contenido
        }

        private void CargarCombos()
        {
            //Contenido
            AgregarItemCombo(cboContenido, 1, "A Totales");
            AgregarItemCombo(cboContenido, 2, "A Detalle");

            //Orden
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Clave");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Nombre");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The item list is created when the first item is added. Id is the value the options
            // bind to, and the same text fills both Clave and ClaveNombre.
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add( new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre } );
        }
        
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        #endregion

        #region Código Impresión - EDITAR
        
        private void MetodoImprimir()
        {
            // Validates the controls inside the busy indicator before anything is sent, and does
            // nothing while a request is pending.
            if (!_imprimiendo && Tools.ValidarControles(busy_razon_rentabilidad))
            {
                _imprimiendo = true;

                string opcFactoring = string.Empty;
                string opcSelect = string.Empty;

                IList<object> bus_controles = new List<object>();
                bus_controles.Add(txtFiltroEmpresa); //Filtros
                bus_controles.Add(txtFiltroCliente);
                bus_controles.Add(txtFiltroTipoComprobante);

                ServiciosImpresionGenerica opcSelectImpresion = new ServiciosImpresionGenerica();
                // Builds the filter clause from the three search boxes. Only the first output is
                // used, as the report's StrWhere.
                opcSelectImpresion.ObtenerFiltros(out opcFactoring, out opcSelect, "rptRazonRentabilidad", "", "", bus_controles, true, "", "", false, 0, "", false, false);

                // The bound options object is changed in place, so the values added here are also
                // what gets saved after a successful response.
                rptRazonRentabilidadUI _rpt = (rptRazonRentabilidadUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = opcFactoring;

                _rpt.RangoFechas = ObtenerRangoFechas();
                busy_razon_rentabilidad.IsBusy = true;

                //Hacer Ajax
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "CuentasPorCobrar/ObtenerRazonRentabilidad";
                // The options go as one parameter: JSON of the report object, Base64-encoded.
                ajax.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                ajax.AjaxResponseError += new EventHandler(delegate { _imprimiendo = false; });

                ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_razon_rentabilidad.IsBusy = false;

                    Tools.AbrirVisualizadorReporte(true);
                    // The options are saved only after a successful response, so a failed request
                    // leaves the previously saved choices unchanged.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                });
                ajax.Request();
            }
        }
        
        private string ObtenerRangoFechas()
        {
            ServiciosImpresionGenerica serviciosImp = new ServiciosImpresionGenerica();
            // The leading space separates the range text from the base name when the two are
            // joined.
            return " " + serviciosImp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
        }
        
        private void cboOrdenadoPrimeroPor_Cambio()
        {
           
        }
        
        #endregion

        #region Propiedades

        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private PaginaBase PaginaBase
        {
            // Looks up the nearest enclosing PaginaBase ancestor of this control on every access.
            // The toolbar, title and help settings in the Loaded handler go through this property.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion
        
    }
}
