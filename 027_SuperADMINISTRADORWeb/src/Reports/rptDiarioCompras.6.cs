/*
 * Hides empty tax columns in a purchase journal's document footer and closes the gaps they leave.
 * Before the footer prints, each tax amount is shown as a rounded percentage of the total in
 * textBox10. Each tax field is then summed over the whole DataSource. For every field whose sum is
 * zero or less, its amount and percentage boxes are hidden and a shared counter grows. The counter
 * sets how far every later column moves left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioCompras : ActiveReport
    {
        private void groupFooterDocumento_BeforePrint(object sender, EventArgs e)
        {
            decimal PorcSubtotal, PorcIVA, PorcIVARetenido, PorcISRRetenido, PorcISRTrasladado;
            // Without this guard a zero total would throw DivideByZeroException. A zero total
            // instead shows 0.00% in all five boxes.
            if (decimal.Parse(textBox10.Text) != 0)
            {
                // For example, textBox47 = 1 and textBox10 = 3 gives 33.333…, which is rounded to
                // "33.33%".
                PorcSubtotal = ((decimal.Parse(textBox47.Text) / decimal.Parse(textBox10.Text)) * 100);
                PorcIVA = ((decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text)) * 100);
                PorcIVARetenido = ((decimal.Parse(textBox48.Text) / decimal.Parse(textBox10.Text)) * 100);
                PorcISRRetenido = ((decimal.Parse(textBox49.Text) / decimal.Parse(textBox10.Text)) * 100);
                PorcISRTrasladado = ((decimal.Parse(textBox50.Text) / decimal.Parse(textBox10.Text)) * 100);
                textBox57.Text = decimal.Round(PorcSubtotal, 2) + "%";
                textBox58.Text = decimal.Round(PorcIVA, 2) + "%";
                textBox59.Text = decimal.Round(PorcIVARetenido, 2) + "%";
                textBox60.Text = decimal.Round(PorcISRRetenido, 2) + "%";
                textBox61.Text = decimal.Round(PorcISRTrasladado, 2) + "%";
            }
            else {
                textBox57.Text = "0.00%";
                textBox58.Text = "0.00%";
                textBox59.Text = "0.00%";
                textBox60.Text = "0.00%";
                textBox61.Text = "0.00%";
            }
            // These checks match the exact text "0.00" and replace whatever percentage was
            // computed above.
            if (textBox49.Text == "0.00")
            {
                textBox60.Text = "0.00%";
            }
            if (textBox50.Text == "0.00")
            {
                textBox61.Text = "0.00%";
            }
            // The cast throws if DataSource is not a List<dynamic>. The sums below cover every
            // row, not only the current group.
            var datasource = (List<dynamic>)DataSource;
            int cont = 0;

            // Null values count as zero. A row without the member fails at runtime through dynamic
            // binding.
            var sumaIVA = datasource.Sum(p => (p.IVA != null) ? (decimal)p.IVA : 0);

            if (sumaIVA > 0)
            {

            }
            else { 
                textBox45.Visible = false;
                // cont counts the columns hidden so far. Each later block shifts its boxes 0.75
                // left per hidden column.
                cont++;
                textBox58.Visible = false;
            }

            var sumaIEPSTrasladado = datasource.Sum(p => (p.IEPSTrasladado != null) ? (decimal)p.IEPSTrasladado : 0);

            if (sumaIEPSTrasladado > 0)
            {

            }
            else {
                // The IVA boxes move left by a single step here, whatever cont holds.
                textBox45.Location = new PointF(
                    textBox45.Location.X - ((float).75), textBox45.Location.Y);
                textBox58.Location = new PointF(
                    textBox58.Location.X - ((float).75), textBox58.Location.Y);
                textBox47.Visible = false;
                cont++;
                textBox57.Visible = false;
            }
            // The textBox48/textBox59 column moves by the number of columns hidden before it, 0, 1
            // or 2 steps.
            for (int j = 0; j < cont; j++) {
                textBox48.Location = new PointF(
                    textBox48.Location.X - ((float).75), textBox48.Location.Y);
                textBox59.Location = new PointF(
                    textBox59.Location.X - ((float).75), textBox59.Location.Y);
            }


            // Worked case: if all five sums are zero, cont reaches 2, 3, 4 and 5 in turn. The
            // later columns then shift 1.5, 2.25, 3.0 and 3.75.
            var sumaImpLocTraslado = datasource.Sum(p => (p.ImpuestoLocal != null) ? (decimal)p.ImpuestoLocal : 0);

            if (sumaImpLocTraslado > 0)
            {

            }
            else {
                textBox48.Visible = false;
                cont++;
                textBox59.Visible = false;
            }


            for (int j = 0; j < cont; j++) {
                textBox49.Location = new PointF(
                    textBox49.Location.X - ((float).75), textBox49.Location.Y);
                textBox60.Location = new PointF(
                    textBox60.Location.X - ((float).75), textBox60.Location.Y); 
            }

            // The variable's name aside, this sums ISRRetenido.
            var sumaImpLocRetenido = datasource.Sum(p => (p.ISRRetenido != null) ? (decimal)p.ISRRetenido : 0);

            if (sumaImpLocRetenido > 0)
            {

            }
            else { 
                textBox49.Visible = false;
                cont++;
                textBox60.Visible = false;
            }

            for (int j = 0; j < cont; j++) {
                textBox50.Location = new PointF(
                    textBox50.Location.X - ((float).75), textBox50.Location.Y);
                textBox61.Location = new PointF(
                    textBox61.Location.X - ((float).75), textBox61.Location.Y); 
            }

            // The variable's name aside, this sums IVARetenido.
            var sumaIEPSRetenido = datasource.Sum(p => (p.IVARetenido != null) ? (decimal)p.IVARetenido : 0);

            if (sumaIEPSRetenido > 0)
            {

            }
            else {
                textBox50.Visible = false;
                cont++;
                textBox61.Visible = false;
            }
            // The final three boxes are never hidden. They only shift by the full count of hidden
            // columns.
            for (int j = 0; j < cont; j++) {
                textBox51.Location = new PointF(
                    textBox51.Location.X - ((float).75), textBox51.Location.Y);
                textBox100.Location = new PointF(
                    textBox100.Location.X - ((float).75), textBox100.Location.Y);
                textBox101.Location = new PointF(
                    textBox101.Location.X - ((float).75), textBox101.Location.Y);
            }
        }
    }
}
