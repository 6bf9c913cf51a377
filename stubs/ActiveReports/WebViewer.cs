// Stands in for ActiveReports' web viewer (DataDynamics.ActiveReports.Web, commercial, not served): a page
// control that runs its report and shows it as PDF, embedded in the page with the PDF export options set.
using System;
using System.IO;
using System.Web.UI;
using DataDynamics.ActiveReports.Export.Pdf;

namespace DataDynamics.ActiveReports.Web
{
    public class WebViewer : Control
    {
        public ActiveReport Report { get; set; }
        public PdfExportOptions PdfExportOptions { get; } = new PdfExportOptions();
        public string Height { get; set; } = "100%";
        public string Width { get; set; } = "100%";

        protected override void Render(HtmlTextWriter writer)
        {
            if (Report == null) return;
            if (Report.Document.Pages.Count == 0) Report.Run(false);
            var ms = new MemoryStream();
            new PdfExport { Security = PdfExportOptions }.Export(Report.Document, ms);
            writer.Write("<iframe id=\"" + ClientID + "\" style=\"border:0;width:" + Width + ";height:" + Height + "\" src=\"data:application/pdf;base64," + Convert.ToBase64String(ms.ToArray()) + "\"></iframe>");
        }
    }
}
