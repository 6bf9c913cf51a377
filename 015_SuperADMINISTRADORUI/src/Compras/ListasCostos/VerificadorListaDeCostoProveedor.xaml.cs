 /*
  * Implements a Silverlight page where the user sets filters, ordering options and up to five line
  * levels, then asks the server for a supplier cost-list report, either shown in the report viewer
  * or exported as an Excel file. The constructor wires search-as-you-type on the filter boxes and
  * the combo events. The first Loaded event hooks the host page's print button, requests the key
  * mask and fills the combos; the line-level combo is filled later by an asynchronous request.
  * When the request manager raises FormComplete, the last-saved settings are read from isolated
  * storage and bound through LayoutRoot_Fuente.DataContext. Print and export both post the same
  * 13-element positional string array to one endpoint, guarded by the shared Imprimiendo flag, and
  * only export saves the settings back.
  */
 using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Browser;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.RevisionCaja;

namespace SuperADMINISTRADOR.UI.Compras.ListasCostos
{
    public partial class VerificadorListaDeCostoProveedor : PaginaBase
    {
        /// <summary>
        /// Asks AdministradorPersistencia for the PaginaBase ancestor of this control on every
        /// access; Loaded uses it for the button bar, title, help page and request manager,
        /// checking it for null only before the bar and title.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Replaced in Loaded with the host page's bar when a host is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();

        /// <summary>
        /// Set at the end of the first Loaded so a later Loaded event does not subscribe the
        /// handlers again or reload the combos.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// True while a request to ObtenerListasDeCostoPorProveedor is pending; print and export
        /// both check it so a second click does not post another request, and the response handler
        /// clears it.
        /// </summary>
        bool Imprimiendo;

        string _parametrosExtras = "";
        /// <summary>
        /// Filled asynchronously in Loaded; until that callback runs, txtFiltroArticulo_LostFocus
        /// formats the key with an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Isolated storage file where the export path writes the bound settings as JSON and
        /// CargarUltimoTeclado reads them back.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorListaCosto_rptVerificadorListaCosto.txt";

