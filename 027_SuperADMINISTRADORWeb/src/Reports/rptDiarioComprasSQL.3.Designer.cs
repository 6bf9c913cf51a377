#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        #region ActiveReport Designer generated code
        private void groupFooterEmpresa_BeforePrint(object sender, EventArgs e)
        {
			decimal Porcentaje;
			decimal PorcentajeIVA;
			decimal PorcentajeIMPLOC;
			decimal PorcentajeISRRetenido;
			decimal PorcentajeIVAretenido;
			if (decimal.Parse(textBox7.Text) != 0)
			{
				Porcentaje = (decimal.Parse(textBox27.Text) / decimal.Parse(textBox7.Text)) * 100;
				PorcentajeIVA = (decimal.Parse(textBox9.Text) / decimal.Parse(textBox7.Text)) * 100;
				PorcentajeIMPLOC = (decimal.Parse(textBox28.Text) / decimal.Parse(textBox7.Text)) * 100;
				PorcentajeISRRetenido = (decimal.Parse(textBox29.Text) / decimal.Parse(textBox7.Text)) * 100;
				PorcentajeIVAretenido = (decimal.Parse(textBox30.Text) / decimal.Parse(textBox7.Text)) * 100;
				textBox76.Text = decimal.Round(Porcentaje, 2) + "%";
				textBox75.Text = decimal.Round(PorcentajeIVA, 2) + "%";
				textBox74.Text = decimal.Round(PorcentajeIMPLOC, 2) + "%";
				textBox73.Text = decimal.Round(PorcentajeISRRetenido, 2) + "%";
				textBox72.Text = decimal.Round(PorcentajeIVAretenido, 2) + "%";
			}
			else
			{
				textBox76.Text = "0.00%";
				textBox75.Text = "0.00%";
				textBox74.Text = "0.00%";
				textBox73.Text = "0.00%";
				textBox72.Text = "0.00%";
			}

			var query = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
			int contador=0;

			//IVA
			if (query.Sum(p => p.IVA) > 0)
			{
				
			}
			else
			{
				textBox9.Visible = false;
				contador++;
				textBox75.Visible = false;
			}

			//IEPS
			if (query.Sum(p => p.IEPSTrasladado) > 0)
			{
				
			}
			else
			{
				textBox9.Location = new PointF(textBox9.Location.X - 0.75f, textBox9.Location.Y);
				textBox75.Location = new PointF(textBox75.Location.X - 0.75f, textBox75.Location.Y);
				textBox27.Visible = false;
				contador++;
				textBox76.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox28.Location = new PointF(textBox28.Location.X - 0.75f, textBox28.Location.Y);
				textBox74.Location = new PointF(textBox74.Location.X - 0.75f, textBox74.Location.Y);
			}
			
			//IMPLOC
			if(query.Sum(p => p.ImpuestoLocal) > 0)
			{
				
			}
			else
			{
				textBox28.Visible = false;
				contador++;
				textBox74.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox29.Location = new PointF(textBox29.Location.X - 0.75f, textBox29.Location.Y);
				textBox73.Location = new PointF(textBox73.Location.X - 0.75f, textBox73.Location.Y);
			}

			//ISRRetenido
			if (query.Sum(p => p.ISRRetenido) > 0)
			{
				
			}
			else
			{
				textBox29.Visible = false;
				contador++;
				textBox73.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox30.Location = new PointF(textBox30.Location.X - 0.75f, textBox30.Location.Y);
				textBox72.Location = new PointF(textBox72.Location.X - 0.75f, textBox72.Location.Y);
			}

			//IVARetenido
			if (query.Sum(p => p.IVARetenido) > 0)
			{
				
			}
			else
			{
				textBox30.Visible = false;
				contador++;
				textBox72.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox31.Location = new PointF(textBox31.Location.X - 0.75f, textBox31.Location.Y);
				textBox106.Location = new PointF(textBox106.Location.X - 0.75f, textBox106.Location.Y);
				textBox107.Location = new PointF(textBox107.Location.X - 0.75f, textBox107.Location.Y);
			}
        }

        private void reportFooterGeneral_BeforePrint(object sender, EventArgs e)
        {
			decimal Porcentaje;
			decimal PorcentajeIVA;
			decimal PorcentajeIMPLOC;
			decimal PorcentajeISRRetenido;
			decimal PorcentajeIVAretenido;
			if (decimal.Parse(textBox1.Text) != 0)
			{
				Porcentaje = (decimal.Parse(textBox3.Text) / decimal.Parse(textBox1.Text)) * 100;
				PorcentajeIVA = (decimal.Parse(textBox2.Text) / decimal.Parse(textBox1.Text)) * 100;
				PorcentajeIMPLOC = (decimal.Parse(textBox4.Text) / decimal.Parse(textBox1.Text)) * 100;
				PorcentajeISRRetenido = (decimal.Parse(textBox5.Text) / decimal.Parse(textBox1.Text)) * 100;
				PorcentajeIVAretenido = (decimal.Parse(textBox6.Text) / decimal.Parse(textBox1.Text)) * 100;
				textBox71.Text = decimal.Round(Porcentaje, 2) + "%";
				textBox70.Text = decimal.Round(PorcentajeIVA, 2) + "%";
				textBox69.Text = decimal.Round(PorcentajeIMPLOC, 2) + "%";
				textBox68.Text = decimal.Round(PorcentajeISRRetenido, 2) + "%";
				textBox67.Text = decimal.Round(PorcentajeIVAretenido, 2) + "%";
			}
			else
			{
				textBox71.Text = "0.00%";
				textBox70.Text = "0.00%";
				textBox69.Text = "0.00%";
				textBox68.Text = "0.00%";
				textBox67.Text = "0.00%";
			}


			var query = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
			int contador = 0;

			//IVA
			if (query.Sum(p => p.IVA) > 0)
			{
				
			}
			else
			{
				textBox2.Visible = false;
				contador++;
				textBox70.Visible = false;
			}

			//IEPS
			if (query.Sum(p => p.IEPSTrasladado) > 0)
			{
				
			}
			else
			{
				textBox2.Location = new PointF(textBox2.Location.X - 0.75f, textBox2.Location.Y);
				textBox70.Location = new PointF(textBox70.Location.X - 0.75f, textBox70.Location.Y);
				textBox3.Visible = false;
				contador++;
				textBox71.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox4.Location = new PointF(textBox4.Location.X - 0.75f, textBox4.Location.Y);
				textBox69.Location = new PointF(textBox69.Location.X - 0.75f, textBox69.Location.Y);
			}

			//IMPLOC
			if (query.Sum(p => p.ImpuestoLocal) > 0)
			{
				
			}
			else
			{
				textBox4.Visible = false;
				contador++;
				textBox69.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox5.Location = new PointF(textBox5.Location.X - 0.75f, textBox5.Location.Y);
				textBox68.Location = new PointF(textBox68.Location.X - 0.75f, textBox68.Location.Y);
			}

			//ISRRetenido
			if (query.Sum(p => p.ISRRetenido) > 0)
			{
				
			}
			else
			{
				textBox5.Visible = false;
				contador++;
				textBox68.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox6.Location = new PointF(textBox6.Location.X - 0.75f, textBox6.Location.Y);
				textBox67.Location = new PointF(textBox67.Location.X - 0.75f, textBox67.Location.Y);
			}

			//IVARetenido
			if (query.Sum(p => p.IVARetenido) > 0)
			{
				
			}
			else
			{
				textBox6.Visible = false;
				contador++;
				textBox67.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox40.Location = new PointF(textBox40.Location.X - 0.75f, textBox40.Location.Y);
				textBox108.Location = new PointF(textBox108.Location.X - 0.75f, textBox108.Location.Y);
				textBox109.Location = new PointF(textBox109.Location.X - 0.75f, textBox109.Location.Y);
			}
        }

        private void groupEtiquetas_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterComprador_BeforePrint(object sender, EventArgs e)
        {
			decimal Porcentaje;
			decimal PorcentajeIVA;
			decimal PorcentajeIMPLOC;
			decimal PorcentajeISRRetenido;
			decimal PorcentajeIVAretenido;
			if (decimal.Parse(textBox141.Text) != 0)
			{
				Porcentaje = (decimal.Parse(textBox140.Text) / decimal.Parse(textBox141.Text)) * 100;
				PorcentajeIVA = (decimal.Parse(textBox137.Text) / decimal.Parse(textBox141.Text)) * 100;
				PorcentajeIMPLOC = (decimal.Parse(textBox136.Text) / decimal.Parse(textBox141.Text)) * 100;
				PorcentajeISRRetenido = (decimal.Parse(textBox134.Text) / decimal.Parse(textBox141.Text)) * 100;
				PorcentajeIVAretenido = (decimal.Parse(textBox132.Text) / decimal.Parse(textBox141.Text)) * 100;
				textBox139.Text = decimal.Round(Porcentaje, 2) + "%";
				textBox138.Text = decimal.Round(PorcentajeIVA, 2) + "%";
				textBox135.Text = decimal.Round(PorcentajeIMPLOC, 2) + "%";
				textBox133.Text = decimal.Round(PorcentajeISRRetenido, 2) + "%";
				textBox131.Text = decimal.Round(PorcentajeIVAretenido, 2) + "%";
			}
			else
			{
				textBox139.Text = "0.00%";
				textBox138.Text = "0.00%";
				textBox135.Text = "0.00%";
				textBox133.Text = "0.00%";
				textBox131.Text = "0.00%";
			}

			var query = (List<SuperADMINISTRADOR.Core.rptDiariodeCompra>)DataSource;
			int contador = 0;

			//IVA
			if (query.Sum(p => p.IVA) > 0)
			{
				textBox137.Visible = true;
				textBox138.Visible = true;
			}
			else
			{
				textBox137.Visible = false;
				contador++;
				textBox138.Visible = false;
			}

			//IEPS
			if (query.Sum(p => p.IEPSTrasladado) > 0)
			{
				
			}
			else
			{
				textBox137.Location = new PointF(textBox137.Location.X - 0.75f, textBox137.Location.Y);
				textBox138.Location = new PointF(textBox138.Location.X - 0.75f, textBox138.Location.Y);
				textBox140.Visible = false;
				contador++;
				textBox139.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox136.Location = new PointF(textBox136.Location.X - 0.75f, textBox136.Location.Y);
				textBox135.Location = new PointF(textBox135.Location.X - 0.75f, textBox135.Location.Y);
			}

			//IMPLOC
			if (query.Sum(p => p.ImpuestoLocal) > 0)
			{
				
			}
			else
			{
				textBox136.Visible = false;
				contador++;
				textBox135.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox134.Location = new PointF(textBox134.Location.X - 0.75f, textBox134.Location.Y);
				textBox133.Location = new PointF(textBox133.Location.X - 0.75f, textBox133.Location.Y);
			}

			//ISRRetenido
			if (query.Sum(p => p.ISRRetenido) > 0)
			{
				
			}
			else
			{
				textBox134.Visible = false;
				contador++;
				textBox133.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox132.Location = new PointF(textBox132.Location.X - 0.75f, textBox132.Location.Y);
				textBox131.Location = new PointF(textBox131.Location.X - 0.75f, textBox131.Location.Y);
			}

			//IVARetenido
			if (query.Sum(p => p.IVARetenido) > 0)
			{
				
			}
			else
			{
				textBox132.Visible = false;
				contador++;
				textBox131.Visible = false;
			}

			for (int x = 0; x < contador; x++)
			{
				textBox130.Location = new PointF(textBox130.Location.X - 0.75f, textBox130.Location.Y);
				textBox146.Location = new PointF(textBox146.Location.X - 0.75f, textBox146.Location.Y);
				textBox147.Location = new PointF(textBox147.Location.X - 0.75f, textBox147.Location.Y);
			}
        }
		#endregion
    }
}
#pragma warning restore 1591
