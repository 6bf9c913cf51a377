/*
 * Popup that shows the results of validating a printed CFDI as an HTML table and, on print, posts
 * the same results to the server before opening a report viewer. Each result string has the form
 * "text|flag". The Loaded handler builds one row per entry and fills the header only after the
 * loop, once it knows whether any row failed. That failure flag is set during Loaded and read by
 * the print handler, so the print request reflects the most recent load.
 */
using C1.Silverlight.Extended;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Net;
using System.Windows.Input;
using System.Windows.Threading;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupResultadoValidarCFDimpreso : Popup
    {
        /// <summary>
        /// Each entry is split on '|': index 0 is the text shown in bold and index 1 must be
        /// exactly "true" for the row to count as valid.
        /// </summary>
        private List<string> _listaResultado;

        private Dictionary<string, object> _parametros;
        /// <summary>
        /// Set while the table is built and sent to the server as "hayError" when printing.
        /// </summary>
        private bool _hayError = false;

        public PopupResultadoValidarCFDimpreso(List<string> listaResultado, Dictionary<string, object> parametros)
        {
            InitializeComponent();
            _listaResultado = listaResultado;
            _parametros = parametros;

            this.Loaded += new RoutedEventHandler(PopupResultadoValidarCFDimpreso_Loaded);
            this.Imprimir_Click += new EventHandler(PopupResultadoValidarCFDimpreso_Imprimir_Click);
        }

        private void PopupResultadoValidarCFDimpreso_Loaded(object sender, RoutedEventArgs e)
        {
            StringBuilder sbHtml = new StringBuilder();
            _hayError = false;
            // ESTATUS_COMPROBANTE is a placeholder in the header row, and it is replaced after the
            // loop because the overall status depends on every row.
            sbHtml.Append("<div style=\"font-family:'Tahoma';font-size:11px;\"><table border=\"1px;\"><tr><td colspan=2 align=\"center\">ESTATUS_COMPROBANTE</td></tr>");
            foreach (string detalle in _listaResultado)
            {
                string[] resultado = detalle.Split('|');
                // Entries must contain a '|'. The comparison is case-sensitive, so "True" or any
                // value other than "true" produces an exclamation row and marks the receipt as
                // invalid.
                if ( resultado[1] == "true")
                {
                    sbHtml.Append(("<tr><td><img src=\"" + Tools.ServerUri() + "Content/css/iconos/check.png\" title=\"Proceso: Válido\" style=\"cursor: auto;\" return false;\" /></td><td style=\"WIDTH: 500px;\" align='left'>&nbsp;&nbsp;&nbsp;<b>" + resultado[0] + "</b></td></tr>"));
                }
                else
                {
                    _hayError = true;
                    sbHtml.Append(("<tr><td><img src=\"" + Tools.ServerUri() + "Content/css/iconos/exclamation.png\" title=\"Proceso: Invalido\" style=\"cursor: auto;\" return false;\" /></td><td style=\"WIDTH: 500px;\" align='left'>&nbsp;&nbsp;&nbsp;<b>" + resultado[0] + "</b></td></tr>"));
                }
            }

            // Example: ["RFC|true", "Sello|false"] gives one check row and one exclamation row,
            // and because _hayError is now true the header reads "Comprobante Invalido.".
            if (_hayError)
            {
                sbHtml.Replace("ESTATUS_COMPROBANTE", ("<b>Comprobante Invalido.</b><img src=\"" + Tools.ServerUri() + "Content/css/iconos/exclamation.png\" title=\"Proceso: Válido\" style=\"cursor: auto;\" return false;\" />"));
            }
            else
            {
                sbHtml.Replace("ESTATUS_COMPROBANTE", ("<b>Comprobante Valido.</b><img src=\"" + Tools.ServerUri() + "Content/css/iconos/check.png\" title=\"Proceso: Invalido\" style=\"cursor: auto;\" return false;\" />"));
            }
            sbHtml.Append("</table></div>");
            

            // C1HtmlHost renders the generated markup, and it is placed inside the scrollHtml
            // container.
            C1HtmlHost htmlReporte = new C1HtmlHost();
            htmlReporte.SourceHtml = sbHtml.ToString();
            scrollHtml.Content = htmlReporte;

            // Each mouse move over the popup forces the HTML host to re-arrange, which redraws its
            // content.
            this.MouseMove += new MouseEventHandler((object s, MouseEventArgs a) => 
            {
                htmlReporte.InvalidateArrange();
            });            
        }

        private void PopupResultadoValidarCFDimpreso_Imprimir_Click(object sender, EventArgs e)
        {
            // The raw entries are joined with commas; for example, ["A|true", "B|false"] becomes
            // "A|true,B|false" once the trailing comma is removed.
            StringBuilder parametrolista = new StringBuilder();
            foreach (string mensaje in _listaResultado)
            {
                parametrolista.Append(mensaje + ",");
            }

            if (parametrolista.Length > 1)
            {
                // Drops the comma appended after the last entry.
                parametrolista.Remove(parametrolista.Length - 1, 1);
            }


            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Fiscal/GrabarParametrosResultadoValidacionCFDImpresoSL";
            ajax.Params = _parametros;
            // The joined detail and the error flag are added to the caller's parameters under
            // "strDetalle" and "hayError".
            ajax.Params["strDetalle"] = parametrolista.ToString();
            ajax.Params["hayError"] = _hayError;
            ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((object s, System.Net.UploadStringCompletedEventArgs a) =>
            {
                if (a.Error == null)
                {
                    // The report viewer opens only when there is no transport error and the server
                    // result reports success; otherwise nothing is shown.
                    ServerResult objeto = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (objeto.success)
                    {
                        Tools.AbrirVisualizadorReporte(true);
                    }
                }
            });
            ajax.Request();
        }
      

        private void Popup_Closed(object sender, EventArgs e)
        {
        }


    }
}
