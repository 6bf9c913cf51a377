/*
 * Runs when a supplier group footer prints: it shows each tax total as a percentage of that
 * group's subtotal, then hides the tax columns whose field sums to zero or less over the whole
 * data source. The remaining footer boxes slide left 0.75 for each column hidden before them,
 * using the running count `i`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Xml.Schema;
using VelleLio.Infraestructure;
using VelleLio.Base;
using Ionic.Zip;


namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterProveedor_BeforePrint(object sender, EventArgs e)
        {

            #region Totales por Proveedor

            // The zero check on the subtotal prevents division by zero; `decimal.Parse` throws if
            // any of these boxes holds text that is not a number.
            if (decimal.Parse(textBox85.Text) != 0)    //SUBITOTAL
            {
                // Each ratio is a total divided by the subtotal, times 100; a subtotal of 1000
                // with 160 in textBox87 gives 16.
                decimal t87 = (decimal.Parse(textBox87.Text) / decimal.Parse(textBox85.Text)) * 100; //IVA
                decimal t86 = (decimal.Parse(textBox86.Text) / decimal.Parse(textBox85.Text)) * 100; //Exento

                decimal t88 = (decimal.Parse(textBox88.Text) / decimal.Parse(textBox85.Text)) * 100; //IEPS

                decimal t89 = (decimal.Parse(textBox89.Text) / decimal.Parse(textBox85.Text)) * 100; //Retención IVA
                decimal t90 = (decimal.Parse(textBox90.Text) / decimal.Parse(textBox85.Text)) * 100; //Retención ISR

                // Rounds to two decimals and appends "%", so 16 becomes "16%" and 15.999 becomes
                // "16.00%".
                textBox93.Text = Decimal.Round(t87, 2).ToString() + "%";
                textBox94.Text = Decimal.Round(t86, 2).ToString() + "%";
                textBox95.Text = Decimal.Round(t88, 2).ToString() + "%";
                textBox96.Text = Decimal.Round(t89, 2).ToString() + "%";
                textBox97.Text = Decimal.Round(t90, 2).ToString() + "%";
            }
            else
            {
                // With a zero subtotal, every percentage is shown as "0.00%" rather than computed.
                textBox93.Text = "0.00%";
                textBox94.Text = "0.00%";
                textBox95.Text = "0.00%";
                textBox96.Text = "0.00%";
                textBox97.Text = "0.00%";
            }
            // This is an exact text match, so it only fires when the box shows "0.00" in exactly
            // that format; it overrides the value set above.
            if (textBox89.Text == "0.00")  //Retención IVA
            {
                textBox96.Text = "0.00%";
            }
            if (textBox90.Text == "0.00")  //Retención ISR
            {

                textBox97.Text = "0.00%";
            }
            #endregion
            #region Reforma Fiscal 2014 - IEPS
            int i = 0;
            // Sums the IVA property over every row of `DataSource`, not just this supplier's rows,
            // counting nulls as 0; the data source must cast to `IList<object>`.
            var unoSumT = ((IList<object>)base.DataSource).Sum((p) => ((dynamic)p).IVA != null ? (decimal)((dynamic)p).IVA : 0);
            if (unoSumT > 0)
            {
                // nada
            }
            else
            {
                // The percentage box under a column is hidden together with it, and `i` records
                // one more hidden column for the shifts below.
                textBox86.Visible = false;
                i += 1;
                textBox94.Visible = false;
            }

            var unoSumS = ((IList<object>)base.DataSource).Sum((p) => ((dynamic)p).IEPSTrasladado != null ? (decimal)((dynamic)p).IEPSTrasladado : 0);
            if (unoSumS > 0)
            {
                // nada
            }
            else
            {
                // Only this branch moves textBox86/textBox94, by one 0.75 step, and each move is
                // relative to the box's current position.
                textBox86.Location = new System.Drawing.PointF(textBox86.Location.X - .75F, textBox86.Location.Y);
                textBox94.Location = new System.Drawing.PointF(textBox94.Location.X - .75F, textBox94.Location.Y);
                textBox87.Visible = false;
                i += 1;
                textBox93.Visible = false;
            }


            // Shifts by the running count; if both the IVA and IEPSTrasladado sums are zero, `i`
            // is 2 and textBox88/textBox95 move 1.5 left.
            for (var j = 0; j < i; j++)
            {
                textBox88.Location = new System.Drawing.PointF(textBox88.Location.X - .75F, textBox88.Location.Y);
                textBox95.Location = new System.Drawing.PointF(textBox95.Location.X - .75F, textBox95.Location.Y);
            }

            var unoSum = ((IList<object>)base.DataSource).Sum((p) => ((dynamic)p).ImpuestoLocal != null ? (decimal)((dynamic)p).ImpuestoLocal : 0);
            if (unoSum > 0)
            {
                // nada
            }
            else
            {
                textBox88.Visible = false;
                i += 1;
                textBox95.Visible = false;
            }


            // `i` is never reset, so each later loop moves its boxes by the total of all columns
            // hidden so far.
            for (var j = 0; j < i; j++)
            {
                textBox89.Location = new System.Drawing.PointF(textBox89.Location.X - .75F, textBox89.Location.Y);
                textBox96.Location = new System.Drawing.PointF(textBox96.Location.X - .75F, textBox96.Location.Y);
            }

            var unoSumU = ((IList<object>)base.DataSource).Sum((p) => ((dynamic)p).ISRRetenido != null ? (decimal)((dynamic)p).ISRRetenido : 0);
            if (unoSumU > 0)
            {
                // nada
            }
            else
            {
                textBox89.Visible = false;
                i += 1;
                textBox96.Visible = false;
            }


            for (var j = 0; j < i; j++)
            {
                textBox90.Location = new System.Drawing.PointF(textBox90.Location.X - .75F, textBox90.Location.Y);
                textBox97.Location = new System.Drawing.PointF(textBox97.Location.X - .75F, textBox97.Location.Y);
            }

            var unoSumV = ((IList<object>)base.DataSource).Sum((p) => ((dynamic)p).IVARetenido != null ? (decimal)((dynamic)p).IVARetenido : 0);
            if (unoSumV > 0)
            {
                // nada
            }
            else
            {
                textBox90.Visible = false;
                i += 1;
                textBox97.Visible = false;
            }


            // The last three boxes always take the full accumulated shift; with all four sums zero
            // they move 3.0 left.
            for (var j = 0; j < i; j++)
            {
                textBox91.Location = new System.Drawing.PointF(textBox91.Location.X - .75F, textBox91.Location.Y);
                textBox102.Location = new System.Drawing.PointF(textBox102.Location.X - .75F, textBox102.Location.Y);
                textBox103.Location = new System.Drawing.PointF(textBox103.Location.X - .75F, textBox103.Location.Y);
            }
            #endregion
        }

    }

}
