/*
 * Gives the rptSerieBeneficiario ActiveReports report a group header Format handler that changes
 * nothing.
 */
namespace SuperADMINISTRADOR.Web.Reports {
	using System;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;

	public partial class rptSerieBeneficiario : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Its empty body leaves the group header's layout and values as designed.
		/// </summary>
		private void groupHeader1_Format(object sender, EventArgs e) {

		}
	}
}
