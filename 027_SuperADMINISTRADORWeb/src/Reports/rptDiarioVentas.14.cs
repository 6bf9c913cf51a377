/*
 * Prepares the daily sales report's three group footers just before each one prints. Each handler
 * turns its footer's amount boxes into percentages of that footer's base amount. It then reads the
 * report's whole DataSource as a list of DiarioVenta rows. For each tax column whose total over
 * all rows is zero or negative, it hides that column's amount and percentage boxes and slides the
 * later columns left. The handlers share no state except DataSource, which must be an
 * IList<DiarioVenta> by the time the footers print.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using SuperADMINISTRADOR.Core;
    using DataDynamics.ActiveReports.DataSources;
    #endregion

    /// <summary>
    /// Daily sales report.
    /// </summary>
    public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Seller footer controls: textBox182 is the base that 183 to 187 are divided by, 190 to
        /// 194 show the matching percentages, and 188 is moved with the trailing column pair.
        /// </summary>
        private TextBox textBox182;
        private TextBox textBox183;
        private TextBox textBox184;
        private TextBox textBox185;
        private TextBox textBox186;
        private TextBox textBox187;
        private TextBox textBox188;
        private TextBox textBox190;
        private TextBox textBox191;
        private TextBox textBox192;
        private TextBox textBox193;
        private TextBox textBox194;
        /// <summary>
        /// Worker footer controls, laid out like the seller set: textBox166 is the base, 167 to 171
        /// are the amounts, 174 to 178 the percentages, and 172 is moved with the trailing pair.
        /// </summary>
        private TextBox textBox166;
        private TextBox textBox167;
        private TextBox textBox168;
        private TextBox textBox169;
        private TextBox textBox170;
        private TextBox textBox171;
        private TextBox textBox172;
        private TextBox textBox174;
        private TextBox textBox175;
        private TextBox textBox176;
        private TextBox textBox177;
        private TextBox textBox178;
        /// <summary>
        /// Footer controls for the UsuarioElabora group: textBox150 is the base, 151 to 155 are the
        /// amounts, 158 to 162 the percentages, and 156 is moved with the trailing pair.
        /// </summary>
        private TextBox textBox150;
        private TextBox textBox151;
        private TextBox textBox152;
        private TextBox textBox153;
        private TextBox textBox154;
        private TextBox textBox155;
        private TextBox textBox156;
        private TextBox textBox158;
        private TextBox textBox159;
        private TextBox textBox160;
        private TextBox textBox161;
        private TextBox textBox162;
        /// <summary>
        /// Trailing control pairs that shift left with the hidden tax columns: 201 and 202 go with
        /// the seller footer, 199 and 200 with the worker footer, 197 and 198 with the
        /// UsuarioElabora footer.
        /// </summary>
        private TextBox textBox201;
        private TextBox textBox202;
        private TextBox textBox199;
        private TextBox textBox200;
        private TextBox textBox197;
        private TextBox textBox198;

        /// <summary>
        /// Fills the percentage boxes of the UsuarioElabora footer, then hides the tax columns with
        /// no total and closes the gaps they leave.
        /// </summary>
        private void groupFooterUsuarioElabora_BeforePrint(object sender, System.EventArgs e) {
            // Decimal.Parse throws if a box does not hold a number in the current culture. A zero
            // base takes the else branch, so there is no division by zero. Example: 16 over a base
            // of 116 gives 13.7931..., which rounds to 13.79 and shows as "13.79%".
            if (Decimal.Parse(textBox150.Text) != 0) {
                textBox158.Text = (Decimal.Round((Decimal.Parse(textBox152.Text) / Decimal.Parse(textBox150.Text)) * 100, 2)).ToString() + "%";
                textBox159.Text = (Decimal.Round((Decimal.Parse(textBox151.Text) / Decimal.Parse(textBox150.Text)) * 100, 2)).ToString() + "%";
                textBox160.Text = (Decimal.Round((Decimal.Parse(textBox153.Text) / Decimal.Parse(textBox150.Text)) * 100, 2)).ToString() + "%";
                textBox161.Text = (Decimal.Round((Decimal.Parse(textBox154.Text) / Decimal.Parse(textBox150.Text)) * 100, 2)).ToString() + "%";
                textBox162.Text = (Decimal.Round((Decimal.Parse(textBox155.Text) / Decimal.Parse(textBox150.Text)) * 100, 2)).ToString() + "%";
            } else {
                textBox158.Text = "0.0%";
                textBox159.Text = "0.0%";
                textBox160.Text = "0.0%";
                textBox161.Text = "0.0%";
                textBox162.Text = "0.0%";
            }
            // These two assignments replace the percentages just computed for 161 and 162. Those
            // boxes end up showing "0.0%" when their amount text is exactly "0.00", and otherwise
            // the amount text itself.
            textBox161.Text = textBox154.Text == "0.00" ? "0.0%" : textBox154.Text;
            textBox162.Text = textBox155.Text == "0.00" ? "0.0%" : textBox155.Text;

            // The cast throws InvalidCastException if DataSource is not an IList<DiarioVenta>. The
            // sums cover every row in the report, not just this group, so every footer instance
            // makes the same show-or-hide choice.
            IList<DiarioVenta> lst = (IList<DiarioVenta>)DataSource;
            // j counts the tax columns hidden so far. Each later column moves 0.85 to the left
            // once for each hidden column before it.
            int j = 0;
            // When the IEPS total is not positive, its boxes (152 and 158) are hidden and the IVA
            // boxes (151 and 159) move 0.85 left to take their place.
            if (lst.Sum(p=>p.IEPSTrasladado) <= 0) {
                j++;
                textBox151.Location = new PointF(textBox151.Location.X - 0.85f, textBox151.Location.Y);
                textBox159.Location = new PointF(textBox159.Location.X - 0.85f, textBox159.Location.Y);
                textBox152.Visible = false;
                textBox158.Visible = false;
            }

            // The IVA boxes may already have moved in the step above. They are hidden after the
            // move, so the earlier shift does no harm.
            if (lst.Sum(p => p.IVA) <= 0) {
                j++;
                textBox151.Visible = false;
                textBox159.Visible = false;
            }
            // The local-tax boxes move once for each hidden column to their left. Example: with
            // IEPS and IVA both hidden, j is 2 and they move 1.7 left.
            for (int i = 0; i < j; i++){
                textBox153.Location = new PointF(textBox153.Location.X - 0.85f, textBox153.Location.Y);
                textBox160.Location = new PointF(textBox160.Location.X - 0.85f, textBox160.Location.Y);
            }
            // Each column is moved before its own total is checked, so a column may be moved and
            // then hidden. Only the count in j affects the columns after it.
            var impuestoLocal = lst.Sum(p => p.ImpuestoLocal);
            if (impuestoLocal <= 0) {
                j++;
                textBox153.Visible = false;
                textBox160.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox154.Location = new PointF(textBox154.Location.X - 0.85f, textBox154.Location.Y);
                textBox161.Location = new PointF(textBox161.Location.X - 0.85f, textBox161.Location.Y);
            }
            var isrRetenido = lst.Sum(p => p.ISRRetenido);
            if (isrRetenido <= 0) {
                j++;
                textBox154.Visible = false;
                textBox161.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox155.Location = new PointF(textBox155.Location.X - 0.85f, textBox155.Location.Y);
                textBox162.Location = new PointF(textBox162.Location.X - 0.85f, textBox162.Location.Y);
            }
            var ivaRetenidoTot = lst.Sum(p => p.IVARetenidoTot);
            if (ivaRetenidoTot <= 0) {
                j++;
                textBox155.Visible = false;
                textBox162.Visible = false;
            }
            // The trailing boxes move by the total number of hidden tax columns. If all five
            // totals are not positive, j is 5 and each box moves 4.25 left.
            for (int i = 0; i < j; i++)
            {
                textBox156.Location = new PointF(textBox156.Location.X - 0.85f, textBox156.Location.Y);
                textBox198.Location = new PointF(textBox198.Location.X - 0.85f, textBox198.Location.Y);
                textBox197.Location = new PointF(textBox197.Location.X - 0.85f, textBox197.Location.Y);                
            }
        }

        /// <summary>
        /// Runs the same percentage and layout steps as the UsuarioElabora handler, using the
        /// worker footer's controls with textBox166 as the base.
        /// </summary>
        private void groupFooterTrabajador_BeforePrint(object sender, System.EventArgs e) {
            // A zero base shows "0.0%" in every percentage box. A box whose text is not a number
            // makes Decimal.Parse throw.
            if (Decimal.Parse(textBox166.Text) != 0){
                textBox174.Text = (Decimal.Round((Decimal.Parse(textBox168.Text) / Decimal.Parse(textBox166.Text)) * 100, 2)).ToString() + "%";
                textBox175.Text = (Decimal.Round((Decimal.Parse(textBox167.Text) / Decimal.Parse(textBox166.Text)) * 100, 2)).ToString() + "%";
                textBox176.Text = (Decimal.Round((Decimal.Parse(textBox169.Text) / Decimal.Parse(textBox166.Text)) * 100, 2)).ToString() + "%";
                textBox177.Text = (Decimal.Round((Decimal.Parse(textBox170.Text) / Decimal.Parse(textBox166.Text)) * 100, 2)).ToString() + "%";
                textBox178.Text = (Decimal.Round((Decimal.Parse(textBox171.Text) / Decimal.Parse(textBox166.Text)) * 100, 2)).ToString() + "%";
            } else {
                textBox174.Text = "0.0%";
                textBox175.Text = "0.0%";
                textBox176.Text = "0.0%";
                textBox177.Text = "0.0%";
                textBox178.Text = "0.0%";
            }
            // Replaces the computed percentages for 177 and 178 with "0.0%" or the amount text,
            // depending on whether the amount text is exactly "0.00".
            textBox177.Text = textBox170.Text == "0.00" ? "0.0%" : textBox170.Text;
            textBox178.Text = textBox171.Text == "0.00" ? "0.0%" : textBox171.Text;

            // The totals come from the whole DataSource, so every worker footer shows or hides the
            // same columns.
            IList<DiarioVenta> lst = (IList<DiarioVenta>)DataSource;
            int j = 0;
            if (lst.Sum(p => p.IEPSTrasladado) <= 0) {
                j++;
                textBox167.Location = new PointF(textBox167.Location.X - 0.85f, textBox167.Location.Y);
                textBox175.Location = new PointF(textBox175.Location.X - 0.85f, textBox175.Location.Y);
                textBox168.Visible = false;
                textBox174.Visible = false;
            }

            if (lst.Sum(p => p.IVA) <= 0) {
                j++;
                textBox167.Visible = false;
                textBox175.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox169.Location = new PointF(textBox169.Location.X - 0.85f, textBox169.Location.Y);
                textBox176.Location = new PointF(textBox176.Location.X - 0.85f, textBox176.Location.Y);
            }
            var impuestoLocal = lst.Sum(p => p.ImpuestoLocal);
            if (impuestoLocal <= 0) {
                j++;
                textBox169.Visible = false;
                textBox176.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox170.Location = new PointF(textBox170.Location.X - 0.85f, textBox170.Location.Y);
                textBox177.Location = new PointF(textBox177.Location.X - 0.85f, textBox177.Location.Y);
            }
            var isrRetenido = lst.Sum(p => p.ISRRetenido);
            if (isrRetenido <= 0) {
                j++;
                textBox170.Visible = false;
                textBox177.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox171.Location = new PointF(textBox171.Location.X - 0.85f, textBox171.Location.Y);
                textBox178.Location = new PointF(textBox178.Location.X - 0.85f, textBox178.Location.Y);
            }
            var ivaRetenidoTot = lst.Sum(p => p.IVARetenidoTot);
            if (ivaRetenidoTot <= 0) {
                j++;
                textBox171.Visible = false;
                textBox178.Visible = false;
            }
            // Moves the worker footer's trailing boxes 0.85 left for each hidden tax column.
            for (int i = 0; i < j; i++)
            {
                textBox172.Location = new PointF(textBox172.Location.X - 0.85f, textBox172.Location.Y);
                textBox200.Location = new PointF(textBox200.Location.X - 0.85f, textBox200.Location.Y);
                textBox199.Location = new PointF(textBox199.Location.X - 0.85f, textBox199.Location.Y);
            }
        }

        /// <summary>
        /// Runs the same steps for the seller footer, with textBox182 as the base and 183 to 187 as
        /// the amounts whose shares go into 190 to 194.
        /// </summary>
        private void groupFooterVendedor_BeforePrint(object sender, System.EventArgs e) {
            if (Decimal.Parse(textBox182.Text) != 0){
                textBox190.Text = (Decimal.Round((Decimal.Parse(textBox184.Text) / Decimal.Parse(textBox182.Text))*100, 2)).ToString()+"%";
                textBox191.Text = (Decimal.Round((Decimal.Parse(textBox183.Text) / Decimal.Parse(textBox182.Text))*100, 2)).ToString()+"%";
                textBox192.Text = (Decimal.Round((Decimal.Parse(textBox185.Text) / Decimal.Parse(textBox182.Text))*100, 2)).ToString()+"%";
                textBox193.Text = (Decimal.Round((Decimal.Parse(textBox186.Text) / Decimal.Parse(textBox182.Text))*100, 2)).ToString() + "%";
                textBox194.Text = (Decimal.Round((Decimal.Parse(textBox187.Text) / Decimal.Parse(textBox182.Text))*100, 2)).ToString() + "%";
            } else {
                textBox190.Text = "0.0%";
                textBox191.Text = "0.0%";
                textBox192.Text = "0.0%";
                textBox193.Text = "0.0%";
                textBox194.Text = "0.0%";
            }
            // As in the other footers, boxes 193 and 194 finally show "0.0%" or the raw amount
            // text of 186 and 187, not the percentages computed above.
            textBox193.Text = textBox186.Text == "0.00" ? "0.0%" : textBox186.Text;
            textBox194.Text = textBox187.Text == "0.00" ? "0.0%" : textBox187.Text;

            IList<DiarioVenta> lst = (IList<DiarioVenta>)DataSource;
            int j = 0;
            // The tax checks run in the same order as in the other handlers (IEPS, IVA, local tax,
            // ISR retained, IVA retained), because each check's shift depends on how many earlier
            // columns were hidden.
            if (lst.Sum(p => p.IEPSTrasladado) <= 0) {
                j++;
                textBox183.Location = new PointF(textBox183.Location.X-0.85f, textBox183.Location.Y);
                textBox191.Location = new PointF(textBox191.Location.X-0.85f, textBox191.Location.Y);
                textBox184.Visible = false;
                textBox190.Visible = false;
            }

            if (lst.Sum(p => p.IVA) <= 0) {
                j++;
                textBox183.Visible = false;
                textBox191.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox185.Location = new PointF(textBox185.Location.X - 0.85f, textBox185.Location.Y);
                textBox192.Location = new PointF(textBox192.Location.X - 0.85f, textBox192.Location.Y);
            }
            var impuestoLocal =  lst.Sum(p => p.ImpuestoLocal);
            if (impuestoLocal <= 0) {
                j++;
                textBox185.Visible = false;
                textBox192.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox186.Location = new PointF(textBox186.Location.X - 0.85f, textBox186.Location.Y);
                textBox193.Location = new PointF(textBox193.Location.X - 0.85f, textBox193.Location.Y);
            }
            var isrRetenido = lst.Sum(p => p.ISRRetenido);
            if (isrRetenido <= 0) {
                j++;
                textBox186.Visible = false;
                textBox193.Visible = false;
            }
            for (int i = 0; i < j; i++) {
                textBox187.Location = new PointF(textBox187.Location.X - 0.85f, textBox187.Location.Y);
                textBox194.Location = new PointF(textBox194.Location.X - 0.85f, textBox194.Location.Y);
            }
            var ivaRetenidoTot = lst.Sum(p => p.IVARetenidoTot);
            if (ivaRetenidoTot <= 0) {
                j++;
                textBox187.Visible = false;
                textBox194.Visible = false;
            }
            // Moves the seller footer's trailing boxes 188, 202 and 201 left by 0.85 for each
            // hidden tax column, so they stay next to the last visible column.
            for (int i = 0; i < j; i++)
            {
                textBox188.Location = new PointF(textBox188.Location.X - 0.85f, textBox188.Location.Y);
                textBox202.Location = new PointF(textBox202.Location.X - 0.85f, textBox202.Location.Y);
                textBox201.Location = new PointF(textBox201.Location.X - 0.85f, textBox201.Location.Y);
            }
        }
    }
}
