/*
 * Provides disposal for one partial piece of an ActiveReports report class, leaving all resource
 * release to the base report.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;



namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // Called whatever the disposing flag is, so the base report always gets to release its
            // own resources.
            base.Dispose(disposing);
        }
        
    }
}
