/*
 * Runs a print dialog for the article-by-supplier report. The constructor fetches the key-capture
 * mask asynchronously, fills the report-type and sort combos, and attaches generic search to the
 * article and supplier filter boxes. On Imprimir it asks ServiciosImpresionGenerica to build an
 * HQL query and WHERE clause from the filters, narrows the select for the short report, posts the
 * Base64-encoded parameters to the report endpoint, and opens the report viewer when the server
 * replies.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionArticuloProveedor : Popup
    {
        #region Propiedades
        /// <summary>
        /// Stays empty until the asynchronous mask request returns, so an article key formatted
        /// before that is built with an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        #endregion
        #region Constructores
        public PopupImpresionArticuloProveedor(SuperADMINISTRADOR.UI.Home.Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            // Required to initialize variables
            InitializeComponent();
            //Eventos
            Loaded += new RoutedEventHandler(PopupImpresionArticulo_Loaded);
            this.bbArticuloProveedor.btnImprimir_onClick += new System.EventHandler(bbArticuloProveedor_btnImprimir_onClick);
            this.bbArticuloProveedor.btnSalir_onClick += new EventHandler(bbArticuloProveedor_btnSalir_onClick);

            // The callback gets the mask as its sender and keeps its string form for later key
            // formatting.
            ServiciosArticulo.ObtenerMascaraCapturaClave(new EventHandler(

            delegate(object send, EventArgs args)
            {
                _mascaraCapturaClave = send.ToString();

            }));

            cargarCombos();

            // One search-service instance is shared by both filter boxes, and each box searches
            // its own entity type on every key press.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true, null);
            });

            txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a)
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null);
            });

            this.txtFiltroArticulo.LostFocus += new RoutedEventHandler(txtFiltroArticulo_LostFocus);
        }

        #endregion
        #region Eventos

        void bbArticuloProveedor_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Eventos Barra Botones

        private void bbArticuloProveedor_btnImprimir_onClick(object sender, System.EventArgs e)
        {
            // These starting values are always replaced, because ObtenerFiltros assigns both hql
            // and where through out parameters.
            string hql = "from ArticuloProveedor artPro";
            string where = "";
            string titulo = cboTipoReporte.Text;
            IList<object> lista = new List<object>();
            lista.Add(txtFiltroArticulo);
            lista.Add(txtFiltroProveedor);

            ServiciosImpresionGenerica servImpresionGenerica = new ServiciosImpresionGenerica();

            // The filter list is ordered article first, then supplier, and the report type and
            // sort text are passed as shown in the combos.
            servImpresionGenerica.ObtenerFiltros(
            out hql,
            out where,
            "ArticuloProveedor",
            cboTipoReporte.Text,
            cboOrdenPor.Text,
            lista,
            false);

            // Every type other than "Completo" selects only Clave and Nombre. The WHERE clause and
            // a fixed ascending order on Clave are appended afterwards in both cases.
            if(titulo != "Completo")
            {
                hql = "select artPro.Clave,artPro.Nombre from ArticuloProveedor as artPro";
            }
            hql += where + " order by Clave asc";

            string nombreRep = this.txtNombreReporte.Text.ToUpper();

            AjaxRequest ar = new AjaxRequest();
            ar.Uri = "Reportes/GrabarParametrosReporte";
            // Text parameters are Base64-encoded before sending, while flags and numbers go as
            // plain values.
            string nombre = VelleLio.Silverlight.Base.Security.Base64Encode("ArticuloProveedor");

            ar.Params = new Dictionary<string, object> {
                {"tipoContenido", 1}, {"entidad", nombre}, {"hql", Security.Base64Encode(hql)}, 
                {"titulo", Security.Base64Encode(nombreRep)}, 
                {"tipoReporte", (cboTipoReporte.Text=="Completo")? true: false},
                {"nombrePantalla", Security.Base64Encode("nombre de la pantalla")},
                {"numeroCeros", 3}, 
                {"isTotalesDetalles", Security.Base64Encode("total")}, {"reporte", ""}, 
                {"seleccion", ""}, {"rango", ""}, {"extraParams", ""} , 
                {"etiquetaClave", Security.Base64Encode("Articulo por Proveedor")},
                {"etiquetaTotales", Security.Base64Encode("Articulos por Proveedor")},
                { "whereRPX",""},
                {"ocultarEncabezado", (chkEncabezado.IsChecked)? true: false}
            };
            // The viewer opens only after the server has stored the parameters, and
            // busy_impresion_articulo is shown while the request runs.
            ar.AjaxResponse += delegate { Tools.AbrirVisualizadorReporte(true); };
            ar.Request(busy_impresion_articulo);
        }
        #endregion

        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the typed article key with the capture mask when the box loses focus, so
            // the filter matches the stored key format.
            this.txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(this.txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);            
        }
        void PopupImpresionArticulo_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides every toolbar button first, then shows only Imprimir and Salir.
            this.bbArticuloProveedor.OcultarTodosLosBotones();
            this.bbArticuloProveedor.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.btnImprimir, true);
            this.bbArticuloProveedor.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Salir, true);
            this.txtNombreReporte.Foco(1000);
        }
        #endregion

        #region Métodos
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });
            cboTipoReporte.ItemsSource = lista;
            // Starts as a full report sorted numerically; Id 1 in each list is "Completo" and
            // "Numérico".
            cboTipoReporte.SelectedId = 1;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;

        }
        #endregion

    }
}
