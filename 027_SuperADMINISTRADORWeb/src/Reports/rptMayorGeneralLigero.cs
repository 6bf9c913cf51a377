/*
 * A lightweight ActiveReports layout that prints only a page header: company name, report title,
 * the current date and time, the page number out of the total, and a centered notice linking to an
 * Excel file. The constructor stores the values, then replaces the rich text box content with that
 * notice. The detail section has zero height and an empty Format handler, so no data rows are
 * shown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    ///		Summary description for rptMayorGeneralLigero.
    /// </summary>
    public class rptMayorGeneralLigero : DataDynamics.ActiveReports.ActiveReport
    {
        private Detail detail;
        private Label lblFecha;
        private Label label2;
        /// <summary>
        /// Running page count gives the current page and txtM's plain page count gives the total,
        /// so the header reads "Hoja: 3 de 10".
        /// </summary>
        private TextBox txtN;
        private TextBox txtM;
        private Label label1;
        private TextBox txtNombreEmpresa;
        private TextBox txtNombreReporte;
        private PageHeader pageHeader1;
        private PageFooter pageFooter1;
        private RichTextBox rtbSobrecarga;
	    private string _nombreEmpresa;
	    private readonly rptMayorGeneralUI _parametros;
        private bool _esEmpresaSucursal;
        private int _nivelAnterior;
	    private bool _polizaAnterior;
	    private int _totalRegistros;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.lblFecha = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtN = new DataDynamics.ActiveReports.TextBox();
            this.txtM = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreReporte = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            this.rtbSobrecarga = new DataDynamics.ActiveReports.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // lblFecha
            // 
            this.lblFecha.Height = 0.16F;
            this.lblFecha.HyperLink = null;
            this.lblFecha.Left = 0F;
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblFecha.Text = "09/09/2009 03:30:00 p.m.";
            this.lblFecha.Top = 0.00999999F;
            this.lblFecha.Width = 1.4F;
            // 
            // label2
            // 
            this.label2.Height = 0.17F;
            this.label2.HyperLink = null;
            this.label2.Left = 6.565003F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.label2.Text = "Hoja:";
            this.label2.Top = 0F;
            this.label2.Width = 0.335F;
            // 
            // txtN
            // 
            this.txtN.Height = 0.17F;
            this.txtN.Left = 6.910003F;
            this.txtN.Name = "txtN";
            this.txtN.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtN.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtN.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtN.Text = "1234#";
            this.txtN.Top = 0F;
            this.txtN.Width = 0.32F;
            // 
            // txtM
            // 
            this.txtM.Height = 0.17F;
            this.txtM.Left = 7.533F;
            this.txtM.Name = "txtM";
            this.txtM.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.txtM.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtM.Text = "#";
            this.txtM.Top = 0F;
            this.txtM.Width = 0.405F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 7.252003F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.label1.Text = "de";
            this.label1.Top = 0F;
            this.label1.Width = 0.207F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanShrink = true;
            this.txtNombreEmpresa.Height = 0.16F;
            this.txtNombreEmpresa.Left = 0F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtNombreEmpresa.Text = "Nombre de la Empresa";
            this.txtNombreEmpresa.Top = 0.01F;
            this.txtNombreEmpresa.Width = 8.04F;
            // 
            // txtNombreReporte
            // 
            this.txtNombreReporte.Height = 0.15F;
            this.txtNombreReporte.Left = 0F;
            this.txtNombreReporte.Name = "txtNombreReporte";
            this.txtNombreReporte.Style = "font-size: 8pt; font-weight: bold; text-align: center";
            this.txtNombreReporte.Text = "NOMBRE DEL REPORTE";
            this.txtNombreReporte.Top = 0.19F;
            this.txtNombreReporte.Width = 8.040001F;
            // 
            // pageHeader1
            // 
            this.pageHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.lblFecha,
            this.label2,
            this.txtN,
            this.txtM,
            this.label1,
            this.txtNombreReporte,
            this.rtbSobrecarga});
            this.pageHeader1.Height = 2.881F;
            this.pageHeader1.Name = "pageHeader1";
            this.pageHeader1.Format += new System.EventHandler(this.pageHeader1_Format);
            // 
            // pageFooter1
            // 
            this.pageFooter1.Height = 0F;
            this.pageFooter1.Name = "pageFooter1";
            // 
            // rtbSobrecarga
            // 
            this.rtbSobrecarga.AutoReplaceFields = true;
            this.rtbSobrecarga.Font = new System.Drawing.Font("Arial", 10F);
            this.rtbSobrecarga.Height = 2.541F;
            this.rtbSobrecarga.Left = 0F;
            this.rtbSobrecarga.Name = "rtbSobrecarga";
            this.rtbSobrecarga.RTF = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2058{\\fonttbl{\\f0\\fnil\\fcharset0 Microso" +
    "ft Sans Serif;}{\\f1\\fnil\\fcharset1 Microsoft Sans Serif;}{\\f2\\fnil Microsoft " +
    "Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\sb100\\sa100\\qc\\cf1\\lang10\\b\\f0\\fs20 SOBRE" +
    "CARGA DE INFORMACION\\cf0\\fs17\\lang2058\\par\r\n\\fs16 Decargar el siguiente Arch" +
    "ivo:\\par\\b0\\lang10\\f2\\fs20 Descargar Excel\\b\\f1\\fs17\\par\r\n}\r\n";
            this.rtbSobrecarga.Top = 0.34F;
            this.rtbSobrecarga.Width = 8.109F;
            // 
            // rptMayorGeneralLigero
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.5F;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.Margins.Right = 0.5F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.1085F;
            this.Sections.Add(this.pageHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                        "l; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

	    public rptMayorGeneralLigero(string nombreEmpresa, rptMayorGeneralUI parametros, int totalRegistros, string rutaExcel)
	    {
		    InitializeComponent();
		    _nombreEmpresa = nombreEmpresa;
		    _parametros = parametros;

		    // Only Orden 1 sets this true; for example, Orden 2 leaves it false.
		    _esEmpresaSucursal = parametros.Orden == 1;
		    _totalRegistros = totalRegistros;
		    _nivelAnterior = 3;
		    _polizaAnterior = false;

            // This must come after InitializeComponent, whose design-time RTF it replaces.
            rtbSobrecarga.Html = "<h1 style=\"text-align: center;\">&nbsp;<span style=\"color: #ff0000;\">Sobrecarga de Informaci&oacute;n</span></h1>" +
                                 "<h2 style=\"text-align: center;\"><strong>Decargar el siguiente Archivo:</strong></h2>" +
                                 "<p style=\"text-align: center;\">" +
		                         "<strong>" +
                                 "<a href=\"" + rutaExcel + "\" title=\"Descargar Excel\">Descargar Excel</a>" +
                                 "</strong>" +
                                 "</p>";
        }

        private void pageHeader1_Format(object sender, EventArgs e)
        {
            this.txtNombreEmpresa.Value = this._nombreEmpresa;
            this.txtNombreReporte.Value = this._parametros.NombreReporte;
            // This runs on each header format, so every page shows the time it was rendered, in
            // the current culture's format.
            this.lblFecha.Value = DateTime.Now.ToString();
        }

        private void detail_Format(object sender, EventArgs e)
        {
        }

        private void reportFooter1_Format(object sender, EventArgs e)
        {
        }
    }
}
