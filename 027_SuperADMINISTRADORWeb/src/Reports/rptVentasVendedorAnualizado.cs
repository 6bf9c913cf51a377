/*
 * Lays out an ActiveReports grid with one detail row per seller name: twelve monthly amounts and a
 * "General" total. Rows are grouped by branch key inside an outer labels group, and the footers of
 * both groups print bold monthly subtotals. InitializeComponent builds every section and control.
 * The constructor then either hides the branch grouping or sets a page break after each branch
 * footer. Format handlers on the two footers blank out monthly subtotals whose text reads "0.00",
 * and the detail cells turn zero values into empty text through their field expressions.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	
	using System;
	using DataDynamics;
	
	// NOTE: To add the event handlers, switch to code view and then 
	// select the event from the method name drop-down.
	
	/// <summary>
	/// Summary description for rptVentasVendedorAnualizado.
	/// </summary>
	public class rptVentasVendedorAnualizado : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		/// <summary>
		/// Its footer's SubTotal controls all name this group, so they total every row that the
		/// group spans.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		/// <summary>
		/// Breaks on SucursalClave, so rows for one branch must be adjacent to print under a single
		/// header and footer.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtSuc;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox e1;
		private DataDynamics.ActiveReports.TextBox e2;
		private DataDynamics.ActiveReports.TextBox e4;
		private DataDynamics.ActiveReports.TextBox e3;
		private DataDynamics.ActiveReports.TextBox e6;
		private DataDynamics.ActiveReports.TextBox e5;
		private DataDynamics.ActiveReports.TextBox e9;
		private DataDynamics.ActiveReports.TextBox e8;
		private DataDynamics.ActiveReports.TextBox e11;
		private DataDynamics.ActiveReports.TextBox e10;
		private DataDynamics.ActiveReports.TextBox e12;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox e7;
		private DataDynamics.ActiveReports.TextBox textBox35;
		/// <summary>
		/// The handler finds the g controls by the names "g1" to "g12", so these names must be
		/// kept.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox g2;
		private DataDynamics.ActiveReports.TextBox g12;
		private DataDynamics.ActiveReports.TextBox g11;
		private DataDynamics.ActiveReports.TextBox g10;
		private DataDynamics.ActiveReports.TextBox g9;
		private DataDynamics.ActiveReports.TextBox g8;
		private DataDynamics.ActiveReports.TextBox g7;
		private DataDynamics.ActiveReports.TextBox g6;
		private DataDynamics.ActiveReports.TextBox g5;
		private DataDynamics.ActiveReports.TextBox g4;
		private DataDynamics.ActiveReports.TextBox g3;
		private DataDynamics.ActiveReports.TextBox g1;
		/// <summary>
		/// The branch footer handler finds the t controls by the names "t1" to "t12".
		/// </summary>
		private DataDynamics.ActiveReports.TextBox t1;
		private DataDynamics.ActiveReports.TextBox t2;
		private DataDynamics.ActiveReports.TextBox t12;
		private DataDynamics.ActiveReports.TextBox t11;
		private DataDynamics.ActiveReports.TextBox t10;
		private DataDynamics.ActiveReports.TextBox t9;
		private DataDynamics.ActiveReports.TextBox t8;
		private DataDynamics.ActiveReports.TextBox t7;
		private DataDynamics.ActiveReports.TextBox t6;
		private DataDynamics.ActiveReports.TextBox t5;
		private DataDynamics.ActiveReports.TextBox t4;
		private DataDynamics.ActiveReports.TextBox t3;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.TextBox txtFeb;
		private DataDynamics.ActiveReports.TextBox txtNov;
		private DataDynamics.ActiveReports.TextBox txtOct;
		private DataDynamics.ActiveReports.TextBox txtSep;
		private DataDynamics.ActiveReports.TextBox txtAgo;
		private DataDynamics.ActiveReports.TextBox txtJul;
		private DataDynamics.ActiveReports.TextBox txtJun;
		private DataDynamics.ActiveReports.TextBox txtMay;
		private DataDynamics.ActiveReports.TextBox txtAbr;
		private DataDynamics.ActiveReports.TextBox txtMar;

		/// <summary>
		/// Releases nothing itself and passes disposal to the base report.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each month keeps the same Left in the header label, detail cell and both footers
		/// (Febrero is at 2.102 in e2, textBox15, g2, t2 and txtFeb), so moving one column means
		/// moving all of its cells.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVentasVendedorAnualizado));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSuc = new DataDynamics.ActiveReports.TextBox();
			this.e1 = new DataDynamics.ActiveReports.TextBox();
			this.e2 = new DataDynamics.ActiveReports.TextBox();
			this.e4 = new DataDynamics.ActiveReports.TextBox();
			this.e3 = new DataDynamics.ActiveReports.TextBox();
			this.e6 = new DataDynamics.ActiveReports.TextBox();
			this.e5 = new DataDynamics.ActiveReports.TextBox();
			this.e9 = new DataDynamics.ActiveReports.TextBox();
			this.e8 = new DataDynamics.ActiveReports.TextBox();
			this.e11 = new DataDynamics.ActiveReports.TextBox();
			this.e10 = new DataDynamics.ActiveReports.TextBox();
			this.e12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.e7 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.g2 = new DataDynamics.ActiveReports.TextBox();
			this.g12 = new DataDynamics.ActiveReports.TextBox();
			this.g11 = new DataDynamics.ActiveReports.TextBox();
			this.g10 = new DataDynamics.ActiveReports.TextBox();
			this.g9 = new DataDynamics.ActiveReports.TextBox();
			this.g8 = new DataDynamics.ActiveReports.TextBox();
			this.g7 = new DataDynamics.ActiveReports.TextBox();
			this.g6 = new DataDynamics.ActiveReports.TextBox();
			this.g5 = new DataDynamics.ActiveReports.TextBox();
			this.g4 = new DataDynamics.ActiveReports.TextBox();
			this.g3 = new DataDynamics.ActiveReports.TextBox();
			this.g1 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.t1 = new DataDynamics.ActiveReports.TextBox();
			this.t2 = new DataDynamics.ActiveReports.TextBox();
			this.t12 = new DataDynamics.ActiveReports.TextBox();
			this.t11 = new DataDynamics.ActiveReports.TextBox();
			this.t10 = new DataDynamics.ActiveReports.TextBox();
			this.t9 = new DataDynamics.ActiveReports.TextBox();
			this.t8 = new DataDynamics.ActiveReports.TextBox();
			this.t7 = new DataDynamics.ActiveReports.TextBox();
			this.t6 = new DataDynamics.ActiveReports.TextBox();
			this.t5 = new DataDynamics.ActiveReports.TextBox();
			this.t4 = new DataDynamics.ActiveReports.TextBox();
			this.t3 = new DataDynamics.ActiveReports.TextBox();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.txtFeb = new DataDynamics.ActiveReports.TextBox();
			this.txtNov = new DataDynamics.ActiveReports.TextBox();
			this.txtOct = new DataDynamics.ActiveReports.TextBox();
			this.txtSep = new DataDynamics.ActiveReports.TextBox();
			this.txtAgo = new DataDynamics.ActiveReports.TextBox();
			this.txtJul = new DataDynamics.ActiveReports.TextBox();
			this.txtJun = new DataDynamics.ActiveReports.TextBox();
			this.txtMay = new DataDynamics.ActiveReports.TextBox();
			this.txtAbr = new DataDynamics.ActiveReports.TextBox();
			this.txtMar = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.e7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.t3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNov)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJul)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMar)).BeginInit();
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
				this.textBox1,
				this.textBox4,
				this.textBox15,
				this.textBox16,
				this.textBox17,
				this.textBox18,
				this.textBox21,
				this.textBox22,
				this.textBox23,
				this.textBox24,
				this.textBox25,
				this.textBox26,
				this.textBox28,
				this.textBox35});
			this.detail.Height = 0.1458333F;
			this.detail.Name = "detail";
			// 
			// textBox1
			// 
			this.textBox1.DataField = "NombreVendedor";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.24F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 1.145F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "= Enero = 0 ? \"\" : Enero";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 1.415F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.6670001F;
			// 
			// textBox15
			// 
			this.textBox15.DataField = "=Febrero = 0 ? \"\" : Febrero";
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 2.102F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.6670001F;
			// 
			// textBox16
			// 
			this.textBox16.DataField = "= Marzo = 0 ? \"\" : Marzo";
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 2.789F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.6670001F;
			// 
			// textBox17
			// 
			this.textBox17.DataField = "= Mayo = 0 ? \"\" : Mayo";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 4.163F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.6670001F;
			// 
			// textBox18
			// 
			this.textBox18.DataField = "= Abril = 0 ? \"\" : Abril";
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 3.476F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox18.Text = null;
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.6670001F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "= Junio = 0 ? \"\" : Junio";
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 4.85F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.6670001F;
			// 
			// textBox22
			// 
			this.textBox22.DataField = "= Agosto = 0 ? \"\" : Agosto";
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 6.224F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.6670001F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "= Julio = 0 ? \"\" : Julio";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 5.537F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.6670001F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "= Septiembre = 0 ? \"\" : Septiembre";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 6.921F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.6670001F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "= Octubre = 0 ? \"\" : Octubre";
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 7.608F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.6670001F;
			// 
			// textBox26
			// 
			this.textBox26.DataField = "= Noviembre = 0 ? \"\" : Noviembre";
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 8.295F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.6670001F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "= General = 0 ? \"\" : General";
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 9.669001F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox28.Text = null;
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.9259999F;
			// 
			// textBox35
			// 
			this.textBox35.DataField = "= Diciembre = 0 ? \"\" : Diciembre";
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 8.982F;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox35.Text = null;
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.6670001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtSuc,
				this.e1,
				this.e2,
				this.e4,
				this.e3,
				this.e6,
				this.e5,
				this.e9,
				this.e8,
				this.e11,
				this.e10,
				this.e12,
				this.textBox27,
				this.e7});
			this.groupEtiquetas.Height = 0.1875F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
			// 
			// txtSuc
			// 
			this.txtSuc.CanShrink = true;
			this.txtSuc.Height = 0.16F;
			this.txtSuc.Left = 0F;
			this.txtSuc.Name = "txtSuc";
			this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.txtSuc.Text = "Suc";
			this.txtSuc.Top = 0F;
			this.txtSuc.Width = 0.22F;
			// 
			// e1
			// 
			this.e1.CanShrink = true;
			this.e1.Height = 0.16F;
			this.e1.Left = 1.415F;
			this.e1.Name = "e1";
			this.e1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e1.Text = "Enero";
			this.e1.Top = 0F;
			this.e1.Width = 0.6670001F;
			// 
			// e2
			// 
			this.e2.CanShrink = true;
			this.e2.Height = 0.16F;
			this.e2.Left = 2.102F;
			this.e2.Name = "e2";
			this.e2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e2.Text = "Febrero";
			this.e2.Top = 0F;
			this.e2.Width = 0.6670001F;
			// 
			// e4
			// 
			this.e4.CanShrink = true;
			this.e4.Height = 0.16F;
			this.e4.Left = 3.476001F;
			this.e4.Name = "e4";
			this.e4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e4.Text = "Abril";
			this.e4.Top = 0F;
			this.e4.Width = 0.6670001F;
			// 
			// e3
			// 
			this.e3.CanShrink = true;
			this.e3.Height = 0.16F;
			this.e3.Left = 2.789F;
			this.e3.Name = "e3";
			this.e3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e3.Text = "Marzo";
			this.e3.Top = 0F;
			this.e3.Width = 0.6670001F;
			// 
			// e6
			// 
			this.e6.CanShrink = true;
			this.e6.Height = 0.16F;
			this.e6.Left = 4.850001F;
			this.e6.Name = "e6";
			this.e6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e6.Text = "Junio";
			this.e6.Top = 0F;
			this.e6.Width = 0.6670001F;
			// 
			// e5
			// 
			this.e5.CanShrink = true;
			this.e5.Height = 0.16F;
			this.e5.Left = 4.163001F;
			this.e5.Name = "e5";
			this.e5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e5.Text = "Mayo";
			this.e5.Top = 0F;
			this.e5.Width = 0.6670001F;
			// 
			// e9
			// 
			this.e9.CanShrink = true;
			this.e9.Height = 0.16F;
			this.e9.Left = 6.921001F;
			this.e9.Name = "e9";
			this.e9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e9.Text = "Septiembre";
			this.e9.Top = 0F;
			this.e9.Width = 0.6670001F;
			// 
			// e8
			// 
			this.e8.CanShrink = true;
			this.e8.Height = 0.16F;
			this.e8.Left = 6.224001F;
			this.e8.Name = "e8";
			this.e8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e8.Text = "Agosto";
			this.e8.Top = 0F;
			this.e8.Width = 0.6670001F;
			// 
			// e11
			// 
			this.e11.CanShrink = true;
			this.e11.Height = 0.16F;
			this.e11.Left = 8.295001F;
			this.e11.Name = "e11";
			this.e11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e11.Text = "Noviembre";
			this.e11.Top = 0F;
			this.e11.Width = 0.6670001F;
			// 
			// e10
			// 
			this.e10.CanShrink = true;
			this.e10.Height = 0.16F;
			this.e10.Left = 7.608002F;
			this.e10.Name = "e10";
			this.e10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e10.Text = "Octubre";
			this.e10.Top = 0F;
			this.e10.Width = 0.6670001F;
			// 
			// e12
			// 
			this.e12.CanShrink = true;
			this.e12.Height = 0.16F;
			this.e12.Left = 8.982F;
			this.e12.Name = "e12";
			this.e12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e12.Text = "Diciembre";
			this.e12.Top = 0F;
			this.e12.Width = 0.6670001F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.16F;
			this.textBox27.Left = 9.669001F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.textBox27.Text = "GENERAL";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.9259996F;
			// 
			// e7
			// 
			this.e7.CanShrink = true;
			this.e7.Height = 0.16F;
			this.e7.Left = 5.537002F;
			this.e7.Name = "e7";
			this.e7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
			this.e7.Text = "Julio";
			this.e7.Top = 0F;
			this.e7.Width = 0.6670001F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.label4,
				this.textBox33,
				this.g2,
				this.g12,
				this.g11,
				this.g10,
				this.g9,
				this.g8,
				this.g7,
				this.g6,
				this.g5,
				this.g4,
				this.g3,
				this.g1,
				this.label1,
				this.txtFeb,
				this.txtNov,
				this.txtOct,
				this.txtSep,
				this.txtAgo,
				this.txtJul,
				this.txtJun,
				this.txtMay,
				this.txtAbr,
				this.txtMar});
			this.groupFooterEtiquetas.Height = 0.364F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
			// 
			// label4
			// 
			this.label4.Height = 0.15F;
			this.label4.HyperLink = null;
			this.label4.Left = 1.490116E-08F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.label4.Text = "Total General";
			this.label4.Top = 0F;
			this.label4.Width = 1.385F;
			// 
			// textBox33
			// 
			this.textBox33.DataField = "General";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 9.669001F;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox33.SummaryGroup = "groupEtiquetas";
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.9259996F;
			// 
			// g2
			// 
			this.g2.DataField = "Febrero";
			this.g2.Height = 0.14F;
			this.g2.Left = 2.102F;
			this.g2.Name = "g2";
			this.g2.OutputFormat = resources.GetString("g2.OutputFormat");
			this.g2.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g2.SummaryGroup = "groupEtiquetas";
			this.g2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g2.Text = null;
			this.g2.Top = 0F;
			this.g2.Width = 0.6670002F;
			// 
			// g12
			// 
			this.g12.DataField = "Diciembre";
			this.g12.Height = 0.14F;
			this.g12.Left = 8.982F;
			this.g12.Name = "g12";
			this.g12.OutputFormat = resources.GetString("g12.OutputFormat");
			this.g12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g12.SummaryGroup = "groupEtiquetas";
			this.g12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g12.Text = null;
			this.g12.Top = 0F;
			this.g12.Width = 0.6670002F;
			// 
			// g11
			// 
			this.g11.DataField = "Noviembre";
			this.g11.Height = 0.14F;
			this.g11.Left = 8.295F;
			this.g11.Name = "g11";
			this.g11.OutputFormat = resources.GetString("g11.OutputFormat");
			this.g11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g11.SummaryGroup = "groupEtiquetas";
			this.g11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g11.Text = null;
			this.g11.Top = 0F;
			this.g11.Width = 0.6670002F;
			// 
			// g10
			// 
			this.g10.DataField = "Octubre";
			this.g10.Height = 0.14F;
			this.g10.Left = 7.608F;
			this.g10.Name = "g10";
			this.g10.OutputFormat = resources.GetString("g10.OutputFormat");
			this.g10.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g10.SummaryGroup = "groupEtiquetas";
			this.g10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g10.Text = null;
			this.g10.Top = 0F;
			this.g10.Width = 0.6670002F;
			// 
			// g9
			// 
			this.g9.DataField = "Septiembre";
			this.g9.Height = 0.14F;
			this.g9.Left = 6.921F;
			this.g9.Name = "g9";
			this.g9.OutputFormat = resources.GetString("g9.OutputFormat");
			this.g9.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g9.SummaryGroup = "groupEtiquetas";
			this.g9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g9.Text = null;
			this.g9.Top = 0F;
			this.g9.Width = 0.6670002F;
			// 
			// g8
			// 
			this.g8.DataField = "Agosto";
			this.g8.Height = 0.14F;
			this.g8.Left = 6.224F;
			this.g8.Name = "g8";
			this.g8.OutputFormat = resources.GetString("g8.OutputFormat");
			this.g8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g8.SummaryGroup = "groupEtiquetas";
			this.g8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g8.Text = null;
			this.g8.Top = 0F;
			this.g8.Width = 0.6670002F;
			// 
			// g7
			// 
			this.g7.DataField = "Julio";
			this.g7.Height = 0.14F;
			this.g7.Left = 5.537F;
			this.g7.Name = "g7";
			this.g7.OutputFormat = resources.GetString("g7.OutputFormat");
			this.g7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g7.SummaryGroup = "groupEtiquetas";
			this.g7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g7.Text = null;
			this.g7.Top = 0F;
			this.g7.Width = 0.6670002F;
			// 
			// g6
			// 
			this.g6.DataField = "Junio";
			this.g6.Height = 0.14F;
			this.g6.Left = 4.85F;
			this.g6.Name = "g6";
			this.g6.OutputFormat = resources.GetString("g6.OutputFormat");
			this.g6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g6.SummaryGroup = "groupEtiquetas";
			this.g6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g6.Text = null;
			this.g6.Top = 0F;
			this.g6.Width = 0.6670002F;
			// 
			// g5
			// 
			this.g5.DataField = "Mayo";
			this.g5.Height = 0.14F;
			this.g5.Left = 4.163F;
			this.g5.Name = "g5";
			this.g5.OutputFormat = resources.GetString("g5.OutputFormat");
			this.g5.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g5.SummaryGroup = "groupEtiquetas";
			this.g5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g5.Text = null;
			this.g5.Top = 0F;
			this.g5.Width = 0.6670002F;
			// 
			// g4
			// 
			this.g4.DataField = "Abril";
			this.g4.Height = 0.14F;
			this.g4.Left = 3.476F;
			this.g4.Name = "g4";
			this.g4.OutputFormat = resources.GetString("g4.OutputFormat");
			this.g4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g4.SummaryGroup = "groupEtiquetas";
			this.g4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g4.Text = null;
			this.g4.Top = 0F;
			this.g4.Width = 0.6670002F;
			// 
			// g3
			// 
			this.g3.DataField = "Marzo";
			this.g3.Height = 0.14F;
			this.g3.Left = 2.789F;
			this.g3.Name = "g3";
			this.g3.OutputFormat = resources.GetString("g3.OutputFormat");
			this.g3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g3.SummaryGroup = "groupEtiquetas";
			this.g3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g3.Text = null;
			this.g3.Top = 0F;
			this.g3.Width = 0.6670002F;
			// 
			// g1
			// 
			this.g1.DataField = "Enero";
			this.g1.Height = 0.14F;
			this.g1.Left = 1.415F;
			this.g1.Name = "g1";
			this.g1.OutputFormat = resources.GetString("g1.OutputFormat");
			this.g1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.g1.SummaryGroup = "groupEtiquetas";
			this.g1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.g1.Text = null;
			this.g1.Top = 0F;
			this.g1.Width = 0.6670002F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtSucursal,
				this.textBox2});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.15625F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalNombre";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.24F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 10.355F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "SucursalClave";
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.22F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.label2,
				this.textBox29,
				this.t1,
				this.t2,
				this.t12,
				this.t11,
				this.t10,
				this.t9,
				this.t8,
				this.t7,
				this.t6,
				this.t5,
				this.t4,
				this.t3});
			this.groupFooterSucursal.Height = 0.25F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 0F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.label2.Text = "Total Sucursal";
			this.label2.Top = 0F;
			this.label2.Width = 1.385F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "General";
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 9.669001F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox29.SummaryGroup = "groupSucursal";
			this.textBox29.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox29.Text = null;
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.9259996F;
			// 
			// t1
			// 
			this.t1.DataField = "Enero";
			this.t1.Height = 0.14F;
			this.t1.Left = 1.415F;
			this.t1.Name = "t1";
			this.t1.OutputFormat = resources.GetString("t1.OutputFormat");
			this.t1.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t1.SummaryGroup = "groupSucursal";
			this.t1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t1.Text = null;
			this.t1.Top = 0F;
			this.t1.Width = 0.6670002F;
			// 
			// t2
			// 
			this.t2.DataField = "Febrero";
			this.t2.Height = 0.14F;
			this.t2.Left = 2.102F;
			this.t2.Name = "t2";
			this.t2.OutputFormat = resources.GetString("t2.OutputFormat");
			this.t2.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t2.SummaryGroup = "groupSucursal";
			this.t2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t2.Text = null;
			this.t2.Top = 0F;
			this.t2.Width = 0.6670002F;
			// 
			// t12
			// 
			this.t12.DataField = "Diciembre";
			this.t12.Height = 0.14F;
			this.t12.Left = 8.982F;
			this.t12.Name = "t12";
			this.t12.OutputFormat = resources.GetString("t12.OutputFormat");
			this.t12.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t12.SummaryGroup = "groupSucursal";
			this.t12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t12.Text = null;
			this.t12.Top = 0F;
			this.t12.Width = 0.6670002F;
			// 
			// t11
			// 
			this.t11.DataField = "Noviembre";
			this.t11.Height = 0.14F;
			this.t11.Left = 8.295F;
			this.t11.Name = "t11";
			this.t11.OutputFormat = resources.GetString("t11.OutputFormat");
			this.t11.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t11.SummaryGroup = "groupSucursal";
			this.t11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t11.Text = null;
			this.t11.Top = 0F;
			this.t11.Width = 0.6670002F;
			// 
			// t10
			// 
			this.t10.DataField = "Octubre";
			this.t10.Height = 0.14F;
			this.t10.Left = 7.608F;
			this.t10.Name = "t10";
			this.t10.OutputFormat = resources.GetString("t10.OutputFormat");
			this.t10.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t10.SummaryGroup = "groupSucursal";
			this.t10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t10.Text = null;
			this.t10.Top = 0F;
			this.t10.Width = 0.6670002F;
			// 
			// t9
			// 
			this.t9.DataField = "Septiembre";
			this.t9.Height = 0.14F;
			this.t9.Left = 6.921F;
			this.t9.Name = "t9";
			this.t9.OutputFormat = resources.GetString("t9.OutputFormat");
			this.t9.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t9.SummaryGroup = "groupSucursal";
			this.t9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t9.Text = null;
			this.t9.Top = 0F;
			this.t9.Width = 0.6670002F;
			// 
			// t8
			// 
			this.t8.DataField = "Agosto";
			this.t8.Height = 0.14F;
			this.t8.Left = 6.224F;
			this.t8.Name = "t8";
			this.t8.OutputFormat = resources.GetString("t8.OutputFormat");
			this.t8.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t8.SummaryGroup = "groupSucursal";
			this.t8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t8.Text = null;
			this.t8.Top = 0F;
			this.t8.Width = 0.6670002F;
			// 
			// t7
			// 
			this.t7.DataField = "Julio";
			this.t7.Height = 0.14F;
			this.t7.Left = 5.537F;
			this.t7.Name = "t7";
			this.t7.OutputFormat = resources.GetString("t7.OutputFormat");
			this.t7.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t7.SummaryGroup = "groupSucursal";
			this.t7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t7.Text = null;
			this.t7.Top = 0F;
			this.t7.Width = 0.6670002F;
			// 
			// t6
			// 
			this.t6.DataField = "Junio";
			this.t6.Height = 0.14F;
			this.t6.Left = 4.85F;
			this.t6.Name = "t6";
			this.t6.OutputFormat = resources.GetString("t6.OutputFormat");
			this.t6.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t6.SummaryGroup = "groupSucursal";
			this.t6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t6.Text = null;
			this.t6.Top = 0F;
			this.t6.Width = 0.6670002F;
			// 
			// t5
			// 
			this.t5.DataField = "Mayo";
			this.t5.Height = 0.14F;
			this.t5.Left = 4.163001F;
			this.t5.Name = "t5";
			this.t5.OutputFormat = resources.GetString("t5.OutputFormat");
			this.t5.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t5.SummaryGroup = "groupSucursal";
			this.t5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t5.Text = null;
			this.t5.Top = 0F;
			this.t5.Width = 0.6670002F;
			// 
			// t4
			// 
			this.t4.DataField = "Abril";
			this.t4.Height = 0.14F;
			this.t4.Left = 3.476F;
			this.t4.Name = "t4";
			this.t4.OutputFormat = resources.GetString("t4.OutputFormat");
			this.t4.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t4.SummaryGroup = "groupSucursal";
			this.t4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t4.Text = null;
			this.t4.Top = 0F;
			this.t4.Width = 0.6670002F;
			// 
			// t3
			// 
			this.t3.DataField = "Marzo";
			this.t3.Height = 0.14F;
			this.t3.Left = 2.789F;
			this.t3.Name = "t3";
			this.t3.OutputFormat = resources.GetString("t3.OutputFormat");
			this.t3.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.t3.SummaryGroup = "groupSucursal";
			this.t3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.t3.Text = null;
			this.t3.Top = 0F;
			this.t3.Width = 0.6670002F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 0F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.label1.Text = "Acumulado";
			this.label1.Top = 0.166F;
			this.label1.Width = 1.385F;
			// 
			// txtFeb
			// 
			this.txtFeb.DataField = "AFebrero";
			this.txtFeb.Height = 0.14F;
			this.txtFeb.Left = 2.102F;
			this.txtFeb.Name = "txtFeb";
			this.txtFeb.OutputFormat = resources.GetString("txtFeb.OutputFormat");
			this.txtFeb.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtFeb.SummaryGroup = "groupEtiquetas";
			this.txtFeb.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFeb.Text = null;
			this.txtFeb.Top = 0.176F;
			this.txtFeb.Width = 0.6670002F;
			// 
			// txtNov
			// 
			this.txtNov.DataField = "ANoviembre";
			this.txtNov.Height = 0.14F;
			this.txtNov.Left = 8.295F;
			this.txtNov.Name = "txtNov";
			this.txtNov.OutputFormat = resources.GetString("txtNov.OutputFormat");
			this.txtNov.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtNov.SummaryGroup = "groupEtiquetas";
			this.txtNov.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtNov.Text = null;
			this.txtNov.Top = 0.176F;
			this.txtNov.Width = 0.6670002F;
			// 
			// txtOct
			// 
			this.txtOct.DataField = "AOctubre";
			this.txtOct.Height = 0.14F;
			this.txtOct.Left = 7.608F;
			this.txtOct.Name = "txtOct";
			this.txtOct.OutputFormat = resources.GetString("txtOct.OutputFormat");
			this.txtOct.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtOct.SummaryGroup = "groupEtiquetas";
			this.txtOct.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtOct.Text = null;
			this.txtOct.Top = 0.176F;
			this.txtOct.Width = 0.6670002F;
			// 
			// txtSep
			// 
			this.txtSep.DataField = "ASeptiembre";
			this.txtSep.Height = 0.14F;
			this.txtSep.Left = 6.921F;
			this.txtSep.Name = "txtSep";
			this.txtSep.OutputFormat = resources.GetString("txtSep.OutputFormat");
			this.txtSep.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtSep.SummaryGroup = "groupEtiquetas";
			this.txtSep.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSep.Text = null;
			this.txtSep.Top = 0.176F;
			this.txtSep.Width = 0.6670002F;
			// 
			// txtAgo
			// 
			this.txtAgo.DataField = "AAgosto";
			this.txtAgo.Height = 0.14F;
			this.txtAgo.Left = 6.224F;
			this.txtAgo.Name = "txtAgo";
			this.txtAgo.OutputFormat = resources.GetString("txtAgo.OutputFormat");
			this.txtAgo.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtAgo.SummaryGroup = "groupEtiquetas";
			this.txtAgo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAgo.Text = null;
			this.txtAgo.Top = 0.176F;
			this.txtAgo.Width = 0.6670002F;
			// 
			// txtJul
			// 
			this.txtJul.DataField = "AJulio";
			this.txtJul.Height = 0.14F;
			this.txtJul.Left = 5.537F;
			this.txtJul.Name = "txtJul";
			this.txtJul.OutputFormat = resources.GetString("txtJul.OutputFormat");
			this.txtJul.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtJul.SummaryGroup = "groupEtiquetas";
			this.txtJul.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtJul.Text = null;
			this.txtJul.Top = 0.176F;
			this.txtJul.Width = 0.6670002F;
			// 
			// txtJun
			// 
			this.txtJun.DataField = "AJunio";
			this.txtJun.Height = 0.14F;
			this.txtJun.Left = 4.85F;
			this.txtJun.Name = "txtJun";
			this.txtJun.OutputFormat = resources.GetString("txtJun.OutputFormat");
			this.txtJun.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtJun.SummaryGroup = "groupEtiquetas";
			this.txtJun.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtJun.Text = null;
			this.txtJun.Top = 0.176F;
			this.txtJun.Width = 0.6670002F;
			// 
			// txtMay
			// 
			this.txtMay.DataField = "AMayo";
			this.txtMay.Height = 0.14F;
			this.txtMay.Left = 4.163F;
			this.txtMay.Name = "txtMay";
			this.txtMay.OutputFormat = resources.GetString("txtMay.OutputFormat");
			this.txtMay.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtMay.SummaryGroup = "groupEtiquetas";
			this.txtMay.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtMay.Text = null;
			this.txtMay.Top = 0.176F;
			this.txtMay.Width = 0.6670002F;
			// 
			// txtAbr
			// 
			this.txtAbr.DataField = "AAbril";
			this.txtAbr.Height = 0.14F;
			this.txtAbr.Left = 3.476F;
			this.txtAbr.Name = "txtAbr";
			this.txtAbr.OutputFormat = resources.GetString("txtAbr.OutputFormat");
			this.txtAbr.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtAbr.SummaryGroup = "groupEtiquetas";
			this.txtAbr.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtAbr.Text = null;
			this.txtAbr.Top = 0.176F;
			this.txtAbr.Width = 0.6670002F;
			// 
			// txtMar
			// 
			this.txtMar.DataField = "AMarzo";
			this.txtMar.Height = 0.14F;
			this.txtMar.Left = 2.789F;
			this.txtMar.Name = "txtMar";
			this.txtMar.OutputFormat = resources.GetString("txtMar.OutputFormat");
			this.txtMar.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.txtMar.SummaryGroup = "groupEtiquetas";
			this.txtMar.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtMar.Text = null;
			this.txtMar.Top = 0.176F;
			this.txtMar.Width = 0.6670002F;
			// 
			// rptVentasVendedorAnualizado
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 10.61458F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.rptVentasVendedorAnualizado_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.e7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.t3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNov)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAgo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJul)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtJun)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		private bool _saltoSucursal = false;
        /// <summary>
        /// When ordenado is 2, the branch header, the branch footer and the "Suc" column label are
        /// hidden. Any other value keeps them, and saltoSucursal then adds a page break after each
        /// branch footer.
        /// </summary>
        public rptVentasVendedorAnualizado(int ordenado, bool saltoSucursal)
		{
			// Must run first, because the section and control fields stay null until it assigns
			// them.
			this.InitializeComponent();
			_saltoSucursal = saltoSucursal;
			if (ordenado == 2)
			{
				groupSucursal.Visible = groupFooterSucursal.Visible = false;
				txtSuc.Visible = false;
            }
			else
			{
                if (saltoSucursal)
                {
                    groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
                }
			}
		}

		/// <summary>
		/// Wired to ReportStart but does nothing.
		/// </summary>
		private void rptVentasVendedorAnualizado_ReportStart(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Runs as the outer footer formats. Text is compared as a string, so only a subtotal that
		/// formats exactly as "0.00" is cleared. For example, a January total of 0 that renders
		/// "0.00" prints blank.
		/// </summary>
		private void groupFooterEtiquetas_Format(object sender, System.EventArgs e)
		{
			for (int i=1; i <= 12; i++)
			{
				// Looks the control up by name. With i = 3 the name is "g3", the Marzo subtotal.
				DataDynamics.ActiveReports.TextBox txt = (DataDynamics.ActiveReports.TextBox)this.groupFooterEtiquetas.Controls["g"+i.ToString()];
				if (txt.Text == "0.00")
				{
					txt.Text = "";
				}
			}
		}

		/// <summary>
		/// Applies the same blanking to the branch footer's t1 to t12 subtotals, each time that
		/// footer formats.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, System.EventArgs e)
		{
			for (int i=1; i <= 12; i++)
			{
				DataDynamics.ActiveReports.TextBox txt = (DataDynamics.ActiveReports.TextBox)this.groupFooterSucursal.Controls["t"+i.ToString()];
				if (txt.Text == "0.00")
				{
					txt.Text = "";
				}
			}
		}

		/// <summary>
		/// Wired to the labels header's Format event but does nothing.
		/// </summary>
		private void groupEtiquetas_Format(object sender, System.EventArgs e)
		{
			
		}

    }
}
