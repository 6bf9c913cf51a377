/*
 * Sums net sales and final balance over the report's data rows when the header formats, overall
 * and split by PagoA values 1 and 2, storing the sums in the report's fields.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

	public partial class rptAnalisisVentaGrupoCliente : DataDynamics.ActiveReports.ActiveReport
	{
		private void reportHeader1_Format(object sender, System.EventArgs e)
		{
             // A null DataSource skips every sum and leaves the fields as they were, while a
             // non-list source throws here.
             IList<dynamic> list = (IList<dynamic>)this.DataSource;

            if (list != null)
            {
                _totalVentaNeta = list.Select(v => Convert.ToDecimal(v.VentaNeta)).Sum(v => (decimal)v);
                _totalSaldoFinal = list.Select(v => Convert.ToDecimal(v.SaldoFinal)).Sum(v => (decimal)v);

                // Rows whose PagoA is neither 1 nor 2 count only in the overall sums, so VentaNeta
                // 100 with PagoA 1 and 50 with PagoA 3 give 150 overall and 100 contado.
                _totalContadoVN = list.Where(v => v.PagoA == 1).Select(v => Convert.ToDecimal(v.VentaNeta)).Sum(v => (decimal)v);
                _totalCreditoVN = list.Where(v => v.PagoA == 2).Select(v => Convert.ToDecimal(v.VentaNeta)).Sum(v => (decimal)v);

                _totalContadoSF = list.Where(v => v.PagoA == 1).Select(v => Convert.ToDecimal(v.SaldoFinal)).Sum(v => (decimal)v);
                _totalCreditoSF = list.Where(v => v.PagoA == 2).Select(v => Convert.ToDecimal(v.SaldoFinal)).Sum(v => (decimal)v);
            }
            
		}
	}
}