        public VerificadorListaDeCostoProveedor(string parametrosExtras = "")
        {
            InitializeComponent();

            _parametrosExtras = parametrosExtras;
            this.Loaded += new RoutedEventHandler(VerificadorListaDeCostoProveedor_Loaded);

            // One search-service instance is captured and shared by all nine KeyDown handlers
            // below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each handler passes the key, the entity type and its own box to FiltrarBusqueda,
            // along with the "Clave" argument.
            this.txtFiltroProveedor.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true, null, "Clave"); };
            this.txtFiltroCategoria.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true, null, "Clave"); };
            this.txtFiltroArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave"); };
            this.txtFiltroTipoArticulo.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo, true,null, "Clave"); };
            // The five line boxes pass "LineaImpresion" plus their level number 1 to 5, so each
            // box's search is tied to its own level.
            this.txtFiltroLinea1.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea1, true, null, "LineaImpresion", 1); };
            this.txtFiltroLinea2.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea2, true, null, "LineaImpresion", 2); };
            this.txtFiltroLinea3.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea3, true, null, "LineaImpresion", 3); };
            this.txtFiltroLinea4.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea4, true, null, "LineaImpresion", 4); };
            this.txtFiltroLinea5.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a) { sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea5, true, null, "LineaImpresion", 5); };

            // Both events of each combo route to the same logic, so the line boxes and content
            // handling follow either kind of selection.
            this.cboLineas.ElementoSeleccionado += new EventHandler(cboLineas_ElementoSeleccionado);
            this.cboLineas.CambioSelccion += new SelectionChangedEventHandler(cboLineas_CambioSelccion);
            this.cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            this.cboContenido.CambioSelccion += new SelectionChangedEventHandler(cboContenido_CambioSelccion);
        }


        void VerificadorListaDeCostoProveedor_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only once; see _cargoForma.
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Subscribes to the host's print button, so printing is started from the
                    // shared bar and not from a control on this page.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;

                    PaginaBase.Titulo = "Verificador de Lista de Costos por Proveedor";
                    PaginaBase.AyudaPagina = "Ayuda02-17-4Ventas-Verificador-ListaCostosProveedor.htm";
                }

                // The mask arrives in a callback, so it may still be empty when the page first
                // becomes usable.
                ServiciosArticulo.ObtenerMascaraCapturaClave((object send, EventArgs args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                });

                // Fills the fixed combos and the default values; cboLineas gets its items only
                // when the CargarLineasSL response arrives.
                CargarDatosIniciales();

                txtNombreReporte.Foco(400);
                _cargoForma = true;

                // Restoring the last settings waits for this event rather than running here; it
                // dereferences PaginaBase without the null check used above.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);


                // Configures the predefined-print control with the screen name, the root whose
                // bindings it works on and the UI type it uses.
                ctrlPredefinidoImp.NombrePantalla = "ListaPrecio";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorListaDeCostoProveedorUI);
                ctrlPredefinidoImp.DespuesCargarPredefinido += new EventHandler(ctrlPredefinidoImp_DespuesCargarPredefinido);
            }
        }

        void ctrlPredefinidoImp_DespuesCargarPredefinido(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires whenever the request manager raises FormComplete, and each time the stored
        /// settings are read again and rebound.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            //Cargar el ultimo teclado.
            CargarUltimoTeclado();
        }
      

        #region BarraBotones
        /// <summary>
        /// Builds the positional parameter array from the filters and combos, posts it, and opens
        /// the report viewer when any response arrives; the response content is not inspected on
        /// this path.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool paginaValida = true;
            if (paginaValida)
            {
                string Filtro = string.Empty;
                string pFiltroTextual = string.Empty;

                IList<object> lstFiltrosRequeridos = new List<object>();

                lstFiltrosRequeridos.Add(txtFiltroListaDeCosto);
                lstFiltrosRequeridos.Add(txtfiltroProveedor);
                lstFiltrosRequeridos.Add(txtFiltroCategoria);
                lstFiltrosRequeridos.Add(txtFiltroArticulo);
                lstFiltrosRequeridos.Add(cfFechaModificacion);
                lstFiltrosRequeridos.Add(txtFiltroTipoArticulo);
                lstFiltrosRequeridos.Add(txtFiltroProveedor);

                ViewModels.ServiciosImpresionGenerica siu = new ViewModels.ServiciosImpresionGenerica();
                // Fills Filtro, which is sent as element 4, from the listed controls under the key
                // "rptClaseListaDePrecio".
                siu.ObtenerFiltros(out Filtro, out pFiltroTextual, "rptClaseListaDePrecio", "", "", lstFiltrosRequeridos);

                string nombreReporte = txtNombreReporte.Text.ToUpper();
                // Defaults to the Id as text, so Ids without a case below (3 to 6) are sent as a
                // bare digit, for example "3".
                string criterioOrden = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                // Id 1 sends "pl.clave asc, mdlc.clavelistaDeCosto asc, a.Clave asc" and Id 2
                // sends "lp.Clave asc, a.Nombre asc".
                switch (((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id)//Body
                {
                    case 1:
                        criterioOrden = "pl.clave asc, mdlc.clavelistaDeCosto asc, a.Clave asc";
                        break;
                    case 2:
                        criterioOrden = "lp.Clave asc, a.Nombre asc";
                        break;
                }

                string criterio1 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();

                // Id 1 becomes the literal "ninguno"; Id 2 becomes the company and branch key
                // columns.
                switch (((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id)//Group-Body
                {

                    case 1:
                        criterio1 = "ninguno";
                        break;
                    case 2:
                        criterio1 = "mc.Empresa.Clave,mc.Sucursal.Clave";
                        break;

                }

                // IsChecked is a nullable bool, so this gives "True", "False", or an empty string
                // when the box is indeterminate.
                string criterio2 = chkSaltoEmpresaSucursal.IsChecked.ToString();

                nombreReporte += " ";

                // The server reads these by position, so the order must match the export array
                // below. Element 12 casts cboLineas.ItemsSource, which stays null until the
                // CargarLineasSL response has arrived.
                string[] Params = 
                    { 
                      nombreReporte,
                      criterioOrden,
                      criterio1,
                      criterio2,
                      Filtro,
                      cboContenido.SelectedId.ToString(),
                      cboCuenta.SelectedId.ToString(),
                      txtFiltroLinea1.Text,
                      txtFiltroLinea2.Text,
                      txtFiltroLinea3.Text,
                      txtFiltroLinea4.Text,
                      txtFiltroLinea5.Text,
                      ((ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString()
                    };

                // The busy indicator is raised before the Imprimiendo check.
                busy_Verificador_Movtos_CxC.IsBusy = true;

                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Compras/ObtenerListasDeCostoPorProveedor";
                    ajax.Params = new Dictionary<string, object> { { "parametrosSL", Params } };
                    ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_Verificador_Movtos_CxC.IsBusy = false;
                        // Clears the flag and the busy indicator on any response, then opens the
                        // report viewer.
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    ajax.Request();
                }
            }

        }

        #endregion

        private void cboLineas_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }

        void cboLineas_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }

        /// <summary>
        /// Enables boxes 1 through n, then clears and disables boxes n+1 through 5. For example, n
        /// = 3 enables boxes 1 to 3 and empties and disables 4 and 5, while n = 0 disables all
        /// five. Boxes are found by the name "txtFiltroLinea" plus the index, so n is expected to
        /// be between 0 and 5.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < (lineasSubLineas + 1); i++)
            {
                CajaTexto caja = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                caja.Habilitar = true;

            }

            for (int i = (lineasSubLineas + 1); i < 6; i++)
            {
                CajaTexto caja = (CajaTexto)FindName("txtFiltroLinea" + i.ToString());
                // Clearing disabled levels keeps stale text out of Params elements 7 to 11.
                caja.Text = string.Empty;
                caja.Habilitar = false;
            }
        }
        #region cargar combos

        /// <summary>
        /// Also called from CargarUltimoTeclado when nothing is stored, which reloads every combo
        /// and sends the line-level request again.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            //cargar el valor default de los combos
            this.txtNombreReporte.Text = "VERIFICADOR DE LISTA DE PRECIOS";
            // Both orderings start at Id 1.
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor2.SelectedId = 1;
        }
        private void cargarCombos()
        {
            // Each region assigns a new list so that every combo keeps its own instance; the
            // response lambda reassigns this same captured variable later.
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            #region Contenido
            lista = new ListaConsultaGenerica();
            // Contenido offers only Ids 1 and 2; that Id is sent as Params element 5.
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Lista Costo por Proveedor", Nombre = "Lista Costo por Proveedor", ClaveNombre = "Lista Costo por Proveedor" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Artículos no Asignados a LCP", Nombre = "Artículos no Asignados a LCP", ClaveNombre = "Artículos no Asignados a LCP" });
            cboContenido.ItemsSource = lista;
            #endregion
            #region OrdenadoPor
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Artículo Clave", Nombre = "Artículo Clave", ClaveNombre = "Artículo Clave" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Artículo Nombre", Nombre = "Artículo Nombre", ClaveNombre = "Artículo Nombre" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Linea - Artículo Clave", Nombre = "Linea - Artículo Clave", ClaveNombre = "Linea - Artículo Clave" });
            lista.Add(new ConsultaGenerica() { Id = 4, Clave = "Linea - Artículo Nombre", Nombre = "Linea - Artículo Nombre", ClaveNombre = "Linea - Artículo Nombre" });
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Categoría - Artículo Clave", Nombre = "Categoría - Artículo Clave", ClaveNombre = "Categoría - Artículo Clave" });
            lista.Add(new ConsultaGenerica() { Id = 6, Clave = "Categoría - Artículo Nombre", Nombre = "Categoría - Artículo Nombre", ClaveNombre = "Categoría - Artículo Nombre" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;
            #endregion
            #region Ordenado Despues Por:
            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });

            cboOrdenadoDespuesPor2.ItemsSource = lista;
            #endregion

            //cargar los 5 niveles de los filtros
            AjaxRequest request = new AjaxRequest();

            // The response is JSON for an EstructuraNivel; each EtiquetaNivel becomes an item
            // whose Id is its level and whose display pads the level to two digits. For example,
            // level 3 labelled "Familia" shows as "03 Familia".
            request.Uri = "Ventas/CargarLineasSL";
            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                lista = new ListaConsultaGenerica();
                EstructuraNivel estructura = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);

                foreach (EtiquetaNivel etiqueta in estructura.NombresNiveles)
                {
                    lista.Add(new ConsultaGenerica() { Id = etiqueta.Nivel, Clave = etiqueta.Nivel.ToString(), Nombre = etiqueta.NombreEtiqueta, ClaveNombre = etiqueta.Nivel.ToString().PadLeft(2, '0') + " " + etiqueta.NombreEtiqueta });
                }

                cboLineas.ItemsSource = lista;
                // Once the levels are loaded, all five line boxes start disabled until a level
                // count is chosen.
                HabilitaDesHabilitaCapturaLineas(0);
            };
            request.Request();

        }
        #endregion



        private void CargarUltimoTeclado()
        {
            // An empty string means nothing has been saved yet, and the defaults are built
            // instead.
            string data = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorListaDePrecioUI reporte = new rptVerificadorListaDePrecioUI();
            if (data != "")
            {
                // Reads the file a second time and deserializes it into the settings object that
                // will become the DataContext.
                reporte = (rptVerificadorListaDePrecioUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorListaDePrecioUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));

                // Only saved settings with ArticuloConExistencia select and enable the inventory
                // account combo.
                if (reporte.ArticuloConExistencia)
                {
                    cboCuenta.SelectedId = reporte.CuentaInventario;
                    cboCuenta.IsEnabled = true; //Esta propiedad habilitar debe ser independiente a la propiedad Habilitar es utilizada por la impresion predefinida y no debe ser modificada
                }
                    

            }
            else
            {
                // Default settings for a first run: content, both orderings at 1, a default title,
                // and no stock-account filter.
                reporte.Contenido = 1;
                reporte.OrdenadoPor1 = 1;
                reporte.OrdenadoPor2 = 1;
                reporte.NombreReporte = "VERIFICADOR DE LISTA DE COSTO POR PROVEEDOR";
                reporte.ArticuloConExistencia = false;
                CargarDatosIniciales();
            }



            // Binding here pushes the stored or default values into the controls; it has to come
            // before the next line so that cboLineas.SelectedId reflects the restored value.
            this.LayoutRoot_Fuente.DataContext = reporte;
            //Para_la_habilitacion
            HabilitaDesHabilitaCapturaLineas(this.cboLineas.SelectedId);
            cboContenido_Cambio();
        }

        private void cboContenido_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            cboContenido_Cambio();
        }

        private void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {

            cboContenido_Cambio();
        }

        private void cboContenido_Cambio()
        {
        }

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the article key from the typed value and the mask when the box loses focus.
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        private void lblExportardirectoaExcelNormal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ExportarAExcelDirectoImpresionNormal();

        }

        /// <summary>
        /// Builds the same parameter layout as printing, with its own filter list and ordering
        /// rules, then interprets the response and opens the generated Excel file.
        /// </summary>
        private void ExportarAExcelDirectoImpresionNormal()
        {
            bool paginaValida = true;
            if (paginaValida)
            {

                string Filtro = string.Empty;
                string pFiltroTextual = string.Empty;

                IList<object> lstFiltrosRequeridos = new List<object>();

                // Six controls feed the filter here; txtfiltroProveedor, which the print path
                // includes, is not in this list.
                lstFiltrosRequeridos.Add(txtFiltroListaDeCosto);
                lstFiltrosRequeridos.Add(txtFiltroCategoria);
                lstFiltrosRequeridos.Add(txtFiltroArticulo);
                lstFiltrosRequeridos.Add(cfFechaModificacion);
                lstFiltrosRequeridos.Add(txtFiltroTipoArticulo);
                lstFiltrosRequeridos.Add(txtFiltroProveedor);

                ViewModels.ServiciosImpresionGenerica siu = new ViewModels.ServiciosImpresionGenerica();
                siu.ObtenerFiltros(out Filtro, out pFiltroTextual, "rptClaseListaDePrecio", "", "", lstFiltrosRequeridos);

                string nombreReporte = txtNombreReporte.Text.ToUpper();
                string criterioOrden = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();

                // Every ordering starts with lp.Clave unless cboContenido.SelectedId is 4, in
                // which case only " a.Clave asc " is sent. For example, Id 3 with content 1 gives
                // "lp.Clave asc, a.idLinea asc, a.Clave asc".
                switch (((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id)
                {
                    case 1:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, a.Clave asc";
                        break;
                    case 2:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, a.Nombre asc";
                        break;
                    case 3:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, a.idLinea asc, a.Clave asc";
                        break;
                    case 4:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, a.idLinea asc, a.Nombre asc";
                        break;
                    case 5:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, ca.Clave asc, a.Clave asc";
                        break;
                    case 6:
                        if (cboContenido.SelectedId == 4)
                            criterioOrden = " a.Clave asc ";//Body
                        else
                            criterioOrden = "lp.Clave asc, ca.Clave asc, a.Nombre asc";
                        break;
                }

                string criterio1 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();

                switch (((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id)//Group-Body
                {
                    case 1:
                        criterio1 = "ninguno";
                        break;
                    case 2:
                        criterio1 = "mc.Empresa.Clave,mc.Sucursal.Clave";
                        break;
                }

                string criterio2 = chkSaltoEmpresaSucursal.IsChecked.ToString();

                nombreReporte += " ";

                string[] Params = 
                    { 
                      nombreReporte,//0
                      criterioOrden,//1
                      criterio1,//2
                      criterio2,//3
                      Filtro,//4
                      cboContenido.SelectedId.ToString(),//5
                      cboCuenta.SelectedId.ToString(),//6
                      txtFiltroLinea1.Text,//7
                      txtFiltroLinea2.Text,//8
                      txtFiltroLinea3.Text,//9
                      txtFiltroLinea4.Text,//10
                      txtFiltroLinea5.Text,//11
                      ((ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString()//12
                    };

                // As with printing, the busy indicator is raised before the Imprimiendo check.
                busy_Verificador_Movtos_CxC.IsBusy = true;

                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Compras/ObtenerListasDeCostoPorProveedor";
                    ajax.Params = new Dictionary<string, object> { { "parametrosSL", Params } };
                    ajax.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_Verificador_Movtos_CxC.IsBusy = false;

                        // The response is decoded case-insensitively. A transport error or
                        // "succes:false" shows the no-records alert, "succes:true" shows the
                        // file-not-generated alert, and any other text is taken as a sign that the
                        // file exists, which is then opened.
                        if (a.Error == null)
                        {
                            if (a.Result.ToString().ToLower() != "succes:false")
                            {
                                if (a.Result.ToString().ToLower() != "succes:true")
                                {
                                    // The file name uses the client's current date as ddMMyyyy,
                                    // with day and month zero-padded, and is looked up under
                                    // ArchivosExcelListadePrecio on the server.
                                    string nombreDocumentoReporte = "Lista de Precios Al " + DateTime.Now.ToString("ddMMyyyy");
                                    string direccion = Tools.ServerUri() + "ArchivosExcelListadePrecio/" + nombreDocumentoReporte + ".xls";
                                    // Opens the file through JavaScript window.open; the fixed
                                    // window name "ImpresionComprobante" makes repeated exports
                                    // load into the same browser window.
                                    HtmlPage.Window.Eval("window.open(\"" + direccion + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                                }

                                else
                                {
                                    CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.AceptarUnicamente);
                                }
                            }

                            else
                            {
                                // The alert callback clears the busy indicator again after the
                                // user accepts.
                                CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.AceptarUnicamente,
                               (object sender1, EventArgs e) =>
                               {
                                   busy_Verificador_Movtos_CxC.IsBusy = false;
                               });
                            }
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.AceptarUnicamente,
                                (object sender1, EventArgs e) =>
                                {
                                    busy_Verificador_Movtos_CxC.IsBusy = false;
                                });
                        }

                        // Runs after every response, including errors, and is the only place the
                        // settings file is written, so printing leaves the stored settings
                        // unchanged. The cast requires that CargarUltimoTeclado has already bound
                        // a rptVerificadorListaDePrecioUI.
                        rptVerificadorListaDePrecioUI parametrosConsulta = (rptVerificadorListaDePrecioUI)this.LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(parametrosConsulta), _nombreArchivoUltimosTecleados);
                    };
                    ajax.Request();
                }
            }
        }

        
    }
}
