/*
 * Formats three group footers of the daily sales report just before each one prints. Each handler
 * turns the tax amounts already shown in the footer into percentages of a total cell. It then sums
 * the tax fields over the whole DiarioVenta list bound as DataSource and hides any tax column
 * whose grand total is not positive. A running count of hidden columns sets how far the columns
 * after it move left, 0.85 location units per hidden column, so the remaining columns close the
 * gap.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;

    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Runs before the client footer prints. Percentages are written first, while textBox85
        /// still holds the footer total, and the columns are then hidden and moved.
        /// </summary>
        private void groupFooterCliente_BeforePrint(object sender, System.EventArgs e)
        {


            // decimal.Parse uses the current culture and throws on empty or non-numeric text.
            // Testing the total for zero keeps the five divisions below from dividing by zero.
            if (decimal.Parse(this.textBox85.Text) != 0)
            {
                decimal fder1;
                decimal fder2;
                decimal fder3;
                decimal fder4;
                decimal fder5;

                // Each share is amount / total * 100. For example, 150.00 in textBox87 against
                // 1000.00 in textBox85 gives 15.00.
                fder1 = decimal.Parse(this.textBox87.Text) / decimal.Parse(this.textBox85.Text) * 100;
                fder2 = decimal.Parse(this.textBox86.Text) / decimal.Parse(this.textBox85.Text) * 100;
                fder3 = decimal.Parse(this.textBox88.Text) / decimal.Parse(this.textBox85.Text) * 100;
                fder4 = decimal.Parse(this.textBox89.Text) / decimal.Parse(this.textBox85.Text) * 100;
                fder5 = decimal.Parse(this.textBox90.Text) / decimal.Parse(this.textBox85.Text) * 100;

                // The result is rounded to two decimals and given a percent sign, so 15.00 shows
                // as "15.00%".
                this.textBox93.Text = decimal.Round(fder1, 2).ToString() + "%";
                this.textBox94.Text = decimal.Round(fder2, 2).ToString() + "%";
                this.textBox95.Text = decimal.Round(fder3, 2).ToString() + "%";
                this.textBox96.Text = decimal.Round(fder4, 2).ToString() + "%";
                this.textBox97.Text = decimal.Round(fder5, 2).ToString() + "%";

            }
            else
            {
                // With a zero total, every percentage falls back to the fixed text "0.0%".
                this.textBox93.Text = "0.0%";
                this.textBox94.Text = "0.0%";
                this.textBox95.Text = "0.0%";
                this.textBox96.Text = "0.0%";
                this.textBox97.Text = "0.0%";
            }

            // These overrides apply only when the amount text is exactly "0.00". A zero written
            // any other way keeps the computed percentage.
            if (this.textBox89.Text == "0.00")
            {
                this.textBox96.Text = "0.0%";
            }
            if (this.textBox90.Text == "0.00")
            {
                this.textBox97.Text = "0.0%";
            }


            // The cast throws if DataSource is not an IList of DiarioVenta. The sums below cover
            // every row in the list, not only the current client's rows.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVenta> myCliente = (System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioVenta>)this.DataSource;

            // Counts the tax columns hidden so far. Each later loop moves its column left once per
            // hidden column counted before it.
            int lineas = 0;

            // Here a column is hidden only when the IVA total is exactly zero. The other taxes
            // below are also hidden when their total is negative.
            decimal totalImp = myCliente.Sum(p => p.IVA);

            if (totalImp == 0)
            {
                this.textBox86.Visible = false;
                lineas++;
                this.linIvaCli.Visible = false;
                this.textBox94.Visible = false;
            }

            decimal totalIeps = myCliente.Sum(p => p.IEPSTrasladado);
            if (totalIeps <= 0)
            {
                // When IEPS is hidden, the IVA column moves left by 0.85 to take its place. This
                // happens even if IVA was hidden just above.
                this.linIvaCli.Location = new System.Drawing.PointF(this.linIvaCli.Location.X - 0.85f, this.linIvaCli.Location.Y);
                this.textBox86.Location = new System.Drawing.PointF(this.textBox86.Location.X - 0.85f, this.textBox86.Location.Y);
                this.textBox94.Location = new System.Drawing.PointF(this.textBox94.Location.X - 0.85f, this.textBox94.Location.Y);
                this.textBox87.Visible = false;
                lineas++;
                this.linIepsCli.Visible = false;
                this.textBox93.Visible = false;
            }

            // Moves the local-tax column by the number of hidden IVA and IEPS columns. If both are
            // hidden, lineas is 2 and it moves 1.7.
            for (int x = 0; x < lineas; x++)
            {
                this.linImpCli.Location = new System.Drawing.PointF(this.linImpCli.Location.X - 0.85f, this.linImpCli.Location.Y);
                this.textBox88.Location = new System.Drawing.PointF(this.textBox88.Location.X - 0.85f, this.textBox88.Location.Y);
                this.textBox95.Location = new System.Drawing.PointF(this.textBox95.Location.X - 0.85f, this.textBox95.Location.Y);
            }

            // A hidden local-tax column adds to lineas only after its own move, so it shifts the
            // ISR column and the later columns.
            decimal totalImpLocal = myCliente.Sum(p => p.ImpuestoLocal);
            if (totalImpLocal <= 0)
            {
                lineas++;
                this.textBox88.Visible = false;
                this.textBox95.Visible = false;
                this.linImpCli.Visible = false;
            }

            // The ISR column moves by every hidden column before it. For example, if IEPS alone is
            // hidden, lineas is 1 and it moves 0.85.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox89.Location = new System.Drawing.PointF(this.textBox89.Location.X - 0.85f, this.textBox89.Location.Y);
                this.textBox96.Location = new System.Drawing.PointF(this.textBox96.Location.X - 0.85f, this.textBox96.Location.Y);
                this.linIsrCli.Location = new System.Drawing.PointF(this.linIsrCli.Location.X - 0.85f, this.linIsrCli.Location.Y);
            }

            // A hidden ISR column raises lineas before the retained-IVA loop runs.
            decimal totalISR = myCliente.Sum(p => p.ISRRetenido);
            if (totalISR <= 0)
            {
                this.textBox89.Visible = false;
                lineas++;
                this.textBox96.Visible = false;
                this.linIsrCli.Visible = false;
            }

            // Continuing the example, if IEPS and ISR are both hidden, lineas is 2 here and the
            // retained-IVA column moves 1.7.
            for (int k = 0; k < lineas; k++)
            {
                this.linIvaRetCli.Location = new System.Drawing.PointF(this.linIvaRetCli.Location.X - 0.85f, this.linIvaRetCli.Location.Y);
                this.textBox90.Location = new System.Drawing.PointF(this.textBox90.Location.X - 0.85f, this.textBox90.Location.Y);
                this.textBox97.Location = new System.Drawing.PointF(this.textBox97.Location.X - 0.85f, this.textBox97.Location.Y);
            }
            // Unlike the columns before it, the retained-IVA column has no separator line to hide.
            decimal totalIVARetenido = myCliente.Sum(p => p.IVARetenidoTot);
            if (totalIVARetenido <= 0)
            {
                this.textBox90.Visible = false;
                lineas++;
                this.textBox97.Visible = false;
            }

            // The total cells and their line move by the final count. With all five tax columns
            // hidden, they move 4.25.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox91.Location = new System.Drawing.PointF(this.textBox91.Location.X - 0.85f, this.textBox91.Location.Y);
                this.textBox100.Location = new System.Drawing.PointF(this.textBox100.Location.X - 0.85f, this.textBox100.Location.Y);
                this.textBox115.Location = new System.Drawing.PointF(this.textBox115.Location.X - 0.85f, this.textBox115.Location.Y);
                this.linTotCli.Location = new System.Drawing.PointF(this.linTotCli.Location.X - 0.85f, this.linTotCli.Location.Y);
            }
        }

        /// <summary>
        /// Runs before the credit/cash footer prints. It follows the same steps as the client
        /// footer, using its own controls and its own count. No separator lines are moved here.
        /// </summary>
        private void groupFooterCrediContado_BeforePrint(object sender, System.EventArgs e)
        {
            // textBox134 is the denominator. Checking it for zero keeps the five divisions from
            // dividing by zero.
            if (decimal.Parse(this.textBox134.Text) != 0)
            {
                // Each line computes amount / total * 100, rounds it to two decimals and adds a
                // percent sign. For example, 50.00 against 400.00 shows "12.50%".
                this.textBox142.Text = decimal.Round((decimal.Parse(this.textBox136.Text) / decimal.Parse(this.textBox134.Text)) * 100, 2).ToString() + "%";
                this.textBox143.Text = decimal.Round((decimal.Parse(this.textBox135.Text) / decimal.Parse(this.textBox134.Text)) * 100, 2).ToString() + "%";
                this.textBox144.Text = decimal.Round((decimal.Parse(this.textBox137.Text) / decimal.Parse(this.textBox134.Text)) * 100, 2).ToString() + "%";
                this.textBox145.Text = decimal.Round((decimal.Parse(this.textBox138.Text) / decimal.Parse(this.textBox134.Text)) * 100, 2).ToString() + "%";
                this.textBox146.Text = decimal.Round((decimal.Parse(this.textBox139.Text) / decimal.Parse(this.textBox134.Text)) * 100, 2).ToString() + "%";
            }
            else
            {
                this.textBox142.Text = "0.0%";
                this.textBox143.Text = "0.0%";
                this.textBox144.Text = "0.0%";
                this.textBox145.Text = "0.0%";
                this.textBox146.Text = "0.0%";
            }

            // This override applies only when the ISR amount text is exactly "0.00". It replaces
            // the computed percentage with "0.0%".
            this.textBox145.Text = (this.textBox138.Text == "0.00") ? "0.0%" : this.textBox145.Text;
            this.textBox146.Text = (this.textBox139.Text == "0.00") ? "0.0%" : this.textBox146.Text;


            // Sums again run over the whole bound list, so hiding depends on the report totals,
            // not on the group's totals.
            IList<DiarioVenta> myCContado = (IList<DiarioVenta>)this.DataSource;

            int lineas = 0;

            // When the IEPS total is not positive, the IVA pair moves left by 0.85 and the IEPS
            // pair is hidden. lineas counts it before the loop for the local-tax column.
            if (myCContado.Sum(p => p.IEPSTrasladado) <= 0)
            {
                lineas++;
                this.textBox135.Location = new System.Drawing.PointF(this.textBox135.Location.X - 0.85f, this.textBox135.Location.Y);
                this.textBox143.Location = new System.Drawing.PointF(this.textBox143.Location.X - 0.85f, this.textBox143.Location.Y);
                this.textBox136.Visible = false;
                this.textBox142.Visible = false;
            }

            // Hiding IVA adds to the count but does not move the IVA cells, because they are
            // hidden.
            if (myCContado.Sum(p => p.IVA) <= 0)
            {
                lineas++;
                this.textBox135.Visible = false;
                this.textBox143.Visible = false;
            }

            // The local-tax pair moves by the IEPS and IVA columns hidden so far, from 0 to 1.7.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox137.Location = new System.Drawing.PointF(this.textBox137.Location.X - 0.85f, this.textBox137.Location.Y);
                this.textBox144.Location = new System.Drawing.PointF(this.textBox144.Location.X - 0.85f, this.textBox144.Location.Y);
            }

            // The local-tax column is counted after its own move, so it affects only the columns
            // to its right.
            if (myCContado.Sum(p => p.ImpuestoLocal) <= 0)
            {
                lineas++;
                this.textBox137.Visible = false;
                this.textBox144.Visible = false;
            }

            // If IEPS and local tax are hidden, lineas is 2 and the ISR pair moves 1.7.
            for (int k = 0; k < lineas; k++)
            {

                this.textBox138.Location = new System.Drawing.PointF(this.textBox138.Location.X - 0.85f, this.textBox138.Location.Y);
                this.textBox145.Location = new System.Drawing.PointF(this.textBox145.Location.X - 0.85f, this.textBox145.Location.Y);
            }
            // A hidden ISR pair increases the move applied to the retained-IVA pair.
            if (myCContado.Sum(p => p.ISRRetenido) <= 0)
            {
                lineas++;
                this.textBox138.Visible = false;
                this.textBox145.Visible = false;
            }

            // The retained-IVA pair moves by every hidden column before it.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox139.Location = new System.Drawing.PointF(this.textBox139.Location.X - 0.85f, this.textBox139.Location.Y);
                this.textBox146.Location = new System.Drawing.PointF(this.textBox146.Location.X - 0.85f, this.textBox146.Location.Y);
            }

            // The last hidden column counts only toward the move of the total cells.
            if (myCContado.Sum(p => p.IVARetenidoTot) <= 0)
            {
                lineas++;
                this.textBox139.Visible = false;
                this.textBox146.Visible = false;
            }

            // The total cells move by the final count, up to 4.25 when all five columns are
            // hidden.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox140.Location = new System.Drawing.PointF(this.textBox140.Location.X - 0.85f, this.textBox140.Location.Y);
                this.textBox195.Location = new System.Drawing.PointF(this.textBox195.Location.X - 0.85f, this.textBox195.Location.Y);
                this.textBox196.Location = new System.Drawing.PointF(this.textBox196.Location.X - 0.85f, this.textBox196.Location.Y);
            }
        }


        /// <summary>
        /// Runs before the sales-account footer prints. It uses the same percentage, hiding and
        /// moving steps, with a separate set of controls.
        /// </summary>
        private void groupFooterCuentaVenta_BeforePrint(object sender, System.EventArgs e)
        {
            if (decimal.Parse(this.textBox150.Text) != 0)
            {
                // The shares are computed against textBox349, as amount / textBox349 * 100,
                // rounded to two decimals with a percent sign. For example, 30.00 against 600.00
                // shows "5.00%".
                this.textBox357.Text = decimal.Round(((decimal.Parse(this.textBox351.Text) / decimal.Parse(this.textBox349.Text)) * 100), 2).ToString() + "%";
                this.textBox358.Text = decimal.Round(((decimal.Parse(this.textBox350.Text) / decimal.Parse(this.textBox349.Text)) * 100), 2).ToString() + "%";
                this.textBox359.Text = decimal.Round(((decimal.Parse(this.textBox352.Text) / decimal.Parse(this.textBox349.Text)) * 100), 2).ToString() + "%";
                this.textBox360.Text = decimal.Round(((decimal.Parse(this.textBox353.Text) / decimal.Parse(this.textBox349.Text)) * 100), 2).ToString() + "%";
                this.textBox361.Text = decimal.Round(((decimal.Parse(this.textBox354.Text) / decimal.Parse(this.textBox349.Text)) * 100), 2).ToString() + "%";
            }
            else
            {
                // This footer has no later "0.00" overrides, so in this branch every percentage
                // stays "0.0%".
                this.textBox357.Text = "0.0%";
                this.textBox358.Text = "0.0%";
                this.textBox359.Text = "0.0%";
                this.textBox360.Text = "0.0%";
                this.textBox361.Text = "0.0%";
            }


            // As in the other footers, the totals used for hiding cover every row of the bound
            // list.
            IList<DiarioVenta> myCVentas = (IList<DiarioVenta>)this.DataSource;

            int lineas = 0;

            // When the IEPS total is not positive, the IVA pair moves 0.85 into its place and the
            // IEPS pair is hidden.
            if (myCVentas.Sum(p => p.IEPSTrasladado) <= 0)
            {

                lineas++;
                this.textBox350.Location = new System.Drawing.PointF(this.textBox350.Location.X - 0.85f, this.textBox350.Location.Y);
                this.textBox358.Location = new System.Drawing.PointF(this.textBox358.Location.X - 0.85f, this.textBox358.Location.Y);
                this.textBox351.Visible = false;
                this.textBox357.Visible = false;
            }

            // Hiding IVA only raises the count; the hidden IVA cells are not moved.
            if (myCVentas.Sum(p => p.IVA) <= 0)
            {

                lineas++;
                this.textBox350.Visible = false;
                this.textBox358.Visible = false;
            }



            // The local-tax pair moves by the IEPS and IVA columns already counted.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox352.Location = new System.Drawing.PointF(this.textBox352.Location.X - 0.85f, this.textBox352.Location.Y);
                this.textBox359.Location = new System.Drawing.PointF(this.textBox359.Location.X - 0.85f, this.textBox359.Location.Y);
            }

            // Counted after its own move, so only the columns to the right shift further.
            if (myCVentas.Sum(p => p.ImpuestoLocal) <= 0)
            {

                lineas++;
                this.textBox352.Visible = false;
                this.textBox359.Visible = false;
            }


            // The ISR pair moves by every hidden column before it. For example, if IVA and local
            // tax are hidden, it moves 1.7.
            for (int k = 0; k < lineas; k++)
            {

                this.textBox353.Location = new System.Drawing.PointF(this.textBox353.Location.X - 0.85f, this.textBox353.Location.Y);
                this.textBox360.Location = new System.Drawing.PointF(this.textBox360.Location.X - 0.85f, this.textBox360.Location.Y);
            }

            // A hidden ISR pair increases the move applied to the retained-IVA pair.
            if (myCVentas.Sum(p => p.ISRRetenido) <= 0)
            {

                lineas++;
                this.textBox353.Visible = false;
                this.textBox360.Visible = false;
            }



            // The retained-IVA pair moves by every column hidden so far.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox354.Location = new System.Drawing.PointF(this.textBox354.Location.X - 0.85f, this.textBox354.Location.Y);
                this.textBox361.Location = new System.Drawing.PointF(this.textBox361.Location.X - 0.85f, this.textBox361.Location.Y);
            }

            // Retained IVA is the last optional column; hiding it affects only the total cells.
            if (myCVentas.Sum(p => p.IVARetenidoTot) <= 0)
            {

                lineas++;
                this.textBox354.Visible = false;
                this.textBox361.Visible = false;
            }


            // The total cells move left by the final count of hidden columns, at most five moves
            // of 0.85.
            for (int k = 0; k < lineas; k++)
            {
                this.textBox355.Location = new System.Drawing.PointF(this.textBox355.Location.X - 0.85f, this.textBox355.Location.Y);
                this.textBox362.Location = new System.Drawing.PointF(this.textBox362.Location.X - 0.85f, this.textBox362.Location.Y);
                this.textBox363.Location = new System.Drawing.PointF(this.textBox363.Location.X - 0.85f, this.textBox363.Location.Y);
            }
        }
    }
}
