/*
 * Lays out a three-level ActiveReports listing: rows are grouped by "Agrupador" (groupLinea), then
 * by "NombreLinea" (groupSubLinea), with period and accumulated counts and amounts totalled at
 * each level and again in the report footer. The two-argument constructor stores a pipe-delimited
 * parameter string. When its tipo is 2, the constructor also rebinds every total column from the
 * sales fields to the purchase fields. As sections format, the handlers read that string: field 0
 * picks the accumulated-column caption, field 1 is appended to it, and field 2 decides whether
 * detail rows print.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptIngresosDelPeriodoCuentasPorCobrar.
	/// </summary>
	public class rptIngresosDelPeriodoCuentasPorCobrar : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
		/// <summary>
		/// Header caption over the period-amount column; it is replaced with "Egresos del Periodo"
		/// when tipo is 2.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox txtAcumulado;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
		private DataDynamics.ActiveReports.GroupHeader groupLinea;
		private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.Line line7;
		private DataDynamics.ActiveReports.Line line8;
		/// <summary>
		/// Pipe-delimited parameters. detail_Format indexes field 2 with no guard, so the string
		/// needs at least three fields before the detail section formats.
		/// </summary>
		private string _extraParams="";
		private DataDynamics.ActiveReports.Line line14;
		private DataDynamics.ActiveReports.Line line15;
		private DataDynamics.ActiveReports.Line line17;
		private DataDynamics.ActiveReports.Line line18;
		private DataDynamics.ActiveReports.Line line19;
		private DataDynamics.ActiveReports.Line line20;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.Line line6;
		private DataDynamics.ActiveReports.Line line21;
		private DataDynamics.ActiveReports.Line line22;
		private DataDynamics.ActiveReports.Line line23;
		private DataDynamics.ActiveReports.Line line24;
		private DataDynamics.ActiveReports.TextBox txtNombreLinea;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox txtTotalGeneralImporteVentasPeriodo;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox txtTotalGeneralImporteVentasAcumulado;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private int Tipo = 0;
		

		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox txtTotalVentasPeriodo;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtTotalVentasAcumulado;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox txtTotalVentasPeriodoSublinea;
		private DataDynamics.ActiveReports.TextBox txtTotalVentasAcumuladoSublinea;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox3;
		/// <summary>
		/// Holds a DCount of distinct NombreLinea values within the current groupLinea. It is drawn
		/// in a transparent colour and read by groupFooterLinea_Format.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalLineas;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		public rptIngresosDelPeriodoCuentasPorCobrar()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// The header comment above says field 0 of extraParams selects the accumulated caption.
		/// Field 2 controls detail rows: with "2|F|1" the caption reads "Acumulado Mensual al F"
		/// and detail rows are hidden.
		/// </summary>
		public rptIngresosDelPeriodoCuentasPorCobrar(string extraParams, int tipo)
		{
			//
			// Required for Windows Form Designer support
			//
			this._extraParams = extraParams;
			//_extraParams[0] puede ser 1 (Semanal), 2 (Mensual), 3 (Anual) para saber el tipo de Acumulado
			//_extraParams[1] es la fecha limite del reporte
			this.Tipo = tipo;
			
			InitializeComponent();
            // This must run after InitializeComponent, which binds every column to the Ventas
            // fields; run earlier, these assignments would be overwritten. Any tipo other than 2
            // keeps the Ventas bindings.
            if (tipo == 2)
            {
                this.textBox22.DataField = "NumeroComprasPeriodo";
                this.textBox4.DataField = "NumeroCompras";
                this.textBox1.DataField = "ImporteCompras";
                this.txtTotalVentasAcumuladoSublinea.DataField = "ImporteCompras";
                this.textBox30.DataField = "ImporteComprasPeriodo";
                this.txtTotalVentasPeriodoSublinea.DataField = "ImporteComprasPeriodo";
                this.textBox10.DataField = "NumeroComprasPeriodo";
                this.txtTotalVentasPeriodo.DataField = "ImporteComprasPeriodo";
                this.textBox9.DataField = "NumeroCompras";
                this.txtTotalVentasAcumulado.DataField = "ImporteCompras";
                this.textBox13.DataField = "NumeroComprasPeriodo";
                this.txtTotalGeneralImporteVentasPeriodo.DataField = "ImporteComprasPeriodo";
                this.textBox17.DataField = "NumeroCompras";
                this.txtTotalGeneralImporteVentasAcumulado.DataField = "ImporteCompras";
                this.textBox26.Text = "Egresos del Periodo";
            }
		    
		}

		private void groupEncabezados_Format(object sender, System.EventArgs e)
		{
			if(_extraParams!="")
			{
				// int.Parse throws on a non-numeric first field. A value outside 1 to 3 matches no
				// case and leaves txtAcumulado with the null text set by the designer.
				switch(int.Parse(_extraParams.Split('|')[0]))
				{
					case 1:
						this.txtAcumulado.Text = "Acumulado Semanal al "+_extraParams.Split('|')[1];
						break;
					case 2:
						this.txtAcumulado.Text = "Acumulado Mensual al "+_extraParams.Split('|')[1];
						break;
					case 3:
						this.txtAcumulado.Text = "Acumulado Anual al "+_extraParams.Split('|')[1];
						break;
				}
			}
		}

		private void groupFooterLinea_Format(object sender, System.EventArgs e)
		{
			// When a linea holds a single distinct NombreLinea, its subtotals equal the one
			// sublinea row already printed, so the footer is hidden. With two or more sublineas
			// the footer prints the combined totals.
			if(Decimal.Parse(this.txtTotalLineas.Text) == 1)
			{
				this.groupFooterLinea.Visible = false;
			}
			else
			{
				this.groupFooterLinea.Visible = true;
			}
		}

		private void reportFooter1_Format(object sender, System.EventArgs e)
		{
		}

		private void groupSubLinea_BeforePrint(object sender, System.EventArgs e)
		{
			Decimal dTotalVPer = 0;
			if(this.txtTotalVentasPeriodoSublinea.Text != null && this.txtTotalVentasPeriodoSublinea.Text.Trim() != "")
				dTotalVPer = Decimal.Parse(this.txtTotalVentasPeriodoSublinea.Text);
			Decimal dTotalVAcu = 0;
			if(this.txtTotalVentasAcumuladoSublinea.Text != null && this.txtTotalVentasAcumuladoSublinea.Text.Trim() != "")
				dTotalVAcu = Decimal.Parse(this.txtTotalVentasAcumuladoSublinea.Text);
		}

		private void detail_Format(object sender, System.EventArgs e)
		{
			// Only a third field equal to 2 keeps detail rows; any other number hides each one,
			// leaving only the group and general totals.
			bool mostrar=(int.Parse(_extraParams.Split('|')[2].ToString()) != 2) ? false : true;
					
			if(!mostrar) {
				this.detail.Visible = false; }
		}

		
	
	

		#region ActiveReports Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Sections are added in nesting order: groupEncabezados (no DataField), groupLinea on
		/// "Agrupador", groupSubLinea on "NombreLinea", detail, then the footers in reverse order.
		/// Each total row uses the same four columns: period count at 3.84, period amount at 4.36,
		/// accumulated count at 5.71 and accumulated amount at 6.03. Sublinea totals are SubTotals
		/// over groupSubLinea, linea totals are SubTotals over groupLinea, and report-footer
		/// figures are GrandTotals.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptIngresosDelPeriodoCuentasPorCobrar));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreLinea = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.line24 = new DataDynamics.ActiveReports.Line();
			this.txtTotalGeneralImporteVentasAcumulado = new DataDynamics.ActiveReports.TextBox();
			this.line22 = new DataDynamics.ActiveReports.Line();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.txtTotalGeneralImporteVentasPeriodo = new DataDynamics.ActiveReports.TextBox();
			this.line6 = new DataDynamics.ActiveReports.Line();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line21 = new DataDynamics.ActiveReports.Line();
			this.line23 = new DataDynamics.ActiveReports.Line();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.txtAcumulado = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.line20 = new DataDynamics.ActiveReports.Line();
			this.txtTotalVentasAcumulado = new DataDynamics.ActiveReports.TextBox();
			this.line18 = new DataDynamics.ActiveReports.Line();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.line8 = new DataDynamics.ActiveReports.Line();
			this.txtTotalVentasPeriodo = new DataDynamics.ActiveReports.TextBox();
			this.line15 = new DataDynamics.ActiveReports.Line();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.line7 = new DataDynamics.ActiveReports.Line();
			this.line14 = new DataDynamics.ActiveReports.Line();
			this.line17 = new DataDynamics.ActiveReports.Line();
			this.line19 = new DataDynamics.ActiveReports.Line();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineas = new DataDynamics.ActiveReports.TextBox();
			this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalVentasPeriodoSublinea = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalVentasAcumuladoSublinea = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumulado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLineas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodoSublinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumuladoSublinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox30,
            this.textBox32,
            this.textBox33,
            this.textBox1,
            this.textBox3,
            this.textBox11,
            this.textBox12});
			this.detail.Height = 0.17F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox20
			// 
			this.textBox20.CanGrow = false;
			this.textBox20.DataField = "NombreConcepto";
			this.textBox20.Height = 0.15F;
			this.textBox20.Left = 1.653F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 0";
			this.textBox20.Text = null;
			this.textBox20.Top = 1.862645E-09F;
			this.textBox20.Width = 2.687F;
			// 
			// textBox30
			// 
			this.textBox30.CanGrow = false;
			this.textBox30.CanShrink = true;
			this.textBox30.DataField = "ImporteVentasPeriodo";
			this.textBox30.Height = 0.15F;
			this.textBox30.Left = 4.36F;
			this.textBox30.MultiLine = false;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.textBox30.Text = "0";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.75F;
			// 
			// textBox32
			// 
			this.textBox32.CanGrow = false;
			this.textBox32.CanShrink = true;
			this.textBox32.DataField = "FechaPoliza";
			this.textBox32.Height = 0.15F;
			this.textBox32.Left = 1.221F;
			this.textBox32.MultiLine = false;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox32.Text = "123112";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.42F;
			// 
			// textBox33
			// 
			this.textBox33.CanGrow = false;
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "DocuNumero";
			this.textBox33.Height = 0.15F;
			this.textBox33.Left = 0.59F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whit" +
    "e-space: nowrap; ddo-char-set: 1";
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.6F;
			// 
			// textBox1
			// 
			this.textBox1.CanGrow = false;
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "ImporteVentas";
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 6.03F;
			this.textBox1.MultiLine = false;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.textBox1.Text = "0";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.98F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "NumeroPoliza";
			this.textBox3.Height = 0.15F;
			this.textBox3.Left = 0.02F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.55F;
			// 
			// textBox11
			// 
			this.textBox11.CanGrow = false;
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "ImporteVentasPeriodo";
			this.textBox11.Height = 0.15F;
			this.textBox11.Left = 5.71F;
			this.textBox11.MultiLine = false;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
    ": right; white-space: nowrap; ddo-char-set: 1";
			this.textBox11.Text = "0";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.3F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "NombreLinea";
			this.textBox12.DistinctField = "NombreLinea";
			this.textBox12.Height = 0.15F;
			this.textBox12.Left = 7.03F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox12.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox12.SummaryGroup = "groupLinea";
			this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox12.Text = ".";
			this.textBox12.Top = 1.862645E-09F;
			this.textBox12.Width = 0.06F;
			// 
			// txtNombreLinea
			// 
			this.txtNombreLinea.CanShrink = true;
			this.txtNombreLinea.DataField = "NombreLinea";
			this.txtNombreLinea.Height = 0.15F;
			this.txtNombreLinea.Left = 0.02F;
			this.txtNombreLinea.Name = "txtNombreLinea";
			this.txtNombreLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.txtNombreLinea.Text = "AQUI VA EL NOMBRE DE LAS LINEAS DE NIVEL MAYOR A UNO";
			this.txtNombreLinea.Top = 0F;
			this.txtNombreLinea.Width = 3.8F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line24,
            this.txtTotalGeneralImporteVentasAcumulado,
            this.line22,
            this.textBox17,
            this.line2,
            this.txtTotalGeneralImporteVentasPeriodo,
            this.line6,
            this.textBox13,
            this.line1,
            this.line5,
            this.line21,
            this.line23,
            this.textBox14,
            this.textBox25});
			this.reportFooter1.Height = 0.175F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// line24
			// 
			this.line24.Height = 0F;
			this.line24.Left = 6.030002F;
			this.line24.LineWeight = 1F;
			this.line24.Name = "line24";
			this.line24.Top = 0.02F;
			this.line24.Width = 0.9799981F;
			this.line24.X1 = 7.01F;
			this.line24.X2 = 6.030002F;
			this.line24.Y1 = 0.02F;
			this.line24.Y2 = 0.02F;
			// 
			// txtTotalGeneralImporteVentasAcumulado
			// 
			this.txtTotalGeneralImporteVentasAcumulado.CanGrow = false;
			this.txtTotalGeneralImporteVentasAcumulado.CanShrink = true;
			this.txtTotalGeneralImporteVentasAcumulado.DataField = "ImporteVentas";
			this.txtTotalGeneralImporteVentasAcumulado.Height = 0.13F;
			this.txtTotalGeneralImporteVentasAcumulado.Left = 6.03F;
			this.txtTotalGeneralImporteVentasAcumulado.MultiLine = false;
			this.txtTotalGeneralImporteVentasAcumulado.Name = "txtTotalGeneralImporteVentasAcumulado";
			this.txtTotalGeneralImporteVentasAcumulado.OutputFormat = resources.GetString("txtTotalGeneralImporteVentasAcumulado.OutputFormat");
			this.txtTotalGeneralImporteVentasAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
    "pace: nowrap; ddo-char-set: 1";
			this.txtTotalGeneralImporteVentasAcumulado.SummaryGroup = "groupLinea";
			this.txtTotalGeneralImporteVentasAcumulado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalGeneralImporteVentasAcumulado.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralImporteVentasAcumulado.Text = "0";
			this.txtTotalGeneralImporteVentasAcumulado.Top = 0.03F;
			this.txtTotalGeneralImporteVentasAcumulado.Width = 0.9799999F;
			// 
			// line22
			// 
			this.line22.Height = 0F;
			this.line22.Left = 5.72F;
			this.line22.LineWeight = 1F;
			this.line22.Name = "line22";
			this.line22.Top = 0.02F;
			this.line22.Width = 0.2900004F;
			this.line22.X1 = 5.72F;
			this.line22.X2 = 6.01F;
			this.line22.Y1 = 0.02F;
			this.line22.Y2 = 0.02F;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "NumeroVentas";
			this.textBox17.Height = 0.13F;
			this.textBox17.Left = 5.71F;
			this.textBox17.MultiLine = false;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox17.SummaryGroup = "groupLinea";
			this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox17.Text = "0";
			this.textBox17.Top = 0.03F;
			this.textBox17.Width = 0.3F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 4.359999F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.02F;
			this.line2.Width = 0.750001F;
			this.line2.X1 = 5.11F;
			this.line2.X2 = 4.359999F;
			this.line2.Y1 = 0.02F;
			this.line2.Y2 = 0.02F;
			// 
			// txtTotalGeneralImporteVentasPeriodo
			// 
			this.txtTotalGeneralImporteVentasPeriodo.CanGrow = false;
			this.txtTotalGeneralImporteVentasPeriodo.CanShrink = true;
			this.txtTotalGeneralImporteVentasPeriodo.DataField = "ImporteVentasPeriodo";
			this.txtTotalGeneralImporteVentasPeriodo.Height = 0.13F;
			this.txtTotalGeneralImporteVentasPeriodo.Left = 4.36F;
			this.txtTotalGeneralImporteVentasPeriodo.MultiLine = false;
			this.txtTotalGeneralImporteVentasPeriodo.Name = "txtTotalGeneralImporteVentasPeriodo";
			this.txtTotalGeneralImporteVentasPeriodo.OutputFormat = resources.GetString("txtTotalGeneralImporteVentasPeriodo.OutputFormat");
			this.txtTotalGeneralImporteVentasPeriodo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.txtTotalGeneralImporteVentasPeriodo.SummaryGroup = "groupLinea";
			this.txtTotalGeneralImporteVentasPeriodo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalGeneralImporteVentasPeriodo.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralImporteVentasPeriodo.Text = "0";
			this.txtTotalGeneralImporteVentasPeriodo.Top = 0.03F;
			this.txtTotalGeneralImporteVentasPeriodo.Width = 0.75F;
			// 
			// line6
			// 
			this.line6.Height = 0F;
			this.line6.Left = 3.84F;
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.Top = 0.02F;
			this.line6.Width = 0.5000002F;
			this.line6.X1 = 3.84F;
			this.line6.X2 = 4.34F;
			this.line6.Y1 = 0.02F;
			this.line6.Y2 = 0.02F;
			// 
			// textBox13
			// 
			this.textBox13.CanGrow = false;
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "NumeroVentasPeriodo";
			this.textBox13.Height = 0.13F;
			this.textBox13.Left = 3.84F;
			this.textBox13.MultiLine = false;
			this.textBox13.Name = "textBox13";
			this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox13.SummaryGroup = "groupLinea";
			this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox13.Text = "0";
			this.textBox13.Top = 0.03F;
			this.textBox13.Width = 0.5F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 4.359999F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0F;
			this.line1.Width = 0.750001F;
			this.line1.X1 = 5.11F;
			this.line1.X2 = 4.359999F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0F;
			// 
			// line5
			// 
			this.line5.Height = 0F;
			this.line5.Left = 3.84F;
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 0F;
			this.line5.Width = 0.5000002F;
			this.line5.X1 = 3.84F;
			this.line5.X2 = 4.34F;
			this.line5.Y1 = 0F;
			this.line5.Y2 = 0F;
			// 
			// line21
			// 
			this.line21.Height = 0F;
			this.line21.Left = 5.72F;
			this.line21.LineWeight = 1F;
			this.line21.Name = "line21";
			this.line21.Top = 0F;
			this.line21.Width = 0.2900004F;
			this.line21.X1 = 5.72F;
			this.line21.X2 = 6.01F;
			this.line21.Y1 = 0F;
			this.line21.Y2 = 0F;
			// 
			// line23
			// 
			this.line23.Height = 0F;
			this.line23.Left = 6.030002F;
			this.line23.LineWeight = 1F;
			this.line23.Name = "line23";
			this.line23.Top = 0F;
			this.line23.Width = 0.9799981F;
			this.line23.X1 = 7.01F;
			this.line23.X2 = 6.030002F;
			this.line23.Y1 = 0F;
			this.line23.Y2 = 0F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.13F;
			this.textBox14.Left = 0.02F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 0";
			this.textBox14.Text = "Total General:";
			this.textBox14.Top = 0.03F;
			this.textBox14.Width = 3.8F;
			// 
			// textBox25
			// 
			this.textBox25.Height = 0.13F;
			this.textBox25.Left = 7.6F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox25.Text = ".";
			this.textBox25.Top = 0.03F;
			this.textBox25.Width = 0.06000042F;
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtAcumulado,
            this.textBox29,
            this.textBox7,
            this.textBox8});
			this.groupEncabezados.Height = 0.4479167F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.34F;
			this.textBox26.Left = 4.36F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.textBox26.Text = "Ingresos del Periodo";
			this.textBox26.Top = 0.02F;
			this.textBox26.Width = 0.75F;
			// 
			// txtAcumulado
			// 
			this.txtAcumulado.Height = 0.34F;
			this.txtAcumulado.Left = 5.71F;
			this.txtAcumulado.Name = "txtAcumulado";
			this.txtAcumulado.OutputFormat = resources.GetString("txtAcumulado.OutputFormat");
			this.txtAcumulado.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtAcumulado.Text = null;
			this.txtAcumulado.Top = 0.02F;
			this.txtAcumulado.Width = 1.3F;
			// 
			// textBox29
			// 
			this.textBox29.Height = 0.34F;
			this.textBox29.Left = 7.6F;
			this.textBox29.MultiLine = false;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox29.Text = ".";
			this.textBox29.Top = 0.02F;
			this.textBox29.Width = 0.06000042F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.Height = 0.34F;
			this.textBox7.Left = 0.02F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.02F;
			this.textBox7.Width = 3.8F;
			// 
			// textBox8
			// 
			this.textBox8.CanGrow = false;
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.34F;
			this.textBox8.Left = 3.84F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0.02F;
			this.textBox8.Width = 0.5F;
			// 
			// groupFooterEncabezados
			// 
			this.groupFooterEncabezados.Height = 0F;
			this.groupFooterEncabezados.Name = "groupFooterEncabezados";
			// 
			// groupLinea
			// 
			this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21});
			this.groupLinea.DataField = "Agrupador";
			this.groupLinea.Height = 0.2313333F;
			this.groupLinea.Name = "groupLinea";
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.DataField = "= \"Línea: \" + nombreAgrupador";
			this.textBox21.Height = 0.17F;
			this.textBox21.Left = 0.02F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox21.Text = "AQUI VA EL NOMBRE DE LA LINEA DEL NIVEL UNO";
			this.textBox21.Top = 0.02F;
			this.textBox21.Width = 7.64F;
			// 
			// groupFooterLinea
			// 
			this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line20,
            this.txtTotalVentasAcumulado,
            this.line18,
            this.textBox9,
            this.line8,
            this.txtTotalVentasPeriodo,
            this.line15,
            this.textBox10,
            this.line7,
            this.line14,
            this.line17,
            this.line19,
            this.textBox6,
            this.txtTotalLineas});
			this.groupFooterLinea.Height = 0.21F;
			this.groupFooterLinea.Name = "groupFooterLinea";
			this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
			// 
			// line20
			// 
			this.line20.Height = 0F;
			this.line20.Left = 6.030001F;
			this.line20.LineWeight = 1F;
			this.line20.Name = "line20";
			this.line20.Top = 0.02F;
			this.line20.Width = 0.9799991F;
			this.line20.X1 = 7.01F;
			this.line20.X2 = 6.030001F;
			this.line20.Y1 = 0.02F;
			this.line20.Y2 = 0.02F;
			// 
			// txtTotalVentasAcumulado
			// 
			this.txtTotalVentasAcumulado.CanGrow = false;
			this.txtTotalVentasAcumulado.CanShrink = true;
			this.txtTotalVentasAcumulado.DataField = "ImporteVentas";
			this.txtTotalVentasAcumulado.Height = 0.15F;
			this.txtTotalVentasAcumulado.Left = 6.03F;
			this.txtTotalVentasAcumulado.MultiLine = false;
			this.txtTotalVentasAcumulado.Name = "txtTotalVentasAcumulado";
			this.txtTotalVentasAcumulado.OutputFormat = resources.GetString("txtTotalVentasAcumulado.OutputFormat");
			this.txtTotalVentasAcumulado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.txtTotalVentasAcumulado.SummaryGroup = "groupLinea";
			this.txtTotalVentasAcumulado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalVentasAcumulado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVentasAcumulado.Text = "0";
			this.txtTotalVentasAcumulado.Top = 0.04F;
			this.txtTotalVentasAcumulado.Width = 0.98F;
			// 
			// line18
			// 
			this.line18.Height = 0F;
			this.line18.Left = 5.72F;
			this.line18.LineWeight = 1F;
			this.line18.Name = "line18";
			this.line18.Top = 0F;
			this.line18.Width = 0.2900004F;
			this.line18.X1 = 5.72F;
			this.line18.X2 = 6.01F;
			this.line18.Y1 = 0F;
			this.line18.Y2 = 0F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "NumeroVentas";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 5.71F;
			this.textBox9.MultiLine = false;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox9.SummaryGroup = "groupLinea";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = "0";
			this.textBox9.Top = 0.04F;
			this.textBox9.Width = 0.3F;
			// 
			// line8
			// 
			this.line8.Height = 0F;
			this.line8.Left = 4.359999F;
			this.line8.LineWeight = 1F;
			this.line8.Name = "line8";
			this.line8.Top = 0.02F;
			this.line8.Width = 0.750001F;
			this.line8.X1 = 5.11F;
			this.line8.X2 = 4.359999F;
			this.line8.Y1 = 0.02F;
			this.line8.Y2 = 0.02F;
			// 
			// txtTotalVentasPeriodo
			// 
			this.txtTotalVentasPeriodo.CanGrow = false;
			this.txtTotalVentasPeriodo.CanShrink = true;
			this.txtTotalVentasPeriodo.DataField = "ImporteVentasPeriodo";
			this.txtTotalVentasPeriodo.Height = 0.15F;
			this.txtTotalVentasPeriodo.Left = 4.36F;
			this.txtTotalVentasPeriodo.MultiLine = false;
			this.txtTotalVentasPeriodo.Name = "txtTotalVentasPeriodo";
			this.txtTotalVentasPeriodo.OutputFormat = resources.GetString("txtTotalVentasPeriodo.OutputFormat");
			this.txtTotalVentasPeriodo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.txtTotalVentasPeriodo.SummaryGroup = "groupLinea";
			this.txtTotalVentasPeriodo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalVentasPeriodo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVentasPeriodo.Text = "0";
			this.txtTotalVentasPeriodo.Top = 0.04F;
			this.txtTotalVentasPeriodo.Width = 0.75F;
			// 
			// line15
			// 
			this.line15.Height = 0F;
			this.line15.Left = 3.84F;
			this.line15.LineWeight = 1F;
			this.line15.Name = "line15";
			this.line15.Top = 0.02F;
			this.line15.Width = 0.5000002F;
			this.line15.X1 = 3.84F;
			this.line15.X2 = 4.34F;
			this.line15.Y1 = 0.02F;
			this.line15.Y2 = 0.02F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "NumeroVentasPeriodo";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 3.84F;
			this.textBox10.MultiLine = false;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox10.SummaryGroup = "groupLinea";
			this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox10.Text = "0";
			this.textBox10.Top = 0.04F;
			this.textBox10.Width = 0.5F;
			// 
			// line7
			// 
			this.line7.Height = 0F;
			this.line7.Left = 4.359999F;
			this.line7.LineWeight = 1F;
			this.line7.Name = "line7";
			this.line7.Top = 0F;
			this.line7.Width = 0.750001F;
			this.line7.X1 = 5.11F;
			this.line7.X2 = 4.359999F;
			this.line7.Y1 = 0F;
			this.line7.Y2 = 0F;
			// 
			// line14
			// 
			this.line14.Height = 0F;
			this.line14.Left = 3.84F;
			this.line14.LineWeight = 1F;
			this.line14.Name = "line14";
			this.line14.Top = 0F;
			this.line14.Width = 0.5000002F;
			this.line14.X1 = 3.84F;
			this.line14.X2 = 4.34F;
			this.line14.Y1 = 0F;
			this.line14.Y2 = 0F;
			// 
			// line17
			// 
			this.line17.Height = 0F;
			this.line17.Left = 5.72F;
			this.line17.LineWeight = 1F;
			this.line17.Name = "line17";
			this.line17.Top = 0.02F;
			this.line17.Width = 0.2900004F;
			this.line17.X1 = 5.72F;
			this.line17.X2 = 6.01F;
			this.line17.Y1 = 0.02F;
			this.line17.Y2 = 0.02F;
			// 
			// line19
			// 
			this.line19.Height = 0F;
			this.line19.Left = 6.030001F;
			this.line19.LineWeight = 1F;
			this.line19.Name = "line19";
			this.line19.Top = 0F;
			this.line19.Width = 0.9799991F;
			this.line19.X1 = 7.01F;
			this.line19.X2 = 6.030001F;
			this.line19.Y1 = 0F;
			this.line19.Y2 = 0F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.15F;
			this.textBox6.Left = 0.02F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 0";
			this.textBox6.Text = "Total Línea:";
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 3.8F;
			// 
			// txtTotalLineas
			// 
			this.txtTotalLineas.DataField = "NombreLinea";
			this.txtTotalLineas.DistinctField = "NombreLinea";
			this.txtTotalLineas.Height = 0.15F;
			this.txtTotalLineas.Left = 7.6F;
			this.txtTotalLineas.MultiLine = false;
			this.txtTotalLineas.Name = "txtTotalLineas";
			this.txtTotalLineas.OutputFormat = resources.GetString("txtTotalLineas.OutputFormat");
			this.txtTotalLineas.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: left; white-space: nowrap; ddo-char-set: 1";
			this.txtTotalLineas.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtTotalLineas.SummaryGroup = "groupLinea";
			this.txtTotalLineas.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalLineas.Text = ".";
			this.txtTotalLineas.Top = 0.04F;
			this.txtTotalLineas.Width = 0.06F;
			// 
			// groupSubLinea
			// 
			this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreLinea,
            this.textBox4,
            this.textBox22,
            this.textBox2,
            this.txtTotalVentasPeriodoSublinea,
            this.txtTotalVentasAcumuladoSublinea});
			this.groupSubLinea.DataField = "NombreLinea";
			this.groupSubLinea.Height = 0.16F;
			this.groupSubLinea.Name = "groupSubLinea";
			this.groupSubLinea.BeforePrint += new System.EventHandler(this.groupSubLinea_BeforePrint);
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "NumeroVentas";
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 5.71F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox4.SummaryGroup = "groupSubLinea";
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox4.Text = "0";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.3F;
			// 
			// textBox22
			// 
			this.textBox22.CanGrow = false;
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = "NumeroVentasPeriodo";
			this.textBox22.Height = 0.15F;
			this.textBox22.Left = 3.84F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.textBox22.SummaryGroup = "groupSubLinea";
			this.textBox22.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox22.Text = "0";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.5F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 7.6F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox2.Text = ".";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.06F;
			// 
			// txtTotalVentasPeriodoSublinea
			// 
			this.txtTotalVentasPeriodoSublinea.CanGrow = false;
			this.txtTotalVentasPeriodoSublinea.CanShrink = true;
			this.txtTotalVentasPeriodoSublinea.DataField = "ImporteVentasPeriodo";
			this.txtTotalVentasPeriodoSublinea.Height = 0.15F;
			this.txtTotalVentasPeriodoSublinea.Left = 4.36F;
			this.txtTotalVentasPeriodoSublinea.MultiLine = false;
			this.txtTotalVentasPeriodoSublinea.Name = "txtTotalVentasPeriodoSublinea";
			this.txtTotalVentasPeriodoSublinea.OutputFormat = resources.GetString("txtTotalVentasPeriodoSublinea.OutputFormat");
			this.txtTotalVentasPeriodoSublinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.txtTotalVentasPeriodoSublinea.SummaryGroup = "groupSubLinea";
			this.txtTotalVentasPeriodoSublinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVentasPeriodoSublinea.Text = "0";
			this.txtTotalVentasPeriodoSublinea.Top = 0F;
			this.txtTotalVentasPeriodoSublinea.Width = 0.75F;
			// 
			// txtTotalVentasAcumuladoSublinea
			// 
			this.txtTotalVentasAcumuladoSublinea.DataField = "ImporteVentas";
			this.txtTotalVentasAcumuladoSublinea.Height = 0.15F;
			this.txtTotalVentasAcumuladoSublinea.Left = 6.03F;
			this.txtTotalVentasAcumuladoSublinea.Name = "txtTotalVentasAcumuladoSublinea";
			this.txtTotalVentasAcumuladoSublinea.OutputFormat = resources.GetString("txtTotalVentasAcumuladoSublinea.OutputFormat");
			this.txtTotalVentasAcumuladoSublinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: nowrap; ddo-char-set: 1";
			this.txtTotalVentasAcumuladoSublinea.SummaryGroup = "groupSubLinea";
			this.txtTotalVentasAcumuladoSublinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVentasAcumuladoSublinea.Top = 0F;
			this.txtTotalVentasAcumuladoSublinea.Width = 0.98F;
			// 
			// groupFooterSubLinea
			// 
			this.groupFooterSubLinea.Height = 0F;
			this.groupFooterSubLinea.Name = "groupFooterSubLinea";
			// 
			// rptIngresosDelPeriodoCuentasPorCobrar
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.914167F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEncabezados);
			this.Sections.Add(this.groupLinea);
			this.Sections.Add(this.groupSubLinea);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSubLinea);
			this.Sections.Add(this.groupFooterLinea);
			this.Sections.Add(this.groupFooterEncabezados);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
            "mal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style:" +
            " italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralImporteVentasPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumulado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLineas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasPeriodoSublinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVentasAcumuladoSublinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
