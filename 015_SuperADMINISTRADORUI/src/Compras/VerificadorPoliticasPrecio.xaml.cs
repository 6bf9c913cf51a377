/*
 * Runs a report page that collects filters for a price-policy verification report and asks the
 * server to build it. The constructor attaches generic search lookups to six filter boxes and
 * hooks the line-level and content combos. On first load the page joins its parent page's button
 * bar and restores the last-typed values into a bound model. After the parent's request manager
 * raises FormComplete, the combos are filled. The parent's print button checks the account choice,
 * packs the filters into a positional string array and posts it, blocking overlapping requests,
 * then opens the report viewer when the reply arrives.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using VelleLio.Silverlight.Base;
using System.Net;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadorPoliticasPrecio : PaginaBase
    {
        #region "Inicializadores"

        /// <summary>
        /// Looked up again on every read through AdministradorPersistencia.ObtenerPadre with the
        /// PaginaBase type and this control, so the result can be null when the page has no such
        /// ancestor.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// Starts as a fresh bar and is replaced in Loaded by the parent page's own bar when a
        /// parent is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set at the end of the first Loaded so that later Loaded events do not hook the print
        /// handler, FormComplete and the other setup a second time.
        /// </summary>
        bool _cargoForma = false;
        /// <summary>
        /// True while the report request is pending, so further print clicks send nothing until
        /// AjaxResponse resets it.
        /// </summary>
        bool Imprimiendo = false;

        string _parametrosExtras = "";
        string _nombreArchivoUltimosTecleados = "";

        public VerificadorPoliticasPrecio(string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            this.Loaded += new RoutedEventHandler(VerificadorPoliticasPrecio_Loaded);
            // One search service instance is captured by all six key-down closures below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            _nombreArchivoUltimosTecleados = "VerificadorListaPrecio_rptVerificadorListaPrecio.txt";
            
            // Each filter box passes the pressed key and the entity type to search, so the lookup
            // on that box is limited to that type.
            txtFiltroEmpresa.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };
            txtFiltroListaDePrecio.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(ListaDePrecio), txtFiltroListaDePrecio);
            };
            txtFiltroCategoria.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria);
            };
            txtFiltroArticulo.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
            };
            txtFiltroPolitica.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                //Equivalente a llamar la funcion Buscar Generica
                sbg.FiltrarBusqueda(a.Key, typeof(PoliticaDescuento), txtFiltroPolitica);
            };

            // Both the item-chosen and selection-changed events rerun the same logic, so the line
            // boxes follow the combo however its value changes.
            cboLineas.ElementoSeleccionado += delegate { HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId); };
            cboLineas.CambioSelccion += delegate { HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId); };
            cboContenido.ElementoSeleccionado += delegate { cboContenido_Cambio(); };
            cboContenido.CambioSelccion += delegate { cboContenido_Cambio(); };
        }

        private void VerificadorPoliticasPrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                #region "Interfase"
                // Without a parent page there is no button bar, title or help to set, and the
                // print button is never hooked.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "VERIFICADOR DE POLITICA DE PRECIO";
                    PaginaBase.AyudaPagina = "Ayuda02-17-5Ventas-Verificador-PoliticasPrecio.htm";
                }
                #endregion
                //CARGAR ULTIMOS TECLEADOS
                CargarUltimoTeclado();

                //ENFOCAR TXT PRINCIPAL
                txtNombreReporte.Foco(400);

                #region "INICIALIZAR CONTROL IMPRESION REPORTE"
                // The combos are filled only after FormComplete fires, and the extra parameters
                // are read at that point as well.
                this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                // The preset-print control is given the screen name, the root whose DataContext
                // holds the bound model, and the model type, so it can work with that model.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorPoliticasPrecio";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorPoliticasPrecioUI);
                #endregion

                _cargoForma = true;
            }
        }

        /// <summary>
        /// Runs cargarCombos again even when CargarDatosIniciales already ran it during Loaded, so
        /// the combo lists are rebuilt here.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cargarCombos();
            CargarParametrosExtras();
        }
        #endregion

        #region "br"
        /// <summary>
        /// Builds and sends the report request from the parent page's print button.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // An account is required unless content is 1 (Detalle). In Detalle mode
            // cboContenido_Cambio disables the account combo, so it cannot be chosen there.
            if (cboCuenta.SelectedId != 0 || cboContenido.SelectedId == 1)
            {
                bool aplica = true;

                if(aplica)
                {
                    string filtros = string.Empty, filtroFechaRetro = string.Empty;
                    // Only these four controls feed the generic filter string. The other filters
                    // travel as separate slots in the parameter array.
                    IList<object> lista = new List<object>();
                    lista.Add(txtFiltroCategoria); 
                    lista.Add(txtFiltroArticulo); 
                    lista.Add(cfFechaModificacion); 
                    lista.Add(txtFiltroPolitica); 
                    ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                    // Fills filtros from the listed controls for the rptClaseListaDePrecio report,
                    // with both date filters passed empty.
                    sig.ObtenerFiltros(out filtros, out filtroFechaRetro, "rptClaseListaDePrecio", filtroFecha1: "", filtroFecha2: "", controles: lista);

                    #region "Obtener Datos Reporte"

                    string titulo = txtNombreReporte.Text.ToUpper();
                    // Needs an item selected in the sort combo, because SelectedItem is cast and
                    // dereferenced. Id 1 becomes a.Clave asc and id 2 becomes a.Nombre asc. Any
                    // other id would be sent as its bare number.
                    string orden = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                    switch (orden)
                    {
                        case "1":
                            orden = "a.Clave asc";
                            break;
                        case "2":
                            orden = "a.Nombre asc";
                            break;
                    }

                    titulo += " ";

                    // The array is positional: title, sort, filters, content id, line filters 1 to
                    // 5, number of line levels, price list, company, branch, account id, policy
                    // state, detail state. The level count casts cboLineas.ItemsSource, so the
                    // levels request in cargarCombos must already have answered.
                    string[] parametros ={ titulo, orden, filtros, cboContenido.SelectedId.ToString(),

                                     txtFiltroLinea1.Text, txtFiltroLinea2.Text, txtFiltroLinea3.Text, txtFiltroLinea4.Text, txtFiltroLinea5.Text,((ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString(),

                                     txtFiltroListaDePrecio.Text, txtFiltroEmpresa.Text, txtFiltroSucursal.Text,cboCuenta.SelectedId.ToString(),  

                                     cboEstadoPolDescuento.SelectedId.ToString(), cboEstadoPolDescuentoDet.SelectedId.ToString()};

                    #endregion

                    // The busy indicator is shown before the pending check and is cleared only by
                    // the response handler.
                    busy_Verificador_Movtos_CxC.IsBusy = true;

                    if (!Imprimiendo)
                    {
                        Imprimiendo = true;

                        #region "Imprimir"
                        AjaxRequest client = new AjaxRequest();
                        client.Uri = "Compras/ObtenerArticulosOfertados";
                        client.Params = new Dictionary<string, object>();
                        client.Params.Add("parametrosSL", parametros);
                        // Clears both the pending flag and the busy indicator before opening the
                        // viewer, so the next click can send a new request.
                        client.AjaxResponse += delegate { Imprimiendo = false; busy_Verificador_Movtos_CxC.IsBusy = false; Tools.AbrirVisualizadorReporte(); };
                        client.Request();
                        #endregion
                    }
                }
            }
            else
            {
                // The alert's callback puts focus back on the account combo.
                CajaAlerta.Mostrar("Debe seleccionar por lo menos una Cuenta", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.NbtnAceptar, delegate { cboCuenta.Foco(1); }, "");
            }
        }
        #endregion

        #region "Funciones"
        /// <summary>
        /// Enables line boxes 1 through the chosen level and clears and disables the rest up to 5.
        /// Level 3 enables boxes 1 to 3 and empties and disables 4 and 5. Level 0 disables all
        /// five. The boxes are found by name, so the level is expected to stay within 0 to 5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                txtFiltroLinea.Habilitar = true;
            }
            // Clearing the text here keeps disabled levels from sending stale values in the print
            // parameters.
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto txtFiltroLinea = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());

                txtFiltroLinea.Text = string.Empty;
                txtFiltroLinea.Habilitar = false;
            }
        }
        private void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] parametros = _parametrosExtras.Split('|');
            }
        }

        /// <summary>
        /// Used only when no saved values exist. It fills the combos, then sets the default title
        /// and sort by item key.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            txtNombreReporte.Text = "VERIFICADOR DE POLITICA DE PRECIO";
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// Builds the fixed choice lists in memory and requests the line levels from the server,
        /// which fill cboLineas when the reply arrives.
        /// </summary>
        private void cargarCombos()
        {
            #region "Combos Genericos"
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Detalle", Nombre = "Detalle", ClaveNombre = "Detalle" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Producto Ofertado y Costos", Nombre = "Producto Ofertado y Costos", ClaveNombre = "Producto Ofertado y Costos" });
            cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Artículo Clave", Nombre = "Artículo Clave", ClaveNombre = "Artículo Clave" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Artículo Nombre", Nombre = "Artículo Nombre", ClaveNombre = "Artículo Nombre" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa-Sucursal", Nombre = "Empresa-Sucursal", ClaveNombre = "Empresa-Sucursal" });
            cboOrdenadoDespuesPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Activa", Nombre = "Activa", ClaveNombre = "Activa" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "No Activa", Nombre = "No Activa", ClaveNombre = "No Activa" });
            lista.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoPolDescuento.ItemsSource = lista;
            // Both state combos share the same list instance, so any change to one list shows in
            // the other.
            cboEstadoPolDescuentoDet.ItemsSource = lista;

            // The reply is parsed as EstructuraNivel, and each level becomes one item whose Id is
            // the level number.
            AjaxRequest client = new AjaxRequest();
            client.Uri = "Ventas/CargarLineasSL";
            client.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                lista = new ListaConsultaGenerica();
                EstructuraNivel ListaNivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);

                foreach (EtiquetaNivel i in ListaNivel.NombresNiveles)
                {
                    // The display text pads the level to two digits before the label, so level 3
                    // named Linea shows as "03 Linea".
                    lista.Add(new ConsultaGenerica { Id = i.Nivel, Clave = i.Nivel.ToString(), Nombre = i.NombreEtiqueta, ClaveNombre = i.Nivel.ToString().PadLeft(2, '0') + " " + i.NombreEtiqueta });
                }
                cboLineas.ItemsSource = lista;
            };
            client.Request();

            #endregion
        }

        /// <summary>
        /// Restores the values saved in isolated storage, or builds defaults, then binds them and
        /// updates which boxes are enabled.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string textoUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorPoliticasPrecioUI ui = new rptVerificadorPoliticasPrecioUI();

            // An empty file means nothing was saved, so defaults are used. These are content 1,
            // both sorts 1, the default title and no net prices, and the combos are loaded.
            if (textoUltimosTecleados != "")
            {
                ui = (rptVerificadorPoliticasPrecioUI)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(rptVerificadorPoliticasPrecioUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                ui.Contenido = 1;
                ui.OrdenadoPor1 = 1;
                ui.OrdenadoPor2 = 1;
                ui.NombreReporte = "VERIFICADOR DE POLITICA DE PRECIO";
                ui.MostrarPreciosNetos = false;

                CargarDatosIniciales();
            }

            // Binding replaces the DataContext of the root, so the restored or default values
            // drive the controls. The two calls below then make the enabled state match those
            // values.
            LayoutRoot_Fuente.DataContext = ui;
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
            cboContenido_Cambio();
        }

        /// <summary>
        /// Company, branch, account and policy filters are enabled only for content 2 (Producto
        /// Ofertado y Costos). Any other value, including no selection, disables them.
        /// </summary>
        private void cboContenido_Cambio()
        {
            bool habilita = cboContenido.SelectedId == 2 ? true : false;

            txtFiltroEmpresa.IsEnabled = habilita;
            txtFiltroSucursal.IsEnabled = habilita;
            cboCuenta.IsEnabled = habilita;
            txtFiltroPolitica.IsEnabled = habilita;
        }
        #endregion
    }
}
