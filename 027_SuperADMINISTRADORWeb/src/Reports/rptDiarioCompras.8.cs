/*
 * Runs while the footer prints and fills five percentage boxes, each being one column total in
 * textBox2 to textBox6 divided by the total in textBox1, times 100. It then sums five tax fields
 * over every row of the report's DataSource. When a field's sum is zero or less, it hides that
 * field's total and percentage boxes and adds one to the counter x. Boxes further right move 0.75
 * left for each hidden column counted so far, so the visible columns close up.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioCompras.
    /// </summary>
    public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
	{
        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
            decimal total, subtotal, iva, ieps, retenido;
            

            // Dividing by a zero total would throw, so that case prints 0.00% in every percentage
            // box instead.
            if (decimal.Parse(textBox1.Text) != 0)
            {
                // Each box's text is parsed again, so any box that is not numeric makes
                // decimal.Parse throw. For example, textBox3 at 50 and textBox1 at 200 give 50 /
                // 200 * 100 = 25.
                subtotal = (decimal.Parse(textBox3.Text) / decimal.Parse(textBox1.Text)) * 100;
                iva = (decimal.Parse(textBox2.Text) / decimal.Parse(textBox1.Text)) * 100;
                ieps = (decimal.Parse(textBox4.Text) / decimal.Parse(textBox1.Text)) * 100;
                total = (decimal.Parse(textBox5.Text) / decimal.Parse(textBox1.Text)) * 100;
                retenido = (decimal.Parse(textBox6.Text) / decimal.Parse(textBox1.Text)) * 100;

                // decimal.Round uses banker's rounding by default, so a midpoint such as 12.345
                // becomes 12.34.
                textBox71.Text = decimal.Round(subtotal, 2).ToString() + "%";
                textBox70.Text = decimal.Round(iva,2).ToString() + "%";
                textBox69.Text = decimal.Round(ieps,2).ToString() + "%";
                textBox68.Text = decimal.Round(total,2).ToString() + "%";
                textBox67.Text = decimal.Round(retenido,2).ToString() + "%";   
            }
            else
            {
                textBox71.Text = "0.00%";
                textBox70.Text = "0.00%";
                textBox69.Text = "0.00%";
                textBox68.Text = "0.00%";
                textBox67.Text = "0.00%";
            }

            // The cast throws unless DataSource really is a List<dynamic>, and each row must
            // expose the properties summed below.
            var rpt = (List<dynamic>)DataSource;
            int x = 0;
            // A null field counts as 0, so a column whose rows are all null is hidden.
            decimal group = rpt.Sum(p => p.IVA == null ? 0 : (decimal)p.IVA);
            if(group > 0)
            {
            }
            else
            {
                textBox70.Visible = false;
                x++;
                textBox2.Visible = false;
            }
            decimal groupIEPSTrad = rpt.Sum(p => p.IEPSTrasladado == null ? 0 : (decimal)p.IEPSTrasladado);
            if (groupIEPSTrad > 0)
            { 
            }
            else
            {
                // These moves happen once, apart from x. This is unlike the loops below, which
                // repeat once per hidden column.
                textBox2.Location = new System.Drawing.PointF(textBox2.Location.X - .75f, textBox2.Location.Y);
                textBox70.Location = new System.Drawing.PointF(textBox70.Location.X - .75f, textBox70.Location.Y);

                textBox3.Visible = false;
                x++;
                textBox71.Visible = false;
            }

            // x holds the number of columns hidden so far. If two are hidden here, textBox4 and
            // textBox69 move 2 × 0.75 = 1.5 to the left.
            for (int i = 0; i < x; i++)
		    {
		        textBox4.Location = new System.Drawing.PointF(textBox4.Location.X - .75f, textBox4.Location.Y);
                textBox69.Location = new System.Drawing.PointF(textBox69.Location.X - .75f, textBox69.Location.Y);
		    }   

            decimal groupIEPS = rpt.Sum(p => p.ImpuestoLocal == null ? 0 : (decimal)p.ImpuestoLocal);
            if (groupIEPS > 0)
            { }
            else
            {
                textBox69.Visible = false;
                x++;
                textBox4.Visible = false;
            } 
            // x is never reset, so these boxes move by every column hidden so far. After three
            // hidden columns the move is 2.25.
            for (int i = 0; i < x; i++)
		    {
		        textBox5.Location = new System.Drawing.PointF(textBox5.Location.X - .75f, textBox5.Location.Y);
                textBox68.Location = new System.Drawing.PointF(textBox68.Location.X - .75f, textBox68.Location.Y);
		    }   

            decimal groupISR = rpt.Sum(p => p.ISRRetenido == null ? 0 : (decimal)p.ISRRetenido);
            if (groupISR > 0)
            { }
            else
            {
                textBox68.Visible = false;
                x++;
                textBox5.Visible = false;
            }

            for (int i = 0; i < x; i++)
		    {
		        textBox6.Location = new System.Drawing.PointF(textBox6.Location.X - .75f, textBox6.Location.Y);
                textBox67.Location = new System.Drawing.PointF(textBox67.Location.X - .75f, textBox67.Location.Y);
		    }
		     
            decimal groupIVA = rpt.Sum(p => p.IVARetenido == null ? 0 : (decimal)p.IVARetenido);
            if (groupIVA > 0)
            { }
            else
            {
                textBox67.Visible = false;
                x++;
                textBox6.Visible = false;
            } 
            
            // The last three boxes move by the full count. If all four later checks hide their
            // columns, x is 4 and each box moves 3.0 to the left.
            for (int i = 0; i < x; i++)
		    {
		        textBox40.Location = new System.Drawing.PointF(textBox40.Location.X - .75f, textBox40.Location.Y);
                textBox108.Location = new System.Drawing.PointF(textBox108.Location.X - .75f, textBox108.Location.Y);
                textBox109.Location = new System.Drawing.PointF(textBox109.Location.X - .75f, textBox109.Location.Y);
		    }          
        }
	

    }
}
