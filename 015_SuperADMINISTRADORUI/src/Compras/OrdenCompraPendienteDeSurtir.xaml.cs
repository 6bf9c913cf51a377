/*
 * A parameter page for the pending-purchase-orders report. On first load it hooks the host page's
 * print button, fills the combos and defaults, and restores the last-used parameters from isolated
 * storage into LayoutRoot_Fuente.DataContext. Printing turns the filter controls into a filter
 * string and rewrites its state condition. It then packs the selected options into a positional
 * string array and posts it with an AjaxRequest. The response opens the report viewer and saves
 * the DataContext as JSON, so the next load restores it. The imprimiendo flag ignores further
 * print clicks until that response arrives.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class OrdenCompraPendienteDeSurtir : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Resolved again on every access through AdministradorPersistencia.ObtenerPadre. It may be
        /// null, so the Loaded handler checks it before use.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        BarraBotones _br = new BarraBotones();
        #endregion
        /// <summary>
        /// The isolated-storage file where the last parameters are written as JSON after printing
        /// and read back on load.
        /// </summary>
        String _nombreArchivoUltimosTecleados = "SaldoCompra_rptSaldoCompra.txt";
        /// <summary>
        /// Loaded fires each time the control enters the visual tree. This flag makes setup run
        /// once, so the print handler is not attached twice.
        /// </summary>
        bool _loaded = false;

        public OrdenCompraPendienteDeSurtir()
        {
            InitializeComponent();

            Loaded += SaldoCompra_Loaded;
            _loaded = false;

            // One search service is shared by every filter box. Each key press is passed along
            // with the entity type to search.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            #region busquedas genericas
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteCompra), txtFiltroTipoComprobante, true); };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioComprobanteCompra), txtFiltroSerie, false, (aa, ss) => { }, "Serie"); };
            
            // The buyer search uses "Clave" as its field and adds a where clause limiting results
            // to users with EsComprador = 1.
            txtFiltroComprador.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroComprador, true, null, "Clave", 0, " where obj.EsComprador = 1 "); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            txtFiltroCuentadeCompras.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaCompra), txtFiltroCuentadeCompras, true); };
            #endregion
        }

        #region Load y botones
        void SaldoCompra_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Impresión";
                    PaginaBase.AyudaPagina = "Ayuda05-06Compras-Ordenes-Compras-Pendientes-Surtir.htm";
                }

                // CargarDatosIniciales fills the combos and defaults first. CargarUltimoTeclado
                // then sets LayoutRoot_Fuente.DataContext, the same object that is saved after
                // each print.
                CargarDatosIniciales();
                CargarUltimoTeclado();

                #region Inicializar el control de Pantalla-Impresion.
                ctrlPredefinidoImp.NombrePantalla = "OrdenCompraPendienteSurtir";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptOrdenCompraPendienteDeSurtirUI);
                #endregion
                txtNombreReporte.Foco(400);
                _loaded = true;
            }
        }

        /// <summary>
        /// Set when printing starts and cleared only in the Ajax response handler, so clicks made
        /// in between do nothing.
        /// </summary>
        private bool imprimiendo=false;

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (imprimiendo == false)
            {
                imprimiendo = true;
                string filtro1 = string.Empty;
                string filtro2 = string.Empty;
                // These controls are passed to ObtenerFiltros, which builds filtro1 from their
                // values.
                IList<Object> controles = new List<Object>();

                controles.Add(txtFiltroEmpresa);
                controles.Add(txtFiltroSucursal);
                controles.Add(txtFiltroTipoComprobante);
                controles.Add(txtFiltroSerie);
                controles.Add(txtFiltroFolio);
                controles.Add(cboEstado);
                controles.Add(txtFiltroProveedor);
                controles.Add(txtFiltroComprador);
                controles.Add(txtFiltroCuentadeCompras);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out filtro1, out filtro2, "rptOrdenesCompraPendientesdeSurtir", "", "", controles, true);
                #region cambiar estado

                // If filtro1 contains the state combo's literal comparison, it is rewritten into a
                // condition on cd.Compra.Estado: 'Vigentes' becomes Estado = 1 and 'Cancelados'
                // becomes Estado = 0. Any other text passes through unchanged.
                filtro1 = filtro1.Replace("cd.Estado = 'Vigentes'", " (cd.Compra.Estado = 1 or (Total > 0 and cd.Compra.Estado = 1)) ");
                filtro1 = filtro1.Replace("cd.Estado = 'Cancelados'", "cd.Compra.Estado = 0 ");
                #endregion
                string nombreReporte = txtNombreReporte.Text.ToUpper();
                // Each cast needs a selected item. CargarDatosIniciales selects Id 1 in all three
                // combos.
                int a = ((ConsultaGenerica)cboContenido.SelectedItem).Id;
                var contenido = a.ToString();
                a = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
                var ordenado1 = a.ToString();
                a = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id;
                var ordenado2 = a.ToString();

                #region logica para combo dos de ordenado
                // ordenado2 comes from an int's ToString, so this test always passes. The switch
                // maps the combo Id to a sort expression: Id 3 (Fecha) becomes " c.FechaEmision ",
                // Id 2 becomes " p.Clave ", and Ids 1 and 5 stay as their numbers.
                if (!string.IsNullOrEmpty(ordenado2))
                {
                    int ordenado;
                    ordenado = int.Parse(ordenado2);
                    switch (ordenado)
                    {
                        case 1: ordenado2 = "1"; break;
                        case 2: ordenado2 = " p.Clave "; break;
                        case 3: ordenado2 = " c.FechaEmision "; break;
                        case 4: ordenado2 = " a.Clave "; break;
                        case 5: ordenado2 = "5"; break;
                        default:
                            break;
                    }
                }
                #endregion

                // IsChecked is a nullable bool, so these strings are "True", "False", or empty
                // when unset.
                string saltoEmpresa = chkEmpresa.IsChecked.ToString();
                string saltoSucursal = chkSucursal.IsChecked.ToString();
                var rango1 = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // The server action reads this array by position, so the order of the entries must
                // not change. Fecha.Value throws if either date is empty.
                string[] parametrosSL = 
            { 
                nombreReporte, 
                cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), 
                cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), 
                contenido, 
                ordenado1, 
                ordenado2,
                saltoEmpresa,
                saltoSucursal,
                filtro1,
                rango1,
                "false"
            };
                // The busy indicator stays on until the Ajax response handler turns it off.
                busy_orden_compra_pendiente_de_surtir.IsBusy = true;
                AjaxRequest ajaxRequest = new AjaxRequest
                {
                    Uri = "Compras/GuardarParametrosOrdenCompraPendDeSurtirSL",
                    Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } }
                };
                // On response: hide the busy indicator, open the report viewer, and persist the
                // bound rptOrdenCompraPendienteDeSurtirUI for the next load. Only then is printing
                // re-enabled.
                ajaxRequest.AjaxResponse += (s, args) => {
                    busy_orden_compra_pendiente_de_surtir.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    var obj = (rptOrdenCompraPendienteDeSurtirUI)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(obj), _nombreArchivoUltimosTecleados);
                    imprimiendo = false;
                };
                ajaxRequest.Request();
            }
        }
        #endregion

        #region Metodos Privados
        private void CargarDatosIniciales()
        {
            // The combos get their lists before the SelectedId assignments below, so there are
            // items to select.
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            cboContenido.SelectedId = 1;
            txtNombreReporte.Text = "ÓRDENES DE COMPRA PENDIENTES DE SURTIR";

            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets a fresh list. The print handler reads only the Id of the selected item,
        /// and for cboOrdenadoDespuesPor it maps that Id to a sort expression.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica(){ Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes"});
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            cboEstado.ItemsSource = lista; 
            
            #region para ordenadoPor
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;
            #endregion

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lista;
       
            #region para ordenado2
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Tipo Comprobante - Serie - Folio - Estado", Nombre = "Tipo Comprobante - Serie - Folio - Estado", ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Fecha", Nombre = "Fecha", ClaveNombre = "Fecha" });
            lista.Add(new ConsultaGenerica() { Id = 4, Clave = "Artículo/Servicio", Nombre = "Artículo/Servicio", ClaveNombre = "Artículo/Servicio" });
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Cuenta de Compras - Fecha", Nombre = "Cuenta de Compras - Fecha", ClaveNombre = "Cuenta de Compras - Fecha" });
            cboOrdenadoDespuesPor.ItemsSource = lista;
            #endregion
        }

        private void CargarUltimoTeclado()
        {
            var objuic = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var obj = new rptOrdenCompraPendienteDeSurtirUI();

            // An empty string means nothing has been saved yet. Otherwise the file is read again
            // and deserialized into the bound object.
            if (objuic != "")
            {
                obj = (rptOrdenCompraPendienteDeSurtirUI)JsonManager.ConvertJsonToObject(typeof(rptOrdenCompraPendienteDeSurtirUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // Sets defaults matching those in CargarDatosIniciales, which is run again here.
                obj.FechaInicio = DateTime.Now;
                obj.FechaFin = DateTime.Now;
                obj.Contenido = 1;
                obj.Ordenado1 = 1;
                obj.Ordenado2 = 1;
                obj.NombreReporte = "ÓRDENES DE COMPRA PENDIENTES DE SURTIR";
                obj.SaltoEmpresa = false;
                obj.SaltoSucursal = false;
                CargarDatosIniciales();  
            }            
            LayoutRoot_Fuente.DataContext = obj;
        }
        #endregion
    }
}
