/*
 * Part of the rptDiarioVentas report that overrides disposal and hands cleanup to the ActiveReport
 * base class.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptDiarioVentas : ActiveReport {
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            // Runs whatever the disposing value, so the base class always gets to clean up.
            base.Dispose(disposing);
        }
    }
}
