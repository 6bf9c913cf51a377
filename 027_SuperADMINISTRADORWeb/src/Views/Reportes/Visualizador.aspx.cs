/*
 * Code-behind for the report viewer page. On load it reads flags and the report from ViewData and
 * picks which panels are visible. When there are records, it binds the ActiveReports report to the
 * WebViewer; if printing is not allowed, it encrypts the PDF export and removes its permissions.
 * Otherwise it shows either the error text or the no-records panel.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Web;
using log4net;

namespace SuperADMINISTRADOR.Web.Views.Reportes
{
    public class Visualizador : System.Web.Mvc.ViewPage
    {
        protected HtmlHead Head1;
        protected HtmlGenericControl hasRecords;
        protected HtmlGenericControl printer_bar;
        protected HtmlGenericControl divNoRegistros;
        protected HtmlGenericControl noHasRecords;
        protected HtmlGenericControl hasError;
        protected HtmlGenericControl divError;
        protected WebViewer viewer;
        protected HtmlInputHidden txtGUID;

        /// <summary>
        /// HasRecords must be in ViewData, and HasError must be too when HasRecords is false.
        /// Unboxing a missing key to bool throws NullReferenceException.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            /*Si tiene registros*/
            if ((bool)ViewData["HasRecords"])
            {
                viewer.Visible = true;
                hasRecords.Visible = true;
                noHasRecords.Visible = false;
                viewer.Report = ViewData["Report"] as DataDynamics.ActiveReports.ActiveReport;

                // ExistenRegistros is separate from HasRecords, so the viewer can show a report
                // and still display the no-records notice.
                if (!(bool)ViewData["ExistenRegistros"])
                {
                    divNoRegistros.Visible = true;
                }

                // GUID is optional; the hidden field gets an empty string when it is absent.
                txtGUID.Value = ViewData["GUID"] != null ? ViewData["GUID"].ToString() : "";

                // The as-cast above leaves Report null if the entry is missing or not an
                // ActiveReport, and the export settings are then skipped.
                if (viewer.Report != null)
                {
                    if (!(bool)ViewData["AllowPrint"])
                    {
                        viewer.PdfExportOptions.Encrypt = true;
                        viewer.PdfExportOptions.HideToolbar = true;
                        viewer.PdfExportOptions.Permissions = PdfPermissions.None;
                    }

                    viewer.PdfExportOptions.DisplayMode = DisplayMode.Outlines;
                    printer_bar.Visible = (bool)ViewData["AllowExport"];
                }

                // Title must be set in ViewData whenever HasRecords is true, or ToString fails.
                this.Title = ViewData["Title"].ToString();
            }
            else
            {
                /* Si existio un error */
                if ((bool)ViewData["HasError"])
                {
                    viewer.Visible = false;
                    hasRecords.Visible = false;
                    noHasRecords.Visible = false;
                    hasError.Visible = true;
                    divError.Visible = true;
                    divError.InnerText = ViewData["Error"].ToString();
                }
                else
                {
                    viewer.Visible = false;
                    hasRecords.Visible = false;
                    noHasRecords.Visible = true;
                }
            }
        }
    }
}
