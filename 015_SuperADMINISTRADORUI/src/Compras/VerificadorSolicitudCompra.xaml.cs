/*
 * Drives a report page that verifies purchase requests: on its first Loaded event it hooks the
 * host page's print button, fills the option combos, restores the criteria last used and binds
 * them to LayoutRoot_Fuente. When Print is pressed, br_btnImprimir_onClick turns the filter boxes
 * and combos into a filter string and a positional parameter array. It posts them to
 * "Compras/ObtenerVerificadorSolicitudCompra". When the reply arrives it opens the report viewer
 * and saves the bound criteria as JSON in isolated storage, and CargarUltimoTeclado reads that
 * file back on the next load. The item-key mask arrives from an asynchronous call, and the
 * Imprimiendo flag lets only one print request run at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadorSolicitudCompra : PaginaBase
    {
        #region Propiedades Privadas

        /// <summary>
        /// Each read walks up the visual tree through AdministradorPersistencia.ObtenerPadre to
        /// find the enclosing host page, so the result can be null when the control is not inside
        /// one.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        #endregion

        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set at the end of the first Loaded run, so later Loaded events do not register the print
        /// and FormComplete handlers again or reset the combos.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// True from the moment a request is sent until its response handler runs, and while it is
        /// true further print clicks send nothing.
        /// </summary>
        bool Imprimiendo = false;
        /// <summary>
        /// Text received by the constructor, split on '|' once the host form reports FormComplete.
        /// </summary>
        string _parametrosExtras = "";
        /// <summary>
        /// Stays empty until the ObtenerMascaraCapturaClave reply arrives after Loaded, so item
        /// keys formatted before then use an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Name of the isolated-storage file that holds the JSON of the last criteria used; it is
        /// written after each report reply and read on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorSolicitudesCompra_rptVerificadorSolicitudesCompra.txt";


        /// <summary>
        /// One ServiciosBusquedaGenerica instance serves every filter box; each key press in a box
        /// runs a search against that box's entity type.
        /// </summary>
        public VerificadorSolicitudCompra(string parametrosExtras="")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            Loaded += new RoutedEventHandler(VerificadorPoliticasPrecio_Loaded);
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null); };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioComprobanteCompra), txtFiltroSerie, true, null); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true, null); };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null); };
            // Leaving the item filter rewrites its text into the key format given by
            // _mascaraCapturaClave.
            txtFiltroArticulo.LostFocus += new RoutedEventHandler(txtFiltroArticulo_LostFocus);
        }

        #region Eventos del Control

        void VerificadorPoliticasPrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                #region "Configura Barra Botones"

                if (PaginaBase != null)
                {
                    // Replaces the toolbar created in the field initializer with the host page's
                    // own toolbar.
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "VERIFICADOR DE SOLICITUDES DE COMPRA";
                    PaginaBase.AyudaPagina = "Ayuda05-09Compras-Verificador-SolicitudCompras.htm";
                }

                #endregion

                // al cargar la forma se deben cargar los datos de los combos
                cargarCombos();
                // cargar mascara de clave de articulo
                ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => { _mascaraCapturaClave = send.ToString(); });

                // Runs after cargarCombos, so the combos already have their items when the
                // restored criteria are bound.
                CargarUltimoTeclado();

                txtNombreReporte.Foco(400);

                // se agrego el control de carga para saber cuando termina el request del form
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                // configurar pantalla de impresion
                ctrlPredefinidoImp.NombrePantalla = "VerificadorSolicitudCompra";
                // Lets the predefined-print control read and write the same criteria object bound
                // to LayoutRoot_Fuente.
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorSolicitudCompra);

                // indicar que ya se cargo la interfaz de usuario
                _cargoForma = true;
            }
        }

        void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Valor.ToString() requires Valor to be non-null when focus leaves the box.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        #endregion

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool procede = true;

            int cTipo = cboContenido.SelectedId;

            if (procede)
            {
                string filtros = string.Empty;
                string rangos = string.Empty;

                #region "Armar Filtros"

                // The order of these boxes is the order handed to ObtenerFiltros, which returns
                // the combined filter text in filtros and the range text in rangos.
                IList<object> filtrosBusqueda = new List<object>();

                filtrosBusqueda.Add(txtFiltroEmpresa);
                filtrosBusqueda.Add(txtFiltroSucursal);
                filtrosBusqueda.Add(txtFiltroSerie);
                filtrosBusqueda.Add(txtFiltroFolio);
                filtrosBusqueda.Add(txtFiltroCategoria);
                filtrosBusqueda.Add(txtFiltroArticulo);
                filtrosBusqueda.Add(txtFiltroUsuarioElabora);
                int _idEstadoSolicitud = cboEstadoSolicitud.SelectedId;
                
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                sig.ObtenerFiltros(out filtros, out rangos,
                    "rptClaseListaDePrecio",
                    "", "", /* Los preguntamos en la deteccion del rango de fechas */
                    filtrosBusqueda, true);
                #endregion

                string nombreReporte = txtNombreReporte.Text.ToUpper();
                string _orden;

                #region "Orden Primer Nivel"

                // SelectedItem is cast directly, so a selection must exist in the first-order
                // combo when Print is pressed.
                int _cboOrdenadoPrimeroPor = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;

                // Id 1 is the only option cargarCombos loads, and it maps to a fixed ORDER BY
                // list; any other id is passed on as its own number text.
                switch (_cboOrdenadoPrimeroPor.ToString())
                {
                    case "1": // Tipo Comprobante - Serie - Folio - Estado
                        _orden = "e.Clave asc,s.Clave asc,tc.Clave asc, serie asc, folio asc, a.Clave asc, estado asc";
                        break;
                    default:
                        _orden = _cboOrdenadoPrimeroPor.ToString();
                        break;
                }

                // Estado
                if (cboEstadoSAT.SelectedId != 0)
                {
                    // Id 0 adds no condition. "Cancelados" (id 2) adds c.estado = 0 and "Vigentes"
                    // (id 1) adds c.estado = 1. The text gets an " and " prefix only when filtros
                    // already has content, for example " c.estado = 0" on its own or "... and
                    // c.estado = 0" after other filters.
                    filtros += string.IsNullOrEmpty(filtros) ? " c.estado = " + ((cboEstadoSAT.SelectedId == 2) ? 0 : 1) : " and c.estado = " + ((cboEstadoSAT.SelectedId == 2) ? 0 : 1);
                }

                // Estado Solicitud
                if (cboEstadoSolicitud.SelectedId != 0)
                {
                    // The request-state combo id (1 to 4) is written straight into the condition,
                    // for example id 3 gives "cd.estatusSolicitudCompra = 3".
                    filtros += string.IsNullOrEmpty(filtros) ? " cd.estatusSolicitudCompra = " + cboEstadoSolicitud.SelectedId : " and cd.estatusSolicitudCompra = " + cboEstadoSolicitud.SelectedId;
                }
                // Estado Surtido
                if (cboEstadoSurtido.SelectedId != 0)
                {
                    // The fill-state combo id (1 to 3) becomes the value compared with
                    // c.idEstatusCompra.
                    filtros += string.IsNullOrEmpty(filtros) ? " c.idEstatusCompra = " + cboEstadoSurtido.SelectedId : " and c.idEstatusCompra = " + cboEstadoSurtido.SelectedId;
                }

                // The report name is upper-cased and then gets one trailing space before it is
                // sent.
                nombreReporte = nombreReporte + " ";

                #endregion

                // Built from the two date pickers; the text is sent as its own array entry beside
                // the formatted dates.
                string rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                // Entries are sent positionally in one array, so their order is part of the
                // request format. Both date pickers must hold a value, because .Value is read, and
                // dates are formatted yyyy/MM/dd. The lines entry joins the first five elements of
                // txtFiltroLineas.Text, each followed by "~", for example "a~b~c~d~e~".
                string[] parametrosSL = new string[]
                { 
                    nombreReporte, // reporte
                    cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"),  // desde
                    cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),  // hasta
                    _orden, // orden
                    filtros,                          // filtros.2
                    cboContenido.SelectedId.ToString(),
                    rangoFechas,// armado OR, y rango
                    cboEstadoSolicitud.SelectedId.ToString(), 
                    txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                    txtFiltroLineas.cboLineas.Text,
                    txtFiltroSerieOrdenCompra.Text,
                    txtFiltroFolioOrdenCompra.Text
                };

                // The busy indicator is switched on before the Imprimiendo check, and only the
                // response handler switches it off.
                busy_Verificador_Solicitud_Compra.IsBusy = true;
                // realizar peticion al servidor
                if (Imprimiendo == false)
                {
                    Imprimiendo = true;
                    AjaxRequest peticion = new AjaxRequest 
                    { 
                        Uri = "Compras/ObtenerVerificadorSolicitudCompra",
                        Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } }
                    };
                    // The handler releases the print lock and the busy indicator, opens the report
                    // viewer and stores the criteria for the next load.
                    peticion.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_Verificador_Solicitud_Compra.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);


                        // grabar filtros de busqueda
                        rptVerificadorSolicitudCompra _criterios = (rptVerificadorSolicitudCompra)LayoutRoot_Fuente.DataContext;

                        // Saves the whole bound criteria object as JSON, which CargarUltimoTeclado
                        // deserializes on the next load.
                        IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_criterios), _nombreArchivoUltimosTecleados);
                    };
                    peticion.Request();
                }
            }
        }

        void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                // Splits the extra parameters on '|' only when the text is non-empty.
                string[] parametros = _parametrosExtras.Split('|');
            }
        }

        void CargarDatosIniciales()
        {
            // Defaults applied only when no saved criteria exist: the report title and the first
            // sort option.
            txtNombreReporte.Text = "VERIFICADOR DE SOLICITUDES DE COMPRA";
            cboOrdenadoPrimeroPor.SelectedId = 1;            
        }

        /// <summary>
        /// Each combo gets its own new list. The ids set here are the values br_btnImprimir_onClick
        /// writes into the filters and the sort choice, so renumbering an item changes the query
        /// sent.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica combo = new ListaConsultaGenerica();

            #region "Cargar Combo Contenido"
                combo = new ListaConsultaGenerica();

                combo.Add(new ConsultaGenerica()
                {
                    Id = 1,
                    Clave = "Detalle",
                    Nombre = "Detalle",
                    ClaveNombre = "Detalle"
                });                
               
                cboContenido.ItemsSource = combo;
            #endregion
            #region "Cargar Combo Ordenado Primero Por"

                combo = new ListaConsultaGenerica();

                combo.Add(new ConsultaGenerica()
                {
                    Id = 1,
                    Clave = "Tipo Comprobante - Serie - Folio - Estado",
                    Nombre = "Tipo Comprobante - Serie - Folio - Estado",
                    ClaveNombre = "Tipo Comprobante - Serie - Folio - Estado"
                });

                cboOrdenadoPrimeroPor.ItemsSource = combo;

                #endregion
            #region "Combo Ordenado Despues por"

                combo = new ListaConsultaGenerica();

                combo.Add(new ConsultaGenerica()
                {
                    Id = 1,
                    Clave = "Ninguno",
                    Nombre = "Ninguno",
                    ClaveNombre = "Ninguno"
                });

                combo.Add(new ConsultaGenerica()
                {
                    Id = 2,
                    Clave = "Empresa-Sucursal",
                    Nombre = "Empresa-Sucursal",
                    ClaveNombre = "Empresa-Sucursal"
                });

                cboOrdenadoDespuesPor.ItemsSource = combo;

                #endregion
            #region "Combo Estado"

                combo = new ListaConsultaGenerica();

                combo.Add(new ConsultaGenerica()
                {
                    Id = 1,
                    Clave = "Vigentes",
                    Nombre = "Vigentes",
                    ClaveNombre = "Vigentes"
                });
                combo.Add(new ConsultaGenerica()
                {
                    Id = 2,
                    Clave = "Cancelados",
                    Nombre = "Cancelados",
                    ClaveNombre = "Cancelados"
                });

                // Id 1 and id 2 here are read in br_btnImprimir_onClick, where id 2 selects estado
                // 0 and every other non-zero id selects estado 1.
                cboEstadoSAT.ItemsSource = combo;

                #endregion
            #region "Cargar Combo Estado Solicitud"

                combo = new ListaConsultaGenerica();                    

                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 1,
                        Clave = "1",
                        Nombre = "Ordenado",
                        ClaveNombre = "Ordenado"
                    });

                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 2,
                        Clave = "2",
                        Nombre = "En Transito",
                        ClaveNombre = "En Transito"
                    });
                    
                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 3,
                        Clave = "3",
                        Nombre = "Recibido",
                        ClaveNombre = "Recibido"
                    });

                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 4,
                        Clave = "4",
                        Nombre = "Facturado",
                        ClaveNombre = "Facturado"
                    });

                cboEstadoSolicitud.ItemsSource = combo;

                #endregion                
            #region "Cargar Combo Estado Surtido"
                
                combo = new ListaConsultaGenerica();                    
                    
                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 1,
                        Clave = "1",
                        Nombre = "Surtido Total",
                        ClaveNombre = "Surtido Total"
                    });
                       
                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 2,
                        Clave = "2",
                        Nombre = "Surtido Parcial",
                        ClaveNombre = "Surtido Parcial"
                    });

                    combo.Add(new ConsultaGenerica()
                    {
                        Id = 3,
                        Clave = "3",
                        Nombre = "Sin Surtir",
                        ClaveNombre = "Sin Surtir"
                    });

                cboEstadoSurtido.ItemsSource = combo;

                #endregion
        }

        private void CargarUltimoTeclado()
        {
            // The file contents are compared with an empty string: an empty read means first use,
            // and any other text is treated as saved JSON.
            string _datosAnteriores = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorSolicitudCompra _criterios = new rptVerificadorSolicitudCompra();

            if (_datosAnteriores != "")
            {
                // Reads the file again rather than reusing _datosAnteriores, and deserializes it
                // as rptVerificadorSolicitudCompra.
                _criterios = (rptVerificadorSolicitudCompra)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptVerificadorSolicitudCompra), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                _criterios.Contenido = 1;
                _criterios.OrdenadoPor = 1;
                _criterios.Orden = 1;
                // On first use the date pickers are set directly to today, and the criteria object
                // gets the same dates.
                cfFechaDesde.Fecha = DateTime.Now;
                cfFechaHasta.Fecha = DateTime.Now;
                _criterios.FechaFin = DateTime.Now;
                _criterios.FechaInicio = DateTime.Now;
                _criterios.NombreReporte = "VERIFICADOR DE SOLICITUDES DE COMPRA";

                CargarDatosIniciales();
            }

            // Binding happens in both cases, so the form always shows either the restored criteria
            // or the fresh defaults.
            LayoutRoot_Fuente.DataContext = _criterios;
        }

        private void txtFiltroFechaOrdenCompra_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
