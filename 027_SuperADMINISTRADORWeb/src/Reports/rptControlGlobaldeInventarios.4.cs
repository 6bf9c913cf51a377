/*
 * Overrides disposal for this report class; it frees nothing itself and defers to the ActiveReport
 * base.
 */
#region "Imports"

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport
	{

		#region "ActiveReports Designer generated code"

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			// Runs for both values of disposing, so the base cleanup always happens.
			base.Dispose(disposing);
		}

		#endregion
	}
}
