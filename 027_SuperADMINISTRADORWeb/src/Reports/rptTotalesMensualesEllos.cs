/*
 * Lays out a printed report of rows with bank name, date, amount, reference and concept. Rows are
 * nested in groups by company key, branch key, year, month, an optional day level and bank name.
 * The year, month and day footers show amount subtotals and record counts, and the bank footer
 * shows an amount subtotal. The constructor reads the third pipe-separated field of its argument
 * to pick one of four layout variants on top of the designer defaults.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptTotalesMensualesEllos.
    /// </summary>
    public partial class rptTotalesMensualesEllos : DataDynamics.ActiveReports.ActiveReport
	{
        public rptTotalesMensualesEllos(string extraParams)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Fewer than three pipe-separated fields throws IndexOutOfRangeException, and a null
            // argument throws NullReferenceException. A value other than "1" to "4" keeps the
            // defaults: detail rows shown, and day sections hidden but still breaking on Dia.
            if (extraParams.Split('|')[2].ToString() == "1")
            {
                // Mode "1" prints group totals only: it hides detail rows and per-bank footers and
                // clears the day group's break field.
                this.detail.Visible = false;
                this.groupFooterBanco.Visible = false;
                this.groupDia.DataField = "";
            }
            if (extraParams.Split('|')[2].ToString() == "2")
            {
                this.groupDia.DataField = "";
            }
            // Modes "3" and "4" unhide the day header and footer, which are hidden in
            // InitializeComponent. Mode "3" also hides detail rows and bank footers.
            if (extraParams.Split('|')[2].ToString() == "3")
            {
                this.groupFooterDia.Visible = true;
                this.groupDia.Visible = true;
                this.detail.Visible = false;
                this.groupFooterBanco.Visible = false;
            }
            if (extraParams.Split('|')[2].ToString() == "4")
            {
                this.groupFooterDia.Visible = true;
                this.groupDia.Visible = true;
            }
            
		}
		#region ActiveReports Designer generated code





        private Detail detail;
		private GroupHeader groupHeader1;
		private GroupFooter groupFooter1;
		private TextBox textBox19;
		private TextBox textBox20;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox4;
		private GroupHeader groupEmpresa;
		private GroupFooter groupFooterEmpresa;
		private GroupHeader groupSucursal;
		private GroupFooter groupFooterSucursal;
		private TextBox txtHeaderEmpresa;
		private TextBox txtEmpresa;
		private TextBox textBox54;
		private TextBox txtHeaderSucursal;
		private TextBox txtSucursal;
		private Label lblTotalDocumento;
		private TextBox txtSerieFolioEst;
		private TextBox textBox6;
		private TextBox textBox8;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;
		private TextBox textBox10;
        private GroupHeader groupAnio;
        private TextBox textBox3;
        private GroupFooter groupFooterAnio;
        private GroupHeader groupMes;
        private TextBox textBox7;
        private GroupFooter groupFooterMes;
        private GroupHeader groupBanco;
        private TextBox textBox5;
        private TextBox textBox9;
        private GroupFooter groupFooterBanco;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private Label label1;
        private TextBox textBox21;
        private TextBox textBox23;
        private TextBox textBox14;
        private TextBox textBox22;
        private GroupHeader groupDia;
        private GroupFooter groupFooterDia;
        private TextBox textBox24;
        private TextBox textBox25;
        private Label label2;
        private TextBox textBox26;
        private TextBox textBox28;
        private TextBox textBox27;
        private TextBox textBox29;
		/// <summary>
		/// The order of Sections.Add sets the group nesting, and footers close in reverse order.
		/// Each summary box with SummaryRunning.Group restarts at every break of its SummaryGroup.
		/// The Count boxes fill the "Núm. regs:" values.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTotalesMensualesEllos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupAnio = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterAnio = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupMes = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterMes = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.groupBanco = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterBanco = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupDia = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterDia = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerieFolioEst,
            this.textBox6,
            this.textBox8,
            this.textBox21,
            this.textBox23});
            this.detail.Height = 0.1458333F;
            this.detail.Name = "detail";
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "BancoNombre";
            this.txtSerieFolioEst.Height = 0.125F;
            this.txtSerieFolioEst.Left = 0.8840001F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.txtSerieFolioEst.Text = null;
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 2.094F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Fecha";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 3.074F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox6.Text = "17/12/2019";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.6170002F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "Importe";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 3.768F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.189F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "Referencia";
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 5.016F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.9089998F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "Concepto";
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 5.945F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 2.129F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox20,
            this.textBox1,
            this.textBox2,
            this.textBox4,
            this.textBox14});
            this.groupHeader1.Height = 0.1666667F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.27F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.3F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.22F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.16F;
            this.textBox1.Left = 0.8840001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Banco";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.094F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 3.074F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Fecha";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.6170002F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.16F;
            this.textBox4.Left = 3.768F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.189F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.16F;
            this.textBox14.Left = 5.016F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Referencia";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.9089998F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.16F;
            this.textBox22.Left = 5.945F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "Concepto";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 2.129F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox10});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.15625F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.27F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.55F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.576F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.3F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
                " center; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.22F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // lblTotalDocumento
            // 
            this.lblTotalDocumento.Height = 0.15F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 2.271F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblTotalDocumento.Text = "Núm. regs:";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 0.629F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox22});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.16F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.27F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.3F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.22F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.55F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.576F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Height = 0F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupAnio
            // 
            this.groupAnio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3});
            this.groupAnio.DataField = "Anio";
            this.groupAnio.Height = 0.15625F;
            this.groupAnio.Name = "groupAnio";
            // 
            // textBox3
            // 
            this.textBox3.DataField = "Anio";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 0.55F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox3.Text = "2019";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.3F;
            // 
            // groupFooterAnio
            // 
            this.groupFooterAnio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.textBox18,
            this.lblTotalDocumento,
            this.textBox26});
            this.groupFooterAnio.Height = 0.2F;
            this.groupFooterAnio.Name = "groupFooterAnio";
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "Importe";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 3.768F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox17.SummaryGroup = "groupAnio";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 1.189F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox18.Text = "Total Año";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 1.449F;
            // 
            // groupMes
            // 
            this.groupMes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7});
            this.groupMes.DataField = "Mes";
            this.groupMes.Height = 0.1458333F;
            this.groupMes.Name = "groupMes";
            // 
            // textBox7
            // 
            this.textBox7.DataField = "MesNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.55F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1.297F;
            // 
            // groupFooterMes
            // 
            this.groupFooterMes.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.label1,
            this.textBox28});
            this.groupFooterMes.Height = 0.2F;
            this.groupFooterMes.Name = "groupFooterMes";
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "Importe";
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 3.768F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox15.SummaryGroup = "groupMes";
            this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 1.189F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox16.Text = "Total Mes";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 1.449F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 2.271F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label1.Text = "Núm. regs:";
            this.label1.Top = 0F;
            this.label1.Width = 0.629F;
            // 
            // groupBanco
            // 
            this.groupBanco.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox9});
            this.groupBanco.DataField = "BancoNombre";
            this.groupBanco.Height = 0.2F;
            this.groupBanco.Name = "groupBanco";
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "BancoNombre";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 0.8840001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 2.094F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "Importe";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 3.768F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox9.SummaryGroup = "groupBanco";
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.189F;
            // 
            // groupFooterBanco
            // 
            this.groupFooterBanco.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13});
            this.groupFooterBanco.Height = 0.2F;
            this.groupFooterBanco.Name = "groupFooterBanco";
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "BancoNombre";
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 1.597F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 2.094F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.DataField = "Importe";
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 3.768F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox12.SummaryGroup = "groupBanco";
            this.textBox12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 1.189F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 0F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox13.Text = "Total Bancos";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.449F;
            // 
            // groupDia
            // 
            this.groupDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29});
            this.groupDia.DataField = "Dia";
            this.groupDia.Height = 0.15F;
            this.groupDia.Name = "groupDia";
            this.groupDia.Visible = false;
            // 
            // groupFooterDia
            // 
            this.groupFooterDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25,
            this.label2,
            this.textBox27});
            this.groupFooterDia.Height = 0.225F;
            this.groupFooterDia.Name = "groupFooterDia";
            this.groupFooterDia.Visible = false;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "Importe";
            this.textBox24.Height = 0.125F;
            this.textBox24.Left = 3.768F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox24.SummaryGroup = "groupDia";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 1.189F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 0F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox25.Text = "Total Día";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 1.449F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 2.271F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
            this.label2.Text = "Núm. regs:";
            this.label2.Top = 0F;
            this.label2.Width = 0.629F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.DataField = "Importe";
            this.textBox26.Height = 0.125F;
            this.textBox26.Left = 2.978F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox26.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox26.SummaryGroup = "groupAnio";
            this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.3059999F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "Importe";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 2.978F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox27.SummaryGroup = "groupDia";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.3059999F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "Importe";
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 2.978F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 0";
            this.textBox28.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox28.SummaryGroup = "groupMes";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.3059999F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "DiaNombre";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.55F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Width = 2.289F;
            // 
            // rptTotalesMensualesEllos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.15625F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupAnio);
            this.Sections.Add(this.groupMes);
            this.Sections.Add(this.groupDia);
            this.Sections.Add(this.groupBanco);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterBanco);
            this.Sections.Add(this.groupFooterDia);
            this.Sections.Add(this.groupFooterMes);
            this.Sections.Add(this.groupFooterAnio);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        /// <summary>
        /// No resources are held here, so disposal only reaches the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {


            }
            base.Dispose(disposing);
        }



    }
}
