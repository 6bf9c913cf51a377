/*
 * Fills in the account group footer of a purchase journal report. First it shows each tax amount
 * as a percentage of the base in textBox162. Then it hides the columns whose totals are zero
 * across the whole data source. qDelete counts hidden pairs, and each later column pair is shifted
 * left by 0.75 for every pair hidden before it. The group footer's BeforePrint event drives all of
 * this.
 */
using DataDynamics.ActiveReports;
using System;
using System.Linq;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioCompras.
    /// </summary>
    public partial class rptDiarioCompras : ActiveReport
    {

        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {

            // A zero base would make the divisions below fail, so every percentage box is set to
            // "0.00%" in that case. decimal.Parse throws if textBox162 is not numeric.
            if (decimal.Parse(textBox162.Text) != 0)
            {
                // Example: textBox161 = 16 and textBox162 = 100 gives 16 / 100 * 100 = 16, shown
                // rounded to two decimals with a percent sign.
                decimal subTotal_iva = decimal.Parse(textBox161.Text) / decimal.Parse(textBox162.Text) * 100;
                decimal subTotal_ieps = decimal.Parse(textBox158.Text) / decimal.Parse(textBox162.Text) * 100;
                decimal subTotal_impuestoLocal = decimal.Parse(textBox157.Text) / decimal.Parse(textBox162.Text) * 100;
                decimal subTotal_ISR = decimal.Parse(textBox155.Text) / decimal.Parse(textBox162.Text) * 100;
                decimal subTotal_IVA = decimal.Parse(textBox153.Text) / decimal.Parse(textBox162.Text) * 100;
                textBox160.Text = decimal.Round(subTotal_iva, 2) + "%";
                textBox159.Text = decimal.Round(subTotal_ieps, 2) + "%";
                textBox156.Text = decimal.Round(subTotal_impuestoLocal, 2) + "%";
                textBox154.Text = decimal.Round(subTotal_ISR, 2) + "%";
                textBox152.Text = decimal.Round(subTotal_IVA, 2) + "%";
            }
            else
            {
                textBox160.Text = "0.00%";
                textBox159.Text = "0.00%";
                textBox156.Text = "0.00%";
                textBox154.Text = "0.00%";
                textBox152.Text = "0.00%";
            }

            // The cast fails unless DataSource is a List<dynamic>. The sums below cover every row
            // of the report, not just the current group.
            var dataDiCom = (System.Collections.Generic.List<dynamic>)DataSource;
            int qDelete = 0;
            // Null values count as zero. If this total is not positive, textBox158 and textBox159
            // are hidden and one hidden pair is counted.
            decimal IVA = dataDiCom.Sum(p => p.IVA == null ? 0 : (decimal)p.IVA);
            if (IVA > 0)
            {
                textBox159.Visible = true;
                textBox158.Visible = true;
            }
            else
            {
                textBox159.Visible = false;
                qDelete += 1;
                textBox158.Visible = false;
            }

            decimal IEPSTrasladado = dataDiCom.Sum(p => p.IEPSTrasladado == null ? 0 : (decimal)p.IEPSTrasladado);
            if (IEPSTrasladado > 0)
            {

            }
            else
            {
                // With no IEPSTrasladado, textBox158 and textBox159 move 0.75 left, whether or not
                // they are visible.
                textBox158.Location = new System.Drawing.PointF(textBox158.Location.X - .75f, textBox158.Location.Y);
                textBox159.Location = new System.Drawing.PointF(textBox159.Location.X - .75f, textBox159.Location.Y);
                textBox160.Visible = false;
                qDelete += 1;
                textBox161.Visible = false;
            }

            // The shift grows with the pairs hidden so far. With IVA and IEPSTrasladado both zero,
            // qDelete is 2 and textBox156 and textBox157 move 1.5 left.
            for (int i = 0; i < qDelete; i++)
            {
                textBox156.Location = new System.Drawing.PointF(textBox156.Location.X - .75f, textBox156.Location.Y);
                textBox157.Location = new System.Drawing.PointF(textBox157.Location.X - .75f, textBox157.Location.Y);
            }

            decimal ImpuestoLocal = dataDiCom.Sum(p => p.ImpuestoLocal == null ? 0 : (decimal)p.ImpuestoLocal);
            if (ImpuestoLocal > 0)
            {

            }
            else
            {
                textBox156.Visible = false;
                qDelete += 1;
                textBox157.Visible = false;
            }

            // qDelete now also counts the local tax pair. Three hidden pairs move textBox154 and
            // textBox155 2.25 left.
            for (int i = 0; i < qDelete; i++)
            {
                textBox154.Location = new System.Drawing.PointF(textBox154.Location.X - .75f, textBox154.Location.Y);
                textBox155.Location = new System.Drawing.PointF(textBox155.Location.X - .75f, textBox155.Location.Y);
            }

            decimal ISRRetenido = dataDiCom.Sum(p => p.ISRRetenido == null ? 0 : (decimal)p.ISRRetenido);
            if (ISRRetenido > 0)
            {

            }
            else
            {
                textBox154.Visible = false;
                qDelete += 1;
                textBox155.Visible = false;
            }

            // This uses the updated count after the ISRRetenido check.
            for (int i = 0; i < qDelete; i++)
            {
                textBox152.Location = new System.Drawing.PointF(textBox152.Location.X - .75f, textBox152.Location.Y);
                textBox153.Location = new System.Drawing.PointF(textBox153.Location.X - .75f, textBox153.Location.Y);
            }

            decimal IVARetenido = dataDiCom.Sum(p => p.IVARetenido == null ? 0 : (decimal)p.IVARetenido);
            if (IVARetenido > 0)
            {

            }
            else
            {
                textBox152.Visible = false;
                qDelete += 1;
                textBox153.Visible = false;
            }

            // After the last check, qDelete is between 0 and 5. textBox151, textBox164 and
            // textBox165 move left by 0.75 times that number, which closes the gap left by the
            // hidden columns.
            for (int i = 0; i < qDelete; i++)
            {
                textBox151.Location = new System.Drawing.PointF(textBox151.Location.X - .75f, textBox151.Location.Y);
                textBox164.Location = new System.Drawing.PointF(textBox164.Location.X - .75f, textBox164.Location.Y);
                textBox165.Location = new System.Drawing.PointF(textBox165.Location.X - .75f, textBox165.Location.Y);
            }
        }
    }
}
