/*
 * Event handlers for an ActiveReports report: after each detail band prints, two flags on the
 * class set the band's height and whether textBox22 shows, and the header group shows textBox39
 * only when kilo totals are wanted.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
	{
		#region Event Methods
		private void groupSucursal_Format(object sender, System.EventArgs e)
		{
		}

		private void detail_BeforePrint(object sender, System.EventArgs e)
		{

		}

		private void detail_AfterPrint(object sender, System.EventArgs e)
		{
            // Running in AfterPrint means the new height applies to later detail bands, not the
            // one just printed.
            if (!detalleCrece)
            {
                detail.Height = 0.135F;
                textBox22.Visible = false;
            }
            else
            {
                detail.Height = 0.28F;
                textBox22.Visible = true;
            }
		}

		private void groupSucursal_BeforePrint(object sender, System.EventArgs e)
		{
		}

		private void groupSucursal_AfterPrint(object sender, System.EventArgs e)
		{

		}

		#endregion

        private void groupEncabezados_Format(object sender, EventArgs e)
        {
            // Reapplied each time the header group formats.
            textBox39.Visible = _mostrarTotalesKilos;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
