/*
 * Report event handlers that resize the detail band and show or hide text boxes from the
 * detalleCrece and _mostrarTotalesKilos values; the remaining handlers do nothing.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
  /// <summary>
  /// Summary description for rptVerificadorDocumentosCompras.
  /// </summary>
  public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
  {

		private void groupSucursal_Format(object sender, System.EventArgs e)
		{

		}

		private void detail_BeforePrint(object sender, System.EventArgs e)
		{
			
			
		}

		private void detail_AfterPrint(object sender, System.EventArgs e)
		{
			// The taller 0.28 height leaves room for textBox22 when it is shown. The 0.135 height
			// fits the row without it.
			if(detalleCrece)
			{
				this.detail.Height = 0.28f;
				this.textBox22.Visible = true;
			}
			else
			{
				this.detail.Height = 0.135f;
				this.textBox22.Visible = false;
			}
		
		}

		private void groupSucursal_BeforePrint(object sender, System.EventArgs e)
		{
		}

		private void groupSucursal_AfterPrint(object sender, System.EventArgs e)
		{

		}

		private void groupEncabezados_Format(object sender, System.EventArgs e)
		{
			this.textBox39.Visible = this._mostrarTotalesKilos;
		}

	}
}
