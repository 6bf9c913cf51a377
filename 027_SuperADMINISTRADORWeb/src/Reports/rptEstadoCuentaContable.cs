/*
 * Lays out a letter-size account statement report with a page header, a detail band of four
 * stacked subreport slots, and a report footer of three signature lines printed at the bottom. The
 * constructor builds the layout, then overwrites the header's placeholder text with the company
 * name, the parameters' report name and the current time.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptEstadoCuentaContable.
	/// </summary>
    public class rptEstadoCuentaContable : ActiveReport
    {
        private Detail detail;
        /// <summary>
        /// The designer leaves the Report of each subreport slot null, so a slot renders nothing
        /// until a report is assigned to it.
        /// </summary>
        public SubReport subHeader;
        public SubReport subSaldos;
        public SubReport subMovimientos;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        public SubReport subCXP;
        private TextBox txtEncabezadoEmpresa;
        private TextBox txtEncabezadoTitulo;
        private PageHeader pageHeader1;
        private PageFooter pageFooter1;
        private Label lblFecha;
        private TextBox txtM;
        /// <summary>
        /// txtN keeps a running page count, giving the current page, while txtM shows the total,
        /// together reading "Hoja: N de M".
        /// </summary>
        private TextBox txtN;
        private Label label1;
        private Label label2;
        private string _nombreEmpresa;
        private rptEstadoCuentaContableUI _parametros;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadoCuentaContable));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.subHeader = new DataDynamics.ActiveReports.SubReport();
            this.subSaldos = new DataDynamics.ActiveReports.SubReport();
            this.subMovimientos = new DataDynamics.ActiveReports.SubReport();
            this.subCXP = new DataDynamics.ActiveReports.SubReport();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtEncabezadoEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEncabezadoTitulo = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subHeader,
            this.subSaldos,
            this.subMovimientos,
            this.subCXP});
            this.detail.Height = 2.244583F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // subHeader
            // 
            this.subHeader.CloseBorder = false;
            this.subHeader.Height = 0.5F;
            this.subHeader.Left = 0F;
            this.subHeader.Name = "subHeader";
            this.subHeader.Report = null;
            this.subHeader.ReportName = "subHeader";
            this.subHeader.Top = 0.04F;
            this.subHeader.Width = 8F;
            // 
            // subSaldos
            // 
            this.subSaldos.CloseBorder = false;
            this.subSaldos.Height = 0.5F;
            this.subSaldos.Left = 0F;
            this.subSaldos.Name = "subSaldos";
            this.subSaldos.Report = null;
            this.subSaldos.ReportName = "subSaldos";
            this.subSaldos.Top = 0.58F;
            this.subSaldos.Width = 8F;
            // 
            // subMovimientos
            // 
            this.subMovimientos.CloseBorder = false;
            this.subMovimientos.Height = 0.5F;
            this.subMovimientos.Left = 0F;
            this.subMovimientos.Name = "subMovimientos";
            this.subMovimientos.Report = null;
            this.subMovimientos.ReportName = "subMovimientos";
            this.subMovimientos.Top = 1.66F;
            this.subMovimientos.Width = 8F;
            // 
            // subCXP
            // 
            this.subCXP.CloseBorder = false;
            this.subCXP.Height = 0.5F;
            this.subCXP.Left = 0F;
            this.subCXP.Name = "subCXP";
            this.subCXP.Report = null;
            this.subCXP.ReportName = "subCXP";
            this.subCXP.Top = 1.12F;
            this.subCXP.Width = 8F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6});
            this.reportFooter1.Height = 1F;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.PrintAtBottom = true;
            // 
            // textBox4
            // 
            this.textBox4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Height = 0.2F;
            this.textBox4.Left = 0.094F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; text-align: center";
            this.textBox4.Text = "Formulado por";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 2.5F;
            // 
            // textBox5
            // 
            this.textBox5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Height = 0.2F;
            this.textBox5.Left = 2.729F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; text-align: center";
            this.textBox5.Text = "Revisado por";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 2.5F;
            // 
            // textBox6
            // 
            this.textBox6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Height = 0.2F;
            this.textBox6.Left = 5.375F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; text-align: center";
            this.textBox6.Text = "Autorizado por";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.5F;
            // 
            // txtEncabezadoEmpresa
            // 
            this.txtEncabezadoEmpresa.Height = 0.16F;
            this.txtEncabezadoEmpresa.Left = 0F;
            this.txtEncabezadoEmpresa.Name = "txtEncabezadoEmpresa";
            this.txtEncabezadoEmpresa.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: none";
            this.txtEncabezadoEmpresa.Text = "DEMOSTRACION EMPRESA EJEMPLO, SA DE CV";
            this.txtEncabezadoEmpresa.Top = 0F;
            this.txtEncabezadoEmpresa.Width = 8F;
            // 
            // txtEncabezadoTitulo
            // 
            this.txtEncabezadoTitulo.DataField = "NombreReporte";
            this.txtEncabezadoTitulo.Height = 0.16F;
            this.txtEncabezadoTitulo.Left = 0F;
            this.txtEncabezadoTitulo.Name = "txtEncabezadoTitulo";
            this.txtEncabezadoTitulo.Style = "font-family: Arial; font-size: 9pt; font-weight: bold; text-align: center; text-d" +
                "ecoration: none";
            this.txtEncabezadoTitulo.Top = 0.18F;
            this.txtEncabezadoTitulo.Width = 8F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblFecha,
            this.txtEncabezadoTitulo,
            this.txtEncabezadoEmpresa,
            this.txtM,
            this.txtN,
            this.label1,
            this.label2});
            this.pageHeader1.Height = 0.3816667F;
            this.pageHeader1.Name = "pageHeader1";
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0.25F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.16F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30:00 p.m.";
            this.lblFecha.Top = 0F;
            this.lblFecha.Width = 1.4F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.17F;
            this.txtM.Left = 7.595F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0F;
            this.txtM.Width = 0.405F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.17F;
            this.txtN.Left = 6.972F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0F;
            this.txtN.Width = 0.32F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.313999F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0F;
            this.label1.Width = 0.207F;
            // 
            // label2
            // 
            this.label2.Height = 0.17F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.627F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0F;
            this.label2.Width = 0.335F;
            // 
            // rptEstadoCuentaContable
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.02075F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
                        "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncabezadoTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        public rptEstadoCuentaContable(string nombreEmpresa, rptEstadoCuentaContableUI parametros)
        {
            // InitializeComponent must run first, because it creates the controls that the
            // following lines write to.
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            txtEncabezadoEmpresa.Text = _nombreEmpresa;
            txtEncabezadoTitulo.Text = _parametros.NombreReporte;
            lblFecha.Text = DateTime.Now.ToString();
        }

        private void detail_Format(object sender, EventArgs e)
        {

        }
    }
}
