using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioCompras : DataDynamics.ActiveReports.ActiveReport
    {
        private void groupFooterCrediContado_BeforePrint(object sender, System.EventArgs e)
        {
            decimal P;
            decimal Q;
            decimal R;
            decimal S;
            decimal T;
            // textBox118 is the base every percentage divides by, so a zero base skips the
            // division that would throw. Parse throws on text that is not a number in the current
            // culture.
            if (Decimal.Parse(textBox118.Text) != 0)
            {
                // For example, 16 / 100 * 100 = 16, shown as "16.00%".
                P = Decimal.Parse(textBox117.Text) / Decimal.Parse(textBox118.Text) * 100;
                Q = Decimal.Parse(textBox114.Text) / Decimal.Parse(textBox118.Text) * 100;
                R = Decimal.Parse(textBox113.Text) / Decimal.Parse(textBox118.Text) * 100;
                S = Decimal.Parse(textBox15.Text) / Decimal.Parse(textBox118.Text) * 100;
                T = Decimal.Parse(textBox13.Text) / Decimal.Parse(textBox118.Text) * 100;
                // Decimal.Round defaults to banker's rounding, so 12.345 shows as "12.34%".
                textBox116.Text = Decimal.Round(P, 2).ToString() + "%";
                textBox115.Text = Decimal.Round(Q, 2).ToString() + "%";
                textBox112.Text = Decimal.Round(R, 2).ToString() + "%";
                textBox14.Text = Decimal.Round(S, 2).ToString() + "%";
                textBox12.Text = Decimal.Round(T, 2).ToString() + "%";
            }
            else
            {
                textBox116.Text = "0.00%";
                textBox115.Text = "0.00%";
                textBox112.Text = "0.00%";
                textBox14.Text = "0.00%";
                textBox12.Text = "0.00%";
            }
            // The cast throws unless DataSource is a List<dynamic>. The totals below cover the
            // whole data source, not just this group, so every group hides the same columns.
            var DS = (System.Collections.Generic.List<dynamic>)this.DataSource; //casteamos la fuente de datos para poder operar con ella

            // Counts hidden column pairs. Each later pair moves 0.75 left per hidden pair before
            // it.
            int i = 0; //Cantidad de campos a cambiar posición X
            // Null values count as zero. A total at or below zero hides the pair.
            decimal TIva = DS.Sum(p => p.IVA == null ? 0 : (decimal)p.IVA); // Ver si la suma del IVA es mayor a 0
            if (TIva <= 0) //Comparamos para saber si previene a ocultar o mostrar Secciones
            {
                textBox114.Visible = false;
                i++;
                textBox115.Visible = false;
            }
            else
            {
                textBox114.Visible = true;
                textBox115.Visible = true;
            }
            decimal TIEPSTrasladado = DS.Sum(p => p.IEPSTrasladado == null ? 0 : (decimal)p.IEPSTrasladado); // Ver si la suma del IEPSTrasladado es mayor a 0
            if (TIEPSTrasladado <= 0) //Comparamos para saber si previene a ocultar o mostrar Secciones
            {
                // The IVA pair moves left only for the IEPS gap. Its own hiding is already counted
                // in i.
                textBox114.Location = new System.Drawing.PointF(textBox114.Location.X - 0.75f, textBox114.Location.Y);
                textBox115.Location = new System.Drawing.PointF(textBox115.Location.X - 0.75f, textBox115.Location.Y);
                textBox116.Visible = false;
                i++;
                textBox117.Visible = false;
            }
            for (int j = 0; j < i; j++)
            {
                textBox113.Location = new System.Drawing.PointF(textBox113.Location.X - 0.75f, textBox113.Location.Y);
                textBox112.Location = new System.Drawing.PointF(textBox112.Location.X - 0.75f, textBox112.Location.Y);
            }
            decimal TImpuestoLocal = DS.Sum(p => p.ImpuestoLocal == null ? 0 : (decimal)p.ImpuestoLocal); // Ver si la suma del ImpuestoLocal es mayor a 0
            if (TImpuestoLocal <= 0) //Comparamos para saber si previene a ocultar o mostrar Secciones
            {
                textBox113.Visible = false;
                i++;
                textBox112.Visible = false;
            }
            for (int j = 0; j < i; j++)
            {
                textBox15.Location = new System.Drawing.PointF(textBox15.Location.X - 0.75f, textBox15.Location.Y);
                textBox14.Location = new System.Drawing.PointF(textBox14.Location.X - 0.75f, textBox14.Location.Y);
            }
            decimal TISRRetenido = DS.Sum(p => p.ISRRetenido == null ? 0 : (decimal)p.ISRRetenido); // Ver si la suma del ISRRetenido es mayor a 0
            if (TISRRetenido <= 0) //Comparamos para saber si previene a ocultar o mostrar Secciones
            {
                textBox15.Visible = false;
                i++;
                textBox14.Visible = false;
            }
            for (int j = 0; j < i; j++)
            {
                textBox13.Location = new System.Drawing.PointF(textBox13.Location.X - 0.75f, textBox13.Location.Y);
                textBox12.Location = new System.Drawing.PointF(textBox12.Location.X - 0.75f, textBox12.Location.Y);
            }
            decimal TIVARetenido = DS.Sum(p => p.IVARetenido == null ? 0 : (decimal)p.IVARetenido); // Ver si la suma del IVARetenido es mayor a 0
            if (TIVARetenido <= 0) //Comparamos para saber si previene a ocultar o mostrar Secciones
            {
                textBox13.Visible = false;
                i++;
                textBox12.Visible = false;
            }
            // The trailing boxes shift by every hidden pair. With two pairs hidden, they move 1.5
            // left.
            for (int j = 0; j < i; j++)
            {
                textBox122.Location = new System.Drawing.PointF(textBox122.Location.X - 0.75f, textBox122.Location.Y);
                textBox123.Location = new System.Drawing.PointF(textBox123.Location.X - 0.75f, textBox123.Location.Y);
                textBox124.Location = new System.Drawing.PointF(textBox124.Location.X - 0.75f, textBox124.Location.Y);
            }
        }
    }
}
