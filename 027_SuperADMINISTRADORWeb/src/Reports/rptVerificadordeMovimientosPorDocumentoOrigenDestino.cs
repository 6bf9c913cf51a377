/*
 * Sets up the report's layout through the designer's InitializeComponent; the handler and Dispose
 * add no behavior beyond the base report.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Report of movements by source and subsequent document.
	/// </summary>
	public partial class rptVerificadordeMovimientosPorDocumentoOrigenDestino : DataDynamics.ActiveReports.ActiveReport
	{
		public rptVerificadordeMovimientosPorDocumentoOrigenDestino()
		{
			// Creates all sections and text boxes and hooks the account footer's Format event, so
			// it must run first.
			InitializeComponent();
		}

		private void groupFooterCuenta_Format(object sender, System.EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
	}
}
