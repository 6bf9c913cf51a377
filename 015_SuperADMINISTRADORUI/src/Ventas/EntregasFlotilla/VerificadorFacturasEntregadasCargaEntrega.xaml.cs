/*
 * Prints a delivered-invoice report by gathering filter and option values from the form, packing
 * them into one pipe-delimited string and posting it to a server endpoint, then opening the report
 * viewer when the reply arrives. All setup runs from the Loaded handler. It hooks the host page's
 * print button, which validates two combos first, wires lookup filtering on several text boxes,
 * fills the combos and restores the last-used form values from isolated storage. Imprimir reads
 * the filter controls through a generic printing service and builds the parameter string. After
 * the response it saves the bound form object back to storage so the next visit starts from it. A
 * flag makes further print requests return at once until the pending one answers.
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

using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    /// <summary>
    /// 01-08-2015
    /// admon:5734
    /// 
    /// Pagina: 2.10.17.2
    /// </summary>
    public partial class VerificadorFacturasEntregadasCargaEntrega : PaginaBase
    {
        #region Declaraciones    
        /// <summary>
        /// Storage key used both when restoring the form at load and when saving it after a print
        /// response, so both sides must use this same name.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "VERIFICADOR_FACTURAS_ENTREGADAS_CARGA_ENTREGA";
        /// <summary>
        /// Set at the start of Imprimir and cleared only inside the response callback. While true,
        /// calls from the print button or from the Enter key on the origin folio do nothing.
        /// </summary>
        private bool _imprimiendo = false;
        #endregion

        #region Propiedades
        /// <summary>
        /// Resolved on every access by asking AdministradorPersistencia for the enclosing
        /// PaginaBase of this control; nothing is cached.
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Enclosing main page, used here only to supply the current user id from its connection
        /// data when filters are read.
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        #endregion

        #region Constructor
        public VerificadorFacturasEntregadasCargaEntrega()
        {
            InitializeComponent();

            // Setup waits for Loaded because it reaches the enclosing pages through the properties
            // above.
            Loaded += VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded;
        }

        private void VerificadordeSalidasEntradasdeVehiculosCargaEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                // A SelectedId of 0 means nothing is chosen. The alert's callback puts focus back
                // on the combo, and the return skips printing.
                if (cboContenido.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar el Contenido",
                        enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Cancelar,
                        (aa, ss) => { cboContenido.Foco(); });

                    return;
                }

                if (cboOrdenadoPrimeroPor.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe seleccionar el Ordenado",
                        enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Cancelar,
                        (aa, ss) => { cboOrdenadoPrimeroPor.Foco() ;});

                    return;
                }

                Imprimir();
            };
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            //// Filtros ////
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // One search service instance is shared by all six lookup boxes. Each box passes the
            // pressed key and the entity type to search.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };
            txtCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);
            };
            txtVehiculo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo);
            };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
            };
            txtVendedorFiltro.CajaTexto_KeyDown += (s, a) =>
            {
                // The user lookup adds "Clave" and a where clause that limits results to users
                // flagged as sellers.
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtVendedorFiltro, true, null, "Clave", 0, " where obj.EsVendedor = 1");
            };

            //// Cargar combos ////
            cboContenido.ElementoSeleccionado += cboContenido_ElementoSeleccionado;

            //// Eventos de pulsar enter ////
            txtFiltroFolioComprobanteOrigen.OnControlAdelante += (s, a) =>
            {
                // Enter on the last filter box prints directly, without the combo checks done by
                // the print button.
                Imprimir();
            };

            //// Metodos Generales ////
            CargarCombos();
            CargarUltimoTeclado();

            PaginaBase.AyudaPagina = "Ayuda02-10-17Ventas-VerificadorFacturasEntregadas.htm";
            txtNombreReporte.Foco();
        }
        #endregion

        #region Eventos
        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// 01-08-2015:admon:5882:Metodo que carga los ultimos datos que se teclearon
        /// </summary>
        private void  CargarUltimoTeclado()
        {
            // Empty content means nothing was saved yet, so defaults are built instead of
            // deserializing.
            string cadenaCambiosObjeto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            
            SuperADMINISTRADOR.UI.Core.rptDiarioEntregas objetoImpresion = new SuperADMINISTRADOR.UI.Core.rptDiarioEntregas();
            if (cadenaCambiosObjeto != "")
            {
                objetoImpresion = (SuperADMINISTRADOR.UI.Core.rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                // First-use defaults: both dates set to the current moment, the fixed report
                // title, and Contenido and Ordenado set to 1.
                objetoImpresion.FechaInicio = DateTime.Now;
                objetoImpresion.FechaFin = DateTime.Now;
                objetoImpresion.NombreReporte= "VERIFICADOR DE FACTURAS ENTREGADAS EN CARGA Y ENTREGA";
                objetoImpresion.Contenido = 1;
                objetoImpresion.Ordenado = 1;
            }

            // The whole form binds to this object. Imprimir later serializes whatever object
            // DataContext holds, so this is the state that gets saved.
            LayoutRoot_Fuente.DataContext = objetoImpresion;
        }

        /// <summary>
        /// 24-05-2013:admon:4141:Metodo que carga el default de los combos
        /// </summary>
        private void CargarCombos()
        {
            // Ordenado Por
            ListaConsultaGenerica lcoOrdenado = new ListaConsultaGenerica();
            // The ordering combo offers a single option, Id 1, which becomes the third field of
            // the parameter string.
            lcoOrdenado.Add(new ConsultaGenerica { Id = 1, Clave = "Factura - Remision", Nombre = "Factura - Remision", ClaveNombre = "Factura - Remision" });            
            cboOrdenadoPrimeroPor.ItemsSource = lcoOrdenado;
            cboOrdenadoPrimeroPor.SelectedId = 1;

            // Contenido
            ListaConsultaGenerica lcoContenido = new ListaConsultaGenerica();
            // The content combo offers a single option, with Id 3.
            lcoContenido.Add(new ConsultaGenerica { Id = 3, Clave = "A detalle Facturas", Nombre = "A detalle Facturas", ClaveNombre = "A detalle Facturas" });            
            cboContenido.ItemsSource = lcoContenido;
            cboContenido.SelectedId = 1;

            // Tipo entrega
            lcoOrdenado = new ListaConsultaGenerica();
            lcoOrdenado.Add(new ConsultaGenerica { Id = 1, Clave = "Entregados por nuestra cuenta", Nombre = "Entregados por nuestra cuenta", ClaveNombre = "Entregados por nuestra cuenta" });
            lcoOrdenado.Add(new ConsultaGenerica { Id = 2, Clave = "Cliente se llevó la mercancía ", Nombre = "Cliente se llevó la mercancía", ClaveNombre = "Cliente se llevó la mercancía" });
            // Delivery type Id 1, 2 or 3 is sent as the last parameter field; 3 is labelled as all
            // types.
            lcoOrdenado.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboTipoEntrega.ItemsSource = lcoOrdenado;
            cboTipoEntrega.SelectedId = 1;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// 01-08-2015:Metodo que imprime el reporte
        /// </summary>
        private void Imprimir()
        {
            // Ignores the request while an earlier one is still waiting for its response.
            if (_imprimiendo)
                return;

            _imprimiendo = true;

            string nombreFiltros = string.Empty;            
            string texto = string.Empty;

            // The controls whose contents the printing service turns into the filter description.
            IList<object> LayoutRoot__Filtros_Fuente = new List<object>();
            LayoutRoot__Filtros_Fuente.Add(txtFiltroEmpresa);
            LayoutRoot__Filtros_Fuente.Add(txtFiltroSucursal);
            LayoutRoot__Filtros_Fuente.Add(txtCliente);
            LayoutRoot__Filtros_Fuente.Add(txtVendedorFiltro);
            LayoutRoot__Filtros_Fuente.Add(txtVehiculo);
            LayoutRoot__Filtros_Fuente.Add(txtFiltroSerieComprobante);
            LayoutRoot__Filtros_Fuente.Add(txtFiltroFolioComprobante);
            LayoutRoot__Filtros_Fuente.Add(txtFiltroSerieComprobanteOrigen);
            LayoutRoot__Filtros_Fuente.Add(txtFiltroFolioComprobanteOrigen);            
            LayoutRoot__Filtros_Fuente.Add(txtFiltroArticulo);
            
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Fills nombreFiltros, which becomes the fourth parameter field, and texto. The user
            // id comes from the main page's connection data.
            sig.ObtenerFiltros(out nombreFiltros, out texto, "DoctosSalidasyEntradas", "", "", LayoutRoot__Filtros_Fuente, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);

            string parametrosSL;
            string rptNombreReporte = txtNombreReporte.Text.ToUpper();
            string rptOrdenadoPor = "", rptContenido = "";
            // Casts the selected items directly, so each combo needs a selected ConsultaGenerica
            // here.
            rptOrdenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            rptContenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString(); 
            // The service turns the two dates into the period text sent as the fifth field.
            string periodo = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // Fields in order: end date, upper-cased title, ordering id, filters, period, start
            // date, literal " 0 ", content id, literal 0, delivery type id. For example, content 3
            // and delivery type 2 end the string with "|3|0|2". Both dates must have values,
            // because .Value is read on each.
            parametrosSL = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + 
                rptNombreReporte + "|" +                
                rptOrdenadoPor + "|" +
                nombreFiltros + "|" + 
                periodo + "|" +
                cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" +
                " 0 |" +
                rptContenido + "|0|" +
                cboTipoEntrega.SelectedId;

            // Marks the page busy until the response callback clears it.
            busy_entregas.IsBusy = true;

            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Vehiculos/VerificadorFacturasEntregadasCargaEntrega";
            ar.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
            // Runs when the server answers. It hides the busy indicator, opens the report viewer,
            // saves the form and then clears the print guard.
            ar.AjaxResponse = (s, a) =>
            {
                busy_entregas.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);
                object _objeto = LayoutRoot_Fuente.DataContext;

                // The form is saved only after a response, so values used for a request that never
                // answers are not kept for the next visit.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_objeto), _nombreArchivoUltimosTecleados);
                _imprimiendo = false;
            };
            ar.Request(null);
        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
        #endregion
    }
}
