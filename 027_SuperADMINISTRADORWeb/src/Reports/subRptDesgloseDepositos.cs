/*
 * Lays out a subreport (MasterReport is false) that lists deposits grouped by the ChequeraNombre
 * field. Each group header shows checkbook and method fields, a record count and subtotals of
 * Directo, Sbc and TotalChequera. The report footer shows grand totals of Directo, Sbc and
 * ImporteAbono, plus a count of Metodo.Nombre. The event handlers hide amount boxes whose text is
 * zero and can move the label group to a new page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class subRptDesgloseDepositos : DataDynamics.ActiveReports.ActiveReport
	{
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private GroupHeader groupEtiquetas;
		private GroupFooter groupFooterEtiquetas;
		private TextBox textBox29;
		private TextBox textBox30;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox txtHeaderEmpresa;
		private TextBox textBox4;
		private TextBox textBox5;
		private TextBox textBox6;
		private TextBox txtDirecto;
		private TextBox txtTotal;
		private TextBox txtSbc;
		/// <summary>
		/// Group header keyed on ChequeraNombre; its three amount boxes subtotal per group through
		/// SummaryGroup.
		/// </summary>
		private GroupHeader groupChequera;
		private GroupFooter groupFooterChequera;
		private GroupHeader groupGeneral;
		private GroupFooter groupFooterGeneral;
		private TextBox txtTotalTotal;
		private TextBox txtTotalSbc;
		private TextBox txtTotalDirecto;
		private Line line2;
		private Line line1;
		private TextBox textBox7;
		private TextBox textBox9;
		private TextBox textBox8;
		private TextBox textBox14;
		private TextBox textBox10;
		private TextBox textBox13;
		private TextBox textBox12;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;

		public subRptDesgloseDepositos()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		#region ActiveReports Designer generated code
		// NOTE: The following procedure is required by the ActiveReports Designer
		// It can be modified using the ActiveReports Designer.
		// Do not modify it using the code editor.
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptDesgloseDepositos));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.txtDirecto = new DataDynamics.ActiveReports.TextBox();
			this.txtTotal = new DataDynamics.ActiveReports.TextBox();
			this.txtSbc = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupChequera = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterChequera = new DataDynamics.ActiveReports.GroupFooter();
			this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalTotal = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSbc = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDirecto = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDirecto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSbc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSbc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDirecto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.CanShrink = true;
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "Chequera.Abreviacion";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.42F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "Chequera.Nombre";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0.44F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.503F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "Metodo.Abreviacion";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.982F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4100001F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "Metodo.Nombre";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 2.412F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 2.112F;
			// 
			// txtDirecto
			// 
			this.txtDirecto.CanShrink = true;
			this.txtDirecto.DataField = "Directo";
			this.txtDirecto.Height = 0.14F;
			this.txtDirecto.Left = 5.186F;
			this.txtDirecto.Name = "txtDirecto";
			this.txtDirecto.OutputFormat = resources.GetString("txtDirecto.OutputFormat");
			this.txtDirecto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtDirecto.SummaryGroup = "groupChequera";
			this.txtDirecto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtDirecto.Text = null;
			this.txtDirecto.Top = 0F;
			this.txtDirecto.Width = 0.918F;
			// 
			// txtTotal
			// 
			this.txtTotal.CanShrink = true;
			this.txtTotal.DataField = "TotalChequera";
			this.txtTotal.Height = 0.14F;
			this.txtTotal.Left = 7.186F;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
			this.txtTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotal.SummaryGroup = "groupChequera";
			this.txtTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotal.Text = null;
			this.txtTotal.Top = 0F;
			this.txtTotal.Width = 0.918F;
			// 
			// txtSbc
			// 
			this.txtSbc.CanShrink = true;
			this.txtSbc.DataField = "Sbc";
			this.txtSbc.Height = 0.14F;
			this.txtSbc.Left = 6.207F;
			this.txtSbc.Name = "txtSbc";
			this.txtSbc.OutputFormat = resources.GetString("txtSbc.OutputFormat");
			this.txtSbc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtSbc.SummaryGroup = "groupChequera";
			this.txtSbc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSbc.Text = null;
			this.txtSbc.Top = 0F;
			this.txtSbc.Width = 0.918F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox12,
            this.textBox13,
            this.textBox10,
            this.line2});
			this.groupEtiquetas.Height = 0.3475F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.16F;
			this.textBox29.Left = 0F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox29.Text = "Chequera";
			this.textBox29.Top = 0.187F;
			this.textBox29.Width = 1.02F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.16F;
			this.textBox30.Left = 2.246F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox30.Text = "Pago";
			this.textBox30.Top = 0.187F;
			this.textBox30.Width = 0.918F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.16F;
			this.textBox1.Left = 5.186F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Directo";
			this.textBox1.Top = 0.187F;
			this.textBox1.Width = 0.918F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.16F;
			this.textBox2.Left = 6.207001F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "S.B.C";
			this.textBox2.Top = 0.187F;
			this.textBox2.Width = 0.918F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.16F;
			this.textBox3.Left = 7.186001F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Total";
			this.textBox3.Top = 0.187F;
			this.textBox3.Width = 0.918F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.16F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.textBox12.Text = "Igual a: Depósitos exactamente efectuados para efectos de su conciliación.";
			this.textBox12.Top = 0.03F;
			this.textBox12.Width = 8.104F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.16F;
			this.textBox13.Left = 4.564F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = "Registros";
			this.textBox13.Top = 0.187F;
			this.textBox13.Width = 0.592F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.16F;
			this.textBox10.Left = 8.144F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox10.Text = ".";
			this.textBox10.Top = 0.187F;
			this.textBox10.Width = 0.04400015F;
			// 
			// line2
			// 
			this.line2.Height = 0.00216667F;
			this.line2.Left = 0F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.02F;
			this.line2.Width = 8.104167F;
			this.line2.X1 = 0F;
			this.line2.X2 = 8.104167F;
			this.line2.Y1 = 0.02F;
			this.line2.Y2 = 0.02216667F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.CanShrink = true;
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
			// 
			// groupChequera
			// 
			this.groupChequera.CanShrink = true;
			this.groupChequera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.txtDirecto,
            this.txtTotal,
            this.txtSbc,
            this.textBox14,
            this.textBox8});
			this.groupChequera.DataField = "ChequeraNombre";
			this.groupChequera.Height = 0.1704166F;
			this.groupChequera.Name = "groupChequera";
			this.groupChequera.Format += new System.EventHandler(this.groupChequera_Format);
			this.groupChequera.BeforePrint += new System.EventHandler(this.groupChequera_BeforePrint);
			// 
			// textBox14
			// 
			this.textBox14.DataField = "Registros";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 4.564F;
			this.textBox14.MultiLine = false;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.592F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 8.144F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox8.Text = ".";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.04400015F;
			// 
			// groupFooterChequera
			// 
			this.groupFooterChequera.Height = 0F;
			this.groupFooterChequera.Name = "groupFooterChequera";
			// 
			// groupGeneral
			// 
			this.groupGeneral.CanShrink = true;
			this.groupGeneral.ColumnGroupKeepTogether = true;
			this.groupGeneral.Height = 0F;
			this.groupGeneral.Name = "groupGeneral";
			this.groupGeneral.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// groupFooterGeneral
			// 
			this.groupFooterGeneral.CanShrink = true;
			this.groupFooterGeneral.Height = 0F;
			this.groupFooterGeneral.Name = "groupFooterGeneral";
			this.groupFooterGeneral.Format += new System.EventHandler(this.groupFooterGeneral_Format);
			// 
			// txtTotalTotal
			// 
			this.txtTotalTotal.CanShrink = true;
			this.txtTotalTotal.DataField = "ImporteAbono";
			this.txtTotalTotal.Height = 0.145F;
			this.txtTotalTotal.Left = 7.186F;
			this.txtTotalTotal.Name = "txtTotalTotal";
			this.txtTotalTotal.OutputFormat = resources.GetString("txtTotalTotal.OutputFormat");
			this.txtTotalTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTotalTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalTotal.Text = null;
			this.txtTotalTotal.Top = 0.02F;
			this.txtTotalTotal.Width = 0.918F;
			// 
			// txtTotalSbc
			// 
			this.txtTotalSbc.CanShrink = true;
			this.txtTotalSbc.DataField = "Sbc";
			this.txtTotalSbc.Height = 0.145F;
			this.txtTotalSbc.Left = 6.207001F;
			this.txtTotalSbc.Name = "txtTotalSbc";
			this.txtTotalSbc.OutputFormat = resources.GetString("txtTotalSbc.OutputFormat");
			this.txtTotalSbc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTotalSbc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalSbc.Text = null;
			this.txtTotalSbc.Top = 0.02F;
			this.txtTotalSbc.Width = 0.918F;
			// 
			// txtTotalDirecto
			// 
			this.txtTotalDirecto.CanShrink = true;
			this.txtTotalDirecto.DataField = "Directo";
			this.txtTotalDirecto.Height = 0.145F;
			this.txtTotalDirecto.Left = 5.186F;
			this.txtTotalDirecto.Name = "txtTotalDirecto";
			this.txtTotalDirecto.OutputFormat = resources.GetString("txtTotalDirecto.OutputFormat");
			this.txtTotalDirecto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
			this.txtTotalDirecto.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalDirecto.Text = null;
			this.txtTotalDirecto.Top = 0.02F;
			this.txtTotalDirecto.Width = 0.918F;
			// 
			// line1
			// 
			this.line1.Height = 0.002166668F;
			this.line1.Left = 4.564F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0F;
			this.line1.Width = 3.540168F;
			this.line1.X1 = 4.564F;
			this.line1.X2 = 8.104168F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0.002166668F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "Metodo.Nombre";
			this.textBox7.Height = 0.145F;
			this.textBox7.Left = 4.564001F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox7.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox7.Text = null;
			this.textBox7.Top = 0.02F;
			this.textBox7.Width = 0.592F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.Height = 0.145F;
			this.textBox9.Left = 8.144001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox9.Text = ".";
			this.textBox9.Top = 0.02F;
			this.textBox9.Width = 0.04400015F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalTotal,
            this.txtTotalSbc,
            this.txtTotalDirecto,
            this.textBox7,
            this.textBox9,
            this.line1});
			this.reportFooter1.Height = 0.1770833F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// subRptDesgloseDepositos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.239584F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupGeneral);
			this.Sections.Add(this.groupChequera);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterChequera);
			this.Sections.Add(this.groupFooterGeneral);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norm" +
            "al; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
            "yle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDirecto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSbc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSbc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDirecto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		#endregion
		
		/// <summary>
		/// Hides a checkbook subtotal box when its text parses to zero. Commas are stripped first,
		/// so "1,250.00" parses as 1250 and stays visible, while "0.00" is hidden; the remaining
		/// text must be a plain decimal or decimal.Parse throws.
		/// </summary>
		private void groupChequera_Format(object sender, EventArgs e)
		{
			// The else binds to the inner if, so an empty box keeps the visibility the previous
			// group left it with, and a non-empty one is reset either way.
			if (!string.IsNullOrEmpty(this.txtDirecto.Text))
			
			
				if ((decimal.Parse(this.txtDirecto.Text.Replace(",", ""))) == 0)
				this.txtDirecto.Visible = false;
			else
				this.txtDirecto.Visible = true;

			if (!string.IsNullOrEmpty(this.txtSbc.Text))
				if ((decimal.Parse(this.txtSbc.Text.Replace(",", ""))) == 0)
					this.txtSbc.Visible = false;
				else
					this.txtSbc.Visible = true;
		}

		/// <summary>
		/// Applies the same zero check to the ImporteAbono grand total.
		/// </summary>
		private void groupFooterGeneral_Format(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtTotalTotal.Text))
				if ((decimal.Parse(this.txtTotalTotal.Text.Replace(",", ""))) == 0)
					this.txtTotalTotal.Visible = false;
				else
					this.txtTotalTotal.Visible = true;
		}

		/// <summary>
		/// Same zero check for the TotalChequera subtotal, run at BeforePrint rather than Format.
		/// </summary>
		private void groupChequera_BeforePrint(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtTotal.Text))
				if ((decimal.Parse(this.txtTotal.Text.Replace(",", ""))) == 0)
					this.txtTotal.Visible = false;
				else
					this.txtTotal.Visible = true;
		}

		/// <summary>
		/// Starts the label group on a new page when the heading label's Y position is 9 or more.
		/// </summary>
		private void groupEtiquetas_Format(object sender, EventArgs e)
		{
			System.Drawing.PointF p = this.textBox12.Location;
			if (p.Y >= 9)
				this.groupEtiquetas.NewPage = NewPage.Before;
		}

		private void groupFooterEtiquetas_BeforePrint(object sender, EventArgs e)
		{
		}

	}
}
