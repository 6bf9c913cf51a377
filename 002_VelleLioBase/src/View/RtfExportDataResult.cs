using System.Web;
using System.Web.Mvc;

using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Rtf;

namespace VelleLio.Base.View
{
    /// <summary>
    /// The answer of an action that downloads a report as an RTF file (report.rtf), as XlsExportDataResult does for
    /// XLS.
    /// </summary>
    public class RtfExportDataResult : ActionResult
    {
        private readonly Document document;

        public RtfExportDataResult(Document document)
        {
            this.document = document;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            HttpResponseBase response = context.HttpContext.Response;
            response.Charset = "UTF-8";
            response.ContentType = "application/octet-stream";
            response.AddHeader("Content-Disposition", "attachment;filename=report.rtf");
            RtfExport export = new RtfExport();
            export.Export(this.document, response.OutputStream);
        }
    }
}
