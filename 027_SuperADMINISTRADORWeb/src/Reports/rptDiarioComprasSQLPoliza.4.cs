/*
 * Group-footer print handlers for a purchase journal report fill in percentage cells and collapse
 * tax columns that have no amounts. Each handler first divides several footer amounts by one
 * divisor cell. In the first two handlers, each result is rounded to two places and written with a
 * percent sign into a neighbouring cell. Each handler then casts the report's DataSource to a list
 * of rptDiariodeCompra rows and sums each tax field over that whole list, checking the fields in a
 * fixed left-to-right order. A column whose total is zero or negative is hidden. A running count
 * of hidden columns decides how many 0.75 steps each later column moves left, so the remaining
 * columns close the gap. The same steps repeat for three footers, each with its own controls.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioComprasSQLPoliza.
    /// </summary>
    public partial class rptDiarioComprasSQLPoliza
    {
        #region ActiveReport Designer generated code

        /// <summary>
        /// Runs just before this footer renders, so the texts, visibility and positions set here
        /// are what gets printed. The percentages are filled in before any column is hidden or
        /// moved.
        /// </summary>
        private void groupFooterCrediContado_BeforePrint(object sender, System.EventArgs e)
        {
            //. Porcentajes
            if (decimal.Parse(textBox118.Text) != 0)
            {
                // Each amount is divided by textBox118 and multiplied by 100, so 16 over 100 gives
                // 16. decimal.Parse uses the current culture and throws if a cell holds anything
                // other than a plain number.
                decimal dTotalIVA = (decimal.Parse(textBox117.Text) / decimal.Parse(textBox118.Text)) * 100;
                decimal dTotalIVARettenido = (decimal.Parse(textBox114.Text) / decimal.Parse(textBox118.Text)) * 100;
                decimal dTotalISR = (decimal.Parse(textBox113.Text) / decimal.Parse(textBox118.Text)) * 100;
                decimal dTotalReferencia = (decimal.Parse(textBox15.Text) / decimal.Parse(textBox118.Text)) * 100;
                decimal dTotalRegularizacionDIOT = (decimal.Parse(textBox13.Text) / decimal.Parse(textBox118.Text)) * 100;

                // decimal.Round with two places rounds midpoints to even, so 12.345 becomes 12.34
                // and the cell reads 12.34%.
                this.textBox116.Text = decimal.Round(dTotalIVA, 2).ToString() + "%";
                this.textBox115.Text = decimal.Round(dTotalIVARettenido, 2).ToString() + "%";
                this.textBox112.Text = decimal.Round(dTotalISR, 2).ToString() + "%";
                this.textBox14.Text = decimal.Round(dTotalReferencia, 2).ToString() + "%";
                this.textBox12.Text = decimal.Round(dTotalRegularizacionDIOT, 2).ToString() + "%";
            }
            else
            {
                // Dividing by a zero divisor would throw DivideByZeroException, so every
                // percentage cell shows 0.00% instead.
                this.textBox116.Text = "0.00" + "%";
                this.textBox115.Text = "0.00" + "%";
                this.textBox112.Text = "0.00" + "%";
                this.textBox14.Text = "0.00" + "%";
                this.textBox12.Text = "0.00" + "%";
            }

            // The cast succeeds only when DataSource is a List of rptDiariodeCompra, and a null
            // source makes the Sum calls below throw. The sums cover every row in that list, not
            // only the rows of the current group.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source =
                (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;

            // Esconder las columnas cuyo total no es mayor que cero.
            int iEspacio = 0;

            //. IVA
            decimal dTotalIVE = System.Linq.Enumerable.Sum(source, p => p.IVA);
            // Sum over an empty list is 0, so with no rows every tax column in this method is
            // hidden. iEspacio counts the hidden columns and sets the size of each shift that
            // follows.
            if (dTotalIVE > 0)
            {
                // Only this pair is switched back on when its total is positive; the later cells
                // keep whatever visibility they already have.
                this.textBox114.Visible = true;
                this.textBox115.Visible = true;
            }
            else
            {
                this.textBox114.Visible = false;
                iEspacio += 1;
                this.textBox115.Visible = false;
            }

            //. IEPSTrasladado
            decimal dTotalIEPS = System.Linq.Enumerable.Sum(source, p => p.IEPSTrasladado);
            // A negative total counts as empty here too. When IEPS has nothing, the pair governed
            // by the IVA check moves one step left into the gap, and textBox116 and textBox117 are
            // hidden.
            if (dTotalIEPS <= 0)
            {
                this.textBox114.Location = new System.Drawing.PointF(this.textBox114.Location.X - (float)(0.750), this.textBox114.Location.Y);
                this.textBox115.Location = new System.Drawing.PointF(this.textBox115.Location.X - (float)(0.750), this.textBox115.Location.Y);
                this.textBox116.Visible = false;
                iEspacio += 1;
                this.textBox117.Visible = false;
            }

            // Each later pair moves left by 0.75 times the number of columns hidden so far.
            // Example: if IVA and IEPS are both empty, iEspacio is 2 and textBox113 and textBox112
            // move 1.5 left. If ImpuestoLocal is also empty, iEspacio becomes 3 and textBox15 and
            // textBox14 move 2.25.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox113.Location = new System.Drawing.PointF(this.textBox113.Location.X - (float)(0.750), this.textBox113.Location.Y);
                this.textBox112.Location = new System.Drawing.PointF(this.textBox112.Location.X - (float)(0.750), this.textBox112.Location.Y);
            }

            //. ImpuestoLocal
            decimal dTotalImpuestoLocal = System.Linq.Enumerable.Sum(source, p => p.ImpuestoLocal);
            // This check has to come after the shift above, because it raises iEspacio only for
            // the pairs further right.
            if (dTotalImpuestoLocal <= 0)
            {
                this.textBox113.Visible = false;
                iEspacio += 1;
                this.textBox112.Visible = false;
            }

            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox15.Location = new System.Drawing.PointF(this.textBox15.Location.X - (float)(0.750), this.textBox15.Location.Y);
                this.textBox14.Location = new System.Drawing.PointF(this.textBox14.Location.X - (float)(0.750), this.textBox14.Location.Y);
            }

            //. ISRRetenido
            decimal dTotalISRRetenido = System.Linq.Enumerable.Sum(source, p => p.ISRRetenido);
            // Hiding this pair adds one more step to every shift after it.
            if (dTotalISRRetenido <= 0)
            {
                this.textBox15.Visible = false;
                iEspacio += 1;
                this.textBox14.Visible = false;
            }

            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox13.Location = new System.Drawing.PointF(this.textBox13.Location.X - (float)(0.750), this.textBox13.Location.Y);
                this.textBox12.Location = new System.Drawing.PointF(this.textBox12.Location.X - (float)(0.750), this.textBox12.Location.Y);
            }

            //. IVARetenido
            decimal dTotalIVARetenido = System.Linq.Enumerable.Sum(source, p => p.IVARetenido);
            // This is the last tax check, so the count it leaves is the one the final loop uses.
            if (dTotalIVARetenido <= 0)
            {
                this.textBox13.Visible = false;
                iEspacio += 1;
                this.textBox12.Visible = false;
            }

            // These three cells are never hidden; they only move. With all five checks empty, they
            // move 5 × 0.75 = 3.75 left.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox122.Location = new System.Drawing.PointF(this.textBox122.Location.X - (float)(0.750), this.textBox122.Location.Y);
                this.textBox123.Location = new System.Drawing.PointF(this.textBox123.Location.X - (float)(0.750), this.textBox123.Location.Y);
                this.textBox124.Location = new System.Drawing.PointF(this.textBox124.Location.X - (float)(0.750), this.textBox124.Location.Y);
            }
        }

        /// <summary>
        /// Same steps as the handler above, applied to the account footer's cells, with textBox162
        /// as the divisor.
        /// </summary>
        private void groupFooterCuenta_BeforePrint(object sender, System.EventArgs e)
        {
            //. Porcentajes
            if (decimal.Parse(textBox162.Text) != 0)
            {
                decimal dTotalIVA = (decimal.Parse(textBox161.Text) / decimal.Parse(textBox162.Text)) * 100;
                decimal dTotalIVARettenido = (decimal.Parse(textBox158.Text) / decimal.Parse(textBox162.Text)) * 100;
                decimal dTotalISR = (decimal.Parse(textBox157.Text) / decimal.Parse(textBox162.Text)) * 100;
                decimal dTotalReferencia = (decimal.Parse(textBox155.Text) / decimal.Parse(textBox162.Text)) * 100;
                decimal dTotalRegularizacionDIOT = (decimal.Parse(textBox153.Text) / decimal.Parse(textBox162.Text)) * 100;

                this.textBox160.Text = decimal.Round(dTotalIVA, 2).ToString() + "%";
                this.textBox159.Text = decimal.Round(dTotalIVARettenido, 2).ToString() + "%";
                this.textBox156.Text = decimal.Round(dTotalISR, 2).ToString() + "%";
                this.textBox154.Text = decimal.Round(dTotalReferencia, 2).ToString() + "%";
                this.textBox152.Text = decimal.Round(dTotalRegularizacionDIOT, 2).ToString() + "%";
            }
            else
            {
                this.textBox160.Text = "0.00" + "%";
                this.textBox159.Text = "0.00" + "%";
                this.textBox156.Text = "0.00" + "%";
                this.textBox154.Text = "0.00" + "%";
                this.textBox152.Text = "0.00" + "%";
            }

            // As above, the totals come from every row in DataSource, so this footer hides or
            // shows the same tax columns as the other footers.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source =
                (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;

            // Esconder las columnas cuyo total no es mayor que cero.
            int iEspacio = 0;

            //. IVA
            decimal dTotalIVE = System.Linq.Enumerable.Sum(source, p => p.IVA);
            // A positive IVA total makes textBox159 and textBox158 visible again; no later check
            // turns a cell back on.
            if (dTotalIVE > 0)
            {
                this.textBox159.Visible = true;
                this.textBox158.Visible = true;
            }
            else
            {
                this.textBox159.Visible = false;
                iEspacio += 1;
                this.textBox158.Visible = false;
            }

            //. IEPSTrasladado
            decimal dTotalIEPS = System.Linq.Enumerable.Sum(source, p => p.IEPSTrasladado);
            // The IEPS check moves textBox158 and textBox159, the pair governed by the IVA check,
            // and hides textBox160 and textBox161.
            if (dTotalIEPS <= 0)
            {
                this.textBox158.Location = new System.Drawing.PointF(this.textBox158.Location.X - (float)(0.750), this.textBox158.Location.Y);
                this.textBox159.Location = new System.Drawing.PointF(this.textBox159.Location.X - (float)(0.750), this.textBox159.Location.Y);
                this.textBox160.Visible = false;
                iEspacio += 1;
                this.textBox161.Visible = false;
            }

            // The shift grows with the cumulative count, so with two hidden columns textBox156 and
            // textBox157 move 1.5.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox156.Location = new System.Drawing.PointF(this.textBox156.Location.X - (float)(0.750), this.textBox156.Location.Y);
                this.textBox157.Location = new System.Drawing.PointF(this.textBox157.Location.X - (float)(0.750), this.textBox157.Location.Y);
            }

            //. ImpuestoLocal
            decimal dTotalImpuestoLocal = System.Linq.Enumerable.Sum(source, p => p.ImpuestoLocal);
            if (dTotalImpuestoLocal <= 0)
            {
                this.textBox156.Visible = false;
                iEspacio += 1;
                this.textBox157.Visible = false;
            }

            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox154.Location = new System.Drawing.PointF(this.textBox154.Location.X - (float)(0.750), this.textBox154.Location.Y);
                this.textBox155.Location = new System.Drawing.PointF(this.textBox155.Location.X - (float)(0.750), this.textBox155.Location.Y);
            }

            //. ISRRetenido
            decimal dTotalISRRetenido = System.Linq.Enumerable.Sum(source, p => p.ISRRetenido);
            if (dTotalISRRetenido <= 0)
            {
                this.textBox154.Visible = false;
                iEspacio += 1;
                this.textBox155.Visible = false;
            }

            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox152.Location = new System.Drawing.PointF(this.textBox152.Location.X - (float)(0.750), this.textBox152.Location.Y);
                this.textBox153.Location = new System.Drawing.PointF(this.textBox153.Location.X - (float)(0.750), this.textBox153.Location.Y);
            }

            //. IVARetenido
            decimal dTotalIVARetenido = System.Linq.Enumerable.Sum(source, p => p.IVARetenido);
            // This last check fixes how far the trailing cells move.
            if (dTotalIVARetenido <= 0)
            {
                this.textBox152.Visible = false;
                iEspacio += 1;
                this.textBox153.Visible = false;
            }

            // The three trailing cells are only moved, at most 3.75 when all five tax totals are
            // empty.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox151.Location = new System.Drawing.PointF(this.textBox151.Location.X - (float)(0.750), this.textBox151.Location.Y);
                this.textBox164.Location = new System.Drawing.PointF(this.textBox164.Location.X - (float)(0.750), this.textBox164.Location.Y);
                this.textBox165.Location = new System.Drawing.PointF(this.textBox165.Location.X - (float)(0.750), this.textBox165.Location.Y);
            }
        }

        private void groupFooterDocumento_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The vehicle footer uses single cells instead of pairs: each tax check hides one control,
        /// and the later controls shift by 0.75 for each hidden column.
        /// </summary>
        private void groupFooterVehiculo_BeforePrint(object sender, System.EventArgs e)
        {
            //. Porcentajes
            if (decimal.Parse(textBox198.Text) != 0)
            {
                // These ratios are computed only when textBox198 is not zero, and a cell holding a
                // non-numeric text makes decimal.Parse throw.
                decimal dTotalIVA = (decimal.Parse(textBox197.Text) / decimal.Parse(textBox198.Text)) * 100;
                decimal dTotalIVARettenido = (decimal.Parse(textBox196.Text) / decimal.Parse(textBox198.Text)) * 100;
                decimal dTotalISR = (decimal.Parse(textBox195.Text) / decimal.Parse(textBox198.Text)) * 100;
                decimal dTotalReferencia = (decimal.Parse(textBox194.Text) / decimal.Parse(textBox198.Text)) * 100;
                decimal dTotalRegularizacionDIOT = (decimal.Parse(textBox193.Text) / decimal.Parse(textBox198.Text)) * 100;
            }

            // The same cast and whole-list totals as in the other handlers.
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> source =
                (System.Collections.Generic.List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)this.DataSource;

            // Esconder las columnas cuyo total no es mayor que cero.
            int iEspacio = 0;

            //. IVA
            decimal dTotalIVE = System.Linq.Enumerable.Sum(source, p => p.IVA);
            // Unlike the other footers, a positive IVA total does not set textBox196 visible; this
            // branch only hides it.
            if (dTotalIVE <= 0)
            {
                this.textBox196.Visible = false;
                iEspacio += 1;
            }

            //. IEPSTrasladado
            decimal dTotalIEPS = System.Linq.Enumerable.Sum(source, p => p.IEPSTrasladado);
            // textBox196 moves one step left even when the IVA check above has already hidden it.
            if (dTotalIEPS <= 0)
            {
                this.textBox196.Location = new System.Drawing.PointF(this.textBox196.Location.X - (float)(0.750), this.textBox196.Location.Y);
                this.textBox197.Visible = false;
                iEspacio += 1;
            }

            // With IVA and IEPS both empty, iEspacio is 2 and textBox195 moves 1.5.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox195.Location = new System.Drawing.PointF(this.textBox195.Location.X - (float)(0.750), this.textBox195.Location.Y);
            }

            //. ImpuestoLocal
            decimal dTotalImpuestoLocal = System.Linq.Enumerable.Sum(source, p => p.ImpuestoLocal);
            if (dTotalImpuestoLocal <= 0)
            {
                this.textBox195.Visible = false;
                iEspacio += 1;
            }

            // textBox194 moves by the count so far, including an ImpuestoLocal column hidden just
            // above.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox194.Location = new System.Drawing.PointF(this.textBox194.Location.X - (float)(0.750), this.textBox194.Location.Y);
            }

            //. ISRRetenido
            decimal dTotalISRRetenido = System.Linq.Enumerable.Sum(source, p => p.ISRRetenido);
            if (dTotalISRRetenido <= 0)
            {
                this.textBox194.Visible = false;
                iEspacio += 1;
            }

            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox193.Location = new System.Drawing.PointF(this.textBox193.Location.X - (float)(0.750), this.textBox193.Location.Y);
            }

            //. IVARetenido
            decimal dTotalIVARetenido = System.Linq.Enumerable.Sum(source, p => p.IVARetenido);
            if (dTotalIVARetenido <= 0)
            {
                this.textBox193.Visible = false;
                iEspacio += 1;
            }

            // textBox192 and textBox201 are never hidden and end up shifted by the full count, at
            // most 3.75 when all five checks hide their cells.
            for (int x = 0; x < iEspacio; x++)
            {
                this.textBox192.Location = new System.Drawing.PointF(this.textBox192.Location.X - (float)(0.750), this.textBox192.Location.Y);
                this.textBox201.Location = new System.Drawing.PointF(this.textBox201.Location.X - (float)(0.750), this.textBox201.Location.Y);
            }
        }

        #endregion
    }
}
