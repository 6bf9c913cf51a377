/*
 * Builds the improvements history as an HTML table and puts it into lblGrid. Each line returned by
 * leerArchivoHistorial becomes one row, and rows alternate between the tr-alter and tr classes.
 * The row shows the line's pipe-separated fields, after the first, as a bulleted list.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SuperADMINISTRADOR.Web.Controllers;
using System.Collections.Generic;
using System.Text;
using VelleLio.Base;


namespace SuperADMINISTRADOR.Web.Views.Home
{
    public class Historial : System.Web.Mvc.ViewPage
    {
        protected Label lblGrid;

        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            ConfiguracionController cc = new ConfiguracionController();
            List<string> _lstConfiguracion = cc.leerArchivoHistorial();

            // Toggled after each row, so rows 1, 3, 5 get tr-alter and rows 2, 4 get tr.
            bool isIs = true;

            sb.Append("<table class=\"grid\">");
            sb.Append("  <tr class=\"trTitulo\"><td id=\"td-mejora\">Mejoras</td></tr>");

            if (_lstConfiguracion.Count > 0)
            {
                foreach(string linea in _lstConfiguracion)
                {
                    string[] valCampos = linea.Split('|');
                    sb.Append("  <tr class='" + (isIs ? "tr-alter" : "tr") + "'><td>" + obtenerULMejoras(linea) + "</td></tr>");
                    if (isIs)
                    {
                        isIs = false;
                    }
                    else
                    {
                        isIs = true;
                    }
                }
            }
            else 
            {
                // An empty history still renders one row reading Sin Mejoras.
                sb.Append("  <tr class='tr-alter'><td>Sin Mejoras</td></tr>");
            }

            sb.Append("</table>");
            lblGrid.Text = sb.ToString();




        }

        /// <summary>
        /// Drops the first pipe-separated field and lists the rest. For example, "v2|A|B" gives
        /// "&lt;ul&gt;&lt;li&gt;A&lt;/li&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;", and a line without
        /// '|' gives "&lt;ul&gt;&lt;/ul&gt;".
        /// </summary>
        private string obtenerULMejoras(string linea)
        {
            StringBuilder sb = new StringBuilder();
            string[] valCampos = linea.Split('|');
            sb.Append("<ul>");
            for (int i = 1; i < valCampos.Length; i++) 
            {
                sb.Append("<li>" + valCampos[i] + "</li>");
            }
            sb.Append("</ul>");
            return sb.ToString();
        }

    }
}
