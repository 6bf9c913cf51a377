/*
 * Runs a popup where the user picks a layout, sort order and filters for an articles-and-services
 * report, then prints it and keeps the last entries for the next visit. The constructor wires
 * every control, fills the two combos and loads the stored entries. The Loaded handler sets up the
 * button bar, fetches the key mask and hooks the predefined-filter control. Imprimir builds a
 * where clause from the filter controls and takes one of two paths: types 1–4 store catalog
 * parameters, and types 5–7 post a request to a server action. In both cases it then writes the
 * bound rptArticulosServicios to isolated storage as JSON.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionArticulo : VelleLio.Silverlight.Controls.Popup
    {        
        /// <summary>
        /// Starts empty and is filled by the asynchronous call in the Loaded handler. Until that
        /// call returns, txtFiltroArticulo_LostFocus builds keys with an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Isolated-storage file that holds the bound report object as JSON. CargarUltimoTeclado
        /// reads it and Imprimir rewrites it after every print.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "rptArticulosServiciosReporte.txt";
        /// <summary>
        /// Goes only to the generic ObtenerFiltros call for report types 1–4. It is assigned after
        /// CargarUltimoTeclado has already run.
        /// </summary>
        bool _esClaveNumerica;

        public PopupImpresionArticulo(SuperADMINISTRADOR.UI.Home.Principal p = null, bool esClaveNumerica = false)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PopupImpresionArticulo_Loaded);
            bbArticulo.btnImprimir_onClick += new EventHandler(bbArticulo_btnImprimir_onClick);
            bbArticulo.btnSalir_onClick += new EventHandler(bbArticulo_btnSalir_onClick);
            cboTipoReporte.ElementoSeleccionado += new EventHandler(cboTipoReporte_ElementoSeleccionado);
            cboOrdenPor.ElementoSeleccionado += new EventHandler(cboOrdenPor_ElementoSeleccionado);
            // One search helper is shared by every key-down lambda below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // The report type is checked on each key press, so type 5 (Clave y Nombre SAT) makes
            // this box search SAT product keys instead of companies as soon as it is selected.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { if (cboTipoReporte.SelectedId!=5)
                                                                {
                                                                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                                                                }
                                                                else
                                                                {
                                                                    sbg.FiltrarBusqueda(a.Key, typeof(c_ClaveProdServ), txtFiltroEmpresa);
                                                                }
            }; 
            // Under report type 5 this box searches articles instead of branches, following the
            // same per-key check as the company box.
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => {
                                                                if (cboTipoReporte.SelectedId != 5)
                                                                {
                                                                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
                                                                }
                                                                else
                                                                {
                                                                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroSucursal);
                                                                }
            };
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo); };
            // Unlike the article-key box above, this one searches articles by their Nombre
            // property.
            txtFiltroNombre.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroNombre, false, null, "Nombre"); };
            txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario2); };
            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria); };
            txtFiltroProveedorAsignado.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedorAsignado); };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda); };
            txtFiltroTipoArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo); };
            txtFiltroClaseArticulo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ClaseArticulo), txtFiltroClaseArticulo); };

            // The combos are filled before the stored entries are applied. CargarUltimoTeclado
            // runs again in the Loaded handler, which binds a fresh object a second time.
            cargarCombos();
            CargarUltimoTeclado();
            _esClaveNumerica = esClaveNumerica;
        }

        /// <summary>
        /// Enforces that report types 1 and 2 cannot be ordered by lines or category. For example,
        /// type 2 with order 4 is reset to 1 (Numérico), while order 5 is kept. A SelectedId of 0
        /// is ignored.
        /// </summary>
        void cboOrdenPor_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (this.cboOrdenPor.SelectedId != 0)
            {
                if (this.cboOrdenPor.SelectedId > 2 && this.cboOrdenPor.SelectedId != 5 && this.cboTipoReporte.SelectedId < 3)
                {
                    this.cboOrdenPor.SelectedId = 1;
                }
                
            }
        }

        /// <summary>
        /// Switches between the full filter set and the reduced set used by report type 5. The
        /// disabled filters are still passed to ObtenerFiltros in Imprimir.
        /// </summary>
        private void HabilitarControles(bool habilita)
        {
            this.cboOrdenPor.IsEnabled = habilita;
            // When disabling, the order is first forced to 1, but the branch below sets it to 2.
            // Disabling therefore always ends with Alfabético.
            this.cboOrdenPor.SelectedId = habilita ? cboOrdenPor.SelectedId : 1;
            txtFiltroLineas.IsEnabled =
            txtFiltroNombre.IsEnabled =
            txtFiltroCategoria.IsEnabled =
            txtFiltroMoneda.IsEnabled =
            txtFiltroProveedorAsignado.IsEnabled =
            txtFiltroUsuario2.IsEnabled =
            dfFechaAlta.IsEnabled =
             dfFechaAlta2.IsEnabled =
            dfFechaCambio.IsEnabled =
             dfFechaCambio2.IsEnabled =
            dfFechaBaja.IsEnabled =
             dfFechaBaja2.IsEnabled = habilita;


            if (!habilita)
            {
                // The SAT report query needs the article key qualified as art.clave, and it shows
                // the SAT code filter.
                txtFiltroArticulo.PropiedadFiltroReporte = "art.clave";
                txtFiltroCodigoSAT.Visibility = System.Windows.Visibility.Visible;
                // Dates and texts are cleared because these disabled controls still feed the where
                // clause in Imprimir. Hidden values would otherwise filter the SAT report.
                dfFechaAlta.Fecha =
                  dfFechaAlta2.Fecha =
                 dfFechaCambio.Fecha =
                  dfFechaCambio2.Fecha =
                 dfFechaBaja.Fecha =
                  dfFechaBaja2.Fecha = null;

                txtFiltroNombre.Text =
                   txtFiltroCategoria.Text =
                   txtFiltroMoneda.Text =
                   txtFiltroProveedorAsignado.Text =
                   txtFiltroUsuario2.Text =
                   dfFechaAlta.Text =
                    dfFechaAlta2.Text =
                   dfFechaCambio.Text =
                    dfFechaCambio2.Text =
                   dfFechaBaja.Text =
                    dfFechaBaja2.Text = "";

                cboOrdenPor.SelectedId = 2;
            }
            else
            {
                // Re-enabling restores the company and branch boxes to integer keys with their
                // normal labels and report property names. It also restores the unqualified
                // article key and hides the SAT code box.
                txtFiltroEmpresa.TipoDato = txtFiltroSucursal.TipoDato = enumTipoDato.Entero;

                txtFiltroEmpresa.Etiqueta = "Empresa";
                txtFiltroSucursal.Etiqueta = "Sucursal";

                txtFiltroEmpresa.PropiedadFiltroReporte = "Empresa.Clave";
                txtFiltroSucursal.PropiedadFiltroReporte = "Sucursal.Clave";

                txtFiltroArticulo.PropiedadFiltroReporte = "Clave";
                txtFiltroCodigoSAT.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// HabilitarControles(true) runs first, so leaving type 5 always restores the full filter
        /// set before the order rules apply. Trace for type 5 with order 4: neither order branch
        /// matches, then the filters are disabled and the order ends at 2. Type 6 leaves the order
        /// unchanged.
        /// </summary>
        void cboTipoReporte_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitarControles(true);
            if (cboTipoReporte.SelectedId == 7)
            {
                // Type 7 (barcode and cost) always uses order 3.
                this.cboOrdenPor.SelectedId = 3;
            }
            else
            {
                if (this.cboTipoReporte.SelectedId != 0)
                {
                    // Type 4 (Básico) needs order 3 or higher. Orders 1 and 2 are raised to 3.
                    if (this.cboTipoReporte.SelectedId == 4 && this.cboOrdenPor.SelectedId < 3)
                    {
                        this.cboOrdenPor.SelectedId = 3;
                    }
                    else
                    {
                        // Types 1–3 with an order above 2 fall back to 1. This reset includes
                        // order 5, which cboOrdenPor_ElementoSeleccionado allows for type 3.
                        if (this.cboTipoReporte.SelectedId < 4 && this.cboOrdenPor.SelectedId > 2)
                        {
                            this.cboOrdenPor.SelectedId = 1;
                        }
                    }

                    if (this.cboTipoReporte.SelectedId == 5)
                    {
                        HabilitarControles(false);
                    }


                }
            }
        }

        void bbArticulo_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Printing is handled entirely by Imprimir.
        /// </summary>
        void bbArticulo_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.Imprimir();
        }

        void PopupImpresionArticulo_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the Imprimir and Salir buttons are shown in the bar.
            bbArticulo.OcultarTodosLosBotones();
            bbArticulo.MostrarBoton(enumTipoBoton.Imprimir,true);
            bbArticulo.MostrarBoton(enumTipoBoton.Salir, true);

            // The mask arrives asynchronously through the sender argument and is kept as text for
            // later key formatting.
            ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => { _mascaraCapturaClave = send.ToString(); }));

            // The predefined-filter control saves and loads the same LayoutRoot_Fuente whose
            // DataContext is a rptArticulosServicios.
            ctrlPredefinidoImp.NombrePantalla = "ArticuloServicio";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            ctrlPredefinidoImp.TipoUI = typeof(rptArticulosServicios);

            // The lines filter text is not bound to the report object. It is copied into
            // LineasFiltro before a predefined filter is saved, and back out after one is loaded
            // or after the lines control finishes loading. The casts rely on CargarUltimoTeclado
            // having bound a rptArticulosServicios.
            ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
            {
                ((rptArticulosServicios)this.LayoutRoot_Fuente.DataContext).LineasFiltro = ((ctrlFiltroLineas)txtFiltroLineas).Text;
            };

            ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
            {
                ((ctrlFiltroLineas)txtFiltroLineas).Text = ((rptArticulosServicios)this.LayoutRoot_Fuente.DataContext).LineasFiltro;
            };
            ((ctrlFiltroLineas)txtFiltroLineas).TerminoCargar += (s, a) =>
            {
                ((ctrlFiltroLineas)txtFiltroLineas).Text = ((rptArticulosServicios)this.LayoutRoot_Fuente.DataContext).LineasFiltro;
            };

            // Re-applies the stored entries now that the controls have loaded.
            CargarUltimoTeclado();
            this.txtNombreReporte.Foco(1000);
        }

        void cargarCombos()
        {
            // These Ids are the report types checked across the class: 5 is the SAT report, 6 is
            // kits and components, and 7 is barcode and cost. Types 1–4 use the generic catalog
            // print.
            ListaConsultaGenerica cbo = new ListaConsultaGenerica(){
                            new ConsultaGenerica(){Id = 1, Clave = "Completo",Nombre = "Completo",ClaveNombre = "Completo" },
                            new ConsultaGenerica(){Id = 2, Clave = "Clave y Nombre",Nombre = "Clave y Nombre",ClaveNombre = "Clave y Nombre" },
                            new ConsultaGenerica(){Id = 3, Clave = "Lista de precios",Nombre = "Lista de precios",ClaveNombre = "Lista de precios" },
                            new ConsultaGenerica(){Id = 4, Clave = "Básico",Nombre = "Básico",ClaveNombre = "Básico" },
                            new ConsultaGenerica(){Id = 5, Clave = "Clave y Nombre SAT",Nombre = "Clave y Nombre SAT",ClaveNombre = "Clave y Nombre SAT" },
                            new ConsultaGenerica(){Id = 6, Clave = "Productos KITs y Componentes",Nombre = "Productos KITs y Componentes",ClaveNombre = "Productos KITs y Componentes" },
                            new ConsultaGenerica(){Id = 7, Clave = "Especial Codigo de Barras y Costo",Nombre = "Especial Codigo de Barras y Costo",ClaveNombre = "Especial Codigo de Barras y Costo" }
                        };
            cboTipoReporte.ItemsSource = cbo;
            cboTipoReporte.SelectedId = 1; 

            // Order Ids 1–5 are the values the two selection handlers compare against.
            cbo = new ListaConsultaGenerica(){
                            new ConsultaGenerica(){Id = 1, Clave = "Numérico",Nombre = "Numérico",ClaveNombre = "Numérico" },
                            new ConsultaGenerica(){Id = 2, Clave = "Alfabético",Nombre = "Alfabético",ClaveNombre = "Alfabético" },
                            new ConsultaGenerica(){Id = 3, Clave = "Por Lineas",Nombre = "Por Lineas",ClaveNombre = "Por Lineas" },
                            new ConsultaGenerica(){Id = 4, Clave = "Por Categoría",Nombre = "Por Categoría",ClaveNombre = "Por Categoría" },
                            new ConsultaGenerica(){Id = 5, Clave = "Por Clave Numérica",Nombre = "Por Clave Numérica",ClaveNombre = "Por Clave Numérica" }
                        };
            cboOrdenPor.ItemsSource = cbo;
            cboOrdenPor.SelectedId = 1; 
        }

        void CargarUltimoTeclado()
        {
            // A read that returns empty text is treated as having no stored entries.
            string jsonUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptArticulosServicios rpt = new rptArticulosServicios();
 
            // A blank report object is bound first, so the controls already have a
            // rptArticulosServicios context while the stored JSON is parsed and HabilitarControles
            // may run.
            LayoutRoot_Fuente.DataContext = rpt;
               if (jsonUltimosTecleados != "")
                {
                    //convertir  json a objeto
                    rpt = (rptArticulosServicios)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptArticulosServicios), jsonUltimosTecleados);
                    // Restores the reduced filter set when the stored layout is the SAT report.
                    if (rpt.Contenido == 5)//Clave y Nombre SAT
                    {
                        HabilitarControles(false);
                    }
                    // A stored object without lines gets five empty entries, the same shape as the
                    // defaults below.
                    if (rpt.LineasFiltro == null)
                    { 
                        rpt.LineasFiltro = new List<string>(){"","","","",""}; 
                    }
               }
               else
               {
                   // With no stored file, the defaults are layout 1, order 1 and the default
                   // report name. CargarDatosIniciales then resets the combos and the name box.
                   rpt.Contenido = 1;
                   rpt.OrdenadoPor1 = 1;
                   rpt.OrdenadoPor2 = 1;
                   rpt.Orden = 1;
                   rpt.LineasFiltro = new List<string>() { "","","","",""};
                   rpt.NombreReporte = "Articulos y Servicios";
                   CargarDatosIniciales();
               }
 
            // Contenido 0 matches no report type, so it is replaced by 1 (Completo).
            if (rpt.Contenido == 0){

                rpt.Contenido = 1;
            }
            // Binds the final object, whether parsed or defaulted, replacing the blank one bound
            // earlier.
            LayoutRoot_Fuente.DataContext = rpt;
        }


        /// <summary>
        /// Used only when no stored entries exist. It rebuilds both combo sources and selects the
        /// first item of each.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();
            this.txtNombreReporte.Text = "Articulos y Servicios";
            cboTipoReporte.SelectedId = 1;
            cboOrdenPor.SelectedId = 1;
        }

        void Imprimir()
        {
            string where, orderby;
            // Every filter control goes to ObtenerFiltros, including ones that HabilitarControles
            // disabled and cleared.
            IList<object> filtros = new List<object>();
            filtros.Add(txtFiltroEmpresa);
            filtros.Add(txtFiltroSucursal);
            filtros.Add(txtFiltroArticulo);
            filtros.Add(txtFiltroLineas);
            filtros.Add(txtFiltroNombre);
            filtros.Add(txtFiltroCategoria);
            filtros.Add(txtFiltroProveedorAsignado);
            filtros.Add(txtFiltroMoneda);
            filtros.Add(dfFechaAlta);
            filtros.Add(dfFechaAlta2);
            filtros.Add(dfFechaCambio);
            filtros.Add(dfFechaCambio2);
            filtros.Add(dfFechaBaja);
            filtros.Add(dfFechaBaja2);
            filtros.Add(txtFiltroUsuario2);
            filtros.Add(txtFiltroCodigoSAT);
            filtros.Add(txtFiltroTipoArticulo);
            filtros.Add(txtFiltroClaseArticulo);
            ServiciosImpresionGenerica youknow = new ServiciosImpresionGenerica();

            // Types 1–4 build the clause from the combo texts and the numeric-key flag.
            // GrabarParametrosCatalago then stores it with the report name, type Id and order Id.
            if (cboTipoReporte.SelectedId != 5 && cboTipoReporte.SelectedId != 6 && cboTipoReporte.SelectedId != 7)
            {
                youknow.ObtenerFiltros(out where, out orderby, "ArticuloServicio", cboTipoReporte.Text, cboOrdenPor.Text, filtros, false, "ent", "", false, 0, "", false, false,_esClaveNumerica);
                youknow.GrabarParametrosCatalago(where, orderby, txtNombreReporte.Text, cboTipoReporte.Text, "ArticuloServicio", "ArticuloServicio", "ArticuloServicio", cboTipoReporte.SelectedId, 2, "", cboOrdenPor.SelectedId);
            }
            else if (this.cboTipoReporte.SelectedId == 7)
            {
                // For the barcode report, the key and name filters are qualified with art. before
                // the where clause is built.
                txtFiltroArticulo.PropiedadFiltroReporte = "art.Clave";
                txtFiltroNombre.PropiedadFiltroReporte = "art.Nombre";
                youknow.ObtenerFiltros(out where, out orderby, "ProductoEspecialCodeBar", "", "", filtros);
                // The busy indicator stays on until the request completes, and then the report
                // viewer opens.
                this.busy_impresion_articulo.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Inventarios/GenerarImpresiondeVerificadordeArticulosEspecialCodeBar";
                rq.Params = new System.Collections.Generic.Dictionary<string, object>() { { "where", where },{"titulo",this.txtNombreReporte.Text} };
                rq.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    this.busy_impresion_articulo.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                });

                rq.Request();
            }
            else if (this.cboTipoReporte.SelectedId == 6)
            {
                // The kits report qualifies the same two filters with art. and posts the where
                // clause and title to its own action.
                txtFiltroArticulo.PropiedadFiltroReporte = "art.Clave";
                txtFiltroNombre.PropiedadFiltroReporte = "art.Nombre";
                youknow.ObtenerFiltros(out where, out orderby, "ProductoKITVerificador", "", "", filtros);
                this.busy_impresion_articulo.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Inventarios/GenerarImpresiondeVerificadordeProductosKits";
                rq.Params = new System.Collections.Generic.Dictionary<string, object>() { { "where", where },{"titulo",this.txtNombreReporte.Text} };
                rq.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    this.busy_impresion_articulo.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                });

                rq.Request();


            }
            else
            {
                // Only type 5 reaches this branch, because types 1–4, 6 and 7 are handled above.
                youknow.ObtenerFiltros(out where, out orderby, "AnticipoUtilizadoFactura", "", "", filtros);
                this.busy_impresion_articulo.IsBusy = true;
                AjaxRequest rq = new AjaxRequest();
                rq.Uri = "Inventarios/ImprimirArticulosSat";
                rq.Params = new System.Collections.Generic.Dictionary<string, object>() { { "where", where } ,{"titulo",this.txtNombreReporte.Text}  };
                rq.AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    this.busy_impresion_articulo.IsBusy = false;                  
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                });

                rq.Request();
            }
            {
                // This block runs after every branch without waiting for any server response. The
                // lines text is copied into the object first because it is not bound.
                rptArticulosServicios main = (rptArticulosServicios)this.LayoutRoot_Fuente.DataContext;
                main.LineasFiltro = txtFiltroLineas.Text;
                string strJSON_ISO = VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(main);
                IsolatedStorage.GrabarArchivo(strJSON_ISO, _nombreArchivoUltimosTecleados);
            }
        }

        void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key using the mask loaded in the Loaded handler.
            this.txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }
    }
}
