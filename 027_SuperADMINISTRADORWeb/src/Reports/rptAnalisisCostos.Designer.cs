#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptAnalisisCostos
	{
		#region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txt_total_saldo_vencido;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtventadiaria;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.TextBox txtKilos;
        private DataDynamics.ActiveReports.TextBox txtubdia;
        private DataDynamics.ActiveReports.TextBox txtPctjKilos;
        private DataDynamics.ActiveReports.TextBox txtPctjUtilidad;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox txtP1;
        private DataDynamics.ActiveReports.TextBox txtP2;
        private DataDynamics.ActiveReports.TextBox txtP3;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be 
		/// disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code



		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAnalisisCostos));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txt_total_saldo_vencido = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.txtventadiaria = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line6 = new DataDynamics.ActiveReports.Line();
			this.txtKilos = new DataDynamics.ActiveReports.TextBox();
			this.txtubdia = new DataDynamics.ActiveReports.TextBox();
			this.txtPctjKilos = new DataDynamics.ActiveReports.TextBox();
			this.txtPctjUtilidad = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.txtP1 = new DataDynamics.ActiveReports.TextBox();
			this.txtP2 = new DataDynamics.ActiveReports.TextBox();
			this.txtP3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtventadiaria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKilos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtubdia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPctjKilos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPctjUtilidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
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
            this.txtSucursal,
            this.txt_total_saldo_vencido,
            this.textBox7,
            this.textBox11,
            this.textBox4,
            this.textBox6});
			this.detail.Height = 0.1583333F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "Sucursal";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0F;
			this.txtSucursal.MultiLine = false;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
			this.txtSucursal.Style = "font-family: Arial; font-size: 10pt; text-align: left; ddo-char-set: 1";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.8650001F;
			// 
			// txt_total_saldo_vencido
			// 
			this.txt_total_saldo_vencido.DataField = "VentaAcumulada";
			this.txt_total_saldo_vencido.Height = 0.14F;
			this.txt_total_saldo_vencido.Left = 0.897F;
			this.txt_total_saldo_vencido.MultiLine = false;
			this.txt_total_saldo_vencido.Name = "txt_total_saldo_vencido";
			this.txt_total_saldo_vencido.OutputFormat = resources.GetString("txt_total_saldo_vencido.OutputFormat");
			this.txt_total_saldo_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txt_total_saldo_vencido.Text = null;
			this.txt_total_saldo_vencido.Top = 0F;
			this.txt_total_saldo_vencido.Width = 1.477F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtP1,
            this.txtP2,
            this.txtP3,
            this.txtventadiaria,
            this.textBox5});
			this.groupHeader1.Height = 0.3316666F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox8,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.textBox12,
            this.line5,
            this.line6,
            this.txtKilos,
            this.txtubdia,
            this.txtPctjKilos,
            this.txtPctjUtilidad,
            this.textBox1,
            this.textBox3});
			this.groupFooter1.Height = 0.6916666F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			this.groupFooter1.BeforePrint += new System.EventHandler(this.groupFooter1_BeforePrint);
			// 
			// textBox2
			// 
			this.textBox2.DataField = "VentaAcumulada";
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.897F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox2.SummaryGroup = "groupHeader1";
			this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox2.Text = null;
			this.textBox2.Top = 0.075F;
			this.textBox2.Width = 1.477F;
			// 
			// txtventadiaria
			// 
			this.txtventadiaria.Height = 0.14F;
			this.txtventadiaria.Left = 1.572F;
			this.txtventadiaria.MultiLine = false;
			this.txtventadiaria.Name = "txtventadiaria";
			this.txtventadiaria.OutputFormat = resources.GetString("txtventadiaria.OutputFormat");
			this.txtventadiaria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.txtventadiaria.Text = "99,999,999.99";
			this.txtventadiaria.Top = 0.164F;
			this.txtventadiaria.Width = 0.802F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 0.897F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox5.Text = "D=";
			this.textBox5.Top = 0.164F;
			this.textBox5.Width = 0.637F;
			// 
			// textBox7
			// 
			this.textBox7.DataField = "KilosAcumulados";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 3.371F;
			this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox7.Text = "999,999";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.5200002F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "KilosAcumulados";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 2.414F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox8.SummaryGroup = "groupHeader1";
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox8.Text = null;
			this.textBox8.Top = 0.075F;
			this.textBox8.Width = 1.477F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 2.414F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0F;
			this.line1.Width = 1.477F;
			this.line1.X1 = 3.891F;
			this.line1.X2 = 2.414F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 2.414F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.032F;
			this.line2.Width = 1.477F;
			this.line2.X1 = 3.891F;
			this.line2.X2 = 2.414F;
			this.line2.Y1 = 0.032F;
			this.line2.Y2 = 0.032F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 0.8969994F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 1.477001F;
			this.line3.X1 = 2.374F;
			this.line3.X2 = 0.8969994F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 0.8969994F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 0.032F;
			this.line4.Width = 1.477001F;
			this.line4.X1 = 2.374F;
			this.line4.X2 = 0.8969994F;
			this.line4.Y1 = 0.032F;
			this.line4.Y2 = 0.032F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "UtilidadAcumulada";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 4.839F;
			this.textBox11.MultiLine = false;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox11.Text = "999,999";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.5609999F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "UtilidadAcumulada";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 3.923F;
			this.textBox12.MultiLine = false;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox12.SummaryGroup = "groupHeader1";
			this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox12.Text = null;
			this.textBox12.Top = 0.075F;
			this.textBox12.Width = 1.477F;
			// 
			// line5
			// 
			this.line5.Height = 0F;
			this.line5.Left = 3.922999F;
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 0F;
			this.line5.Width = 1.477001F;
			this.line5.X1 = 5.4F;
			this.line5.X2 = 3.922999F;
			this.line5.Y1 = 0F;
			this.line5.Y2 = 0F;
			// 
			// line6
			// 
			this.line6.Height = 0F;
			this.line6.Left = 3.922999F;
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.Top = 0.032F;
			this.line6.Width = 1.477001F;
			this.line6.X1 = 5.4F;
			this.line6.X2 = 3.922999F;
			this.line6.Y1 = 0.032F;
			this.line6.Y2 = 0.032F;
			// 
			// txtKilos
			// 
			this.txtKilos.DataField = "KilosDiarios";
			this.txtKilos.Height = 0.14F;
			this.txtKilos.Left = 0.812F;
			this.txtKilos.MultiLine = false;
			this.txtKilos.Name = "txtKilos";
			this.txtKilos.OutputFormat = resources.GetString("txtKilos.OutputFormat");
			this.txtKilos.Style = "color: Blue; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: r" +
    "ight; ddo-char-set: 1";
			this.txtKilos.SummaryGroup = "groupHeader1";
			this.txtKilos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtKilos.Text = "9,999,999";
			this.txtKilos.Top = 0.35F;
			this.txtKilos.Width = 0.553F;
			// 
			// txtubdia
			// 
			this.txtubdia.DataField = "UtilidadDiaria";
			this.txtubdia.Height = 0.14F;
			this.txtubdia.Left = 1.796F;
			this.txtubdia.MultiLine = false;
			this.txtubdia.Name = "txtubdia";
			this.txtubdia.OutputFormat = resources.GetString("txtubdia.OutputFormat");
			this.txtubdia.Style = "color: Red; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: rig" +
    "ht; ddo-char-set: 1";
			this.txtubdia.SummaryGroup = "groupHeader1";
			this.txtubdia.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtubdia.Text = "9,999,999";
			this.txtubdia.Top = 0.35F;
			this.txtubdia.Width = 0.5779999F;
			// 
			// txtPctjKilos
			// 
			this.txtPctjKilos.DataField = "VentaAcumulada";
			this.txtPctjKilos.Height = 0.14F;
			this.txtPctjKilos.Left = 0.812F;
			this.txtPctjKilos.MultiLine = false;
			this.txtPctjKilos.Name = "txtPctjKilos";
			this.txtPctjKilos.OutputFormat = resources.GetString("txtPctjKilos.OutputFormat");
			this.txtPctjKilos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtPctjKilos.Top = 0.506F;
			this.txtPctjKilos.Width = 0.553F;
			// 
			// txtPctjUtilidad
			// 
			this.txtPctjUtilidad.DataField = "VentaAcumulada";
			this.txtPctjUtilidad.Height = 0.14F;
			this.txtPctjUtilidad.Left = 1.796F;
			this.txtPctjUtilidad.MultiLine = false;
			this.txtPctjUtilidad.Name = "txtPctjUtilidad";
			this.txtPctjUtilidad.OutputFormat = resources.GetString("txtPctjUtilidad.OutputFormat");
			this.txtPctjUtilidad.Style = "color: Blue; font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set" +
    ": 1";
			this.txtPctjUtilidad.Top = 0.506F;
			this.txtPctjUtilidad.Width = 0.5779999F;
			// 
			// groupHeader2
			// 
			this.groupHeader2.Height = 0F;
			this.groupHeader2.Name = "groupHeader2";
			// 
			// groupFooter2
			// 
			this.groupFooter2.Height = 0F;
			this.groupFooter2.Name = "groupFooter2";
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 3.121F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox4.Text = "K=";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.25F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 4.589F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox6.Text = "Ub=";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.25F;
			// 
			// txtP1
			// 
			this.txtP1.Height = 0.14F;
			this.txtP1.Left = 0.897F;
			this.txtP1.MultiLine = false;
			this.txtP1.Name = "txtP1";
			this.txtP1.OutputFormat = resources.GetString("txtP1.OutputFormat");
			this.txtP1.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtP1.Top = 0F;
			this.txtP1.Width = 1.477F;
			// 
			// txtP2
			// 
			this.txtP2.Height = 0.14F;
			this.txtP2.Left = 2.696F;
			this.txtP2.MultiLine = false;
			this.txtP2.Name = "txtP2";
			this.txtP2.OutputFormat = resources.GetString("txtP2.OutputFormat");
			this.txtP2.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtP2.Top = 0F;
			this.txtP2.Width = 1.195F;
			// 
			// txtP3
			// 
			this.txtP3.Height = 0.14F;
			this.txtP3.Left = 4.189F;
			this.txtP3.MultiLine = false;
			this.txtP3.Name = "txtP3";
			this.txtP3.OutputFormat = resources.GetString("txtP3.OutputFormat");
			this.txtP3.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtP3.Top = 0F;
			this.txtP3.Width = 1.211F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0.634F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox1.Text = "K=";
			this.textBox1.Top = 0.35F;
			this.textBox1.Width = 0.178F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 1.542F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.textBox3.Text = "Ub=";
			this.textBox3.Top = 0.35F;
			this.textBox3.Width = 0.2419999F;
			// 
			// rptAnalisisCostos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 5.5F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader2);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
            "; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
            "lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtventadiaria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKilos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtubdia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPctjKilos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPctjUtilidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtP3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}

#pragma warning restore 1591
