/*
 * Builds an HQL query over Perfil from the user's filters and sends it, along with report
 * settings, to the server so that a profile report can be printed. The constructor wires the
 * button bar and fills the two combo boxes. When the popup loads, it shows only the print and exit
 * buttons. On print, the key filter and the name filter are combined into one where clause, and
 * the column list depends on the chosen report type. All text parameters are Base64 encoded before
 * the request. When the server responds, the report viewer opens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PopupImpresionPerfil : Popup
    {
        public PopupImpresionPerfil(Principal p = null)
            : base((UserControlContainer)Application.Current.RootVisual)
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupImpresionPerfil_Loaded);
            bbPerfil.btnImprimir_onClick += new EventHandler(bbPerfil_btnImprimir_onClick);
            bbPerfil.btnSalir_onClick += new EventHandler(bbPerfil_btnSalir_onClick);
            cargarCombos();
        }

        void bbPerfil_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void bbPerfil_btnImprimir_onClick(object sender, EventArgs e)
        {
            // This variable is reused for both the key filter text and the name filter text.
            string filtroPerfil = "";
            string hql = @"from Perfil perf";
            string filtro = "";

            // The key filter is read only when that text box is set to the decimalX data type.
            if (txtFiltroPerfil.TipoDato == enumTipoDato.decimalX)
            {
                filtroPerfil = txtFiltroPerfil.Text;
                
                if (filtroPerfil !="")
                {
                    filtro += " where ";
                    // Comma-separated items are joined with "or", and a hyphen makes an item a
                    // range. For example, "1-5,8" becomes " where  perf.Clave between 1 and 5 or
                    // perf.Clave = 8".
                    var filtdos = filtroPerfil.Split(',');
                    var numItemsa = filtdos.Length;
                    for (int i = 0; i < numItemsa; i++){
                        var filtss = filtdos[i].Split('-');
                        // Only the first two parts of a hyphen split are used, so "1-5-9" is
                        // treated as the range 1 to 5.
                        if (filtss.Length > 1){
                            filtro += " perf.Clave between " + SoloNumero(filtss[0]) + " and " + SoloNumero(filtss[1]);
                        }else{
                            filtro += " perf.Clave = " + SoloNumero(filtss[0]);
                        }
                        if (numItemsa > 1 && (i < (numItemsa - 1))){
                            filtro +=" or ";
                        }
                    }
                }
            }

            if (txtFiltroNombre.TipoDato == enumTipoDato.alfabetico)
            {
                filtroPerfil = txtFiltroNombre.Text;
                if (filtroPerfil !="")
                {
                    // If a key filter already started the where clause, the name condition is
                    // appended with "and". Otherwise it opens the clause itself.
                    if (filtro !="")
                    {
                        filtro +=" and ";
                    }else{filtro += " where ";}
                    // Single quotes in the name are doubled so the text stays inside the quoted
                    // like pattern.
                    filtro += " (perf.Nombre like '%" + filtroPerfil.Replace("'", "''")+"%') ";
                    
                }
            }


            string tipoReporte = cboTipoReporte.Text;

            // Any choice other than "Completo" limits the query to the key and name columns. The
            // same text test also sets the boolean "tipoReporte" parameter below.
            if (tipoReporte !="Completo"){
                hql = "select perf.Clave,perf.Nombre from Perfil as perf";
            }

            // The filter goes between the from clause and the ordering. With no filters, the query
            // lists every Perfil ordered by Clave.
            hql += filtro+ " order by Clave asc";

            string tituloReporte = txtNombreReporte.Text.ToUpper();

            AjaxRequest perfil_reporte = new AjaxRequest();
            perfil_reporte.Uri = "Reportes/GrabarParametrosReporte";
            perfil_reporte.Params = new Dictionary<string, object> {  {"tipoContenido",1 },
                            { "entidad", Security.Base64Encode("Perfil") },
                            { "hql", Security.Base64Encode(hql) },
                            { "titulo", Security.Base64Encode(tituloReporte)},
                            {"tipoReporte",cboTipoReporte.Text =="Completo" ? true : false},
                            { "nombrePantalla", Security.Base64Encode("nombre de la pantalla")},
                            { "numeroCeros",3 },
                            { "isTotalesDetalles", Security.Base64Encode("total") },
                            { "reporte", "" }, 
                            { "seleccion", "" }, 
                            { "rango", "" },
                            { "extraParams", "" },
                            {"etiquetaClave",Security.Base64Encode("Perfil")},
                            {"etiquetaTotales",Security.Base64Encode("Perfiles")},
                            {"whereRPX",""},
                            {"ocultarEncabezado",chkEncabezado.IsChecked ? true : false }
                        };


            // The response body is not inspected. Any response opens the report viewer.
            perfil_reporte.AjaxResponse += (s, a) =>
            {
                Tools.AbrirVisualizadorReporte(true);
            };
            perfil_reporte.Request(busy_impresion_monedas);

        }

        /// <summary>
        /// Keeps only digits and dots, so "a1.2b" becomes "1.2". Input with neither gives an empty
        /// string.
        /// </summary>
        private static string SoloNumero(string valor)
        {
            StringBuilder numero = new StringBuilder();
            foreach (char c in valor)
            {
                if (char.IsDigit(c) || c == '.') numero.Append(c);
            }
            return numero.ToString();
        }

        void PopupImpresionPerfil_Loaded(object sender, RoutedEventArgs e)
        {
            bbPerfil.OcultarTodosLosBotones();
            bbPerfil.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbPerfil.MostrarBoton(enumTipoBoton.Salir, true);
            txtNombreReporte.Foco(1000);
        }

        /// <summary>
        /// Selecting Id 1, "Completo", by default makes printing build the full-entity query unless
        /// the user changes it.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Clave y Nombre", Nombre = "Clave y Nombre", ClaveNombre = "Clave y Nombre" });

            cboTipoReporte.ItemsSource = lista;
            cboTipoReporte.SelectedId = 1;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            lista.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });

            cboOrdenPor.ItemsSource = lista;
            cboOrdenPor.SelectedId = 1;
            
            
        }
    }
}
