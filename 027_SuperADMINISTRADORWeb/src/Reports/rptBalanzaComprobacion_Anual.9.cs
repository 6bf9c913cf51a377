/*
 * Fills the year-end footer of a trial-balance report with grand totals taken from the whole bound
 * list of BalanzaComprobacionReporte rows. When the company-branch flag is set, the footer is
 * shown only if more than one EmpresaId is present. When the footer is visible, month columns 01
 * to 12, the TAD/TAH totals and the S00 to S12 balances are each summed over rows whose
 * CuentaContableNivel is 1. The S balances are also split by CuentaContableNaturaleza. The
 * footer's text boxes are then passed to ColorearNegativo once their values are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Has the (sender, EventArgs) handler signature and ignores both arguments. It reads the
		/// entire DataSource rather than the current group's rows, so each total covers every bound
		/// row that passes its filter.
		/// </summary>
		private void groupFooter1_Format(object sender, EventArgs e)
		{
			// A null DataSource passes through the cast and is handled below. A non-null source of
			// any other type makes the cast throw InvalidCastException.
			List<BalanzaComprobacionReporte> items = (List<BalanzaComprobacionReporte>)(object)base.DataSource;
			// With no data, nothing is changed, and the footer keeps whatever visibility and
			// values it already had.
			if (items != null)
			{
				// When this flag is false, Visible is not touched here, so the footer keeps its
				// current visibility. Because Visible is reassigned on each call while the flag is
				// true, a hidden footer can become visible again on a later call.
				if (_esEmpresaSucursal)
				{
					((Section)(object)groupFooter1).Visible = items.Select((BalanzaComprobacionReporte f) => new { EmpresaId = f.EmpresaId }).Distinct().Count() > 1;
				}
				// The totals are computed only when the footer will print. A hidden footer
				// therefore skips all 52 sums below.
				if (((Section)(object)groupFooter1).Visible)
				{
					// Only rows with CuentaContableNivel equal to 1 are summed, so rows at any
					// other level add nothing. Each total is a separate Where/Sum pass over items,
					// so the work is about 52 passes over the row count. Summing decimals over an
					// empty match gives 0, not null. For example, level-1 rows with D01 values 100
					// and 250 give 350.
					txtTOTALD01.Value = items.Where((BalanzaComprobacionReporte f) => f.CuentaContableNivel == 1).Sum<BalanzaComprobacionReporte>((Func<BalanzaComprobacionReporte, decimal>)((BalanzaComprobacionReporte f) => f.D01));
					txtTOTALH01.Value = items.Where((BalanzaComprobacionReporte f) => f.CuentaContableNivel == 1).Sum<BalanzaComprobacionReporte>((Func<BalanzaComprobacionReporte, decimal>)((BalanzaComprobacionReporte f) => f.D01));
					txtTOTALD02.Value = items.Where((BalanzaComprobacionReporte f) => f.CuentaContableNivel == 1).Sum<BalanzaComprobacionReporte>((Func<BalanzaComprobacionReporte, decimal>)((BalanzaComprobacionReporte f) => f.D02));
					txtTOTALH02.Value = items.Where((BalanzaComprobacionReporte f) => f.CuentaContableNivel == 1).Sum<BalanzaComprobacionReporte>((Func<BalanzaComprobacionReporte, decimal>)((BalanzaComprobacionReporte f) => f.D02));
					// The months from 03 onward use query syntax. It builds the same level-1
					// filter as the method-syntax lines above, so both forms give the same sums.
					txtTOTALD03.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D03);
					txtTOTALH03.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D03);
					txtTOTALD04.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D04);
					txtTOTALH04.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D04);
					txtTOTALD05.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D05);
					txtTOTALH05.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D05);
					txtTOTALD06.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D06);
					txtTOTALH06.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D06);
					txtTOTALD07.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D07);
					txtTOTALH07.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D07);
					txtTOTALD08.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D08);
					txtTOTALH08.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D08);
					txtTOTALD09.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D09);
					txtTOTALH09.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D09);
					txtTOTALD10.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D10);
					txtTOTALH10.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D10);
					txtTOTALD11.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D11);
					txtTOTALH11.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D11);
					txtTOTALD12.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D12);
					txtTOTALH12.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.D12);
					// TAD and TAH are summed over the same level-1 rows, giving one grand total
					// for each of the two columns.
					txtTOTALDTotal.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.TAD);
					txtTOTALHTotal.Value = (from f in items
					where f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.TAH);
					// Each S column is summed twice, once for level-1 rows whose
					// CuentaContableNaturaleza is exactly "D" and once for those whose value is
					// exactly "A". The string comparison is ordinal and case-sensitive, so rows
					// with any other value, or null, fall into neither total. For example, level-1
					// rows (D, S00=100), (A, S00=40) and (D, S00=-10) give 90 for txtTOTALSD00 and
					// 40 for txtTOTALSA00.
					txtTOTALSD00.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S00);
					txtTOTALSA00.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S00);
					txtTOTALSD01.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S01);
					txtTOTALSA01.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S01);
					txtTOTALSD02.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S02);
					txtTOTALSA02.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S02);
					txtTOTALSD03.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S03);
					txtTOTALSA03.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S03);
					txtTOTALSD04.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S04);
					txtTOTALSA04.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S04);
					txtTOTALSD05.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S05);
					txtTOTALSA05.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S05);
					txtTOTALSD06.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S06);
					txtTOTALSA06.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S06);
					txtTOTALSD07.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S07);
					txtTOTALSA07.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S07);
					txtTOTALSD08.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S08);
					txtTOTALSA08.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S08);
					txtTOTALSD09.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S09);
					txtTOTALSA09.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S09);
					txtTOTALSD10.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S10);
					txtTOTALSA10.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S10);
					txtTOTALSD11.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S11);
					txtTOTALSA11.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S11);
					txtTOTALSD12.Value = (from f in items
					where f.CuentaContableNaturaleza == "D" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S12);
					txtTOTALSA12.Value = (from f in items
					where f.CuentaContableNaturaleza == "A" && f.CuentaContableNivel == 1
					select f).Sum((BalanzaComprobacionReporte f) => f.S12);
					// This runs after every Value above is assigned, so ColorearNegativo receives
					// each text box with its new total. It walks all of the footer's controls, not
					// only the ones filled in this method.
					foreach (ARControl control in ((Section)(object)groupFooter1).Controls)
					{
						// GetType() must equal TextBox exactly, so subclasses of TextBox are
						// skipped. The name test is a case-sensitive substring match, so any
						// TextBox whose name contains "txt" is included, whether or not it was
						// filled above.
						if (((object)(ARControl)control).GetType() == typeof(TextBox) && ((ARControl)control).Name.Contains("txt"))
						{
							ColorearNegativo((TextBox)(object)control);
						}
					}
				}
			}
		}
	}
}
