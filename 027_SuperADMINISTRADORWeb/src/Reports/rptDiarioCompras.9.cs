/*
 * Fills the buyer group footer of a purchases journal report with percentage columns and hides tax
 * columns that have no amount. The handler first turns five footer amounts into percentages of the
 * total held in textBox141. It then sums five tax fields over the rows of the report's data
 * source. For each tax whose sum is zero or less, it hides that amount and percentage pair and
 * moves the later pairs left to close the gap.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Runs before each buyer footer prints; decimal.Parse reads the footer text boxes, so each
		/// one must hold a number valid in the current culture or a FormatException is thrown.
		/// </summary>
		private void groupFooterComprador_BeforePrint (object sender, EventArgs e) {
			decimal vPorcTras;
			decimal vPorcIVARet;
			decimal vPorcISRRet;
			decimal vPorcXIVA;
			decimal vPorcNoGrav;

			#region "Formato"
			// A zero total would make these divisions throw, so in that case every percentage is
			// written as the fixed text 0.00% instead.
			if (decimal.Parse(textBox141.Text) != 0) {
				// Example: an amount of 16 over a total of 200 gives 8 percent, which is rounded
				// to two decimals before the % sign is appended.
				vPorcTras = (decimal.Parse(textBox140.Text) / decimal.Parse(textBox141.Text)) * 100;
				vPorcIVARet = (decimal.Parse(textBox137.Text) / decimal.Parse(textBox141.Text)) * 100;
				vPorcISRRet = (decimal.Parse(textBox136.Text) / decimal.Parse(textBox141.Text)) * 100;
				vPorcXIVA = (decimal.Parse(textBox134.Text) / decimal.Parse(textBox141.Text)) * 100;
				vPorcNoGrav = (decimal.Parse(textBox132.Text) / decimal.Parse(textBox141.Text)) * 100;

				textBox139.Text = decimal.Round(vPorcTras, 2).ToString() + "%";
				textBox138.Text = decimal.Round(vPorcIVARet, 2).ToString() + "%";
				textBox135.Text = decimal.Round(vPorcISRRet, 2).ToString() + "%";
				textBox133.Text = decimal.Round(vPorcXIVA, 2).ToString() + "%";
				textBox131.Text = decimal.Round(vPorcNoGrav, 2).ToString() + "%";
			} else {
				textBox139.Text = "0.00%";
				textBox138.Text = "0.00%";
				textBox135.Text = "0.00%";
				textBox133.Text = "0.00%";
				textBox131.Text = "0.00%";
			}

			/*       "Ocultar Columnas"        */
			#region "CONCEPTOS"
			System.Collections.Generic.IList<object> datasource;
			// The cast needs the data source to be a List<object>; each row is then read through
			// dynamic, so a row without one of the named properties fails at run time.
			datasource = (System.Collections.Generic.List<object>)this.DataSource;

			// This counts hidden columns; each hidden column moves every later pair a further 0.75
			// to the left.
			int ColumnsToShow = 0;
			// The sum runs over the whole data source, not only the current buyer's rows, and a
			// null value counts as zero.
			decimal IVATrasladadoLin = datasource.Sum(p => ((dynamic)p).IVA == null ? 0 : (decimal)((dynamic)p).IVA);
			if (IVATrasladadoLin > 0) {
				textBox137.Visible = true;
				textBox138.Visible = true;
			} else {
				textBox137.Visible = false;
				ColumnsToShow = ColumnsToShow + 1;
				textBox138.Visible = false;
			}
			decimal vIEPSTrasladado = datasource.Sum(p => ((dynamic)p).IEPSTrasladado == null ? 0 : (decimal)((dynamic)p).IEPSTrasladado);
			if (vIEPSTrasladado > 0) {
			} else {
				textBox137.Location = new System.Drawing.PointF(textBox137.Location.X - 0.75f, textBox137.Location.Y);
				textBox138.Location = new System.Drawing.PointF(textBox138.Location.X - 0.75f, textBox138.Location.Y);
				textBox140.Visible = false;
				ColumnsToShow = ColumnsToShow + 1;
				textBox139.Visible = false;
			}
			// Example: with IVA and IEPS both summing to zero the count is 2 here, so textBox136
			// and textBox135 move 1.5 to the left.
			for (int i = 0; i < ColumnsToShow; i++) {
				textBox136.Location = new System.Drawing.PointF(textBox136.Location.X - 0.75f, textBox136.Location.Y);
				textBox135.Location = new System.Drawing.PointF(textBox135.Location.X - 0.75f, textBox135.Location.Y);
			}

			decimal vImpuestoLocal = datasource.Sum(p => ((dynamic)p).ImpuestoLocal == null ? 0 : (decimal)((dynamic)p).ImpuestoLocal);
			if (vImpuestoLocal > 0) {
			} else {
				textBox136.Visible = false;
				ColumnsToShow = ColumnsToShow + 1;
				textBox135.Visible = false;
			}
			for (int i = 0; i < ColumnsToShow; i++) {
				textBox134.Location = new System.Drawing.PointF(textBox134.Location.X - 0.75f, textBox134.Location.Y);
				textBox133.Location = new System.Drawing.PointF(textBox133.Location.X - 0.75f, textBox133.Location.Y);
			}

			decimal vISRRetenido = datasource.Sum(p => ((dynamic)p).ISRRetenido == null ? 0 : (decimal)((dynamic)p).ISRRetenido);
			if (vISRRetenido > 0) {
			} else {
				textBox134.Visible = false;
				ColumnsToShow = ColumnsToShow + 1;
				textBox133.Visible = false;
			}
			for (int i = 0; i < ColumnsToShow; i++) {
				textBox132.Location = new System.Drawing.PointF(textBox132.Location.X - 0.75f, textBox132.Location.Y);
				textBox131.Location = new System.Drawing.PointF(textBox131.Location.X - 0.75f, textBox131.Location.Y);
			}

			decimal vIVARetenido = datasource.Sum(p => ((dynamic)p).IVARetenido == null ? 0 : (decimal)((dynamic)p).IVARetenido);
			if (vIVARetenido > 0) {
			} else {
				textBox132.Visible = false;
				ColumnsToShow = ColumnsToShow + 1;
				textBox131.Visible = false;
			}
			// The last three boxes shift by the final count of hidden columns, from zero up to
			// five, so they move by as much as 3.75.
			for (int i = 0; i < ColumnsToShow; i++) {
				textBox130.Location = new System.Drawing.PointF(textBox130.Location.X - 0.75f, textBox130.Location.Y);
				textBox146.Location = new System.Drawing.PointF(textBox146.Location.X - 0.75f, textBox146.Location.Y);
				textBox147.Location = new System.Drawing.PointF(textBox147.Location.X - 0.75f, textBox147.Location.Y);
			}
			#endregion
			#endregion
		}
	}
}
