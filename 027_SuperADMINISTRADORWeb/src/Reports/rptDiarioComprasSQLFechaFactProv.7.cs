/*
 * Formats the group footers of a purchase-journal ActiveReports report. Each footer's BeforePrint
 * handler turns its tax totals into percentages of a base total, then hides and slides tax
 * columns. The supplier, document and branch handlers repeat the same steps on different text
 * boxes. They read totals already printed in their own footer's boxes, so those boxes must hold
 * numeric text when the event fires. Column decisions come from sums over the whole DataSource
 * list rather than the group, and hidden columns are collapsed by moving later boxes 0.75 units
 * left per column hidden before them.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioComprasSQLFechaFactProv : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Runs before each supplier footer prints. textBox85 is the base, and textBox87, 86, 88,
        /// 89 and 90 are divided by it and written as percentages into textBox93, 94, 95, 96 and
        /// 97, in the pairing shown below.
        /// </summary>
        private void groupFooterProveedor_BeforePrint(object sender, EventArgs e)
        {
            // decimal.Parse uses the current culture and throws FormatException on text that isn't
            // a number, so textBox85 must hold plain numeric text here. A zero base skips the
            // division, which would otherwise throw DivideByZeroException.
            if (decimal.Parse(textBox85.Text) != 0)
            {
                // Each ratio is scaled to a percentage. With a base of 1000 and 160 in textBox87,
                // decIVA is 0.16 * 100 = 16.00.
                decimal decIVA = (decimal.Parse(textBox87.Text) / decimal.Parse(textBox85.Text))*100;
                decimal decIEPSIVA = (decimal.Parse(textBox86.Text) / decimal.Parse(textBox85.Text)) * 100;
                decimal decIEPS = (decimal.Parse(textBox88.Text) / decimal.Parse(textBox85.Text)) * 100;
                decimal decISR = (decimal.Parse(textBox89.Text) / decimal.Parse(textBox85.Text)) * 100;
                decimal decIVARet = (decimal.Parse(textBox90.Text) / decimal.Parse(textBox85.Text)) * 100;

                // decimal.Round with two places uses banker's rounding, so 12.345 becomes 12.34
                // and 12.355 becomes 12.36. The value is shown with a trailing percent sign, for
                // example 16.00%.
                this.textBox93.Text = decimal.Round(decIVA, 2).ToString()+ "%";
                this.textBox94.Text = decimal.Round(decIEPSIVA, 2).ToString() + "%";
                this.textBox95.Text = decimal.Round(decIEPS, 2).ToString() + "%";
                this.textBox96.Text = decimal.Round(decISR, 2).ToString() + "%"; ;
                this.textBox97.Text = decimal.Round(decIVARet, 2).ToString() + "%"; ;
                
            }
            else
            {
                // With a zero base every percentage is shown as 0.00% instead of being computed.
                this.textBox93.Text = "0.00%";
                this.textBox94.Text = "0.00%";
                this.textBox95.Text = "0.00%";
                this.textBox96.Text = "0.00%"; ;
                this.textBox97.Text = "0.00%"; ;
   
            }
            // These checks compare exact text, so 0.00 matches but 0 or 0.000 does not. When one
            // matches, the ISR or retained-IVA percentage is forced to 0.00% whatever the division
            // produced.
            if (this.textBox89.Text == "0.00")
            {
                this.textBox96.Text = "0.00%";
            }
            if (this.textBox90.Text == "0.00")
            {
                this.textBox97.Text = "0.00%";
            }

            // IVA Acreditable
            IList<rptDiariodeCompra> lst = (List<rptDiariodeCompra>)this.DataSource;
            // The cast above throws InvalidCastException unless DataSource is a
            // List<rptDiariodeCompra>. numberOfHide counts the column pairs hidden so far and sets
            // how far each later pair is moved.
            int numberOfHide = 0;

            // The sum covers every record in the data source, not just this supplier, so the same
            // columns are hidden in every footer. An empty list sums to 0, which hides every tax
            // column. When the IVA sum is 0 or negative, the textBox86/textBox94 pair is hidden.
            decimal quantityIVA = lst.Sum(p => p.IVA);
            if (quantityIVA <= 0)
            {
                this.textBox86.Visible = false;
                numberOfHide++;
                this.textBox94.Visible = false;
            }

            // When the IEPSTrasladado sum is 0 or less, the textBox87/textBox93 pair is hidden and
            // the textBox86/textBox94 pair moves 0.75 left into its place.
            decimal quantityIEPSTrasladado = lst.Sum(p => p.IEPSTrasladado);
            if (quantityIEPSTrasladado <= 0)
            {
                this.textBox86.Location = new System.Drawing.PointF(this.textBox86.Location.X - 0.75f, this.textBox86.Location.Y);
                this.textBox94.Location = new System.Drawing.PointF(this.textBox94.Location.X - 0.75f, this.textBox94.Location.Y);
                this.textBox87.Visible = false;
                numberOfHide++;
                this.textBox93.Visible = false;
                
            }

            // Moves the next pair left by 0.75 for each pair hidden so far: one hidden pair moves
            // it 0.75, two move it 1.5. Because numberOfHide only grows, each later loop shifts
            // its pair by the total hidden before it.
            for(int i=0;i < numberOfHide; i++)
            {
                this.textBox88.Location = new System.Drawing.PointF(this.textBox88.Location.X - 0.75f, this.textBox88.Location.Y);
                this.textBox95.Location = new System.Drawing.PointF(this.textBox95.Location.X - 0.75f, this.textBox95.Location.Y);
            }

            // The local tax sum decides the textBox88/textBox95 pair. It is checked only after
            // that pair has been moved, so the move happens even when the pair ends up hidden.
            decimal quantityImpuestoTrasladadoLocal = lst.Sum(p => p.ImpuestoLocal);
            if (quantityImpuestoTrasladadoLocal <= 0)
            {
                this.textBox88.Visible = false;
                numberOfHide++;
                this.textBox95.Visible = false;
            }

            // Suppose only the IVA and local-tax sums are 0. numberOfHide is 1 when textBox88/95
            // move (0.75) and 2 here, so textBox89/96 move 1.5. textBox90/97 and the last three
            // boxes also move 1.5.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox89.Location = new System.Drawing.PointF(this.textBox89.Location.X - 0.75f, this.textBox89.Location.Y);
                this.textBox96.Location = new System.Drawing.PointF(this.textBox96.Location.X - 0.75f, this.textBox96.Location.Y);
            }

            // The retained ISR sum controls the textBox89/textBox96 pair.
            decimal quantityISR = lst.Sum(p => p.ISRRetenido);
            if (quantityISR <= 0)
            {
                this.textBox89.Visible = false;
                numberOfHide++;
                this.textBox96.Visible = false;
            }

            // Moves the retained-IVA pair by a count that now includes the ISR pair if it was
            // hidden.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox90.Location = new System.Drawing.PointF(this.textBox90.Location.X - 0.75f, this.textBox90.Location.Y);
                this.textBox97.Location = new System.Drawing.PointF(this.textBox97.Location.X - 0.75f, this.textBox97.Location.Y);
            }

            // The retained IVA sum controls the textBox90/textBox97 pair, the last pair that can
            // be hidden.
            decimal quantityIVAR = lst.Sum(p => p.IVARetenido);
            if (quantityIVAR <= 0)
            {
                this.textBox90.Visible = false;
                numberOfHide++;
                this.textBox97.Visible = false;
            }

            // textBox91, textBox102 and textBox103 are never hidden. They move left by 0.75 times
            // the total number of hidden pairs, up to 3.75 when all five are hidden.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox91.Location = new System.Drawing.PointF(this.textBox91.Location.X - 0.75f, this.textBox91.Location.Y);
                this.textBox102.Location = new System.Drawing.PointF(this.textBox102.Location.X - 0.75f, this.textBox102.Location.Y);
                this.textBox103.Location = new System.Drawing.PointF(this.textBox103.Location.X - 0.75f, this.textBox103.Location.Y);
            }
        }

        /// <summary>
        /// Applies the supplier-footer steps to the document footer. textBox10 is the base,
        /// textBox47, 45, 48, 49 and 50 are the numerators, and textBox57 through textBox61 receive
        /// the percentages.
        /// </summary>
        private void groupFooterDocumento_BeforePrint(object sender, EventArgs e)
        {
            // A zero base gives 0.00% in all five boxes. A non-numeric base throws before any box
            // is changed.
            if (decimal.Parse(textBox10.Text) != 0)
            {
                decimal decIVA = (decimal.Parse(textBox47.Text) / decimal.Parse(textBox10.Text)) * 100;
                decimal decIEPSIVA = (decimal.Parse(textBox45.Text) / decimal.Parse(textBox10.Text)) * 100;
                decimal decIEPS = (decimal.Parse(textBox48.Text) / decimal.Parse(textBox10.Text)) * 100;
                decimal decISR = (decimal.Parse(textBox49.Text) / decimal.Parse(textBox10.Text)) * 100;
                decimal decIVARet = (decimal.Parse(textBox50.Text) / decimal.Parse(textBox10.Text)) * 100;

                this.textBox57.Text = decimal.Round(decIVA, 2).ToString() + "%";
                this.textBox58.Text = decimal.Round(decIEPSIVA, 2).ToString() + "%";
                this.textBox59.Text = decimal.Round(decIEPS, 2).ToString() + "%";
                this.textBox60.Text = decimal.Round(decISR, 2).ToString() + "%"; ;
                this.textBox61.Text = decimal.Round(decIVARet, 2).ToString() + "%"; ;

            }
            else
            {
                this.textBox57.Text = "0.00%";
                this.textBox58.Text = "0.00%";
                this.textBox59.Text = "0.00%";
                this.textBox60.Text = "0.00%"; ;
                this.textBox61.Text = "0.00%"; ;

            }
            // textBox49 and textBox50 reading exactly 0.00 force textBox60 and textBox61 to 0.00%.
            if (this.textBox49.Text == "0.00")
            {
                this.textBox60.Text = "0.00%";
            }
            if (this.textBox50.Text == "0.00")
            {
                this.textBox61.Text = "0.00%";
            }

            // IVA Acreditable
            IList<rptDiariodeCompra> lst = (List<rptDiariodeCompra>)this.DataSource;
            // Hiding decisions again use sums over the whole list, so the document footer hides
            // the same pairs as the supplier footer in the same run.
            int numberOfHide = 0;

            decimal quantityIVA = lst.Sum(p => p.IVA);
            if (quantityIVA <= 0)
            {
                this.textBox45.Visible = false;
                numberOfHide++;
                this.textBox58.Visible = false;
            }

            decimal quantityIEPSTrasladado = lst.Sum(p => p.IEPSTrasladado);
            if (quantityIEPSTrasladado <= 0)
            {
                this.textBox45.Location = new System.Drawing.PointF(this.textBox45.Location.X - 0.75f, this.textBox45.Location.Y);
                this.textBox58.Location = new System.Drawing.PointF(this.textBox58.Location.X - 0.75f, this.textBox58.Location.Y);
                this.textBox47.Visible = false;
                numberOfHide++;
                this.textBox57.Visible = false;

            }

            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox48.Location = new System.Drawing.PointF(this.textBox48.Location.X - 0.75f, this.textBox48.Location.Y);
                this.textBox59.Location = new System.Drawing.PointF(this.textBox59.Location.X - 0.75f, this.textBox59.Location.Y);
            }

            decimal quantityImpuestoTrasladadoLocal = lst.Sum(p => p.ImpuestoLocal);
            if (quantityImpuestoTrasladadoLocal <= 0)
            {
                this.textBox48.Visible = false;
                numberOfHide++;
                this.textBox59.Visible = false;
            }

            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox49.Location = new System.Drawing.PointF(this.textBox49.Location.X - 0.75f, this.textBox49.Location.Y);
                this.textBox60.Location = new System.Drawing.PointF(this.textBox60.Location.X - 0.75f, this.textBox60.Location.Y);
            }

            decimal quantityISR = lst.Sum(p => p.ISRRetenido);
            if (quantityISR <= 0)
            {
                this.textBox49.Visible = false;
                numberOfHide++;
                this.textBox60.Visible = false;
            }

            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox50.Location = new System.Drawing.PointF(this.textBox50.Location.X - 0.75f, this.textBox50.Location.Y);
                this.textBox61.Location = new System.Drawing.PointF(this.textBox61.Location.X - 0.75f, this.textBox61.Location.Y);
            }

            decimal quantityIVAR = lst.Sum(p => p.IVARetenido);
            if (quantityIVAR <= 0)
            {
                this.textBox50.Visible = false;
                numberOfHide++;
                this.textBox61.Visible = false;
            }

            // textBox51, textBox100 and textBox101 close the gap left by every hidden pair, moving
            // between 0 and 3.75.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox51.Location = new System.Drawing.PointF(this.textBox51.Location.X - 0.75f, this.textBox51.Location.Y);
                this.textBox100.Location = new System.Drawing.PointF(this.textBox100.Location.X - 0.75f, this.textBox100.Location.Y);
                this.textBox101.Location = new System.Drawing.PointF(this.textBox101.Location.X - 0.75f, this.textBox101.Location.Y);
            }

        }

        /// <summary>
        /// Applies the same steps to the branch footer. textBox8 is the base, and textBox33, 32,
        /// 34, 35 and 36 feed textBox66, 65, 64, 63 and 62, so here the percentage box numbers run
        /// downward.
        /// </summary>
        private void groupFooterSucursal_BeforePrint(object sender, EventArgs e)
        {
            if (decimal.Parse(textBox8.Text) != 0)
            {
                // The same division as the other footers. A base of 500 with 80 in textBox33 gives
                // 16.00 for textBox66.
                decimal decIVA = (decimal.Parse(textBox33.Text) / decimal.Parse(textBox8.Text)) * 100;
                decimal decIEPSIVA = (decimal.Parse(textBox32.Text) / decimal.Parse(textBox8.Text)) * 100;
                decimal decIEPS = (decimal.Parse(textBox34.Text) / decimal.Parse(textBox8.Text)) * 100;
                decimal decISR = (decimal.Parse(textBox35.Text) / decimal.Parse(textBox8.Text)) * 100;
                decimal decIVARet = (decimal.Parse(textBox36.Text) / decimal.Parse(textBox8.Text)) * 100;

                this.textBox66.Text = decimal.Round(decIVA, 2).ToString() + "%";
                this.textBox65.Text = decimal.Round(decIEPSIVA, 2).ToString() + "%";
                this.textBox64.Text = decimal.Round(decIEPS, 2).ToString() + "%";
                this.textBox63.Text = decimal.Round(decISR, 2).ToString() + "%"; ;
                this.textBox62.Text = decimal.Round(decIVARet, 2).ToString() + "%"; ;

            }
            else
            {
                this.textBox66.Text = "0.00%";
                this.textBox65.Text = "0.00%";
                this.textBox64.Text = "0.00%";
                this.textBox63.Text = "0.00%"; ;
                this.textBox62.Text = "0.00%"; ;

            }
            // These text overrides for textBox63 and textBox62 apply after the computed values, so
            // they win over any nonzero result.
            if (this.textBox35.Text == "0.00")
            {
                this.textBox63.Text = "0.00%";
            }
            if (this.textBox36.Text == "0.00")
            {
                this.textBox62.Text = "0.00%";
            }

            // IVA Acreditable
            IList<rptDiariodeCompra> lst = (List<rptDiariodeCompra>)this.DataSource;
            int numberOfHide = 0;

            decimal quantityIVA = lst.Sum(p => p.IVA);
            if (quantityIVA <= 0)
            {
                this.textBox32.Visible = false;
                numberOfHide++;
                this.textBox65.Visible = false;
            }

            decimal quantityIEPSTrasladado = lst.Sum(p => p.IEPSTrasladado);
            if (quantityIEPSTrasladado <= 0)
            {
                this.textBox32.Location = new System.Drawing.PointF(this.textBox32.Location.X - 0.75f, this.textBox32.Location.Y);
                this.textBox65.Location = new System.Drawing.PointF(this.textBox65.Location.X - 0.75f, this.textBox65.Location.Y);
                this.textBox33.Visible = false;
                numberOfHide++;
                this.textBox66.Visible = false;

            }

            // Moves the textBox34/textBox64 pair. The checks and cumulative moves follow the same
            // order as in the other two handlers.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox34.Location = new System.Drawing.PointF(this.textBox34.Location.X - 0.75f, this.textBox34.Location.Y);
                this.textBox64.Location = new System.Drawing.PointF(this.textBox64.Location.X - 0.75f, this.textBox64.Location.Y);
            }

            decimal quantityImpuestoTrasladadoLocal = lst.Sum(p => p.ImpuestoLocal);
            if (quantityImpuestoTrasladadoLocal <= 0)
            {
                this.textBox34.Visible = false;
                numberOfHide++;
                this.textBox64.Visible = false;
            }

            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox35.Location = new System.Drawing.PointF(this.textBox35.Location.X - 0.75f, this.textBox35.Location.Y);
                this.textBox63.Location = new System.Drawing.PointF(this.textBox63.Location.X - 0.75f, this.textBox63.Location.Y);
            }

            decimal quantityISR = lst.Sum(p => p.ISRRetenido);
            if (quantityISR <= 0)
            {
                this.textBox35.Visible = false;
                numberOfHide++;
                this.textBox63.Visible = false;
            }

            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox36.Location = new System.Drawing.PointF(this.textBox36.Location.X - 0.75f, this.textBox36.Location.Y);
                this.textBox62.Location = new System.Drawing.PointF(this.textBox62.Location.X - 0.75f, this.textBox62.Location.Y);
            }

            decimal quantityIVAR = lst.Sum(p => p.IVARetenido);
            if (quantityIVAR <= 0)
            {
                this.textBox36.Visible = false;
                numberOfHide++;
                this.textBox62.Visible = false;
            }

            // textBox37, textBox104 and textBox105 move by 0.75 per hidden pair, from 0 up to 3.75
            // when every tax sum is 0 or less.
            for (int i = 0; i < numberOfHide; i++)
            {
                this.textBox37.Location = new System.Drawing.PointF(this.textBox37.Location.X - 0.75f, this.textBox37.Location.Y);
                this.textBox104.Location = new System.Drawing.PointF(this.textBox104.Location.X - 0.75f, this.textBox104.Location.Y);
                this.textBox105.Location = new System.Drawing.PointF(this.textBox105.Location.X - 0.75f, this.textBox105.Location.Y);
            }

        }
	}
}
