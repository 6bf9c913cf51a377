/*
 * Fills in and lays out the summary rows of three report group footers just before each footer
 * prints. Each handler divides several totals already shown in text boxes by a base total to get
 * percentages. It then sums five tax columns over the whole list bound as the report's DataSource.
 * A tax column whose sum is zero or below is hidden, and a running count of hidden columns sets
 * how far each later column and the trailing boxes move left, 0.75 per hidden column, so the
 * remaining columns close the gap. The handlers share no state besides the report's controls and
 * data source.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.Linq;
    using SuperADMINISTRADOR.Core;
    
    public partial class rptDiarioComprasSQLFechaFactProv : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Runs before this group footer prints, with textBox118 as the base for all five
        /// percentages. Each parsed box must hold a plain number in the current culture, or
        /// decimal.Parse throws.
        /// </summary>
        private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e) {
            // Each share is part / base * 100. For example, 250 in textBox117 against 1000 in
            // textBox118 gives 25, which shows as 25.00% after rounding to two places. A zero base
            // yields 0 instead of dividing by zero.
            var porCredi = decimal.Parse(textBox118.Text) != 0 ? (decimal.Parse(textBox117.Text) / decimal.Parse(textBox118.Text)) * 100 : 0;
            var porConta = decimal.Parse(textBox118.Text) != 0 ? (decimal.Parse(textBox114.Text) / decimal.Parse(textBox118.Text)) * 100 : 0;
            var porDev = decimal.Parse(textBox118.Text) != 0 ? (decimal.Parse(textBox113.Text) / decimal.Parse(textBox118.Text)) * 100 : 0;
            var porDesc = decimal.Parse(textBox118.Text) != 0 ? (decimal.Parse(textBox15.Text) / decimal.Parse(textBox118.Text)) * 100 : 0;
            var porTran = decimal.Parse(textBox118.Text) != 0 ? (decimal.Parse(textBox13.Text) / decimal.Parse(textBox118.Text)) * 100 : 0;
            if(decimal.Parse(textBox118.Text) != 0) {
                textBox116.Text = decimal.Round(porCredi, 2) + "%";
                textBox115.Text = decimal.Round(porConta, 2) + "%";
                textBox112.Text = decimal.Round(porDev, 2) + "%";
                textBox14.Text = decimal.Round(porDesc, 2) + "%";
                textBox12.Text = decimal.Round(porTran, 2) + "%";
            } else {
                // With a zero base, every percentage box gets the fixed text 0.00% instead of a
                // computed value.
                textBox116.Text = "0.00%";
                textBox115.Text = "0.00%";
                textBox112.Text = "0.00%";
                textBox14.Text = "0.00%";
                textBox12.Text = "0.00%";
            }
            // Visibility is decided from sums over every row in the data source, not just this
            // group's rows. The cast throws if DataSource is not a List<rptDiariodeCompra>. An
            // empty list sums to 0, so every tax column is hidden.
            var Data = (List<rptDiariodeCompra>)this.DataSource;
            // cont counts the tax columns hidden so far and is never reset, so each later shift
            // loop moves its boxes by the total hidden before it.
            int cont = 0;
            decimal IVA = Data.Sum(p => p.IVA);
            if(IVA > 0) {
                textBox114.Visible = true;
                textBox115.Visible = true;
            } else {
                textBox114.Visible = false;
                cont++;
                textBox115.Visible = false;
            }
            decimal IEPS = Data.Sum(p => p.IEPSTrasladado);
            if(IEPS > 0) {

            } else {
                // When the IEPS sum is not positive, the 114/115 pair moves one step left and the
                // 116/117 pair is hidden, which adds one to the count.
                textBox114.Location = new System.Drawing.PointF(textBox114.Location.X - 0.75f, textBox114.Location.Y);
                textBox115.Location = new System.Drawing.PointF(textBox115.Location.X - 0.75f, textBox115.Location.Y);

                textBox116.Visible = false;
                cont++;
                textBox117.Visible = false;
            }
            // Worked example: if both the IVA and IEPS sums are zero, cont is 2 and this pair
            // moves 1.5 left. If only one of them is zero, it moves 0.75.
            for (int i = 0; i < cont; i++) {
                textBox113.Location = new PointF(textBox113.Location.X - 0.75f, textBox113.Location.Y);
                textBox112.Location = new PointF(textBox112.Location.X - 0.75f, textBox112.Location.Y);
            }
            var ImpLoc = Data.Sum(p => p.ImpuestoLocal);
            // Each remaining tax column follows the same pattern. Its pair is hidden when the sum
            // is not positive, cont goes up by one, and the next pair shifts by cont * 0.75.
            if(ImpLoc > 0) {

            } else {
                textBox113.Visible = false;
                cont++;
                textBox112.Visible = false;
            }
            for (int i = 0; i < cont; i++) {
                textBox15.Location = new PointF(textBox15.Location.X - 0.75f, textBox15.Location.Y);
                textBox14.Location = new PointF(textBox14.Location.X - 0.75f, textBox14.Location.Y);
            }
            // The ISR check runs after the local-tax shift, so a hidden ISR column only affects
            // the boxes placed after it.
            var ISR = Data.Sum(p => p.ISRRetenido);
            if(ISR > 0) {

            } else {
                textBox15.Visible = false;
                cont++;
                textBox14.Visible = false;
            }
            for (int i = 0; i < cont; i++) {
                textBox13.Location = new PointF(textBox13.Location.X - 0.75f, textBox13.Location.Y);
                textBox12.Location = new PointF(textBox12.Location.X - 0.75f, textBox12.Location.Y);
            }
            var IVAR = Data.Sum(p => p.IVARetenido);
            if(IVAR > 0) {

            } else {
                textBox13.Visible = false;
                cont++;
                textBox12.Visible = false;
            }
            // After all five checks, the trailing three boxes move left by the full count. With
            // every tax sum at zero, cont is 5 and they move 3.75.
            for (int i = 0; i < cont; i++) {
                textBox122.Location = new PointF(textBox122.Location.X - 0.75f, textBox122.Location.Y);
                textBox123.Location = new PointF(textBox123.Location.X - 0.75f, textBox123.Location.Y);
                textBox124.Location = new PointF(textBox124.Location.X - 0.75f, textBox124.Location.Y);
            }
        }

        /// <summary>
        /// Repeats the steps of the handler above for this footer's controls, with textBox162 as
        /// the percentage base.
        /// </summary>
        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e) {
            var porCredi = decimal.Parse(textBox162.Text) != 0 ? (decimal.Parse(textBox161.Text) / decimal.Parse(textBox162.Text)) * 100 : 0;
            var porConta = decimal.Parse(textBox162.Text) != 0 ? (decimal.Parse(textBox158.Text) / decimal.Parse(textBox162.Text)) * 100 : 0;
            var porDev = decimal.Parse(textBox162.Text) != 0 ? (decimal.Parse(textBox157.Text) / decimal.Parse(textBox162.Text)) * 100 : 0;
            var porDesc = decimal.Parse(textBox162.Text) != 0 ? (decimal.Parse(textBox155.Text) / decimal.Parse(textBox162.Text)) * 100 : 0;
            var porTran = decimal.Parse(textBox162.Text) != 0 ? (decimal.Parse(textBox153.Text) / decimal.Parse(textBox162.Text)) * 100 : 0;
            // The zero-base branch writes 0.00% to all five percentage boxes, as in the handler
            // above.
            if(decimal.Parse(textBox162.Text) != 0) {
                textBox160.Text = decimal.Round(porCredi, 2) + "%";
                textBox159.Text = decimal.Round(porConta, 2) + "%";
                textBox156.Text = decimal.Round(porDev, 2) + "%";
                textBox154.Text = decimal.Round(porDesc, 2) + "%";
                textBox152.Text = decimal.Round(porTran, 2) + "%";
            } else {
                textBox160.Text = "0.00%";
                textBox159.Text = "0.00%";
                textBox156.Text = "0.00%";
                textBox154.Text = "0.00%";
                textBox152.Text = "0.00%";
            }
            // Same whole-list sums as above, so this footer shows or hides exactly the same tax
            // columns as the other footers.
            var Data = (List<rptDiariodeCompra>)this.DataSource;
            int cont = 0;
            decimal IVA = Data.Sum(p => p.IVA);
            if(IVA > 0) {
                textBox159.Visible = true;
                textBox158.Visible = true;
            } else {
                textBox159.Visible = false;
                cont++;
                textBox158.Visible = false;
            }
            decimal IEPS = Data.Sum(p => p.IEPSTrasladado);
            if(IEPS > 0) {

            } else {
                // A non-positive IEPS sum shifts the 158/159 pair left one step and hides the
                // 160/161 pair.
                textBox158.Location = new System.Drawing.PointF(textBox158.Location.X - 0.75f, textBox158.Location.Y);
                textBox159.Location = new System.Drawing.PointF(textBox159.Location.X - 0.75f, textBox159.Location.Y);

                textBox160.Visible = false;
                cont++;
                textBox161.Visible = false;
            }
            for (int i = 0; i < cont; i++) {
                textBox156.Location = new PointF(textBox156.Location.X - 0.75f, textBox156.Location.Y);
                textBox157.Location = new PointF(textBox157.Location.X - 0.75f, textBox157.Location.Y);
            }
            var ImpLoc = Data.Sum(p => p.ImpuestoLocal);
            if(ImpLoc > 0) {

            } else {
                textBox156.Visible = false;
                cont++;
                textBox157.Visible = false;
            }
            for (int i = 0; i < cont; i++) {
                textBox154.Location = new PointF(textBox154.Location.X - 0.75f, textBox154.Location.Y);
                textBox155.Location = new PointF(textBox155.Location.X - 0.75f, textBox155.Location.Y);
            }
            var ISR = Data.Sum(p => p.ISRRetenido);
            if(ISR > 0) {

            } else {
                textBox154.Visible = false;
                cont++;
                textBox155.Visible = false;
            }
            for (int i = 0; i < cont; i++) {
                textBox152.Location = new PointF(textBox152.Location.X - 0.75f, textBox152.Location.Y);
                textBox153.Location = new PointF(textBox153.Location.X - 0.75f, textBox153.Location.Y);
            }
            var IVAR = Data.Sum(p => p.IVARetenido);
            if(IVAR > 0) {

            } else {
                textBox152.Visible = false;
                cont++;
                textBox153.Visible = false;
            }
            // For example, with the IVA and IVARetenido sums at zero and the rest positive, cont
            // is 2 here, so textBox151, textBox164 and textBox165 each move 1.5 left.
            for (int i = 0; i < cont; i++) {
                textBox151.Location = new PointF(textBox151.Location.X - 0.75f, textBox151.Location.Y);
                textBox164.Location = new PointF(textBox164.Location.X - 0.75f, textBox164.Location.Y);
                textBox165.Location = new PointF(textBox165.Location.X - 0.75f, textBox165.Location.Y);
            }
        }

        private void groupFooterDocumento_Format(object sender, EventArgs e) {

        }

        /// <summary>
        /// Runs the same column-hiding sequence for this footer, but with a single box per tax
        /// column instead of a value and percentage pair.
        /// </summary>
        private void groupFooterVehiculo_BeforePrint(object sender, EventArgs e) {
            // Each share is computed here as part / textBox198 * 100, with the same zero-base
            // guard as the other handlers.
            var porCredi = decimal.Parse(textBox198.Text) != 0 ? (decimal.Parse(textBox197.Text) / decimal.Parse(textBox198.Text)) * 100 : 0;
            var porConta = decimal.Parse(textBox198.Text) != 0 ? (decimal.Parse(textBox196.Text) / decimal.Parse(textBox198.Text)) * 100 : 0;
            var porDev = decimal.Parse(textBox198.Text) != 0 ? (decimal.Parse(textBox195.Text) / decimal.Parse(textBox198.Text)) * 100 : 0;
            var porDesc = decimal.Parse(textBox198.Text) != 0 ? (decimal.Parse(textBox194.Text) / decimal.Parse(textBox198.Text)) * 100 : 0;
            var porTran = decimal.Parse(textBox198.Text) != 0 ? (decimal.Parse(textBox193.Text) / decimal.Parse(textBox198.Text)) * 100 : 0;
            var Data = (List<rptDiariodeCompra>)this.DataSource;
            int cont = 0;
            decimal IVA = Data.Sum(p => p.IVA);
            // Only the hide branch exists. A positive sum leaves the box's current visibility
            // unchanged.
            if(IVA <= 0) {
                textBox196.Visible = false;
                cont++;
            }
            decimal IEPS = Data.Sum(p => p.IEPSTrasladado);
            if(IEPS <= 0) {
                // A non-positive IEPS sum moves textBox196 one step left, hides textBox197, and
                // counts toward the later shifts.
                textBox196.Location = new System.Drawing.PointF(textBox196.Location.X - 0.75f, textBox196.Location.Y);
                textBox197.Visible = false;
                cont++;
            }
            for (int i = 0; i < cont; i++) {
                textBox195.Location = new PointF(textBox195.Location.X - 0.75f, textBox195.Location.Y);
            }
            var ImpLoc = Data.Sum(p => p.ImpuestoLocal);
            // The local-tax box is hidden after it has already been shifted by the IVA and IEPS
            // count, and then it adds its own step.
            if(ImpLoc <= 0) {
                textBox195.Visible = false;
                cont++;
            }
            for (int i = 0; i < cont; i++) {
                textBox194.Location = new PointF(textBox194.Location.X - 0.75f, textBox194.Location.Y);
            }
            var ISR = Data.Sum(p => p.ISRRetenido);
            if(ISR <= 0) {
                textBox194.Visible = false;
                cont++;
            }
            for (int i = 0; i < cont; i++) {
                textBox193.Location = new PointF(textBox193.Location.X - 0.75f, textBox193.Location.Y);
            }
            var IVAR = Data.Sum(p => p.IVARetenido);
            if(IVAR <= 0) {
                textBox193.Visible = false;
                cont++;
            }
            // The last two boxes move by the full hidden count, anywhere from 0 to 3.75.
            for (int i = 0; i < cont; i++) {
                textBox192.Location = new PointF(textBox192.Location.X - 0.75f, textBox192.Location.Y);
                textBox201.Location = new PointF(textBox201.Location.X - 0.75f, textBox201.Location.Y);
            }
        }
    }
}
