/*
 * Lays out a one-page-wide accounts-payable balance listing for the ActiveReports engine, where
 * each data row prints supplier key and name, date, branch, supplier invoice, reference, days
 * overdue, the overdue amount, three amount buckets and a general amount. Every column reads a
 * data field by name, so the bound data must expose those field names. A header row of column
 * captions repeats on each page. A footer row prints grand totals for each amount column.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptSaldosCXPColDiasPagos.
	/// </summary>
	public class rptSaldosCXPColDiasPagos : DataDynamics.ActiveReports.ActiveReport
	{
		public rptSaldosCXPColDiasPagos()
		{
			// Creates every section and control the engine renders; without this call the report
			// has no layout.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The branch is empty, so only the base class releases resources.
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
        private global::DataDynamics.ActiveReports.Detail detail;
        private global::DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private global::DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Detail amounts use the expression X == 0 ? "" : X, so zero prints as a blank cell:
        /// Vencido 0 shows nothing, while 150 prints through the format stored in resources.
        /// </summary>
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
        private global::DataDynamics.ActiveReports.Label label24;
        private global::DataDynamics.ActiveReports.TextBox textBox41;
        private global::DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private global::DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private global::DataDynamics.ActiveReports.TextBox textBox66;
        private global::DataDynamics.ActiveReports.TextBox textBox68;
        private global::DataDynamics.ActiveReports.TextBox textBox70;
        private global::DataDynamics.ActiveReports.TextBox textBox71;
        private global::DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
        private global::DataDynamics.ActiveReports.TextBox textBox10;
        private global::DataDynamics.ActiveReports.TextBox textBox12;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
        /// <summary>
        /// Grand totals are matched by column position: this one sums Vencer4a8 and the next one
        /// sums VencerMas8.
        /// </summary>
        private global::DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
        private global::DataDynamics.ActiveReports.TextBox txtVencerGeneral;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_8;

        /// <summary>
        /// Each column's Left and Width are repeated in its caption, detail cell and footer total
        /// (Vencido sits at 4.055 in, 0.795 wide), so moving a column means changing all three.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosCXPColDiasPagos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_9 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_10 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_13 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaSaldo = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_4,
            this.ctrl_vencido_6,
            this.ctrl_vencido_8,
            this.ctrl_vencido_9,
            this.ctrl_vencido_10,
            this.ctrl_vencido_13,
            this.ctrl_vencido_12,
            this.textBox21,
            this.textBox1,
            this.textBox8,
            this.textBox13,
            this.textBox42});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            // 
            // ctrl_vencido_4
            // 
            this.ctrl_vencido_4.DataField = "= Clave + \" \" + Nombre";
            this.ctrl_vencido_4.Height = 0.14F;
            this.ctrl_vencido_4.Left = 0F;
            this.ctrl_vencido_4.MultiLine = false;
            this.ctrl_vencido_4.Name = "ctrl_vencido_4";
            this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
            this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 7pt; text-align: left; ddo-char-set: 1";
            this.ctrl_vencido_4.Text = "1234567";
            this.ctrl_vencido_4.Top = 0F;
            this.ctrl_vencido_4.Width = 1.488F;
            // 
            // ctrl_vencido_6
            // 
            this.ctrl_vencido_6.DataField = "Fecha";
            this.ctrl_vencido_6.Height = 0.14F;
            this.ctrl_vencido_6.Left = 1.508F;
            this.ctrl_vencido_6.MultiLine = false;
            this.ctrl_vencido_6.Name = "ctrl_vencido_6";
            this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
            this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
            this.ctrl_vencido_6.Text = "210812";
            this.ctrl_vencido_6.Top = 0F;
            this.ctrl_vencido_6.Width = 0.415F;
            // 
            // ctrl_vencido_8
            // 
            this.ctrl_vencido_8.DataField = "Referencia";
            this.ctrl_vencido_8.Height = 0.14F;
            this.ctrl_vencido_8.Left = 2.941F;
            this.ctrl_vencido_8.MultiLine = false;
            this.ctrl_vencido_8.Name = "ctrl_vencido_8";
            this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_8.Text = null;
            this.ctrl_vencido_8.Top = 0F;
            this.ctrl_vencido_8.Width = 0.612F;
            // 
            // ctrl_vencido_9
            // 
            this.ctrl_vencido_9.DataField = "= Vencido == 0 ? \"\" : Vencido";
            this.ctrl_vencido_9.Height = 0.14F;
            this.ctrl_vencido_9.Left = 4.055F;
            this.ctrl_vencido_9.Name = "ctrl_vencido_9";
            this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
            this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_9.Text = null;
            this.ctrl_vencido_9.Top = 0F;
            this.ctrl_vencido_9.Width = 0.7949998F;
            // 
            // ctrl_vencido_10
            // 
            this.ctrl_vencido_10.DataField = "= VencerMas8 == 0 ? \"\" : VencerMas8";
            this.ctrl_vencido_10.Height = 0.14F;
            this.ctrl_vencido_10.Left = 6.634F;
            this.ctrl_vencido_10.MultiLine = false;
            this.ctrl_vencido_10.Name = "ctrl_vencido_10";
            this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
            this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_10.Text = null;
            this.ctrl_vencido_10.Top = 0F;
            this.ctrl_vencido_10.Width = 0.8260002F;
            // 
            // ctrl_vencido_13
            // 
            this.ctrl_vencido_13.DataField = "FacturaProveedor";
            this.ctrl_vencido_13.Height = 0.14F;
            this.ctrl_vencido_13.Left = 2.376F;
            this.ctrl_vencido_13.Name = "ctrl_vencido_13";
            this.ctrl_vencido_13.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_13.Text = "12345678";
            this.ctrl_vencido_13.Top = 0F;
            this.ctrl_vencido_13.Width = 0.53F;
            // 
            // ctrl_vencido_12
            // 
            this.ctrl_vencido_12.DataField = "general";
            this.ctrl_vencido_12.Height = 0.14F;
            this.ctrl_vencido_12.Left = 7.49F;
            this.ctrl_vencido_12.MultiLine = false;
            this.ctrl_vencido_12.Name = "ctrl_vencido_12";
            this.ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");
            this.ctrl_vencido_12.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_12.Text = null;
            this.ctrl_vencido_12.Top = 0F;
            this.ctrl_vencido_12.Width = 0.7789994F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.279F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "= Vencer4a8 == 0 ? \"\" : Vencer4a8";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 5.762F;
            this.textBox1.MultiLine = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.832F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "= Vencer1a3 == 0 ? \"\" : Vencer1a3";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 4.88F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.8320002F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "= DiasVencidos == 0 ? \"\" : DiasVencidos";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 3.573F;
            this.textBox13.MultiLine = false;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.4469996F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "SucClave";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 1.953F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
            this.textBox42.Text = "210812";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.395F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.textBox41,
            this.txtSaldoGeneral,
            this.txtVencidoGeneral,
            this.txtVencerGeneral,
            this.textBox24,
            this.textBox28,
            this.textBox38});
            this.reportFooter1.Height = 0.2333333F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // label24
            // 
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.64F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.653F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.13F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.57F;
            // 
            // txtSaldoGeneral
            // 
            this.txtSaldoGeneral.DataField = "general";
            this.txtSaldoGeneral.Height = 0.14F;
            this.txtSaldoGeneral.Left = 7.49F;
            this.txtSaldoGeneral.MultiLine = false;
            this.txtSaldoGeneral.Name = "txtSaldoGeneral";
            this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
            this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
            this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoGeneral.Text = null;
            this.txtSaldoGeneral.Top = 0F;
            this.txtSaldoGeneral.Width = 0.7789994F;
            // 
            // txtVencidoGeneral
            // 
            this.txtVencidoGeneral.DataField = "Vencer4a8";
            this.txtVencidoGeneral.Height = 0.14F;
            this.txtVencidoGeneral.Left = 5.762F;
            this.txtVencidoGeneral.MultiLine = false;
            this.txtVencidoGeneral.Name = "txtVencidoGeneral";
            this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
            this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
            this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencidoGeneral.Text = null;
            this.txtVencidoGeneral.Top = 0F;
            this.txtVencidoGeneral.Width = 0.832F;
            // 
            // txtVencerGeneral
            // 
            this.txtVencerGeneral.DataField = "VencerMas8";
            this.txtVencerGeneral.Height = 0.14F;
            this.txtVencerGeneral.Left = 6.634F;
            this.txtVencerGeneral.MultiLine = false;
            this.txtVencerGeneral.Name = "txtVencerGeneral";
            this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
            this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtVencerGeneral.SummaryGroup = "groupHeader1";
            this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencerGeneral.Text = null;
            this.txtVencerGeneral.Top = 0F;
            this.txtVencerGeneral.Width = 0.8260002F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.279F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; t" +
    "ext-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "Vencer1a3";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 4.88F;
            this.textBox28.MultiLine = false;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox28.SummaryGroup = "groupHeader1";
            this.textBox28.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox28.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.8320002F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "Vencido";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 4.055F;
            this.textBox38.MultiLine = false;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox38.SummaryGroup = "groupHeader1";
            this.textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.7949998F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox66,
            this.textBox68,
            this.textBox70,
            this.textBox71,
            this.textBox10,
            this.textBox12,
            this.textBox11,
            this.textBox40,
            this.txtEtiquetaSaldo,
            this.textBox2,
            this.textBox7,
            this.textBox39});
            this.groupHeader1.Height = 0.1954167F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.155F;
            this.textBox66.Left = 0F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Proveedor";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 1.488F;
            // 
            // textBox68
            // 
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.155F;
            this.textBox68.Left = 1.508F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox68.Text = "Fecha";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.415F;
            // 
            // textBox70
            // 
            this.textBox70.CanShrink = true;
            this.textBox70.Height = 0.155F;
            this.textBox70.Left = 2.941F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox70.Text = "Referencia";
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.612F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.Height = 0.155F;
            this.textBox71.Left = 4.055F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox71.Text = "Vencido";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.7949998F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.155F;
            this.textBox10.Left = 5.762F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "2-5 Días X Venc";
            this.textBox10.Top = 1.490116E-08F;
            this.textBox10.Width = 0.832F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.155F;
            this.textBox12.Left = 6.634F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "+ 6 Dias X Venc";
            this.textBox12.Top = 1.490116E-08F;
            this.textBox12.Width = 0.8260002F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.155F;
            this.textBox11.Left = 2.376F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "FactProv";
            this.textBox11.Top = 1.490116E-08F;
            this.textBox11.Width = 0.53F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.Height = 0.155F;
            this.textBox40.Left = 8.279F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; t" +
    "ext-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox40.Text = ".";
            this.textBox40.Top = 1.490116E-08F;
            this.textBox40.Width = 0.044F;
            // 
            // txtEtiquetaSaldo
            // 
            this.txtEtiquetaSaldo.CanShrink = true;
            this.txtEtiquetaSaldo.Height = 0.155F;
            this.txtEtiquetaSaldo.Left = 7.49F;
            this.txtEtiquetaSaldo.Name = "txtEtiquetaSaldo";
            this.txtEtiquetaSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.txtEtiquetaSaldo.Text = "Total";
            this.txtEtiquetaSaldo.Top = 1.490116E-08F;
            this.txtEtiquetaSaldo.Visible = false;
            this.txtEtiquetaSaldo.Width = 0.7789994F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.155F;
            this.textBox2.Left = 4.88F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "1 Día X Venc";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.8320002F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.155F;
            this.textBox7.Left = 3.573F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "D venc";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.4469998F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.155F;
            this.textBox39.Left = 1.953F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = "Suc";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.395F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.02083333F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // rptSaldosCXPColDiasPagos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.429666F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal;" +
            " font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
            "talic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion

        private global::DataDynamics.ActiveReports.TextBox textBox21;
        private global::DataDynamics.ActiveReports.TextBox textBox1;
        private global::DataDynamics.ActiveReports.TextBox textBox8;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_13;
        private global::DataDynamics.ActiveReports.TextBox textBox11;
        private global::DataDynamics.ActiveReports.TextBox ctrl_vencido_12;
        private global::DataDynamics.ActiveReports.TextBox textBox13;
        private global::DataDynamics.ActiveReports.TextBox textBox24;
        private global::DataDynamics.ActiveReports.TextBox textBox40;
        /// <summary>
        /// The caption above the general column is set invisible, though its values and total still
        /// print.
        /// </summary>
        private global::DataDynamics.ActiveReports.TextBox txtEtiquetaSaldo;
        private global::DataDynamics.ActiveReports.TextBox textBox2;
        private global::DataDynamics.ActiveReports.TextBox textBox7;
        private global::DataDynamics.ActiveReports.TextBox textBox38;
        private global::DataDynamics.ActiveReports.TextBox textBox28;
        private global::DataDynamics.ActiveReports.TextBox textBox39;
        private global::DataDynamics.ActiveReports.TextBox textBox42;
    }
}
