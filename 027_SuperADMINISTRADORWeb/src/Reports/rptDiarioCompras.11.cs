/*
 * Gives rptDiarioCompras a groupFooterDocumento_Format method with event-handler parameters and an
 * empty body.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
	{
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
        }
    }
}
