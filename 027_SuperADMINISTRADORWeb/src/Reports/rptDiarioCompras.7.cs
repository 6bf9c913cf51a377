/*
 * Runs before the company group footer prints. It turns five footer amounts into percentages of
 * the amount in textBox7. It then sums five tax fields across every record in the report's
 * DataSource. Each field whose total is zero or negative hides a pair of text boxes and raises a
 * shared counter. Boxes further right slide left 0.75 units for each column counted so far, so the
 * footer row closes up.
 */
using System;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{

	public partial class rptDiarioCompras : ActiveReport
	{
		void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
		{
			#region CALCULAR LOS PORCENTAJES
			// The zero check avoids a division by zero. decimal.Parse throws if any of these boxes
			// holds non-numeric text.
			if (decimal.Parse(textBox7.Text) != 0)
			{
				// Example: 25 over 200 gives 0.125, times 100 is 12.500, and Round to 2 places
				// prints as 12.50 with a percent sign.
				decimal base0 = ((decimal.Parse(textBox27.Text) / decimal.Parse(textBox7.Text)) * 100);
				decimal base16 = ((decimal.Parse(textBox9.Text) / decimal.Parse(textBox7.Text)) * 100);
				decimal iva = ((decimal.Parse(textBox28.Text) / decimal.Parse(textBox7.Text)) * 100);
				decimal ieps = ((decimal.Parse(textBox29.Text) / decimal.Parse(textBox7.Text)) * 100);
				decimal impL = ((decimal.Parse(textBox30.Text) / decimal.Parse(textBox7.Text)) * 100);
				textBox76.Text = decimal.Round(base0, 2).ToString() + "%";
				textBox75.Text = decimal.Round(base16, 2).ToString() + "%";
				textBox74.Text = decimal.Round(iva, 2).ToString() + "%";
				textBox73.Text = decimal.Round(ieps, 2).ToString() + "%";
				textBox72.Text = decimal.Round(impL, 2).ToString() + "%";
			}
			else
			{
				textBox76.Text = "0.00%";
				textBox75.Text = "0.00%";
				textBox74.Text = "0.00%";
				textBox73.Text = "0.00%";
				textBox72.Text = "0.00%";
			}
			#endregion

			#region CALCULAR PARA MOVER CAMPOS HACIA IZQUIERDA LOS IMPORTES Y PORCENTAJES AQUI SE CALCULA
			// The cast requires DataSource to be a List<dynamic>. Each sum below counts a null
			// field as zero.
			IList<dynamic> registros = (List<dynamic>)DataSource;
			// aux is never reset, so every later shift loop moves its boxes once per column hidden
			// before it.
			int aux = 0;
			decimal sum = registros.Sum(p => p.IVA == null ? 0 : (decimal)p.IVA);

			if (sum <= 0)
			{
				textBox9.Visible = false;
				aux++;
				textBox75.Visible = false;
			}
			decimal sum2 = registros.Sum(p => p.IEPSTrasladado == null ? 0 : (decimal)p.IEPSTrasladado);

			if (sum2 <= 0)
			{
				// These two boxes shift here directly rather than through a loop driven by aux.
				textBox9.Location = new PointF(textBox9.Location.X - 0.75f, textBox9.Location.Y);
				textBox75.Location = new PointF(textBox75.Location.X - 0.75f, textBox75.Location.Y);
				textBox27.Visible = false;
				aux++;
				textBox76.Visible = false;
			}

			// Example: if the IVA and IEPSTrasladado sums are both zero, aux is 2 and both boxes
			// move 1.5 units left.
			for (int i = 0; i < aux; i++)
			{
				textBox28.Location = new PointF(textBox28.Location.X - 0.75f, textBox28.Location.Y);
				textBox74.Location = new PointF(textBox74.Location.X - 0.75f, textBox74.Location.Y);
			}

			decimal sum3 = registros.Sum(p => p.ImpuestoLocal == null ? 0 : (decimal)p.ImpuestoLocal);

			if (sum3 <= 0)
			{
				textBox28.Visible = false;
				aux++;
				textBox74.Visible = false;
			}

			for (int i = 0; i < aux; i++)
			{
				textBox29.Location = new PointF(textBox29.Location.X - 0.75f, textBox29.Location.Y);
				textBox73.Location = new PointF(textBox73.Location.X - 0.75f, textBox73.Location.Y);
			}

			decimal sum4 = registros.Sum(p => p.ISRRetenido == null ? 0 : (decimal)p.ISRRetenido);

			if (sum4 <= 0)
			{
				textBox29.Visible = false;
				aux++;
				textBox73.Visible = false;
			}

			for (int i = 0; i < aux; i++)
			{
				textBox30.Location = new PointF(textBox30.Location.X - 0.75f, textBox30.Location.Y);
				textBox72.Location = new PointF(textBox72.Location.X - 0.75f, textBox72.Location.Y);
			}

			decimal sum5 = registros.Sum(p => p.IVARetenido == null ? 0 : (decimal)p.IVARetenido);

			if (sum5 <= 0)
			{
				textBox30.Visible = false;
				aux++;
				textBox72.Visible = false;
			}

			// The last three boxes move by the full count, up to five columns or 3.75 units.
			for (int i = 0; i < aux; i++)
			{
				textBox31.Location = new PointF(textBox31.Location.X - 0.75f, textBox31.Location.Y);
				textBox106.Location = new PointF(textBox106.Location.X - 0.75f, textBox106.Location.Y);
				textBox107.Location = new PointF(textBox107.Location.X - 0.75f, textBox107.Location.Y);
			}
			#endregion
		}
	}
}
