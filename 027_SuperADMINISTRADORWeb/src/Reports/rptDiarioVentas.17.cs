/*
 * Sets up the tax and margin columns of a daily sales report in its group footer and client group
 * events. The footer handler turns each amount box into a percentage of one base box. Each tax
 * handler sums a tax over the whole DiarioVenta list in DataSource and hides that tax's column
 * when the sum shows no tax. It then slides the columns to its right left by 0.85 for each column
 * hidden so far. The two footer-3 handlers fill or hide two margin boxes, depending on
 * nombreEmpresa.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentas.
	/// </summary>
	public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
	{
        private void groupFooterGrupoFamiliaCliente_BeforePrint(object sender, EventArgs e)
        {
            decimal porcSubTotal;
            decimal porcDescApli;
            decimal porcIVA;
            decimal porcRETISR;
            decimal porcRETIVA;
            // textBox298 is the base for every percentage, so a zero base skips the division and
            // writes 0.0% in all five boxes. Example: a base of 1000 and textBox300 at 250 gives
            // 25 / 100 × 100, which is shown as "25.00%".
            if (decimal.Parse(textBox298.Text) != 0)
            {
                porcSubTotal = (decimal.Parse(textBox300.Text) / decimal.Parse(textBox298.Text)) * 100;
                porcDescApli = (decimal.Parse(textBox299.Text) / decimal.Parse(textBox298.Text)) * 100;
                porcIVA = (decimal.Parse(textBox301.Text) / decimal.Parse(textBox298.Text)) * 100;
                porcRETISR = (decimal.Parse(textBox302.Text) / decimal.Parse(textBox298.Text)) * 100;
                porcRETIVA = (decimal.Parse(textBox303.Text) / decimal.Parse(textBox298.Text)) * 100;

                textBox269.Text = decimal.Round(porcSubTotal, 2).ToString() + "%";
                textBox270.Text = decimal.Round(porcDescApli, 2).ToString() + "%";
                textBox271.Text = decimal.Round(porcIVA, 2).ToString() + "%";
                textBox272.Text = decimal.Round(porcRETISR, 2).ToString() + "%";
                textBox273.Text = decimal.Round(porcRETIVA, 2).ToString() + "%";
            }
            else
            {
                textBox269.Text = "0.0%";
                textBox270.Text = "0.0%";
                textBox271.Text = "0.0%";
                textBox272.Text = "0.0%";
                textBox273.Text = "0.0%";
            }

            // This only matches the exact text "0.00", so a zero written another way keeps the
            // computed percentage.
            if (textBox302.Text == "0.00")
            {
                textBox272.Text = "0.0%";
            }

            if (textBox303.Text == "0.00")
            {
                textBox273.Text = "0.0%";
            }
            
            // The sums use every row in DataSource rather than only the rows of the current group.
            IList<DiarioVenta> itemsGroup = (IList<DiarioVenta>)DataSource;
            // Counts the hidden tax columns, and each later column moves left by 0.85 for each
            // one. Example: if IVA and IEPS both sum to zero, the count is 2 and textBox301 moves
            // 1.7. If the local tax is also zero, the count becomes 3 and textBox302 moves 2.55.
            int contaPosImpuesto = 0;
            decimal IVA = itemsGroup.Sum(p => p.IVA);
            // Only an exact zero hides the IVA column here, while the later taxes are hidden on
            // any sum of zero or less.
            if (IVA == 0)
            {
                textBox299.Visible = false;
                contaPosImpuesto++;
                textBox270.Visible = false;
            }
            
            decimal IEPSTrasladado = itemsGroup.Sum(p => p.IEPSTrasladado);
            if (IEPSTrasladado <= 0)
            {
                // Whenever the IEPS column is hidden, the IVA pair moves one step left, even if
                // the IVA pair is itself hidden.
                textBox299.Location = new System.Drawing.PointF(textBox299.Location.X - 0.85f, textBox299.Location.Y);
                textBox270.Location = new System.Drawing.PointF(textBox270.Location.X - 0.85f, textBox270.Location.Y);                
                textBox300.Visible = false;
                contaPosImpuesto++;
                textBox269.Visible = false;
            }

            // This loop runs before the local-tax check, so textBox301 only makes room for the IVA
            // and IEPS columns hidden ahead of it.
            for (int i = 0; i < contaPosImpuesto; i++)
            {
                textBox301.Location = new System.Drawing.PointF(textBox301.Location.X - 0.85f, textBox301.Location.Y);
		        textBox271.Location = new System.Drawing.PointF(textBox271.Location.X - 0.85f, textBox271.Location.Y);
            }
		    
		    decimal impuestoLocal = itemsGroup.Sum(p => p.ImpuestoLocal);
		    if (impuestoLocal <= 0)
            {
                contaPosImpuesto++;
                textBox301.Visible = false;
                textBox271.Visible = false;
            }

            // The count can include the local-tax column by now, so the ISR pair moves past every
            // hidden column before it.
            for (int i = 0; i < contaPosImpuesto; i++)
            {
		        textBox302.Location = new System.Drawing.PointF(textBox302.Location.X - 0.85f, textBox302.Location.Y);
		        textBox272.Location = new System.Drawing.PointF(textBox272.Location.X - 0.85f, textBox272.Location.Y);
            }
		
		    decimal ISRRetenido = itemsGroup.Sum(p => p.ISRRetenido);
		    if (ISRRetenido <= 0)
		    {
			    textBox302.Visible = false;
                contaPosImpuesto++;
			    textBox272.Visible = false;
            }

            for (int i = 0; i < contaPosImpuesto; i++)
            {
		        textBox303.Location = new System.Drawing.PointF(textBox303.Location.X - 0.85f, textBox303.Location.Y);
		        textBox273.Location = new System.Drawing.PointF(textBox273.Location.X - 0.85f, textBox273.Location.Y);
            }
		
		    decimal IVARetenidoTot = itemsGroup.Sum(p => p.IVARetenidoTot);
		    if(IVARetenidoTot <= 0)
		    {
			    textBox303.Visible = false;
                contaPosImpuesto++;
			    textBox273.Visible = false;
            }

            // The last loop applies the full count to the trailing boxes textBox304, textBox316
            // and textBox274, so they close every gap left by hidden tax columns.
            for (int i = 0; i < contaPosImpuesto; i++)
            {
		        textBox304.Location = new System.Drawing.PointF(textBox304.Location.X - 0.85f, textBox304.Location.Y);
		        textBox316.Location = new System.Drawing.PointF(textBox316.Location.X - 0.85f, textBox316.Location.Y);
		        textBox274.Location = new System.Drawing.PointF(textBox274.Location.X - 0.85f, textBox274.Location.Y);
            }
        }
        /// <summary>
        /// Follows the same hide-and-shift steps as the footer handler, using this group's boxes,
        /// with no percentages. With IEPS at zero, textBox328 moves left while textBox327 is
        /// hidden. The later boxes, textBox332 to textBox336, each move by the number of columns
        /// hidden ahead of them.
        /// </summary>
        private void groupCliente_BeforePrint(object sender, EventArgs e)
        {
            IList<DiarioVenta> itemsGroup = (IList<DiarioVenta>)DataSource;
            int contaPosImpuesto = 0;
            decimal IVA = itemsGroup.Sum(p => p.IVA);
            if (IVA == 0)
            {
                textBox328.Visible = false;
                contaPosImpuesto++;
            }

            decimal IEPSTrasladado = itemsGroup.Sum(p => p.IEPSTrasladado);
            if (IEPSTrasladado <= 0)
            {
                textBox328.Location = new System.Drawing.PointF(textBox328.Location.X - 0.85f, textBox328.Location.Y);
                textBox327.Visible = false;
                contaPosImpuesto++;
            }

            for (int i = 0; i < contaPosImpuesto; i++)
            {
                textBox332.Location = new System.Drawing.PointF(textBox332.Location.X - 0.85f, textBox332.Location.Y);
            }

            decimal impuestoLocal = itemsGroup.Sum(p => p.ImpuestoLocal);
            if (impuestoLocal <= 0)
            {
                contaPosImpuesto++;
                textBox332.Visible = false;
            }

            for (int i = 0; i < contaPosImpuesto; i++)
            {
                textBox333.Location = new System.Drawing.PointF(textBox333.Location.X - 0.85f, textBox333.Location.Y);
            }

            decimal ISRRetenido = itemsGroup.Sum(p => p.ISRRetenido);
            if (ISRRetenido <= 0)
            {
                textBox333.Visible = false;
                contaPosImpuesto++;
            }

            for (int i = 0; i < contaPosImpuesto; i++)
            {
                textBox334.Location = new System.Drawing.PointF(textBox334.Location.X - 0.85f, textBox334.Location.Y);
            }

            decimal IVARetenidoTot = itemsGroup.Sum(p => p.IVARetenidoTot);
            if (IVARetenidoTot <= 0)
            {
                textBox334.Visible = false;
                contaPosImpuesto++;
            }

            for (int i = 0; i < contaPosImpuesto; i++)
            {
                textBox335.Location = new System.Drawing.PointF(textBox335.Location.X - 0.85f, textBox335.Location.Y);
                textBox336.Location = new System.Drawing.PointF(textBox336.Location.X - 0.85f, textBox336.Location.Y);
            }
        }

        private void groupHeader3_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows two margin percentages, profit over subtotal × 100, only when nombreEmpresa
        /// matches one fixed name. Each subtotal must be above zero, or the box shows "0.00"
        /// instead of dividing. Example: a profit of 300 on a subtotal of 1200 shows "25.00". For
        /// any other company name, both labels and both boxes are hidden.
        /// </summary>
        private void groupFooter3_BeforePrint(object sender, EventArgs e)
        {
            if (nombreEmpresa == "COMERCIAL EJEMPLO")
            {
                if (_subTotalCOD > 0) {
                   textBox370.Text = (_totalUtilidadCOD / _subTotalCOD * 100).ToString("#,##0.00");
                } else {
                    textBox370.Text = "0.00";
                }
                if (_subTotalContado > 0) {
                    textBox371.Text = (_totalutilidadContado / _subTotalContado * 100).ToString("#,##0.00");
                } else {
                    textBox371.Text = "0.00";
                }
            }
            else {
                label54.Visible = false;
                label55.Visible = false;
                textBox370.Visible = false;
                textBox371.Visible = false;
            }
        }

        /// <summary>
        /// Repeats the BeforePrint logic during the Format event, so the same values and visibility
        /// are set before layout as well.
        /// </summary>
        private void groupFooter3_Format(object sender, EventArgs e)
        {
            if (nombreEmpresa == "COMERCIAL EJEMPLO")
            {
                if (_subTotalCOD > 0)
                {
                    textBox370.Text = (_totalUtilidadCOD / _subTotalCOD * 100).ToString("#,##0.00");
                }
                else
                {
                    textBox370.Text = "0.00";
                }
                if (_subTotalContado > 0)
                {
                    textBox371.Text = (_totalutilidadContado / _subTotalContado * 100).ToString("#,##0.00");
                }
                else
                {
                    textBox371.Text = "0.00";
                }
            }
            else
            {
                label54.Visible = false;
                label55.Visible = false;
                textBox370.Visible = false;
                textBox371.Visible = false;
            }
        }
    }
}
