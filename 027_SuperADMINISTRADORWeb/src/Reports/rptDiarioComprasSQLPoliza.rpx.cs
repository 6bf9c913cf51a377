/*
 * Sets the percentages and column layout of three group footers (provider, document and branch)
 * just before each one prints. Each handler divides five tax amounts shown in its footer by a base
 * amount in the same footer and writes each ratio as a percentage rounded to two places. It then
 * sums five tax fields over the whole report data source. A tax whose total is not positive has
 * its amount and percentage boxes hidden, and the boxes handled after it are moved left by 0.75
 * for each hidden column so the remaining columns close the gap. The three handlers repeat the
 * same steps on different text boxes and share only DataSource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptDiarioComprasSQLPoliza
	{
		#region ActiveReport Designer generated code

        /// <summary>
        /// Runs when the provider footer is about to print and reads the totals already shown in
        /// textBox85 through textBox90. Those boxes must hold text that decimal.Parse accepts under
        /// the current culture; otherwise a FormatException ends the handler before any percentage
        /// or layout change.
        /// </summary>
        private void groupFooterProveedor_BeforePrint(object sender, EventArgs e)
        {
            decimal vari;
            decimal vari1;
            decimal vari2;
            decimal vari3;
            decimal vari4;
            // textBox85 is the base for all five ratios. When it parses to zero the division is
            // skipped and every percentage shows "0.00%", which avoids a DivideByZeroException.
            if (decimal.Parse(textBox85.Text) != 0)
            {
                // Each ratio is amount divided by base, times 100. For example, 16 in textBox87
                // over 100 in textBox85 gives 16, which goes to textBox93. The pairing is
                // textBox87 to textBox93, textBox86 to textBox94, and then 88, 89 and 90 to 95, 96
                // and 97.
                vari = (decimal.Parse(textBox87.Text) / decimal.Parse(textBox85.Text)) * 100;
                vari1 = (decimal.Parse(textBox86.Text) / decimal.Parse(textBox85.Text)) * 100;
                vari2 = (decimal.Parse(textBox88.Text) / decimal.Parse(textBox85.Text)) * 100;
                vari3 = (decimal.Parse(textBox89.Text) / decimal.Parse(textBox85.Text)) * 100;
                vari4 = (decimal.Parse(textBox90.Text) / decimal.Parse(textBox85.Text)) * 100;
                // decimal.Round with two places uses banker's rounding, so 12.345 becomes 12.34
                // and 12.355 becomes 12.36.
                textBox93.Text = decimal.Round(vari, 2).ToString() + "%";
                textBox94.Text = decimal.Round(vari1, 2).ToString() + "%";
                textBox95.Text = decimal.Round(vari2, 2).ToString() + "%";
                textBox96.Text = decimal.Round(vari3, 2).ToString() + "%";
                textBox97.Text = decimal.Round(vari4, 2).ToString() + "%";
            }
            else
            {
                textBox93.Text = "0.00%";
                textBox94.Text = "0.00%";
                textBox95.Text = "0.00%";
                textBox96.Text = "0.00%";
                textBox97.Text = "0.00%";
            }
            // This is an exact text comparison, so only an amount written as "0.00" forces its
            // percentage to "0.00%". A zero written any other way keeps whatever the division
            // produced.
            if (textBox89.Text == "0.00")
            {
                textBox96.Text = "0.00%";
            }
            if (textBox90.Text == "0.00")
            {
                textBox97.Text = "0.00%";
            }
            // The cast requires DataSource to be a List of rptDiariodeCompra; any other type
            // throws InvalidCastException. The sums below cover every row in the report, not only
            // this provider's rows, so every provider footer hides the same columns.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lComprobante = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
            // Counts the tax columns hidden so far. Each later column moves left 0.75 for every
            // hidden column before it.
            int CTotales = 0;
            // A total of zero or less counts as absent, so the IVA amount and percentage boxes are
            // hidden.
            var suma = lComprobante.Sum(p => p.IVA);
            if (suma > 0) { }
            else
            {
                textBox86.Visible = false;
                CTotales++;
                textBox94.Visible = false;
            }
            var suma1 = lComprobante.Sum(p => p.IEPSTrasladado);
            if (suma1 > 0) { }
            else
            {
                // With no IEPS total, the IVA pair moves left 0.75 whether or not it was hidden
                // above. The IEPS pair, textBox87 and textBox93, is then hidden.
                textBox86.Location = new PointF(textBox86.Location.X - 0.750f, textBox86.Location.Y);
                textBox94.Location = new PointF(textBox94.Location.X - 0.750f, textBox94.Location.Y);
                textBox87.Visible = false;
                CTotales++;
                textBox93.Visible = false;
            }
            // Moves the ImpuestoLocal pair by the number of columns hidden so far; with both IVA
            // and IEPS hidden it moves 1.5.
            for (int x = 0; x < CTotales; x++)
            {
                textBox88.Location = new PointF(textBox88.Location.X - 0.750f, textBox88.Location.Y);
                textBox95.Location = new PointF(textBox95.Location.X - 0.750f, textBox95.Location.Y);
            }
            // The same pattern repeats for ImpuestoLocal, ISRRetenido and IVARetenido: hide the
            // pair if its total is not positive, increase CTotales, then shift the next pair by
            // the new count. Example: if only the IVA and ImpuestoLocal totals are zero, textBox88
            // and textBox95 move 0.75, CTotales becomes 2, and every pair after them moves 1.5.
            var sumaerd = lComprobante.Sum(p => p.ImpuestoLocal);
            if (sumaerd > 0) { }
            else
            {
                textBox88.Visible = false;
                CTotales++;
                textBox95.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox89.Location = new PointF(textBox89.Location.X - 0.750f, textBox89.Location.Y);
                textBox96.Location = new PointF(textBox96.Location.X - 0.750f, textBox96.Location.Y);
            }
            var ISR = lComprobante.Sum(p => p.ISRRetenido);
            if (ISR > 0) { }
            else
            {
                textBox89.Visible = false;
                CTotales++;
                textBox96.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox90.Location = new PointF(textBox90.Location.X - 0.750f, textBox90.Location.Y);
                textBox97.Location = new PointF(textBox97.Location.X - 0.750f, textBox97.Location.Y);
            }
            var IVA = lComprobante.Sum(p => p.IVARetenido);
            if (IVA > 0) { }
            else
            {
                textBox90.Visible = false;
                CTotales++;
                textBox97.Visible = false;
            }
            // The final three boxes of the row move left by the total number of hidden tax columns
            // times 0.75.
            for (int x = 0; x < CTotales; x++)
            {
                textBox91.Location = new PointF(textBox91.Location.X - 0.750f, textBox91.Location.Y);
                textBox102.Location = new PointF(textBox102.Location.X - 0.750f, textBox102.Location.Y);
                textBox103.Location = new PointF(textBox103.Location.X - 0.750f, textBox103.Location.Y);
            }
        }

        /// <summary>
        /// Applies the provider footer's steps to the document footer. The base is textBox10, the
        /// amounts are textBox47, 45, 48, 49 and 50, and the percentages go to textBox57 through
        /// textBox61 in that order.
        /// </summary>
        private void groupFooterDocumento_BeforePrint(object sender, EventArgs e)
        {
            decimal vari;
            decimal vari1;
            decimal vari2;
            decimal vari3;
            decimal vari4;
            // When textBox10 parses to zero, all five percentages show "0.00%" and no division
            // runs.
            if (decimal.Parse(textBox10.Text) != 0)
            {
                vari = (decimal.Parse(textBox47.Text) / decimal.Parse(textBox10.Text)) * 100;
                vari1 = (decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text)) * 100;
                vari2 = (decimal.Parse(textBox48.Text) / decimal.Parse(textBox10.Text)) * 100;
                vari3 = (decimal.Parse(textBox49.Text) / decimal.Parse(textBox10.Text)) * 100;
                vari4 = (decimal.Parse(textBox50.Text) / decimal.Parse(textBox10.Text)) * 100;
                textBox57.Text = decimal.Round(vari, 2).ToString() + "%";
                textBox58.Text = decimal.Round(vari1, 2).ToString() + "%";
                textBox59.Text = decimal.Round(vari2, 2).ToString() + "%";
                textBox60.Text = decimal.Round(vari3, 2).ToString() + "%";
                textBox61.Text = decimal.Round(vari4, 2).ToString() + "%";
            }
            else
            {
                textBox57.Text = "0.00%";
                textBox58.Text = "0.00%";
                textBox59.Text = "0.00%";
                textBox60.Text = "0.00%";
                textBox61.Text = "0.00%";
            }
            // Exact text match, as in the provider footer: only the literal "0.00" forces
            // textBox60 or textBox61 back to "0.00%".
            if (textBox49.Text == "0.00")
            {
                textBox60.Text = "0.00%";
            }
            if (textBox50.Text == "0.00")
            {
                textBox61.Text = "0.00%";
            }
            // Visibility again depends on totals over the whole DataSource, so the hidden columns
            // here match the ones hidden in the provider footer.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lComprobante = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
            int CTotales = 0;
            var suma = lComprobante.Sum(p => p.IVA);
            if (suma > 0) { }
            else
            {
                textBox45.Visible = false;
                CTotales++;
                textBox58.Visible = false;
            }
            var suma1 = lComprobante.Sum(p => p.IEPSTrasladado);
            if (suma1 > 0) { }
            else
            {
                // The IVA pair, textBox45 and textBox58, shifts 0.75 whenever IEPS is absent, even
                // if the IVA pair is already hidden.
                textBox45.Location = new PointF(textBox45.Location.X - 0.750f, textBox45.Location.Y);
                textBox58.Location = new PointF(textBox58.Location.X - 0.750f, textBox58.Location.Y);
                textBox47.Visible = false;
                CTotales++;
                textBox57.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox48.Location = new PointF(textBox48.Location.X - 0.750f, textBox48.Location.Y);
                textBox59.Location = new PointF(textBox59.Location.X - 0.750f, textBox59.Location.Y);
            }
            var sumaerd = lComprobante.Sum(p => p.ImpuestoLocal);
            if (sumaerd > 0) { }
            else
            {
                textBox48.Visible = false;
                CTotales++;
                textBox59.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox49.Location = new PointF(textBox49.Location.X - 0.750f, textBox49.Location.Y);
                textBox60.Location = new PointF(textBox60.Location.X - 0.750f, textBox60.Location.Y);
            }
            var ISR = lComprobante.Sum(p => p.ISRRetenido);
            if (ISR > 0) { }
            else
            {
                textBox49.Visible = false;
                CTotales++;
                textBox60.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox50.Location = new PointF(textBox50.Location.X - 0.750f, textBox50.Location.Y);
                textBox61.Location = new PointF(textBox61.Location.X - 0.750f, textBox61.Location.Y);
            }
            var IVA = lComprobante.Sum(p => p.IVARetenido);
            if (IVA > 0) { }
            else
            {
                textBox50.Visible = false;
                CTotales++;
                textBox61.Visible = false;
            }
            // textBox51, textBox100 and textBox101 close up by 0.75 for each hidden tax column.
            // With all five hidden, they move 3.75.
            for (int x = 0; x < CTotales; x++)
            {
                textBox51.Location = new PointF(textBox51.Location.X - 0.750f, textBox51.Location.Y);
                textBox100.Location = new PointF(textBox100.Location.X - 0.750f, textBox100.Location.Y);
                textBox101.Location = new PointF(textBox101.Location.X - 0.750f, textBox101.Location.Y);
            }
        }

        /// <summary>
        /// Applies the same steps to the branch footer with textBox8 as the base. Its percentages
        /// run in reverse numbering: textBox33 goes to textBox66, textBox32 to 65, textBox34 to 64,
        /// textBox35 to 63 and textBox36 to 62.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            decimal vari;
            decimal vari1;
            decimal vari2;
            decimal vari3;
            decimal vari4;
            // When textBox8 parses to zero, all five branch percentages show "0.00%".
            if (decimal.Parse(textBox8.Text) != 0)
            {
                vari = (decimal.Parse(textBox33.Text) / decimal.Parse(textBox8.Text)) * 100;
                vari1 = (decimal.Parse(textBox32.Text) / decimal.Parse(textBox8.Text)) * 100;
                vari2 = (decimal.Parse(textBox34.Text) / decimal.Parse(textBox8.Text)) * 100;
                vari3 = (decimal.Parse(textBox35.Text) / decimal.Parse(textBox8.Text)) * 100;
                vari4 = (decimal.Parse(textBox36.Text) / decimal.Parse(textBox8.Text)) * 100;
                textBox66.Text = decimal.Round(vari, 2).ToString() + "%";
                textBox65.Text = decimal.Round(vari1, 2).ToString() + "%";
                textBox64.Text = decimal.Round(vari2, 2).ToString() + "%";
                textBox63.Text = decimal.Round(vari3, 2).ToString() + "%";
                textBox62.Text = decimal.Round(vari4, 2).ToString() + "%";
            }
            else
            {
                textBox66.Text = "0.00%";
                textBox65.Text = "0.00%";
                textBox64.Text = "0.00%";
                textBox63.Text = "0.00%";
                textBox62.Text = "0.00%";
            }
            // Only the exact text "0.00" in textBox35 or textBox36 resets its percentage.
            if (textBox35.Text == "0.00")
            {
                textBox63.Text = "0.00%";
            }
            if (textBox36.Text == "0.00")
            {
                textBox62.Text = "0.00%";
            }
            // Uses the same whole-report totals as the other two footers, so the branch footer
            // hides the same tax columns.
            IList<SuperADMINISTRADOR.Core.rptDiariodeCompra> lComprobante = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
            int CTotales = 0;
            var suma = lComprobante.Sum(p => p.IVA);
            if (suma > 0) { }
            else
            {
                textBox32.Visible = false;
                CTotales++;
                textBox65.Visible = false;
            }
            var suma1 = lComprobante.Sum(p => p.IEPSTrasladado);
            if (suma1 > 0) { }
            else
            {
                // When IEPS is absent, the IVA pair (textBox32, textBox65) shifts 0.75 and the
                // IEPS pair (textBox33, textBox66) is hidden.
                textBox32.Location = new PointF(textBox32.Location.X - 0.750f, textBox32.Location.Y);
                textBox65.Location = new PointF(textBox65.Location.X - 0.750f, textBox65.Location.Y);
                textBox33.Visible = false;
                CTotales++;
                textBox66.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox34.Location = new PointF(textBox34.Location.X - 0.750f, textBox34.Location.Y);
                textBox64.Location = new PointF(textBox64.Location.X - 0.750f, textBox64.Location.Y);
            }
            var sumaerd = lComprobante.Sum(p => p.ImpuestoLocal);
            if (sumaerd > 0) { }
            else
            {
                textBox34.Visible = false;
                CTotales++;
                textBox64.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox35.Location = new PointF(textBox35.Location.X - 0.750f, textBox35.Location.Y);
                textBox63.Location = new PointF(textBox63.Location.X - 0.750f, textBox63.Location.Y);
            }
            var ISR = lComprobante.Sum(p => p.ISRRetenido);
            if (ISR > 0) { }
            else
            {
                textBox35.Visible = false;
                CTotales++;
                textBox63.Visible = false;
            }
            for (int x = 0; x < CTotales; x++)
            {
                textBox36.Location = new PointF(textBox36.Location.X - 0.750f, textBox36.Location.Y);
                textBox62.Location = new PointF(textBox62.Location.X - 0.750f, textBox62.Location.Y);
            }
            var IVA = lComprobante.Sum(p => p.IVARetenido);
            if (IVA > 0) { }
            else
            {
                textBox36.Visible = false;
                CTotales++;
                textBox62.Visible = false;
            }
            // textBox37, textBox104 and textBox105 shift left by CTotales times 0.75, which ranges
            // from 0 to 3.75.
            for (int x = 0; x < CTotales; x++)
            {
                textBox37.Location = new PointF(textBox37.Location.X - 0.750f, textBox37.Location.Y);
                textBox104.Location = new PointF(textBox104.Location.X - 0.750f, textBox104.Location.Y);
                textBox105.Location = new PointF(textBox105.Location.X - 0.750f, textBox105.Location.Y);
            }
        }
		#endregion
	}
}
