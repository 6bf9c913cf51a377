/*
 * Sets up an ActiveReports web viewer page from the controller's ViewData. If there are records,
 * it shows the viewer with the given report, sets PDF export options and shows or hides the
 * printer bar. If not, it shows the no-records panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Web;

namespace SuperADMINISTRADOR.Web.Views.Reportes {
  	public class VisualizadorSL : System.Web.Mvc.ViewPage {
        protected HtmlHead Head1;
        protected HtmlGenericControl hasRecords;
        protected HtmlGenericControl printer_bar;
        protected HtmlGenericControl noHasRecords;
        protected WebViewer viewer;

        protected void Page_Load(object sender, EventArgs e) {
            // Unboxing throws if HasRecords is missing or is not a bool.
            if ((bool)this.ViewData["HasRecords"]) {
                viewer.Visible = true;
                hasRecords.Visible = true;
                noHasRecords.Visible = false;
                viewer.Report = this.ViewData["Report"] as ActiveReport;

                // The `as` cast yields null for a non-ActiveReport value, which skips the PDF
                // options and leaves printer_bar unchanged.
                if (viewer.Report != null) {
                    // A true AllowPrint encrypts the PDF, hides its toolbar and grants no
                    // permissions.
                    if ((bool)this.ViewData["AllowPrint"]) {
                        viewer.PdfExportOptions.Encrypt = true;
                        viewer.PdfExportOptions.HideToolbar = true;
                        viewer.PdfExportOptions.Permissions = PdfPermissions.None;
                    }
                    viewer.PdfExportOptions.DisplayMode = DisplayMode.Outlines;
                    printer_bar.Visible = (bool)this.ViewData["AllowExport"];
                }
            }
            else {
                ((System.Web.UI.Control)viewer).Visible = false;
                hasRecords.Visible = false;
                noHasRecords.Visible = true;
            }

            // This runs in both branches and throws if Title is missing.
            Title = this.ViewData["Title"].ToString();        
        }
     }
}
