using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptDiarioCompras.
    /// </summary>
    partial class rptDiarioCompras {
		private void groupFooterSucursal_BeforePrint(object sender, System.EventArgs e)
		{
			if (decimal.Parse(textBox8.Text)!=0){
				decimal dSubtoal=decimal.Parse(textBox33.Text)/decimal.Parse(textBox8.Text)*100;
				decimal dOtrosImpuestos= decimal.Parse(textBox32.Text)/decimal.Parse(textBox8.Text)*100;
				decimal dIEPS= decimal.Parse(textBox34.Text)/decimal.Parse(textBox8.Text)*100;
				decimal dISR= decimal.Parse(textBox35.Text)/decimal.Parse(textBox8.Text)*100;
				decimal dIVA= decimal.Parse(textBox36.Text)/decimal.Parse(textBox8.Text)*100;
				textBox66.Text=Math.Round(dSubtoal,2).ToString()+"%";
				textBox65.Text= Math.Round(dOtrosImpuestos,2).ToString()+ "%";
				textBox64.Text= Math.Round(dIEPS,2).ToString()+ "%";
				textBox63.Text= Math.Round(dISR,2).ToString()+ "%";
				textBox62.Text= Math.Round(dIVA,2).ToString()+ "%";
			}
			else{
				textBox66.Text="0.00%";
				textBox65.Text="0.00%";
				textBox64.Text="0.00%";
				textBox63.Text="0.00%";
				textBox62.Text="0.00%";
			}
			if (textBox35.Text=="0.00")
			{
				textBox63.Text="0.00%";
			}
			if (textBox36.Text=="0.00")
			{
				textBox62.Text="0.00%";
			}
			//-------------------Verficar IVA--------------------
			List<dynamic> data=(List<dynamic>)this.DataSource;
			int iAjustesImpuestosLocales=0;
decimal impuestosLocalesT =(decimal)data.Sum(p =>p.IVA == null ? 0 : (decimal)p.IVA);
			if (impuestosLocalesT>0){

			}else
			{
				textBox32.Visible=false;
				iAjustesImpuestosLocales++;
				textBox65.Visible=false;
			}

			//-------------------Verficar IEPS trasladado--------------------
decimal otrosImpuTrasladosT =(decimal)data.Sum(p =>p.IEPSTrasladado == null ? 0 : (decimal)p.IEPSTrasladado);
			if (otrosImpuTrasladosT>0)
			{

			}else{
				textBox32.Location=new PointF(textBox32.Location.X-0.75f,textBox32.Location.Y);
				textBox65.Location=new PointF(textBox65.Location.X-0.75f,textBox65.Location.Y);
				textBox33.Visible=false;
				iAjustesImpuestosLocales++;
				textBox66.Visible=false;
			}
			for (int i = 0; i < iAjustesImpuestosLocales; i++)
			{
				textBox34.Location=new PointF(textBox34.Location.X-0.75f,textBox34.Location.Y);
				textBox64.Location=new PointF(textBox64.Location.X-0.75f,textBox64.Location.Y);
			}
			//-------------------Verficar Impuestos locales--------------------
decimal impuestosLocalesRE =(decimal)data.Sum(p =>p.ImpuestoLocal == null ? 0 : (decimal)p.ImpuestoLocal);
			if (impuestosLocalesRE>0){
			}else{
				textBox34.Visible=false;
				iAjustesImpuestosLocales++;
				textBox64.Visible=false;
			}
			for (int i = 0; i < iAjustesImpuestosLocales; i++)
			{
				DataDynamics.ActiveReports.TextBox Textos=this.textBox35;
				Textos.Location=new PointF(Textos.Location.X-0.75f,Textos.Location.Y);
				textBox63.Location=new PointF(textBox63.Location.X-0.75f,textBox63.Location.Y);
			}
			//-------------------Verficar Impuestos Retenciones ISR --------------------
decimal impuestosLocalesISRRetencion =(decimal)data.Sum(p =>p.ISRRetenido == null ? 0 : (decimal)p.ISRRetenido);
			if (impuestosLocalesISRRetencion>0){
			}else{
				textBox35.Visible=false;
				iAjustesImpuestosLocales++;
				textBox63.Visible=false;
			}
			for (int i = 0; i < iAjustesImpuestosLocales; i++)
			{
				DataDynamics.ActiveReports.TextBox Textos=this.textBox36;
				Textos.Location=new PointF(Textos.Location.X-0.75f,Textos.Location.Y);
				textBox62.Location=new PointF(textBox62.Location.X-0.75f,textBox62.Location.Y);
			}
			//-------------------Verficar Impuestos Retenciones IVA --------------------
decimal impuestosLocalesIVARetenciones =(decimal)data.Sum(p =>p.IVARetenido == null ? 0 : (decimal)p.IVARetenido);
			if (impuestosLocalesIVARetenciones>0){
			}else{
				textBox36.Visible=false;
				iAjustesImpuestosLocales++;
				textBox62.Visible=false;
			}
			for (int i = 0; i < iAjustesImpuestosLocales; i++)
			{
				textBox37.Location=new PointF(textBox37.Location.X-0.75f,textBox37.Location.Y);
				textBox104.Location=new PointF(textBox104.Location.X-0.75f,textBox104.Location.Y);
				textBox105.Location=new PointF(textBox105.Location.X-0.75f,textBox105.Location.Y);
			}
		}
    }
}
