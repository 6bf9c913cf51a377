/*
 * Fills in the tax-percentage boxes of three group footers in a purchases-journal ActiveReport,
 * and collapses tax columns that carry no amount. Each handler runs before its footer prints. It
 * reads the footer's summary text boxes, divides each of five tax totals by a base total, and
 * writes each result rounded to two places with a "%" suffix. It then sums five tax fields over
 * the whole DataSource list, hides text-box pairs whose sum is zero or negative, and moves later
 * columns left by 0.750 for each pair hidden so far. The three handlers follow identical steps on
 * different text boxes and share only the report's DataSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQL : ActiveReport
    {
        /// <summary>
        /// Runs before groupFooterProveedor prints. textBox85 is the divisor, textBox86–90 are the
        /// numerators, and textBox93–97 receive the percentages.
        /// </summary>
        private void groupFooterProveedor_BeforePrint(object sender, EventArgs e)
        {
            // The zero test guards every division below. decimal.Parse uses the current culture
            // and throws FormatException on an empty or non-numeric Text, so each summary box must
            // already hold a number when this fires.
            if (decimal.Parse(textBox85.Text) != 0) {
                var porcIVA = (Decimal.Parse(textBox87.Text) / Decimal.Parse(textBox85.Text)) * 100;
                var porcIEPS = (Decimal.Parse(textBox86.Text) / Decimal.Parse(textBox85.Text)) * 100;
                var porcISR = (Decimal.Parse(textBox88.Text) / Decimal.Parse(textBox85.Text)) * 100;
                var porcIvaRetenido = (Decimal.Parse(textBox89.Text) / Decimal.Parse(textBox85.Text)) * 100;
                var porcIsrRetenido = (Decimal.Parse(textBox90.Text) / Decimal.Parse(textBox85.Text)) * 100;
                // Worked example: 1.00 over a base of 3.00 gives 33.333… × 100, which
                // Decimal.Round turns into 33.33, shown as "33.33%". Decimal.Round with no mode
                // rounds half to even.
                textBox93.Text = Decimal.Round(porcIVA, 2).ToString() + "%";
                textBox94.Text = Decimal.Round(porcIEPS, 2).ToString() + "%";
                textBox95.Text = Decimal.Round(porcISR, 2).ToString() + "%";
                textBox96.Text = Decimal.Round(porcIvaRetenido, 2).ToString() + "%";
                textBox97.Text = Decimal.Round(porcIsrRetenido, 2).ToString() + "%";
            }
            else{
                // With a zero base, every percentage shows "0.00%" rather than dividing by zero.
                textBox93.Text = "0.00%";
                textBox94.Text = "0.00%";
                textBox95.Text = "0.00%";
                textBox96.Text = "0.00%";
                textBox97.Text = "0.00%";
            }
            // This is an exact string match, so only a box that reads literally "0.00" forces its
            // percentage to "0.00%". A box that reads "0" or "-0.00" keeps whatever was computed
            // above.
            if (textBox89.Text == "0.00") {
                textBox96.Text = "0.00%";
            }
            if (textBox90.Text == "0.00") {
                textBox97.Text = "0.00%";
            }

             // The explicit cast requires DataSource to be a List<rptDiariodeCompra>; any other
             // type throws InvalidCastException. The sums below cover every row in that list, not
             // just the current group, so the same columns are hidden in every footer instance.
             IList<rptDiariodeCompra> poll = (List<rptDiariodeCompra>)DataSource;
             // cnt counts the pairs hidden so far, and each later column shifts left by cnt ×
             // 0.750.
             var cnt = 0;
             decimal result = poll.Sum(p => p.IVA);

             // When the IVA total across all rows is zero or negative, this hides the
             // textBox86/textBox94 pair.
             if (result <= 0)
             {
                 textBox86.Visible = false;
                 cnt++;
                 textBox94.Visible = false;
             }

             // When the IEPSTrasladado total is zero or negative, textBox86/94 move left by one
             // step, and the textBox87/93 pair is hidden.
             decimal result2 = poll.Sum(p => p.IEPSTrasladado );
             if (result2 <= 0){
                 textBox86.Location = new System.Drawing.PointF(textBox86.Location.X - 0.750f, textBox86.Location.Y);
                 textBox94.Location = new System.Drawing.PointF(textBox94.Location.X - 0.750f, textBox94.Location.Y);
                 textBox87.Visible = false;
                 cnt++;
                 textBox93.Visible = false;
             }

             // Worked example: IVA sum 0 and IEPSTrasladado sum positive gives cnt = 1, so
             // textBox88/95 move left by 0.750. If both sums are 0, cnt = 2 and they move 1.500.
             for (var c = 0; c < cnt; c++)
             {
                 textBox88.Location = new System.Drawing.PointF(textBox88.Location.X - 0.750f, textBox88.Location.Y);
                 textBox95.Location = new System.Drawing.PointF(textBox95.Location.X - 0.750f, textBox95.Location.Y);
             }

             decimal result3 = poll.Sum(p => p.ImpuestoLocal);
             if (result3 <= 0)
             {
                 textBox88.Visible = false;
                 cnt++;
                 textBox95.Visible = false;
             }

             // This runs after the ImpuestoLocal check, so cnt may have grown by one. textBox89/96
             // therefore move left by all pairs hidden so far, between 0 and 3 steps.
             for (var c = 0; c < cnt; c++)
             {
                 textBox89.Location = new System.Drawing.PointF(textBox89.Location.X - 0.750f, textBox89.Location.Y);
                 textBox96.Location = new System.Drawing.PointF(textBox96.Location.X - 0.750f, textBox96.Location.Y);
             }

             decimal result4 = poll.Sum(p => p.ISRRetenido);
             if (result4 <= 0)
             {
                 textBox89.Visible = false;
                 cnt++;
                 textBox96.Visible = false;
             }

             // textBox90/97 shift by the running count after the ISRRetenido check, between 0 and
             // 4 steps.
             for (var c = 0; c < cnt; c++)
             {
                 textBox90.Location = new System.Drawing.PointF(textBox90.Location.X - 0.750f, textBox90.Location.Y);
                 textBox97.Location = new System.Drawing.PointF(textBox97.Location.X - 0.750f, textBox97.Location.Y);

             }

             decimal result5 = poll.Sum(p => p.IVARetenido);
             if (result5 <= 0)
             {
                 textBox90.Visible = false;
                 cnt++;
                 textBox97.Visible = false;
             }
             // The trailing boxes textBox91, 102 and 103 shift by the final count, up to 5 × 0.750
             // = 3.750 when all five sums are non-positive.
             for (var c = 0; c < cnt; c++)
             {

                 textBox91.Location = new System.Drawing.PointF(textBox91.Location.X - 0.750f, textBox91.Location.Y);
                 textBox102.Location = new System.Drawing.PointF(textBox102.Location.X - 0.750f, textBox102.Location.Y);
                 textBox103.Location = new System.Drawing.PointF(textBox103.Location.X - 0.750f, textBox103.Location.Y);
             }

        }

        /// <summary>
        /// Same sequence as the Proveedor handler for groupFooterDocumento. textBox10 is the
        /// divisor, textBox45, 47, 48, 49 and 50 are the numerators, and textBox57–61 receive the
        /// percentages.
        /// </summary>
        private void groupFooterDocumento_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox10.Text) != 0)
            {
                var porcIVA = (Decimal.Parse(textBox47.Text) / Decimal.Parse(textBox10.Text)) * 100;
                var porcIEPS = (Decimal.Parse(textBox45.Text) / Decimal.Parse(textBox10.Text)) * 100;
                var porcISR = (Decimal.Parse(textBox48.Text) / Decimal.Parse(textBox10.Text)) * 100;
                var porcIvaRetenido = (Decimal.Parse(textBox49.Text) / Decimal.Parse(textBox10.Text)) * 100;
                var porcIsrRetenido = (Decimal.Parse(textBox50.Text) / Decimal.Parse(textBox10.Text)) * 100;
                textBox57.Text = Decimal.Round(porcIVA, 2).ToString() + "%";
                textBox58.Text = Decimal.Round(porcIEPS, 2).ToString() + "%";
                textBox59.Text = Decimal.Round(porcISR, 2).ToString() + "%";
                textBox60.Text = Decimal.Round(porcIvaRetenido, 2).ToString() + "%";
                textBox61.Text = Decimal.Round(porcIsrRetenido, 2).ToString() + "%";
            }
            else
            {
                textBox57.Text = "0.00%";
                textBox58.Text = "0.00%";
                textBox59.Text = "0.00%";
                textBox60.Text = "0.00%";
                textBox61.Text = "0.00%";
            }

            // These exact "0.00" matches override only the two percentages placed in textBox60 and
            // textBox61.
            if (textBox49.Text == "0.00") { textBox60.Text = "0.00%"; }
            if (textBox50.Text == "0.00") { textBox61.Text = "0.00%"; }




            // The same whole-list sums as in the Proveedor footer decide visibility here, so both
            // footers hide the same columns for a given data set.
            IList<rptDiariodeCompra> poll = (List<rptDiariodeCompra>)DataSource;
            var cnt = 0;
            decimal result = poll.Sum(p => p.IVA);

            if (result <= 0)
            {
                textBox45.Visible = false;
                cnt++;
                textBox58.Visible = false;
            }

            decimal result2 = poll.Sum(p => p.IEPSTrasladado);
            if (result2 <= 0) {
                // textBox45/58 shift one step regardless of cnt. Every later column below shifts
                // by the running cnt instead.
                textBox45.Location = new System.Drawing.PointF(textBox45.Location.X - 0.750f, textBox45.Location.Y);
                textBox58.Location = new System.Drawing.PointF(textBox58.Location.X - 0.750f, textBox58.Location.Y);
                textBox47.Visible = false;
                cnt++;
                textBox57.Visible = false;
            }

            for (var c = 0; c < cnt; c++) {
                textBox48.Location = new System.Drawing.PointF(textBox48.Location.X - 0.750f, textBox48.Location.Y);
                textBox59.Location = new System.Drawing.PointF(textBox59.Location.X - 0.750f, textBox59.Location.Y);
            }

            decimal result3 = poll.Sum(p => p.ImpuestoLocal);
            if (result3 <= 0)
            {
                textBox48.Visible = false;
                cnt++;
                textBox59.Visible = false;

            }


            // textBox49/60 move by cnt after the ImpuestoLocal check. Example: if only the
            // ImpuestoLocal sum is non-positive, cnt = 1, so they move 0.750.
            for (var c = 0; c < cnt; c++) {
                textBox49.Location = new System.Drawing.PointF(textBox49.Location.X - 0.750f, textBox49.Location.Y);
                textBox60.Location = new System.Drawing.PointF(textBox60.Location.X - 0.750f, textBox60.Location.Y);
            }


            decimal result4 = poll.Sum(p => p.ISRRetenido);
            if (result4 <= 0)
            {
                textBox49.Visible = false;
                cnt++;
                textBox60.Visible = false;
            }

            for (var c = 0; c < cnt; c++) {
                textBox50.Location = new System.Drawing.PointF(textBox50.Location.X - 0.750f, textBox50.Location.Y);
                textBox61.Location = new System.Drawing.PointF(textBox61.Location.X - 0.750f, textBox61.Location.Y);

            }

            decimal result5 = poll.Sum(p => p.IVARetenido);
            if (result5 <= 0)
            {
                textBox50.Visible = false;
                cnt++;
                textBox61.Visible = false;
            }
            // The final count moves textBox51, 100 and 101 left, by up to 3.750 in total.
            for (var c = 0; c < cnt; c++) {

                textBox51.Location = new System.Drawing.PointF(textBox51.Location.X - 0.750f, textBox51.Location.Y);
                textBox100.Location = new System.Drawing.PointF(textBox100.Location.X - 0.750f, textBox100.Location.Y);
                textBox101.Location = new System.Drawing.PointF(textBox101.Location.X - 0.750f, textBox101.Location.Y);
            }
        }

        /// <summary>
        /// Runs before groupFooterSucursal prints. textBox8 is the divisor, textBox32–36 are the
        /// numerators, and textBox62–66 receive the percentages in reverse order, with textBox66
        /// holding the ratio taken from textBox33.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox8.Text) != 0)
            {
                var porcIVA = (Decimal.Parse(textBox33.Text) / Decimal.Parse(textBox8.Text)) * 100;
                var porcIEPS = (Decimal.Parse(textBox32.Text) / Decimal.Parse(textBox8.Text)) * 100;
                var porcISR = (Decimal.Parse(textBox34.Text) / Decimal.Parse(textBox8.Text)) * 100;
                var porcIvaRetenido = (Decimal.Parse(textBox35.Text) / Decimal.Parse(textBox8.Text)) * 100;
                var porcIsrRetenido = (Decimal.Parse(textBox36.Text) / Decimal.Parse(textBox8.Text)) * 100;
                textBox66.Text = Decimal.Round(porcIVA, 2).ToString() + "%";
                textBox65.Text = Decimal.Round(porcIEPS, 2).ToString() + "%";
                textBox64.Text = Decimal.Round(porcISR, 2).ToString() + "%";
                textBox63.Text = Decimal.Round(porcIvaRetenido, 2).ToString() + "%";
                textBox62.Text = Decimal.Round(porcIsrRetenido, 2).ToString() + "%";
            }
            else {
                textBox66.Text = "0.00%";
                textBox65.Text = "0.00%";
                textBox64.Text = "0.00%";
                textBox63.Text = "0.00%";
                textBox62.Text = "0.00%";
            }
            // These exact-string checks override only textBox63 and textBox62, the percentages
            // derived from textBox35 and textBox36.
            if (textBox35.Text == "0.00") { textBox63.Text = "0.00%"; }
            if (textBox36.Text == "0.00") { textBox62.Text = "0.00%"; }


            // The cast and sums follow the same rules as the other two footers: DataSource must be
            // a List<rptDiariodeCompra>, and every row counts.
            IList<rptDiariodeCompra> poll = (List<rptDiariodeCompra>)DataSource;
            var cnt = 0;
            decimal result = poll.Sum(p => p.IVA);

            if (result <= 0)
            {
                textBox32.Visible = false;
                cnt++;
                textBox65.Visible = false;
            }

            decimal result2 = poll.Sum(p => p.IEPSTrasladado);
            if (result2 <= 0)
            {
                textBox32.Location = new System.Drawing.PointF(textBox32.Location.X - 0.750f, textBox32.Location.Y);
                textBox65.Location = new System.Drawing.PointF(textBox65.Location.X - 0.750f, textBox65.Location.Y);
                textBox33.Visible = false;
                cnt++;
                textBox66.Visible = false;
            }

             for (var c = 0; c < cnt; c++) {
                 textBox34.Location = new System.Drawing.PointF(textBox34.Location.X - 0.750f, textBox34.Location.Y);
                 textBox64.Location = new System.Drawing.PointF(textBox64.Location.X - 0.750f, textBox64.Location.Y);
             }

            decimal result3 = poll.Sum(p => p.ImpuestoLocal);
            if (result3 <= 0)
            {
                textBox34.Visible = false;
                cnt++;
                textBox64.Visible = false;
            }
            // textBox35/63 move left by every pair hidden before this point, with cnt ranging from
            // 0 to 3.
            for(var c =0; c< cnt; c++){
                textBox35.Location = new System.Drawing.PointF(textBox35.Location.X - 0.750f, textBox35.Location.Y);
                textBox63.Location = new System.Drawing.PointF(textBox63.Location.X - 0.750f, textBox63.Location.Y);
            }


            decimal result4 = poll.Sum(p => p.ISRRetenido);
            if (result4 <= 0)
            {
                textBox35.Visible = false;
                cnt++;
                textBox63.Visible = false;
            }

            for (var c = 0; c < cnt; c++)
            {
                textBox36.Location = new System.Drawing.PointF(textBox36.Location.X - 0.750f, textBox36.Location.Y);
                textBox62.Location = new System.Drawing.PointF(textBox62.Location.X - 0.750f, textBox62.Location.Y);

            }



            decimal result5 = poll.Sum(p => p.IVARetenido);
            if (result5 <= 0)
            {
                textBox36.Visible = false;
                cnt++;
                textBox62.Visible = false;
            }
            // The last boxes in the row, textBox37, 104 and 105, shift by the final count so the
            // row closes up after hidden columns.
            for (var c = 0; c < cnt; c++)
            {

                textBox37.Location = new System.Drawing.PointF(textBox37.Location.X - 0.750f, textBox37.Location.Y);
                textBox104.Location = new System.Drawing.PointF(textBox104.Location.X - 0.750f, textBox104.Location.Y);
                textBox105.Location = new System.Drawing.PointF(textBox105.Location.X - 0.750f, textBox105.Location.Y);
            }

        }
    }
}
