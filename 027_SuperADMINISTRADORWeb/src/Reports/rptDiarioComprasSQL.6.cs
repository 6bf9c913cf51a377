/*
 * Fills in percentages and trims the tax columns of three group footers in a purchase-journal
 * report. In the CrediContado and Cuenta footers, each tax amount already shown in a footer box is
 * divided by a total box and written into a partner box as a percentage rounded to two decimals.
 * Each footer then sums IVA, transferred IEPS, local tax, retained ISR and retained IVA over the
 * whole list bound as DataSource. A column whose sum is not positive is hidden, and the boxes
 * checked after it are slid left by 0.75 for each column hidden so far. The Vehiculo footer
 * applies the same hide-and-slide rule to single boxes.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System;

    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    using System.Linq;
	
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	using SuperADMINISTRADOR.Core;


	/// <summary>
	/// Summary description for rptDiarioComprasSQL.
	/// </summary>
	public partial class rptDiarioComprasSQL : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Runs before the credit/cash group footer prints. It reads the values already placed in
		/// the footer's text boxes, so those boxes must hold numeric text readable in the current
		/// culture, or decimal.Parse throws FormatException.
		/// </summary>
		private void groupFooterCrediContado_BeforePrint(object sender, EventArgs e)
        {
            decimal T2, T3, T4, T5, T6;

            // textBox118 is the divisor for all five percentages. A zero total writes "0.00%" into
            // every percentage box instead of dividing, which would throw DivideByZeroException.
            if (decimal.Parse(textBox118.Text) != 0)
            {
                // Amount to percentage pairs are 117→116 (IEPS), 114→115 (IVA), 113→112 (local
                // tax), 15→14 (retained ISR) and 13→12 (retained IVA). Example: 100 over 300 gives
                // 33.333…, which decimal.Round turns into 33.33, shown as "33.33%".
                T2 = (decimal.Parse(textBox117.Text) / decimal.Parse(textBox118.Text)) * 100;
                T3 = (decimal.Parse(textBox114.Text) / decimal.Parse(textBox118.Text)) * 100;
                T4 = (decimal.Parse(textBox113.Text) / decimal.Parse(textBox118.Text)) * 100;
                T5 = (decimal.Parse(textBox15.Text) / decimal.Parse(textBox118.Text)) * 100;
                T6 = (decimal.Parse(textBox13.Text) / decimal.Parse(textBox118.Text)) * 100;

                textBox116.Text = decimal.Round(T2, 2).ToString() + "%";
                textBox115.Text = decimal.Round(T3, 2).ToString() + "%";
                textBox112.Text = decimal.Round(T4, 2).ToString() + "%";
                textBox14.Text = decimal.Round(T5, 2).ToString() + "%";
                textBox12.Text = decimal.Round(T6, 2).ToString() + "%";
            }
            else
            {
                textBox116.Text = "0.00%";
                textBox115.Text = "0.00%";
                textBox112.Text = "0.00%";
                textBox14.Text = "0.00%";
                textBox12.Text = "0.00%";
            }
            
            // The cast requires DataSource to be a List<rptDiariodeCompra>, or it throws
            // InvalidCastException. The sums cover every row in the list, not only the current
            // group, so each footer instance hides the same columns. An empty list sums to zero
            // and hides all five columns.
            IList<rptDiariodeCompra> lista = (List<rptDiariodeCompra>)this.DataSource;

            // Contador counts the columns hidden so far and is never reset. Each later slide loop
            // therefore moves its boxes by 0.75 times the number of columns hidden before them.
            int Contador = 0;

            decimal IVA = lista.Sum(p => p.IVA);

            if (IVA > 0)
            {
                // Only the IVA pair is explicitly made visible when its sum is positive; the other
                // columns keep the visibility they were given in the designer.
                textBox114.Visible = true;
                textBox115.Visible = true;
            }
            else
            {
                textBox114.Visible = false;
                Contador = Contador + 1;
                textBox115.Visible = false;
            }

            decimal IEPS = lista.Sum(p => p.IEPSTrasladado);

            if (IEPS > 0)
            {
            }
            else
            {
                // When IEPS sums to zero, the IVA pair moves left by exactly 0.75 into the IEPS
                // slot. This shift does not depend on Contador, so IVA's own hidden state never
                // moves the IVA boxes.
                textBox114.Location = new PointF(textBox114.Location.X - 0.75F, textBox114.Location.Y);
                textBox115.Location = new PointF(textBox115.Location.X - 0.75F, textBox115.Location.Y);

                textBox116.Visible = false;
                Contador = Contador + 1;
                textBox117.Visible = false;
            }

            // Example with IVA zero, IEPS positive, local tax zero and the rest positive: Contador
            // is 1 here, so the local-tax pair moves 0.75. Hiding local tax then makes Contador 2,
            // so the ISR pair, the retained-IVA pair and the three trailing boxes each move 1.5.
            for (int k = 0; k < Contador; k++)
            {
                textBox113.Location = new PointF(textBox113.Location.X - 0.75F, textBox113.Location.Y);
                textBox112.Location = new PointF(textBox112.Location.X - 0.75F, textBox112.Location.Y);
            }

            decimal ImpuestoLocal = lista.Sum(p => p.ImpuestoLocal);

            if (ImpuestoLocal > 0)
            {
            }
            else
            {
                textBox113.Visible = false;
                Contador = Contador + 1;
                textBox112.Visible = false;
            }

            // Moves the retained-ISR pair by every column hidden so far, including local tax when
            // its sum is zero.
            for (int k = 0; k < Contador; k++)
            {
                textBox15.Location = new PointF(textBox15.Location.X - 0.75F, textBox15.Location.Y);
                textBox14.Location = new PointF(textBox14.Location.X - 0.75F, textBox14.Location.Y);
            }

            decimal ISRRetenido = lista.Sum(p => p.ISRRetenido);

            if (ISRRetenido > 0)
            {
            }
            else
            {
                textBox15.Visible = false;
                Contador = Contador + 1;
                textBox14.Visible = false;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox13.Location = new PointF(textBox13.Location.X - 0.75F, textBox13.Location.Y);
                textBox12.Location = new PointF(textBox12.Location.X - 0.75F, textBox12.Location.Y);
            }

            decimal IVARetenido = lista.Sum(p => p.IVARetenido);

            if (IVARetenido > 0)
            {
            }
            else
            {
                textBox13.Visible = false;
                Contador = Contador + 1;
                textBox12.Visible = false;
            }

            // The three boxes after the tax columns are never hidden, only moved. They shift by
            // the total number of hidden columns, from 0 to 5, so by at most 3.75.
            for (int k = 0; k < Contador; k++)
            {
                textBox122.Location = new PointF(textBox122.Location.X - 0.75F, textBox122.Location.Y);
                textBox123.Location = new PointF(textBox123.Location.X - 0.75F, textBox123.Location.Y);
                textBox124.Location = new PointF(textBox124.Location.X - 0.75F, textBox124.Location.Y);
            }

        }


        /// <summary>
        /// Same procedure for the account footer. textBox162 is the divisor, and the pairs are
        /// 161→160 (IEPS), 158→159 (IVA), 157→156 (local tax), 155→154 (retained ISR) and 153→152
        /// (retained IVA).
        /// </summary>
        private void groupFooterCuenta_BeforePrint(object sender, EventArgs e)
        {
            decimal T2, T3, T4, T5, T6;

            if (decimal.Parse(textBox162.Text) != 0)
            {
                T2 = (decimal.Parse(textBox161.Text) / decimal.Parse(textBox162.Text)) * 100;
                T3 = (decimal.Parse(textBox158.Text) / decimal.Parse(textBox162.Text)) * 100;
                T4 = (decimal.Parse(textBox157.Text) / decimal.Parse(textBox162.Text)) * 100;
                T5 = (decimal.Parse(textBox155.Text) / decimal.Parse(textBox162.Text)) * 100;
                T6 = (decimal.Parse(textBox153.Text) / decimal.Parse(textBox162.Text)) * 100;

                textBox160.Text = decimal.Round(T2, 2).ToString() + "%";
                textBox159.Text = decimal.Round(T3, 2).ToString() + "%";
                textBox156.Text = decimal.Round(T4, 2).ToString() + "%";
                textBox154.Text = decimal.Round(T5, 2).ToString() + "%";
                textBox152.Text = decimal.Round(T6, 2).ToString() + "%";
            }
            else
            {
                textBox160.Text = "0.00%";
                textBox159.Text = "0.00%";
                textBox156.Text = "0.00%";
                textBox154.Text = "0.00%";
                textBox152.Text = "0.00%";
            }

            // Same cast as above, with sums over the whole list rather than the current account
            // group.
            IList<rptDiariodeCompra> lista = (List<rptDiariodeCompra>)this.DataSource;

            int Contador = 0;

            decimal IVA = lista.Sum(p => p.IVA);

            if (IVA > 0)
            {
                textBox159.Visible = true;
                textBox158.Visible = true;
            }
            else
            {
                textBox159.Visible = false;
                Contador = Contador + 1;
                textBox158.Visible = false;
            }

            decimal IEPS = lista.Sum(p => p.IEPSTrasladado);

            if (IEPS > 0)
            {

            }
            else
            {
                // With no IEPS, the IVA pair takes the IEPS slot, matching the credit/cash footer.
                textBox158.Location = new PointF(textBox158.Location.X - 0.75F, textBox158.Location.Y);
                textBox159.Location = new PointF(textBox159.Location.X - 0.75F, textBox159.Location.Y);

                textBox160.Visible = false;
                Contador = Contador + 1;
                textBox161.Visible = false;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox156.Location = new PointF(textBox156.Location.X - 0.75F, textBox156.Location.Y);
                textBox157.Location = new PointF(textBox157.Location.X - 0.75F, textBox157.Location.Y);
            }

            decimal ImpuestoLocal = lista.Sum(p => p.ImpuestoLocal);

            if (ImpuestoLocal > 0)
            {

            }
            else
            {
                textBox156.Visible = false;
                Contador = Contador + 1;
                textBox157.Visible = false;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox154.Location = new PointF(textBox154.Location.X - 0.75F, textBox154.Location.Y);
                textBox155.Location = new PointF(textBox155.Location.X - 0.75F, textBox155.Location.Y);
            }

            decimal ISRRetenido = lista.Sum(p => p.ISRRetenido);

            if (ISRRetenido > 0)
            {

            }
            else
            {
                textBox154.Visible = false;
                Contador = Contador + 1;
                textBox155.Visible = false;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox152.Location = new PointF(textBox152.Location.X - 0.75F, textBox152.Location.Y);
                textBox153.Location = new PointF(textBox153.Location.X - 0.75F, textBox153.Location.Y);
            }

            decimal IVARetenido = lista.Sum(p => p.IVARetenido);

            if (IVARetenido > 0)
            {

            }
            else
            {
                textBox152.Visible = false;
                Contador = Contador + 1;
                textBox153.Visible = false;
            }

            // The trailing boxes 151, 164 and 165 move by the full count of hidden columns.
            for (int k = 0; k < Contador; k++)
            {
                textBox151.Location = new PointF(textBox151.Location.X - 0.75F, textBox151.Location.Y);
                textBox164.Location = new PointF(textBox164.Location.X - 0.75F, textBox164.Location.Y);
                textBox165.Location = new PointF(textBox165.Location.X - 0.75F, textBox165.Location.Y);
            }
        }
			
		private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
			

        }

	   /// <summary>
	   /// The vehicle footer has one box per tax column: 196 (IVA), 197 (IEPS), 195 (local tax),
	   /// 194 (retained ISR) and 193 (retained IVA). The conditions are written as &lt;= 0, which
	   /// selects the same cases as the else branches above. No box is made visible when its sum is
	   /// positive.
	   /// </summary>
	   private void groupFooterVehiculo_BeforePrint(object sender, EventArgs e)
        {
			decimal T2, T3, T4, T5, T6;
		
			// A zero in textBox198 skips the divisions, so a zero total raises no
			// DivideByZeroException.
			if (decimal.Parse(textBox198.Text) != 0)
            {
                T2 = (decimal.Parse(textBox197.Text) / decimal.Parse(textBox198.Text)) * 100;
                T3 = (decimal.Parse(textBox196.Text) / decimal.Parse(textBox198.Text)) * 100;
                T4 = (decimal.Parse(textBox195.Text) / decimal.Parse(textBox198.Text)) * 100;
                T5 = (decimal.Parse(textBox194.Text) / decimal.Parse(textBox198.Text)) * 100;
                T6 = (decimal.Parse(textBox193.Text) / decimal.Parse(textBox198.Text)) * 100;
            }
			
			// Visibility follows whole-list sums, as in the other footers, so an empty list hides
			// all five boxes.
			IList<rptDiariodeCompra> lista = (List<rptDiariodeCompra>)this.DataSource;

            int Contador = 0;

            decimal IVA = lista.Sum(p => p.IVA);

            if (IVA <= 0)
            {
                textBox196.Visible = false;
                Contador = Contador + 1;
            }

            decimal IEPS = lista.Sum(p => p.IEPSTrasladado);

            if (IEPS <= 0)
            {
                // With no IEPS, the IVA box takes the IEPS slot, moving 0.75 whether or not IVA
                // itself is hidden.
                textBox196.Location = new PointF(textBox196.Location.X - 0.75F, textBox196.Location.Y);

                textBox197.Visible = false;
                Contador = Contador + 1;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox195.Location = new PointF(textBox195.Location.X - 0.75F, textBox195.Location.Y);
            }

            decimal ImpuestoLocal = lista.Sum(p => p.ImpuestoLocal);

            if (ImpuestoLocal <= 0)
            {
                textBox195.Visible = false;
                Contador = Contador + 1;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox194.Location = new PointF(textBox194.Location.X - 0.75F, textBox194.Location.Y);
            }

            decimal ISRRetenido = lista.Sum(p => p.ISRRetenido);

            if (ISRRetenido <= 0)
            {
                textBox194.Visible = false;
                Contador = Contador + 1;
            }

            for (int k = 0; k < Contador; k++)
            {
                textBox193.Location = new PointF(textBox193.Location.X - 0.75F, textBox193.Location.Y);
            }

            decimal IVARetenido = lista.Sum(p => p.IVARetenido);

            if (IVARetenido <= 0)
            {
                textBox193.Visible = false;
                Contador = Contador + 1;
            }

            // Only the two trailing boxes, 192 and 201, follow the tax columns here. Each moves
            // left by 0.75 per hidden column.
            for (int k = 0; k < Contador; k++)
            {
                textBox192.Location = new PointF(textBox192.Location.X - 0.75F, textBox192.Location.Y);
                textBox201.Location = new PointF(textBox201.Location.X - 0.75F, textBox201.Location.Y);
            }
        }
	}
}
