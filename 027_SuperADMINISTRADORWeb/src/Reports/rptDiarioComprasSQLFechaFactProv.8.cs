/*
 * Fills in tax percentages and collapses empty tax columns in three summary bands of a
 * purchase-journal report: a company group footer, the report footer and a buyer group footer.
 * Each handler runs before its band prints. It divides five tax amounts already shown in text
 * boxes by a base total shown in another box, and writes each share as a rounded percentage. It
 * then sums five tax fields over the whole DataSource list. A tax whose sum is zero or negative
 * has its amount and percentage boxes hidden, and every box laid out after it slides left by 0.75
 * for each column hidden so far.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using DataDynamics.ActiveReports;

    public partial class rptDiarioComprasSQLFechaFactProv : ActiveReport
    {
        /// <summary>
        /// Handles the company footer. The base total is textBox7. The amount and percentage pairs
        /// are IEPS (27/76), IVA (9/75), local tax (28/74), ISR withheld (29/73) and IVA withheld
        /// (30/72). The trailing boxes are 31, 106 and 107.
        /// </summary>
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
            decimal decimal2;
            decimal decimal3;
            decimal decimal4;
            decimal decimal5;
            decimal decimal6;
            // The zero check avoids a DivideByZeroException. decimal.Parse uses the current
            // culture and throws FormatException if a box holds text that is not a number, so the
            // bound totals must render as plain numbers.
            if (decimal.Parse(this.textBox7.Text) != 0M)
            {
                // Each share is the amount divided by the base, times 100. For example, 1 over 3
                // gives 33.333…, which becomes "33.33%" after rounding.
                decimal2 = (decimal.Parse(this.textBox27.Text) / decimal.Parse(this.textBox7.Text)) * 100M;
                decimal3 = (decimal.Parse(this.textBox9.Text) / decimal.Parse(this.textBox7.Text)) * 100M;
                decimal4 = (decimal.Parse(this.textBox28.Text) / decimal.Parse(this.textBox7.Text)) * 100M;
                decimal5 = (decimal.Parse(this.textBox29.Text) / decimal.Parse(this.textBox7.Text)) * 100M;
                decimal6 = (decimal.Parse(this.textBox30.Text) / decimal.Parse(this.textBox7.Text)) * 100M;
                // Math.Round with two places uses banker's rounding, so 12.125 becomes 12.12 and
                // not 12.13. Percentages are written even for columns that the steps below may
                // hide.
                this.textBox76.Text = Math.Round(decimal2, 2).ToString() + "%";
                this.textBox75.Text = Math.Round(decimal3, 2).ToString() + "%";
                this.textBox74.Text = Math.Round(decimal4, 2).ToString() + "%";
                this.textBox73.Text = Math.Round(decimal5, 2).ToString() + "%";
                this.textBox72.Text = Math.Round(decimal6, 2).ToString() + "%";
            }
            else
            {
                // A zero base shows every share as a fixed "0.00%" and does not divide.
                this.textBox76.Text = "0.00%";
                this.textBox75.Text = "0.00%";
                this.textBox74.Text = "0.00%";
                this.textBox73.Text = "0.00%";
                this.textBox72.Text = "0.00%";
            }
            // The cast throws InvalidCastException unless DataSource is a List of
            // rptDiariodeCompra. The sums below cover every row in that list, not only the rows of
            // the current group, so all groups hide the same columns.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)base.DataSource;
            // num counts the tax columns hidden so far. Each later column moves left by num times
            // 0.75, closing the gap left by every hidden column before it.
            int num = 0;
            // An empty list sums to 0, so every tax column is hidden.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVA) <= 0M)
            {
                this.textBox75.Visible = false;
                num++;
                this.textBox9.Visible = false;
            }
            // When IEPS is hidden, the IVA pair moves left by exactly one step, because IEPS is
            // the only column before it.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IEPSTrasladado) <= 0M)
            {
                this.textBox9.Location = new PointF(this.textBox9.Location.X - 0.75F, this.textBox9.Location.Y);
                this.textBox75.Location = new PointF(this.textBox75.Location.X - 0.75F, this.textBox75.Location.Y);
                this.textBox27.Visible = false;
                num++;
                this.textBox76.Visible = false;
            }
            // For example, if IVA and IEPS are both hidden, num is 2 here and the local-tax pair
            // moves left by 1.5.
            for (int i = 0; i < num; i++)
            {
                this.textBox28.Location = new PointF(this.textBox28.Location.X - 0.75F, this.textBox28.Location.Y);
                this.textBox74.Location = new PointF(this.textBox74.Location.X - 0.75F, this.textBox74.Location.Y);
            }
            // The local-tax pair is shifted before this check, so a hidden column still moves.
            // Only the later columns depend on the new count.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ImpuestoLocal) <= 0M)
            {
                this.textBox28.Visible = false;
                num++;
                this.textBox74.Visible = false;
            }
            // The ISR pair moves by every column hidden so far, including local tax when that was
            // just hidden.
            for (int j = 0; j < num; j++)
            {
                this.textBox29.Location = new PointF(this.textBox29.Location.X - 0.75F, this.textBox29.Location.Y);
                this.textBox73.Location = new PointF(this.textBox73.Location.X - 0.75F, this.textBox73.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ISRRetenido) <= 0M)
            {
                this.textBox29.Visible = false;
                num++;
                this.textBox73.Visible = false;
            }
            // For example, if only ISR is hidden, num is 1, so the IVA-withheld pair moves by 0.75
            // and the earlier pairs stay in place.
            for (int k = 0; k < num; k++)
            {
                this.textBox30.Location = new PointF(this.textBox30.Location.X - 0.75F, this.textBox30.Location.Y);
                this.textBox72.Location = new PointF(this.textBox72.Location.X - 0.75F, this.textBox72.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVARetenido) <= 0M)
            {
                this.textBox30.Visible = false;
                num++;
                this.textBox72.Visible = false;
            }
            // The three trailing boxes always stay visible. They move by the final count, up to 5
            // × 0.75 = 3.75 when all five taxes are hidden.
            for (int m = 0; m < num; m++)
            {
                this.textBox31.Location = new PointF(this.textBox31.Location.X - 0.75F, this.textBox31.Location.Y);
                this.textBox106.Location = new PointF(this.textBox106.Location.X - 0.75F, this.textBox106.Location.Y);
                this.textBox107.Location = new PointF(this.textBox107.Location.X - 0.75F, this.textBox107.Location.Y);
            }
        }

        /// <summary>
        /// Handles the report-wide footer. The steps and tax order match the company footer. The
        /// base total is textBox1. The pairs are IEPS (3/71), IVA (2/70), local tax (4/69), ISR
        /// (5/68) and IVA withheld (6/67). The trailing boxes are 40, 108 and 109.
        /// </summary>
        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
            decimal decimal2;
            decimal decimal3;
            decimal decimal4;
            decimal decimal5;
            decimal decimal6;
            // This band uses the same zero guard, parsing rules and rounding as the company
            // footer, applied to the grand totals.
            if (decimal.Parse(this.textBox1.Text) != 0M)
            {
                decimal2 = (decimal.Parse(this.textBox3.Text) / decimal.Parse(this.textBox1.Text)) * 100M;
                decimal3 = (decimal.Parse(this.textBox2.Text) / decimal.Parse(this.textBox1.Text)) * 100M;
                decimal4 = (decimal.Parse(this.textBox4.Text) / decimal.Parse(this.textBox1.Text)) * 100M;
                decimal5 = (decimal.Parse(this.textBox5.Text) / decimal.Parse(this.textBox1.Text)) * 100M;
                decimal6 = (decimal.Parse(this.textBox6.Text) / decimal.Parse(this.textBox1.Text)) * 100M;
                this.textBox71.Text = Math.Round(decimal2, 2).ToString() + "%";
                this.textBox70.Text = Math.Round(decimal3, 2).ToString() + "%";
                this.textBox69.Text = Math.Round(decimal4, 2).ToString() + "%";
                this.textBox68.Text = Math.Round(decimal5, 2).ToString() + "%";
                this.textBox67.Text = Math.Round(decimal6, 2).ToString() + "%";
            }
            else
            {
                this.textBox71.Text = "0.00%";
                this.textBox70.Text = "0.00%";
                this.textBox69.Text = "0.00%";
                this.textBox68.Text = "0.00%";
                this.textBox67.Text = "0.00%";
            }
            // The sums again cover the whole data source, so the columns kept here match the
            // columns kept in the group footers.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)base.DataSource;
            int num = 0;
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVA) <= 0M)
            {
                this.textBox70.Visible = false;
                num++;
                this.textBox2.Visible = false;
            }
            // Hiding IEPS moves the IVA pair (2/70) left by one step, whether or not IVA is itself
            // hidden.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IEPSTrasladado) <= 0M)
            {
                this.textBox2.Location = new PointF(this.textBox2.Location.X - 0.75F, this.textBox2.Location.Y);
                this.textBox70.Location = new PointF(this.textBox70.Location.X - 0.75F, this.textBox70.Location.Y);
                this.textBox3.Visible = false;
                num++;
                this.textBox71.Visible = false;
            }
            // The local-tax pair moves by the number of IVA and IEPS columns already hidden: 0,
            // 0.75 or 1.5.
            for (int i = 0; i < num; i++)
            {
                this.textBox4.Location = new PointF(this.textBox4.Location.X - 0.75F, this.textBox4.Location.Y);
                this.textBox69.Location = new PointF(this.textBox69.Location.X - 0.75F, this.textBox69.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ImpuestoLocal) <= 0M)
            {
                this.textBox4.Visible = false;
                num++;
                this.textBox69.Visible = false;
            }
            // The ISR pair moves by every column hidden so far, counting local tax when it was
            // hidden just above.
            for (int j = 0; j < num; j++)
            {
                this.textBox5.Location = new PointF(this.textBox5.Location.X - 0.75F, this.textBox5.Location.Y);
                this.textBox68.Location = new PointF(this.textBox68.Location.X - 0.75F, this.textBox68.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ISRRetenido) <= 0M)
            {
                this.textBox5.Visible = false;
                num++;
                this.textBox68.Visible = false;
            }
            // The IVA-withheld pair moves by the count after the ISR check, up to four steps, or
            // 3.0.
            for (int k = 0; k < num; k++)
            {
                this.textBox6.Location = new PointF(this.textBox6.Location.X - 0.75F, this.textBox6.Location.Y);
                this.textBox67.Location = new PointF(this.textBox67.Location.X - 0.75F, this.textBox67.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVARetenido) <= 0M)
            {
                this.textBox6.Visible = false;
                num++;
                this.textBox67.Visible = false;
            }
            // The trailing boxes move once for each of the up to five hidden tax columns.
            for (int m = 0; m < num; m++)
            {
                this.textBox40.Location = new PointF(this.textBox40.Location.X - 0.75F, this.textBox40.Location.Y);
                this.textBox108.Location = new PointF(this.textBox108.Location.X - 0.75F, this.textBox108.Location.Y);
                this.textBox109.Location = new PointF(this.textBox109.Location.X - 0.75F, this.textBox109.Location.Y);
            }
        }

        private void groupEtiquetas_Format(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the buyer footer. The base total is textBox141. The pairs are IEPS (140/139),
        /// IVA (137/138), local tax (136/135), ISR (134/133) and IVA withheld (132/131). The
        /// trailing boxes are 130, 146 and 147.
        /// </summary>
        private void groupFooterComprador_BeforePrint(object sender, EventArgs e)
        {
            decimal decimal2;
            decimal decimal3;
            decimal decimal4;
            decimal decimal5;
            decimal decimal6;
            // The zero guard and rounding match the other two footers. Here the base and amounts
            // come from the buyer-level boxes.
            if (decimal.Parse(this.textBox141.Text) != 0M)
            {
                decimal2 = (decimal.Parse(this.textBox140.Text) / decimal.Parse(this.textBox141.Text)) * 100M;
                decimal3 = (decimal.Parse(this.textBox137.Text) / decimal.Parse(this.textBox141.Text)) * 100M;
                decimal4 = (decimal.Parse(this.textBox136.Text) / decimal.Parse(this.textBox141.Text)) * 100M;
                decimal5 = (decimal.Parse(this.textBox134.Text) / decimal.Parse(this.textBox141.Text)) * 100M;
                decimal6 = (decimal.Parse(this.textBox132.Text) / decimal.Parse(this.textBox141.Text)) * 100M;
                this.textBox139.Text = Math.Round(decimal2, 2).ToString() + "%";
                this.textBox138.Text = Math.Round(decimal3, 2).ToString() + "%";
                this.textBox135.Text = Math.Round(decimal4, 2).ToString() + "%";
                this.textBox133.Text = Math.Round(decimal5, 2).ToString() + "%";
                this.textBox131.Text = Math.Round(decimal6, 2).ToString() + "%";
            }
            else
            {
                this.textBox139.Text = "0.00%";
                this.textBox138.Text = "0.00%";
                this.textBox135.Text = "0.00%";
                this.textBox133.Text = "0.00%";
                this.textBox131.Text = "0.00%";
            }
            // This uses the same whole-list cast as the other footers. The hide decisions do not
            // depend on the buyer being printed.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)base.DataSource;
            int num = 0;
            // Unlike the other footers, this one also sets the IVA pair visible when the IVA sum
            // is positive. The pair is still hidden and counted when the sum is zero or negative.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVA) > 0M)
            {
                this.textBox137.Visible = true;
                this.textBox138.Visible = true;
            }
            else
            {
                this.textBox137.Visible = false;
                num++;
                this.textBox138.Visible = false;
            }
            // Hiding IEPS moves the IVA pair (137/138) one step left, just as in the other
            // footers.
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IEPSTrasladado) <= 0M)
            {
                this.textBox137.Location = new PointF(this.textBox137.Location.X - 0.75F, this.textBox137.Location.Y);
                this.textBox138.Location = new PointF(this.textBox138.Location.X - 0.75F, this.textBox138.Location.Y);
                this.textBox140.Visible = false;
                num++;
                this.textBox139.Visible = false;
            }
            for (int i = 0; i < num; i++)
            {
                this.textBox136.Location = new PointF(this.textBox136.Location.X - 0.75F, this.textBox136.Location.Y);
                this.textBox135.Location = new PointF(this.textBox135.Location.X - 0.75F, this.textBox135.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ImpuestoLocal) <= 0M)
            {
                this.textBox136.Visible = false;
                num++;
                this.textBox135.Visible = false;
            }
            // The ISR pair moves by the count after the local-tax check.
            for (int j = 0; j < num; j++)
            {
                this.textBox134.Location = new PointF(this.textBox134.Location.X - 0.75F, this.textBox134.Location.Y);
                this.textBox133.Location = new PointF(this.textBox133.Location.X - 0.75F, this.textBox133.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.ISRRetenido) <= 0M)
            {
                this.textBox134.Visible = false;
                num++;
                this.textBox133.Visible = false;
            }
            // The IVA-withheld pair moves by the count after the ISR check.
            for (int k = 0; k < num; k++)
            {
                this.textBox132.Location = new PointF(this.textBox132.Location.X - 0.75F, this.textBox132.Location.Y);
                this.textBox131.Location = new PointF(this.textBox131.Location.X - 0.75F, this.textBox131.Location.Y);
            }
            if (source.Sum<SuperADMINISTRADOR.Core.rptDiariodeCompra>(p => p.IVARetenido) <= 0M)
            {
                this.textBox132.Visible = false;
                num++;
                this.textBox131.Visible = false;
            }
            // For example, if only IEPS and IVA withheld are hidden, num ends at 2, so the
            // trailing boxes move 1.5 left.
            for (int m = 0; m < num; m++)
            {
                this.textBox130.Location = new PointF(this.textBox130.Location.X - 0.75F, this.textBox130.Location.Y);
                this.textBox146.Location = new PointF(this.textBox146.Location.X - 0.75F, this.textBox146.Location.Y);
                this.textBox147.Location = new PointF(this.textBox147.Location.X - 0.75F, this.textBox147.Location.Y);
            }
        }
    }
}
