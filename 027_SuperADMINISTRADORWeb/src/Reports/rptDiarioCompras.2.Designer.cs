using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioCompras.
	/// </summary>
	public partial class rptDiarioCompras : ActiveReport
	{

		private void groupFooterVehiculo_BeforePrint(object sender, EventArgs e)
        {
            decimal lblp1 = 0, lblp2 = 0, lblp3 = 0, lblp4 = 0, lblp5 = 0;
			if ((decimal.Parse(this.textBox198.Text) != 0)){
            lblp1 = (decimal.Parse(this.textBox197.Text) / decimal.Parse(this.textBox198.Text)) * 100;
            lblp2 = (decimal.Parse(this.textBox196.Text) / decimal.Parse(this.textBox198.Text)) * 100;
            lblp3 = (decimal.Parse(this.textBox195.Text) / decimal.Parse(this.textBox198.Text)) * 100;
            lblp4 = (decimal.Parse(this.textBox194.Text) / decimal.Parse(this.textBox198.Text)) * 100;
            lblp5 = (decimal.Parse(this.textBox193.Text) / decimal.Parse(this.textBox198.Text)) * 100;
			}

            IList<dynamic> List = (List<dynamic>)this.DataSource;
            int contcercos = 0;

            decimal tempIVA = List.Sum(v => v.IVA == null ? 0 : (decimal)v.IVA);
            if (tempIVA <= 0)
            {
                this.textBox196.Visible = false;
                contcercos += 1;
            }
            decimal tempIVAT = List.Sum(v => v.IEPSTrasladado == null ? 0 : (decimal)v.IEPSTrasladado);
            if (tempIVAT <= 0)
            {
                this.textBox196.Location = new PointF(this.textBox196.Location.X - .75F , this.textBox196.Location.Y);
                this.textBox197.Visible = false;
                contcercos += 1;
            }

            for (int i = 0; i < contcercos; i++)
                this.textBox195.Location = new PointF(this.textBox195.Location.X - .75F , this.textBox195.Location.Y);

            decimal tempILT = List.Sum(v => v.ImpuestoLocal == null ? 0 : (decimal)v.ImpuestoLocal);
            if (tempILT <= 0)
            {
                this.textBox195.Visible = false;
                contcercos += 1;
            }

            for (int i = 0; i < contcercos; i++)
                this.textBox194.Location = new PointF(this.textBox194.Location.X - .75F , this.textBox194.Location.Y);

            decimal tempISRRT = List.Sum(v => v.ISRRetenido == null ? 0 : (decimal)v.ISRRetenido);
            if (tempISRRT <= 0)
            {
                this.textBox194.Visible = false;
                contcercos += 1;
            }

            for (int i = 0; i < contcercos; i++)
                this.textBox193.Location = new PointF(this.textBox193.Location.X - .75F , this.textBox193.Location.Y);

            decimal tempIVARET = List.Sum(v => v.IVARetenido == null ? 0 : (decimal)v.IVARetenido);
            if (tempIVARET <= 0)
            {
                this.textBox193.Visible = false;
                contcercos += 1;
            }

            for (int i = 0; i < contcercos; i++)
            {
                this.textBox192.Location = new PointF(this.textBox192.Location.X - .75F , this.textBox192.Location.Y);

                this.textBox201.Location = new PointF(this.textBox201.Location.X - .75F , this.textBox201.Location.Y);
            }
		}
	}
}
