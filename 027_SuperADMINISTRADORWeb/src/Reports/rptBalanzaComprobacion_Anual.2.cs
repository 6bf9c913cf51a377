/*
 * Part of an ActiveReports report class; this part only overrides disposal and hands it to the
 * ActiveReport base class.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptBalanzaComprobacion_Anual.
	/// </summary>
	public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
	{	
		
		#region ActiveReports Designer generated code



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // Runs whether or not disposing is true, so the base report always releases its own
            // resources.
            base.Dispose(disposing);
        }

		#endregion
	}
}
