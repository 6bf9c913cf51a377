/*
 * Partial ActiveReports report class whose groupEtiquetas Format handler has an empty body.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptDiarioCompras.
	/// </summary>
	public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Runs when the groupEtiquetas section formats; it leaves the section as laid out.
		/// </summary>
		private void groupEtiquetas_Format(object sender, System.EventArgs e)
		{

		}
	}
}
