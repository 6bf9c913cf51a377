/*
 * Shows or hides the report's period-total line, label and subtotal, IVA and total fields as one
 * group, and hands disposal to the ActiveReport base.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptDiarioTiques : ActiveReport {
		/// <summary>
		/// One flag sets all five controls, so the total block is always fully shown or fully
		/// hidden.
		/// </summary>
		private void MostrarOcultarTotalReporte(bool mostrar) {
			lnTotalPeriodo.Visible = mostrar;
			txtEtiquetaTotal.Visible = mostrar;
			txtTRSubtotal.Visible = mostrar;
			txtTRIVA.Visible = mostrar;
			txtTRTotal.Visible = mostrar;
		}
	
		protected override void Dispose(bool disposing) {
				if (disposing) {
				}
			base.Dispose(disposing);
   		}
   	}
}
