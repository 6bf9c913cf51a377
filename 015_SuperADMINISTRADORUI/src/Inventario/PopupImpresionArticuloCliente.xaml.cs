/*
 * A popup that collects options for a report on ArticuloCliente, builds an HQL query from them and
 * posts it with the report settings to the server, then opens the report viewer. The constructor
 * wires the print and exit handlers and fills both combos. The Loaded handler then sets which
 * buttons show and moves focus to the report-name box. Printing is the only path that reaches the
 * server, and the viewer opens only from that request's response callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupImpresionArticuloCliente : Popup
    {
        /// <summary>
        /// Both combos are filled here in the constructor, so they already have items and a
        /// selected entry before Loaded runs or the user can press print.
        /// </summary>
        public PopupImpresionArticuloCliente(Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionArticulo_Loaded);
            bbArticulo.btnImprimir_onClick += new EventHandler(bbArticulo_btnImprimir_onClick);
            bbArticulo.btnSalir_onClick += new EventHandler(bbArticulo_btnSalir_onClick);
            cargarCombos();
        }

        void bbArticulo_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Mensajes producto cliente
        /// <summary>
        /// The query depends only on cboTipoReporte. "Completo" keeps the whole entity; any other
        /// text projects two columns. For "Clave y Nombre" the final string is "select
        /// artCli.Clave,artCli.Nombre from ArticuloCliente as artCli order by Clave asc". The same
        /// "Completo" test is sent again as the boolean tipoReporte.
        /// </summary>
        void bbArticulo_btnImprimir_onClick(object sender, EventArgs e)
        {
            
            string hql = "from ArticuloCliente artCli";
            string filtros = "";
            
            if (cboTipoReporte.Text != "Completo")
            {
                hql = "select artCli.Clave,artCli.Nombre from ArticuloCliente as artCli";
            }
           
            hql =hql+filtros+ " order by Clave asc";


            // Whatever the user typed is upper-cased and becomes the report title, for example
            // "lista" becomes "LISTA".
            string Titulo = txtNombreReporte.Text.ToUpper();

            var http = new AjaxRequest();
            http.Uri = "Reportes/GrabarParametrosReporte";
            // Text values are Base64-encoded with Security.Base64Encode before sending; numbers,
            // booleans and empty strings go as they are.
            http.Params = new System.Collections.Generic.Dictionary<string, Object>()
            {
        
              { "tipoContenido", 1 },
              { "entidad",Security.Base64Encode("ArticuloCliente")},
              { "hql",Security.Base64Encode(hql)}, //se captura la consulta a hacer a ser implementada
              { "titulo",  Security.Base64Encode(Titulo.ToString())},
              { "tipoReporte", cboTipoReporte.Text == "Completo" ? true : false},
              { "nombrePantalla",Security.Base64Encode("nombre de la pantalla")},
              { "numeroCeros", 3},
              { "isTotalesDetalles",Security.Base64Encode( "total")},//total o detalle
              { "reporte",""},//Nombre del reporte rpx
              { "seleccion",""},
              { "rango",""},
              { "extraParams",""},
              { "etiquetaClave"  ,Security.Base64Encode("Articulo por Cliente")},
              { "etiquetaTotales",Security.Base64Encode("Articulos por Cliente")},
              { "whereRPX",""},
              { "ocultarEncabezado",chkEncabezado.IsChecked ? true : false },
            };

            // The viewer is opened from the response callback, so the parameters have been posted
            // before it appears.
            http.AjaxResponse += (s, a) =>
            {
                Tools.AbrirVisualizadorReporte(true);
            };
            http.Request(busy_impresion_articulo);
        }
        #endregion
         
        /// <summary>
        /// All buttons are hidden first, so Salir and Imprimir are the only buttons left visible.
        /// </summary>
        void PopupImpresionArticulo_Loaded(object sender, RoutedEventArgs e)
        {
            bbArticulo.OcultarTodosLosBotones();
            bbArticulo.MostrarBoton(enumTipoBoton.Salir, true);
            bbArticulo.MostrarBoton(enumTipoBoton.Imprimir, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// The "Completo" entry must keep that exact text, because the print handler compares
        /// cboTipoReporte.Text with it. SelectedId = 1 makes "Completo" and "Numérico" the
        /// defaults.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lCboHoja = new ListaConsultaGenerica();

            lCboHoja.Add(new ConsultaGenerica() { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lCboHoja.Add(new ConsultaGenerica() { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            cboTipoReporte.ItemsSource = lCboHoja;
            cboTipoReporte.SelectedId = 1;



            // A new list is created so that cboTipoReporte keeps its own items source instead of
            // sharing one with cboOrdenPor.
            lCboHoja = new ListaConsultaGenerica();

            lCboHoja.Add(new ConsultaGenerica() { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lCboHoja.Add(new ConsultaGenerica() { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lCboHoja;
            cboOrdenPor.SelectedId = 1;
        }
    }
}
