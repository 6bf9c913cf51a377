/*
 * Builds price-list verification report requests from a set of filter controls on a page hosted
 * inside a parent PaginaBase. The constructor wires per-box search handlers and combo and checkbox
 * events. Loaded runs once: it takes over the parent's print button, fills the combos, and waits
 * for the parent's RequestManager FormComplete to restore the last-used filters from isolated
 * storage into LayoutRoot_Fuente's DataContext. Printing and Excel export both check company and
 * branch, build a WHERE filter and ORDER BY text, pack everything into a positional string array,
 * and post it to "Compras/ObtenerListasDePrecios". Each response writes the DataContext back to
 * the same storage file, and the Imprimiendo flag stops a second request while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using C1.Silverlight;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;



using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;



using System.Windows.Printing;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class VerificadorListaDePrecio : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Replaced in Loaded by the parent page's button bar when a parent PaginaBase is found;
        /// otherwise this local instance stays.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        string _parametrosExtras = "";
        /// <summary>
        /// Filled asynchronously by the ObtenerMascaraCapturaClave callback in Loaded, so
        /// txtFiltroArticulo_LostFocus formats with an empty mask if focus leaves the box before
        /// that callback runs.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last-used filter object; written after
        /// every print or export response and read back in CargarUltimoTeclado.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorListaPrecio_rptVerificadorListaPrecio.txt";
        /// <summary>
        /// Silverlight can raise Loaded more than once for the same control, so this flag keeps
        /// handlers from being attached twice and keeps initial data from loading twice.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// True from the moment a report request is sent until its response arrives; while true,
        /// print and export build their parameters but send nothing.
        /// </summary>
        bool Imprimiendo;
        
        #endregion
        public VerificadorListaDePrecio(string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            this.Loaded += new RoutedEventHandler(VerificadorListaDePrecio_Loaded);
            
            // One ServiciosBusquedaGenerica instance serves all filter boxes; each KeyDown passes
            // the pressed key, the entity type to search and the box that receives the result.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true));
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true));
            txtFiltroListaDePrecio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ListaDePrecio), txtFiltroListaDePrecio, true));
            txtFiltroCategoria.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoria, true));
            txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true));
            txtFiltroTipoArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo, true));
            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true));

            // The five line boxes all search the Linea type and differ only in the
            // "LineaImpresion" tag and the level number 1 to 5 passed as the last arguments.
            txtFiltroLinea1.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea1, true, null, "LineaImpresion", 1));
            txtFiltroLinea2.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea2, true, null, "LineaImpresion", 2));
            txtFiltroLinea3.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea3, true, null, "LineaImpresion", 3));
            txtFiltroLinea4.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea4, true, null, "LineaImpresion", 4));
            txtFiltroLinea5.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Linea), txtFiltroLinea5, true, null, "LineaImpresion", 5));
            // Each combo raises both ElementoSeleccionado and CambioSelccion, and both are routed
            // to the same refresh, so the enabled state updates whichever event fires.
            chkConExistencia.Click += new EventHandler(chkConExistencia_Click);
            cboLineas.ElementoSeleccionado += new EventHandler(cboLineas_ElementoSeleccionado);
            cboLineas.CambioSelccion += new SelectionChangedEventHandler(cboLineas_CambioSelccion);
            cboContenido.ElementoSeleccionado += new EventHandler(cboContenido_ElementoSeleccionado);
            cboContenido.CambioSelccion += new SelectionChangedEventHandler(cboContenido_CambioSelccion);
        }
        /// <summary>
        /// Checking the box enables company, branch and account. Unchecking disables them unless
        /// the content id is 2 (PreciosCostoVenta), which needs company and branch. The account
        /// combo always follows the checkbox.
        /// </summary>
        void chkConExistencia_Click(object sender, EventArgs e)
        {
            if (chkConExistencia.IsChecked)
            {
                txtFiltroEmpresa.IsEnabled = true;
                txtFiltroSucursal.IsEnabled = true;
                cboCuenta.IsEnabled = chkConExistencia.IsChecked;
            }else if (cboContenido.SelectedId != 2)
            {
                txtFiltroEmpresa.IsEnabled = false;
                txtFiltroSucursal.IsEnabled = false;
                cboCuenta.IsEnabled = chkConExistencia.IsChecked;
            }
        }
        #region PaginaBase
        /// <summary>
        /// Looks up the nearest ancestor PaginaBase through AdministradorPersistencia.ObtenerPadre
        /// on every access; the result is null when this control is not hosted in one.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
        #endregion
        void VerificadorListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                #region Inicializar PaginaBase (MenuTres)
                if (PaginaBase != null)
                {
                    // From here on, the parent's print button calls br_btnImprimir_onClick, which
                    // is the only entry point for the normal report.
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Lista de Precios";
                    PaginaBase.AyudaPagina = "Ayuda02-17-4Ventas-Verificador-ListaPrecios.htm";
                }
                
                // The mask arrives as the callback's sender and is stored as text for later
                // article-key formatting.
                ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler((send, args) => _mascaraCapturaClave = send.ToString()));
                
                // Fills the combos and sets defaults now. Stored values are applied later, in
                // RequestManager_FormComplete.
                CargarDatosIniciales();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // Restoring the last-used filters waits for FormComplete, so it runs after the
                // parent's outstanding requests finish rather than during Loaded.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                #endregion
                // Sets up the preset control with a screen name, the data root it binds to and the
                // UI type it creates. After it loads a preset, the handler below reapplies the
                // stock-related enabling.
                ctrlPredefinidoImp.NombrePantalla = "ListaPrecio";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorListaDePrecioUI);
                ctrlPredefinidoImp.DespuesCargarPredefinido += new EventHandler(ctrlPredefinidoImp_DespuesCargarPredefinido);
            }
        }
        /// <summary>
        /// Only enables controls. When a loaded preset has the stock check off, the current enabled
        /// state is left unchanged.
        /// </summary>
        void ctrlPredefinidoImp_DespuesCargarPredefinido(object sender, EventArgs e)
        {
            if (chkConExistencia.IsChecked)
            {
                txtFiltroEmpresa.IsEnabled = true;
                txtFiltroSucursal.IsEnabled = true;
                cboCuenta.IsEnabled = true;
            }
        }

        /// <summary>
        /// Last-used values are restored first, then the extra constructor parameters are
        /// processed.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            #region WebSevices
            CargarUltimoTeclado();
            CargarParametrosExtras();
            #endregion
        }
        /// <summary>
        /// Prints the normal report. Each validation failure shows an alert and returns at once;
        /// the alert's Accept callback only moves focus to the box that needs filling.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            bool imprimir = true;
            // When the stock filter is on, both company and branch are required because the stock
            // subquery below inserts their text directly into IN lists.
            if (chkConExistencia.IsChecked)
            {
                if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,new EventHandler((ss, ee) => { imprimir = false;txtFiltroEmpresa.Foco(1); }));
                    return;
                }
                if (string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, ee) => { imprimir = false; txtFiltroSucursal.Foco(1); }));
                    return;
                }
            }
            // Content PreciosCostoVenta (id 2) needs both company and branch whether or not the
            // stock check is on.
            if (cboContenido.SelectedId == (int)enumContenido.PreciosCostoVenta)
            {
                if(string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Empresa y la sucursal para poder imprimir con el contenido (Precio de Venta y Costos).", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, ee) => { imprimir = false; txtFiltroEmpresa.Foco(1); }));
                    return;
                }
            }
            if (imprimir)
            {
                string filtros = string.Empty;
                string valoresAImprimir = string.Empty;
                
                // Controls whose values ObtenerFiltros turns into filter text. The price-list box
                // is left out when the content id is 4 (ArtNoAsigLp), and the ordering below also
                // drops lp for that content.
                IList<object> listaCampos = new List<object>();
                if (cboContenido.SelectedId != 4)
                {
                    listaCampos.Add(txtFiltroListaDePrecio);
                }
                listaCampos.Add(txtFiltroCategoria); listaCampos.Add(txtFiltroArticulo); listaCampos.Add(cfFechaModificacion);
                listaCampos.Add(txtFiltroTipoArticulo);
                listaCampos.Add(txtFiltroProveedor);
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // Builds the base filter text for the "rptClaseListaDePrecio" report class from
                // the listed controls; an empty result means no filter was set.
                sig.ObtenerFiltros(out filtros, out valoresAImprimir, "rptClaseListaDePrecio", "", "", listaCampos);

                string nombReporte = txtNombreReporte.Text.ToUpper();
                
                // Appends the stock condition, joining with " and " when a filter already exists
                // or starting with " where " when it does not. An article passes only when its
                // CantidadCargo total minus its CantidadAbono total in tblArticuloCosteo is above
                // zero for the chosen company and branch keys. For example, company "1" and branch
                // "2,3" give clave in(1) and suc.clave in(2,3).
                if (chkConExistencia.IsChecked)
                {
                    if (filtros != "")
                        filtros += " and ";
                    else
                        filtros += " where ";
                    filtros += " (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + txtFiltroEmpresa.Text + "))  and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + txtFiltroEmpresa.Text + ") and suc.clave in(" + txtFiltroSucursal.Text + ")) and ac.idArticuloServicio  = a.id)>0 ";
                }

                string ordenadoEnBaseA="";
                // Needs a selected item; CargarDatosIniciales selects id 1. With content 4, every
                // option becomes " a.Clave asc ". Otherwise the price-list key sorts first; for
                // example, option 3 gives "lp.Clave asc, a.idLinea asc, a.Clave asc". An id
                // outside 1 to 6 leaves the text empty.
                switch (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString())
                {
                    case "1": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.Clave asc"; break;
                    case "2": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.Nombre asc"; break;
                    case "3": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.idLinea asc, a.Clave asc"; break;
                    case "4": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.idLinea asc, a.Nombre asc"; break;
                    case "5": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, ca.Clave asc, a.Clave asc"; break;
                    case "6": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, ca.Clave asc, a.Nombre asc"; break;
                    default: break;
                }
                

                string ordenadoEnBaseA2 = "";
                // Option 1 sends the literal "ninguno", and option 2 sends the company and branch
                // keys. The ids match the two items built in cargarCombos.
                switch (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString())
                {
                    case "1": ordenadoEnBaseA2 = "ninguno"; break;
                    case "2": ordenadoEnBaseA2 = "mc.Empresa.Clave,mc.Sucursal.Clave"; break;
                    default: break;
                }
                // bool.ToString yields "True" or "False", which is the form sent for every flag in
                // the array.
                string saltoEmsuc = chkSaltoEmpresaSucursal.IsChecked.ToString();
                nombReporte = nombReporte + " ";
                // The server reads this array by position. 0 name, 1 and 2 orderings, 3 page-break
                // flag, 4 filter, 5 content id, 6 company, 7 branch, 8 account id, 9 to 13 line
                // boxes, 14 number of line levels loaded, 15 stock flag, 16 price list, 17 IVA
                // flag, 18 export flag ("False" here, "True" in export), 19 CSV flag. Index 14
                // needs the CargarLineasSL response to have filled cboLineas.
                string[] parametrosSL = { nombReporte, ordenadoEnBaseA, ordenadoEnBaseA2, saltoEmsuc, filtros, cboContenido.SelectedId.ToString(),txtFiltroEmpresa.Text,txtFiltroSucursal.Text,cboCuenta.SelectedId.ToString(),txtFiltroLinea1.Text,txtFiltroLinea2.Text,txtFiltroLinea3.Text,txtFiltroLinea4.Text,txtFiltroLinea5.Text
                ,((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString(),chkConExistencia.IsChecked.ToString() ,txtFiltroListaDePrecio.Text, chkIva.IsChecked.ToString(),"False","False"};

                // The busy indicator is set before the pending check, so a click during a pending
                // request keeps it on until that earlier response clears it.
                busy_Verificador_Movtos_CxC.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    AjaxRequest proxy = new AjaxRequest();
                    proxy.Uri = "Compras/ObtenerListasDePrecios";
                    proxy.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    // Clears the pending flag and busy indicator and opens the report viewer
                    // without checking a.Error. It then saves the filters for the next visit.
                    proxy.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_Verificador_Movtos_CxC.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        // This is the object CargarUltimoTeclado put in the DataContext;
                        // serializing it here is what the next FormComplete reads back.
                        rptVerificadorListaDePrecioUI NvoCatalogo = (rptVerificadorListaDePrecioUI)LayoutRoot_Fuente.DataContext;

                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(NvoCatalogo), _nombreArchivoUltimosTecleados);
                    });
                    proxy.Request();
                }
            }

        }
        void cboLineas_ElementoSeleccionado(object sender, EventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }
        void cboLineas_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
        }
        /// <summary>
        /// Enables line boxes 1 to n and clears and disables boxes n+1 to 5. For example, n=2
        /// enables boxes 1 and 2 and empties and disables boxes 3, 4 and 5; n=0 disables all five.
        /// Boxes are found by name through FindName, so the XAML names txtFiltroLinea1 to
        /// txtFiltroLinea5 must stay as they are.
        /// </summary>
        private void HabilitaDesHabilitaCapturaLineas(int lineasSubLineas)
        {
            for (int i = 1; i < lineasSubLineas + 1; i++)
            {
                CajaTexto cajaText = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                cajaText.Habilitar = true;
            }
            for (int i = lineasSubLineas + 1; i < 6; i++)
            {
                CajaTexto cajaText = (CajaTexto)this.FindName("txtFiltroLinea" + i.ToString());
                cajaText.Text = string.Empty;
                cajaText.Habilitar = false;
            }
        }
        void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
            }
        }
        /// <summary>
        /// Called from Loaded and again from CargarUltimoTeclado when nothing is stored. Each call
        /// rebuilds every combo and sends another CargarLineasSL request.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();

            txtNombreReporte.Text = "VERIFICADOR DE LISTA DE PRECIOS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }
        void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();


            lista = new ListaConsultaGenerica();

            // The combo order is 1, 3, 2, 4, 5 because the enum values do not follow list order.
            // The selected Id is the content id sent at index 5 and compared against 2 and 4
            // elsewhere.
            lista.Add(new ConsultaGenerica { Id = (int)enumContenido.PreciosLP, Clave = "Lista Precio", Nombre = "Lista Precio", ClaveNombre = "Lista Precio" });
            lista.Add(new ConsultaGenerica { Id = (int)enumContenido.PreciosLPNetos, Clave = "Lista Precios Netos ", Nombre = "Lista Precios Netos", ClaveNombre = "Lista Precios Netos" });
            lista.Add(new ConsultaGenerica { Id = (int)enumContenido.PreciosCostoVenta, Clave = "Precio de Venta y Costos", Nombre = "Precio de Venta y Costos", ClaveNombre = "Precio de Venta y Costos" });
            lista.Add(new ConsultaGenerica { Id = (int)enumContenido.ArtNoAsigLp, Clave = "Artículos no Asignados a LP", Nombre = "Artículos no Asignados a LP", ClaveNombre = "Artículos no Asignados a LP"});
            lista.Add(new ConsultaGenerica { Id = (int)enumContenido.PreciosLPCR, Clave = "Lista de Precios CR", Nombre = "Lista de Precios CR", ClaveNombre = "Lista de Precios CR"});
            cboContenido.ItemsSource = lista;


            lista = new ListaConsultaGenerica();
            // Ids 1 to 6 here are the values the first ordering switch in print and export matches
            // as "1" to "6".
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.IdClave, Clave = "Artículo Clave", Nombre = "Artículo Clave", ClaveNombre = "Artículo Clave" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.NombreClave, Clave = "Artículo Nombre", Nombre = "Artículo Nombre", ClaveNombre = "Artículo Nombre" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.LineaIdClave, Clave = "Linea - Artículo Clave", Nombre = "Linea - Artículo Clave", ClaveNombre = "Linea - Artículo Clave" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.LineaNombreClave, Clave = "Linea - Artículo Nombre", Nombre = "Linea - Artículo Nombre", ClaveNombre = "Linea - Artículo Nombre" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.CategoriaIdClave, Clave = "Categoría - Artículo Clave", Nombre = "Categoría - Artículo Clave", ClaveNombre = "Categoría - Artículo Clave" });
            lista.Add(new ConsultaGenerica { Id = (int)enumOrdenadoEn.CategoriaNombreClave, Clave = "Categoría - Artículo Nombre", Nombre = "Categoría - Artículo Nombre", ClaveNombre = "Categoría - Artículo Nombre" });
            cboOrdenadoPrimeroPor.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboOrdenadoDespuesPor2.ItemsSource = lista;

            // Line levels come from the server. Until this response arrives, cboLineas has no
            // items and index 14 of the report parameters cannot be computed.
            AjaxRequest proxy = new AjaxRequest();
            proxy.Uri = "Ventas/CargarLineasSL";
            proxy.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                lista = new ListaConsultaGenerica();
                EstructuraNivel estnivel = (EstructuraNivel)JsonManager.ConvertJsonToObject(typeof(EstructuraNivel), a.Result);
                foreach (EtiquetaNivel itemNivel in estnivel.NombresNiveles)
                {
                    // Each level becomes an item whose Id is the level number and whose display
                    // text is the zero-padded number followed by the label. For example, level 3
                    // labelled "Grupo" shows "03 Grupo".
                    lista.Add(new ConsultaGenerica { Id = itemNivel.Nivel, Clave = itemNivel.Nivel.ToString(), Nombre = itemNivel.NombreEtiqueta, ClaveNombre = itemNivel.Nivel.ToString().PadLeft(2, '0') + " " + itemNivel.NombreEtiqueta });
                }
                cboLineas.ItemsSource = lista;
                // With a fresh level list and nothing selected, all five line boxes start cleared
                // and disabled.
                HabilitaDesHabilitaCapturaLineas(0);
            });
            proxy.Request();


        }
        /// <summary>
        /// An empty file read means nothing is stored; that path builds defaults and reruns
        /// CargarDatosIniciales. Otherwise the JSON is deserialized, and when the stored stock flag
        /// is true the checkbox, account and company and branch boxes are set and enabled.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string ultimoTeclado = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptVerificadorListaDePrecioUI NvoCatalogo = new rptVerificadorListaDePrecioUI();
            if (ultimoTeclado != "")
            {
                NvoCatalogo = (rptVerificadorListaDePrecioUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorListaDePrecioUI), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                
                if (NvoCatalogo.ArticuloConExistencia)
                {
                    chkConExistencia.IsChecked = NvoCatalogo.ArticuloConExistencia;
                    cboCuenta.SelectedId = NvoCatalogo.CuentaInventario;
                    txtFiltroEmpresa.IsEnabled = true;
                    txtFiltroSucursal.IsEnabled = true;
                    cboCuenta.IsEnabled = true;
                }
            }
            else
            {
                // Defaults match CargarDatosIniciales: content 1 (PreciosLP), both orderings 1,
                // the standard report name and no stock filter.
                NvoCatalogo.Contenido = 1;
                NvoCatalogo.OrdenadoPor1 = 1;
                NvoCatalogo.OrdenadoPor2 = 1;
                NvoCatalogo.NombreReporte = "VERIFICADOR DE LISTA DE PRECIOS";
                NvoCatalogo.ArticuloConExistencia = false;
                //inicio de datos cargaDatosIniciales
                CargarDatosIniciales();
            }
            // The line-box and content refreshes read the selected ids, so they run after the
            // DataContext is set.
            LayoutRoot_Fuente.DataContext = NvoCatalogo;
            HabilitaDesHabilitaCapturaLineas(cboLineas.SelectedId);
            cboContenido_Cambio();
        }
        void cboContenido_CambioSelccion(object sender, SelectionChangedEventArgs e)
        {
            cboContenido_Cambio();
        }
        void cboContenido_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboContenido_Cambio();
        }
        /// <summary>
        /// Company, branch and account are enabled when the content is PreciosCostoVenta or the
        /// stock check is on. Content ArtNoAsigLp also forces company and branch on while the
        /// account keeps the computed state. For example, content 4 with the check off enables
        /// company and branch but disables the account.
        /// </summary>
        void cboContenido_Cambio()
        {
            bool activarEmpSuc = (cboContenido.SelectedId == (int)enumContenido.PreciosCostoVenta || (bool)chkConExistencia.IsChecked);
            txtFiltroEmpresa.IsEnabled = (bool)activarEmpSuc;
            txtFiltroSucursal.IsEnabled = (bool)activarEmpSuc;
            cboCuenta.IsEnabled = (bool)activarEmpSuc;
            if(cboContenido.SelectedId == (int)enumContenido.ArtNoAsigLp)
            {
                txtFiltroEmpresa.IsEnabled = true;
                txtFiltroSucursal.IsEnabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the typed article key by formatting the control's Valor with the key mask
        /// fetched in Loaded.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = ServiciosArticulo.ArmarClaveFromMascara(((object)txtFiltroArticulo.Valor).ToString(), _mascaraCapturaClave);
        }
        #region Clase Enum Global

        /// <summary>
        /// Ids 1 to 6 are the ones offered in cboOrdenadoPrimeroPor and matched by the ordering
        /// switches.
        /// </summary>
        enum enumOrdenadoEn
        {
            NoAplica = 0,
            IdClave = 1,
            NombreClave = 2,
            LineaIdClave = 3,
            LineaNombreClave = 4,
            CategoriaIdClave = 5,
            CategoriaNombreClave = 6,
            EmpresaIdClave = 7,
            SucursalIdClave = 8
        }
        /// <summary>
        /// The literals 2 and 4 compared against cboContenido.SelectedId elsewhere are
        /// PreciosCostoVenta and ArtNoAsigLp.
        /// </summary>
        enum enumContenido
        {
            PreciosLP = 1,
            PreciosLPNetos = 3,
            PreciosCostoVenta = 2,
            ArtNoAsigLp = 4,
            PreciosLPCR = 5

        }
        #endregion

        private void lblExportardirectoaExcelNormal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ExportarAExcelDirectoImpresionNormal();
        }
        /// <summary>
        /// Repeats the print validation and parameter building, but sends "True" at index 18 and
        /// the CSV checkbox state at index 19. It also checks the response for errors and for
        /// ServerResult.success before opening the file.
        /// </summary>
        void ExportarAExcelDirectoImpresionNormal()
        {
            bool imprimir = true;
            if (chkConExistencia.IsChecked)
            {
                if (string.IsNullOrEmpty(txtFiltroEmpresa.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, ee) => { imprimir = false; txtFiltroEmpresa.Foco(1); }));
                    return;
                }
                if (string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Sucursal.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, ee) => { imprimir = false; txtFiltroSucursal.Foco(1); }));
                    return;
                }
            }
            if (cboContenido.SelectedId == (int)enumContenido.PreciosCostoVenta)
            {
                if (string.IsNullOrEmpty(txtFiltroEmpresa.Text) || string.IsNullOrEmpty(txtFiltroSucursal.Text))
                {
                    CajaAlerta.Mostrar("Debe seleccionar la Empresa y la sucursal para poder imprimir con el contenido (Precio de Venta y Costos).", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, ee) => { imprimir = false; txtFiltroEmpresa.Foco(1); }));
                    return;
                }
            }
            if (imprimir)
            {
                string filtros = string.Empty;
                string valoresAImprimir = string.Empty;

                IList<object> listaCampos = new List<object>();
                if (cboContenido.SelectedId != 4)
                {
                    listaCampos.Add(txtFiltroListaDePrecio);
                }
                listaCampos.Add(txtFiltroCategoria); listaCampos.Add(txtFiltroArticulo); listaCampos.Add(cfFechaModificacion);
                listaCampos.Add(txtFiltroTipoArticulo);
                listaCampos.Add(txtFiltroProveedor);
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out filtros, out valoresAImprimir, "rptClaseListaDePrecio", "", "", listaCampos);

                string nombReporte = txtNombreReporte.Text.ToUpper();

                if (chkConExistencia.IsChecked)
                {
                    if (filtros != "")
                        filtros += " and ";
                    else
                        filtros += " where ";
                    filtros += " (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + txtFiltroEmpresa.Text + "))  and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + txtFiltroEmpresa.Text + ") and suc.clave in(" + txtFiltroSucursal.Text + ")) and ac.idArticuloServicio  = a.id)>0 ";
                }

                string ordenadoEnBaseA = "";
                switch (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString())
                {
                    case "1": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.Clave asc"; break;
                    case "2": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.Nombre asc"; break;
                    case "3": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.idLinea asc, a.Clave asc"; break;
                    case "4": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, a.idLinea asc, a.Nombre asc"; break;
                    case "5": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, ca.Clave asc, a.Clave asc"; break;
                    case "6": ordenadoEnBaseA = (cboContenido.SelectedId == 4) ? " a.Clave asc " : "lp.Clave asc, ca.Clave asc, a.Nombre asc"; break;
                    default: break;
                }


                string ordenadoEnBaseA2 = "";
                switch (((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString())
                {
                    case "1": ordenadoEnBaseA2 = "ninguno"; break;
                    case "2": ordenadoEnBaseA2 = "mc.Empresa.Clave,mc.Sucursal.Clave"; break;
                    default: break;
                }
                string saltoEmsuc = chkSaltoEmpresaSucursal.IsChecked.ToString();
                nombReporte = nombReporte + " ";
                string[] parametrosSL = { nombReporte, ordenadoEnBaseA, ordenadoEnBaseA2, saltoEmsuc, filtros, cboContenido.SelectedId.ToString(),txtFiltroEmpresa.Text,txtFiltroSucursal.Text,cboCuenta.SelectedId.ToString(),txtFiltroLinea1.Text,txtFiltroLinea2.Text,txtFiltroLinea3.Text,txtFiltroLinea4.Text,txtFiltroLinea5.Text
                ,((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cboLineas.ItemsSource).Count.ToString(),chkConExistencia.IsChecked.ToString() ,txtFiltroListaDePrecio.Text, chkIva.IsChecked.ToString(),"True",chkExportarACSV.IsChecked.ToString()};

                busy_Verificador_Movtos_CxC.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    AjaxRequest proxy = new AjaxRequest();
                    proxy.Uri = "Compras/ObtenerListasDePrecios";
                    proxy.Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } };
                    proxy.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_Verificador_Movtos_CxC.IsBusy = false;
                        if (a.Error == null)
                        {
                            // The response body is JSON for a ServerResult; success decides
                            // between opening a file and showing the "not generated" alert.
                            ServerResult sResultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (sResultado.success)
                            {
                                if (chkExportarACSV.IsChecked)
                                {
                                    // For CSV, the server's message is a relative path appended to
                                    // Tools.ServerUri().
                                    string outputFile = Tools.ServerUri() + sResultado.message;
                                    HtmlPage.Window.Eval("window.open(\"" + outputFile + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                                else
                                {
                                    // For Excel, the URL is built on the client from today's date
                                    // in ddMMyyyy form under "ArchivosExcelListadePrecio/", so it
                                    // only resolves when the server named the file with the same
                                    // text and date.
                                    string fecha1 = ("Lista de Precios Al " + DateTime.Now.ToString("ddMMyyyy"));
                                    string outputFile = Tools.ServerUri() + "ArchivosExcelListadePrecio/" + fecha1+ ".xls";
                                    // Every export opens in the same named window,
                                    // "ImpresionComprobante", so a later export loads into that
                                    // window instead of opening another.
                                    HtmlPage.Window.Eval("window.open(\"" + outputFile + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("No se generó el archivo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar);
                            }
                        }
                        else
                        {
                            // A transport error shows the no-records message; its Accept callback
                            // clears the busy indicator again.
                            CajaAlerta.Mostrar("No se encontraron registros con los filtros indicados", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((A, B) => {busy_Verificador_Movtos_CxC.IsBusy = false;}));
                        }
                        // The filters are saved whatever the outcome, so the next visit restores
                        // them even after a failed export.
                        rptVerificadorListaDePrecioUI NvoCatalogo = (rptVerificadorListaDePrecioUI)LayoutRoot_Fuente.DataContext;

                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(NvoCatalogo), _nombreArchivoUltimosTecleados);
                    });
                    proxy.Request();
                }
            }
        }
    }
}
