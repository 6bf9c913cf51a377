/*
 * Builds and submits the parameters for the delivered-sales commissions report. The constructor
 * wires the lookup boxes, the company/branch checkboxes, the date pickers and the content
 * selector. On the first Loaded event the page fills its combos, restores the last used parameters
 * from isolated storage, and subscribes to the enclosing page's print button. Printing turns the
 * filter controls into a WHERE string and writes it, with the date range and report type, into the
 * parameters object bound to LayoutRoot_Fuente. That object is posted as JSON, and on the response
 * the viewer is opened and the parameters are saved again. The _imprimiendo flag blocks a second
 * print while a request is pending.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.GlassControls.WindowGlass;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class ComisionesEntregaReporte : PaginaBase
    {
        #region Variables Globales
        /// <summary>
        /// Isolated-storage file that holds the last used parameters as JSON.
        /// CargarUltimosTecleados reads it, and the print response handler rewrites it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ComisionesVentasEntregadas_rptComisionesVentasEntregadas.txt";
        /// <summary>
        /// Makes the Loaded handler's setup run once, even if Loaded fires more than once, so
        /// combos and print subscriptions are not duplicated.
        /// </summary>
        private bool _loaded;
        #endregion

        public ComisionesEntregaReporte()
        {
            InitializeComponent();
            _imprimiendo = false;

            // One search-service instance is captured by every lookup-box closure below and shared
            // by them.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            _loaded = false;
            // Filling the combos, restoring parameters and subscribing to print are deferred to
            // Loaded. The print subscription reaches the enclosing page through the parent lookup
            // in the PaginaBase property.
            Loaded += new RoutedEventHandler(ComisionesEntregaReporte_Loaded);


           #region Cajas de Busqueda
            // Each lookup box forwards its key presses to FiltrarBusqueda with the entity type to
            // search, the box itself and the field name "Clave".
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true,
                    null, "Clave", 0);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true,
                    null, "Clave", 0);
            };

            txtFiltroTipoComprobante.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteVenta), txtFiltroTipoComprobante, 
                    true, null, "Clave", 0);
            };

            // The series box is the one exception: it passes false instead of true, an empty
            // callback, and searches on "Serie" rather than "Clave".
            txtFiltroSerie.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioDocumento), txtFiltroSerie, false,
                    delegate(object aa, EventArgs ss)
                    {
                     }, "Serie", 0);
            };

            txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtFiltroCliente, true,
                    null, "Clave", 0);
            };

            txtFiltroMoneda.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Moneda), txtFiltroMoneda, true,
                    null, "Clave", 0);
            };

            txtFiltroChofer.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Chofer), txtFiltroChofer, true,
                    null, "Clave", 0);
            };

            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CategoriaArticulo), txtFiltroCategoriaArticulo, true,
                    null, "Clave", 0);
            };

            txtFiltroTipoArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoArticulo), txtFiltroTipoArticulo, true,
                    null, "Clave", 0);
            };

            txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, true,
                    null, "Clave", 0);
            };

            txtFiltroUsuarioElabora.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuarioElabora, true,
                    null, "Clave", 0);
            };
            // Moving forward past the last filter box prints through the same path as the print
            // button. MetodoImprimir's flag keeps the two from sending overlapping requests.
            txtFiltroUsuarioElabora.OnControlAdelante += delegate(object s, EventArgs a)
            {
                MetodoImprimir();
            };
            #endregion

            #region Checkboxes
            // Focus chain: company checkbox, then branch checkbox, then the company filter box.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;

            // Keeps the two checkboxes consistent, so branch is never checked without company.
            // Unchecking company clears branch, and checking branch (below) forces company on.
            chkEmpresa.Click += delegate(object s, EventArgs a)
            {
                if (!chkEmpresa.IsChecked)
                {
                    chkSucursal.IsChecked = false;
                }
            };

            chkSucursal.Click += delegate(object s, EventArgs a)
            {
                if (chkSucursal.IsChecked)
                {
                    chkEmpresa.IsChecked = true;
                }
            };
            #endregion

            #region Selectores de Fecha
            // Both pickers run the same check, so the range is corrected whichever end the user
            // changes.
            cfFechaDesde.FechaSeleccionada += delegate(object s, EventArgs a)
            {
                ValidaFechas();
            };
            cfFechaHasta.FechaSeleccionada += delegate(object s, EventArgs a)
            {
                ValidaFechas();
            };
            #endregion
            // Content ids come in pairs (1–2 local, 3–4 foráneas, 5–6 cargas adicionales), the
            // same pairing as the switch in MetodoImprimir. The secondary-order list is rebuilt
            // first, then the report title is overwritten, replacing any title the user typed.
            cboContenido.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                CargarCombocboOrdenadoDespuesPor();
                if (cboContenido.SelectedId == 1 || cboContenido.SelectedId == 2)
                {
                    txtNombreReporte.Text = "COMISIONES VENTAS ENTREGADAS";
                }
                if (cboContenido.SelectedId == 3 || cboContenido.SelectedId == 4)
                {
                    txtNombreReporte.Text = "COMISIONES VENTAS ENTREGADAS FORÁNEAS";
                }
                if (cboContenido.SelectedId == 5 || cboContenido.SelectedId == 6)
                {
                    txtNombreReporte.Text = "COMISIONES VENTAS ENTREGADAS CARGAS ADICIONALES";
                }
            };
        }

        #region Metodos de Eventos

        void ComisionesEntregaReporte_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // The combos get their item lists before the stored parameters are assigned as
                // DataContext.
                CargarCombos();
                CargarUltimosTecleados();
                // Subscribed only inside the _loaded guard; a second subscription would call
                // MetodoImprimir twice per click.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Comisiones Ventas Entregas";
                PaginaBase.AyudaPagina = "Ayuda02-06-5Ventas-EntregaComisionesXentregas.htm";
                ctrlPredefinidoImp.NombrePantalla = "ComisionesVentasEntregadas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // Tells the predefined-print control which parameter type this screen works with,
                // alongside the screen name and source layout.
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI);
                txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }
        #endregion

        #region Metodos Generales
        private void CargarUltimosTecleados()
        {
            string _reporte = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI _rpt = new SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI()
            {
                NombreReporte = "COMISIONES VENTAS ENTREGADAS",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                OrdenadoPor = 1,
                EstadoSAT = 3

            };
            // The default is bound before the stored text is parsed, so the form always has a
            // parameters object, even when deserialization returns null.
            LayoutRoot_Fuente.DataContext = _rpt;
            if (_reporte.Trim() != "")
            {
                _rpt = (SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI), _reporte);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }
            }
        }

        /// <summary>
        /// Fills the fixed option lists. The ids matter elsewhere: cboContenido 1–6 drive the title
        /// and report type, and cboEstadoSAT id 3 drops the status filter.
        /// </summary>
        private void CargarCombos()
        {
            #region cboContenido
            ListaConsultaGenerica _lista = new ListaConsultaGenerica();
            _lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            _lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            _lista.Add(new ConsultaGenerica() { Id = 3, Clave = "A totales Salidas Foráneas", Nombre = "A totales Salidas Foráneas", ClaveNombre = "A totales Salidas Foráneas" });
            _lista.Add(new ConsultaGenerica() { Id = 4, Clave = "A detalle Salidas Foráneas", Nombre = "A detalle Salidas Foráneas", ClaveNombre = "A detalle Salidas Foráneas" });
            _lista.Add(new ConsultaGenerica() { Id = 5, Clave = "A totales Cargas Adicionales", Nombre = "A totales Cargas Adicionales", ClaveNombre = "A totales Cargas Adicionales" });
            _lista.Add(new ConsultaGenerica() { Id = 6, Clave = "A detalle Cargas Adicionales", Nombre = "A detalle Cargas Adicionales", ClaveNombre = "A detalle Cargas Adicionales" });
            cboContenido.ItemsSource = _lista;
            cboContenido.SelectedId = 1;
            #endregion
            #region cboOrdenadoPrimeroPor
            _lista = new ListaConsultaGenerica();
            _lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            _lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });

            cboOrdenadoPrimeroPor.ItemsSource = _lista;
            // Choosing "Ninguno" (id 2) clears and disables both grouping checkboxes. Any other
            // choice re-enables them but leaves them unchecked. The handler is attached here, so
            // it is only added once because of the _loaded guard.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                if (cboOrdenadoPrimeroPor.SelectedId == 2)
                {
                    chkEmpresa.IsChecked = false;
                    chkEmpresa.IsEnabled = false;
                    chkSucursal.IsChecked = false;
                    chkSucursal.IsEnabled = false;
                }
                else
                {
                    chkEmpresa.IsEnabled = true;
                    chkSucursal.IsEnabled = true;
                }
            };
            #endregion
            #region cboOrdenadoDespuesPor
            _lista = new ListaConsultaGenerica();
            // Same list that CargarCombocboOrdenadoDespuesPor builds for contents 1 and 2.
            _lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Chofer/Ayudante", Nombre = "Chofer/Ayudante", ClaveNombre = "Chofer/Ayudante" });
            _lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Chofer/Ayudante - Factura", Nombre = "Chofer/Ayudante - Factura", ClaveNombre = "Chofer/Ayudante - Factura" });
            cboOrdenadoDespuesPor.ItemsSource = _lista;
            #endregion
            #region cboEstadoSAT
            _lista = new ListaConsultaGenerica();
            _lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            _lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            _lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = _lista;
            #endregion
        }

        /// <summary>
        /// Rebuilds the secondary-order list because the label of option 2 depends on the content.
        /// Contents above 2 (foráneas and cargas adicionales) show "Salida Vehiculo" instead of
        /// "Factura".
        /// </summary>
        private void CargarCombocboOrdenadoDespuesPor()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica();
            string _descOpcion = "Chofer/Ayudante - Factura";
            // Keeps the current choice across the rebuild, falling back to 1 when nothing is
            // selected. Example: option 2 selected and content switched to 4 gives a new list with
            // the "Salida Vehiculo" label, and id 2 is still selected.
            int _id = cboOrdenadoDespuesPor.SelectedId > 0 ? cboOrdenadoDespuesPor.SelectedId : 1;
            if (cboContenido.SelectedId > 2)
            {
                _descOpcion = "Chofer/Ayudante - Salida Vehiculo";
            }
            _lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Chofer/Ayudante", Nombre = "Chofer/Ayudante", ClaveNombre = "Chofer/Ayudante" });
            _lista.Add(new ConsultaGenerica() { Id = 2, Clave = _descOpcion, Nombre = _descOpcion, ClaveNombre = _descOpcion });
            cboOrdenadoDespuesPor.ItemsSource = _lista;
            cboOrdenadoDespuesPor.SelectedId = _id;
        }

        /// <summary>
        /// Set when a request starts and cleared only in the response handler.
        /// </summary>
        private bool _imprimiendo = false;
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {            
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                string _filtro = string.Empty;
                string _filtroGrupo = string.Empty;

                // Every control in this list is handed to ObtenerFiltros to build the WHERE
                // string. Folio and socio-economic level are included even though no lookup
                // handler is attached to them here.
                List<object> _criterios = new List<object>();
                _criterios.Add(txtFiltroEmpresa);
                _criterios.Add(txtFiltroSucursal);
                _criterios.Add(txtFiltroTipoComprobante);
                _criterios.Add(txtFiltroSerie);
                _criterios.Add(txtFiltroFolio);
                if (cboEstadoSAT.SelectedId != 3)
                {
                    _criterios.Add(cboEstadoSAT);
                }
                _criterios.Add(txtFiltroCliente);
                _criterios.Add(txtFiltroNivelSocioEconomico);
                _criterios.Add(txtFiltroMoneda);
                _criterios.Add(txtFiltroChofer);
                _criterios.Add(txtFiltroCategoriaArticulo);
                _criterios.Add(txtFiltroTipoArticulo);
                _criterios.Add(txtFiltroArticulo);
                _criterios.Add(txtFiltroUsuarioElabora);

                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica _model = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                // Builds the filter text from the criteria under the report key
                // "rptComisionesVentas" with the "evd" prefix.
                _model.ObtenerFiltros(out _filtro, out _filtroGrupo, "rptComisionesVentas", "", "", _criterios, true, "evd");
                // Collapses the doubled prefix: a condition produced as "evd.vd.X" becomes "vd.X".
                _filtro = _filtro.Replace("evd.vd.", "vd.");
                // This is the same object bound to the form, so the values set below also change
                // what the form holds.
                SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI _rpt = (SuperADMINISTRADOR.UI.Core.rptComisionesVentasEntregadasUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = _filtro;
                _rpt.RangoFechas = _model.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
                // Maps each pair of content ids to one report type. An id outside 1–6 leaves
                // TipoReporte as it was.
                switch (cboContenido.SelectedId)
                { 
                    case 1:
                    case 2:
                        _rpt.TipoReporte = SuperADMINISTRADOR.UI.Core.enumTipoReporteComisionesVentasEntregadas.CVentaEntregadaLocal;
                        break;
                    case 3:
                    case 4:
                        _rpt.TipoReporte = SuperADMINISTRADOR.UI.Core.enumTipoReporteComisionesVentasEntregadas.CVentaEntregadaForanea;
                        break;
                    case 5:
                    case 6:
                        _rpt.TipoReporte = SuperADMINISTRADOR.UI.Core.enumTipoReporteComisionesVentasEntregadas.CVentaCargaAdicional;
                        break;
                        
                }
                busy_comisiones_ventas.IsBusy = true;

                AjaxRequest _pOTPrenda = new AjaxRequest();
                // Sends the whole parameters object, including StrWhere and RangoFechas, as JSON
                // under "objParametros".
                _pOTPrenda.Uri = "Ventas/GuardarParametrosComisionesVentasEntregadas";
                _pOTPrenda.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_rpt) } };
                // Clears the in-progress flag and the busy indicator, opens the report viewer,
                // then saves the parameters. The next load restores the same filters, dates and
                // options.
                _pOTPrenda.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _imprimiendo = false;
                    busy_comisiones_ventas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                };
                _pOTPrenda.Request();
            }
        }
        #endregion

        /// <summary>
        /// Resolved on every access by walking up from this control to the nearest PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Pushes the end date forward when it falls before the start date; nothing happens if
        /// either date is empty. Example: Desde 10, Hasta 5 makes Hasta 10.
        /// </summary>
        private void ValidaFechas()
        {
            if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null)
            {                
                    if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                    {
                        cfFechaHasta.Fecha = cfFechaDesde.Fecha;
                    }                
            }
        }
    }
}
