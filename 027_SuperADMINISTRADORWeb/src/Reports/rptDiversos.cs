/*
 * Renders records grouped by company and then by branch, under a column-heading header that
 * repeats on each page, with a grand-total record count in the report footer. Each detail row has
 * three bound plain-text fields whose contents are copied as HTML into matching rich-text boxes
 * when the row is formatted. The company name given to the constructor is compared with each
 * company group's bound name, and that group's header is hidden on a match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptDiversos : DataDynamics.ActiveReports.ActiveReport
	{
        private Detail detail;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooter1;

        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox txtNombreEmpresa;
        private TextBox textBox19;
        private TextBox txtDetalleReporteCompleto;
        private TextBox textBox6;
        private GroupHeader groupHeader2;
        private TextBox textBox4;
        private TextBox textBox7;
        private TextBox textBox8;
        private GroupFooter groupFooter2;
        private TextBox txtDetalleVentaReporte;
        private TextBox txtDetalleCompraReporte;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooter3;
        private TextBox textBox3;
        private TextBox textBox9;
        private TextBox textBox10;
        private RichTextBox rtDetalleReporteCompleto;
        private RichTextBox rtDetalleVentaReporte;
        private RichTextBox rtDetalleCompraReporte;

        /// <summary>
        /// Company name whose group header is suppressed; read only by groupEmpresa_Format.
        /// </summary>
        string _nombreEmpresa;


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptDiversos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleVentaReporte = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleCompraReporte = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
            this.rtDetalleVentaReporte = new DataDynamics.ActiveReports.RichTextBox();
            this.rtDetalleCompraReporte = new DataDynamics.ActiveReports.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleVentaReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleCompraReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtDetalleReporteCompleto,
            this.textBox6,
            this.txtDetalleVentaReporte,
            this.txtDetalleCompraReporte,
            this.rtDetalleReporteCompleto,
            this.rtDetalleVentaReporte,
            this.rtDetalleCompraReporte});
            this.detail.Height = 0.58825F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtDetalleReporteCompleto
            // 
            this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Height = 0.161F;
            this.txtDetalleReporteCompleto.Left = 0.02F;
            this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtDetalleReporteCompleto.Text = null;
            this.txtDetalleReporteCompleto.Top = 1F;
            this.txtDetalleReporteCompleto.Width = 7.981F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.161F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
    ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = "7";
            this.textBox6.Top = 0.394F;
            this.textBox6.Width = 7.981F;
            // 
            // txtDetalleVentaReporte
            // 
            this.txtDetalleVentaReporte.DataField = "DetalleVentaReporte";
            this.txtDetalleVentaReporte.Height = 0.161F;
            this.txtDetalleVentaReporte.Left = 0.02F;
            this.txtDetalleVentaReporte.Name = "txtDetalleVentaReporte";
            this.txtDetalleVentaReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtDetalleVentaReporte.Text = null;
            this.txtDetalleVentaReporte.Top = 1.181F;
            this.txtDetalleVentaReporte.Width = 3.995F;
            // 
            // txtDetalleCompraReporte
            // 
            this.txtDetalleCompraReporte.DataField = "DetalleCompraReporte";
            this.txtDetalleCompraReporte.Height = 0.161F;
            this.txtDetalleCompraReporte.Left = 4.045F;
            this.txtDetalleCompraReporte.Name = "txtDetalleCompraReporte";
            this.txtDetalleCompraReporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtDetalleCompraReporte.Text = null;
            this.txtDetalleCompraReporte.Top = 1.181F;
            this.txtDetalleCompraReporte.Width = 3.956001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.textBox17,
            this.textBox19});
            this.groupSucursal.DataField = "IdSucursalReporteCompleto";
            this.groupSucursal.Height = 0.25F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "ClaveSucursalReporteCompleto";
            this.textBox16.Height = 0.161F;
            this.textBox16.Left = 0.362F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.02F;
            this.textBox16.Width = 0.3220001F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "ClaveEmpresaReporteCompleto";
            this.textBox17.Height = 0.161F;
            this.textBox17.Left = 0.02000003F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.02F;
            this.textBox17.Width = 0.3220001F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "NombreSucursalReporteCompleto";
            this.textBox19.Height = 0.161F;
            this.textBox19.Left = 0.7040001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0.02F;
            this.textBox19.Width = 7.297F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "ClaveEmpresaReporteCompleto";
            this.textBox15.Height = 0.161F;
            this.textBox15.Left = 0.02000003F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 0.3220001F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "NombreEmpresaReporteCompleto";
            this.txtNombreEmpresa.Height = 0.161F;
            this.txtNombreEmpresa.Left = 0.362F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0.02F;
            this.txtNombreEmpresa.Width = 7.639F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.textBox14,
            this.textBox3,
            this.textBox9,
            this.textBox10});
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.161F;
            this.textBox13.Left = 0.7040001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox13.Text = "Total Registros:";
            this.textBox13.Top = 0.02F;
            this.textBox13.Width = 1.053F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "IdSucursalReporteCompleto";
            this.textBox14.Height = 0.161F;
            this.textBox14.Left = 1.777F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox14.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 0.4340001F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "ClaveEmpresaReporteCompleto";
            this.textBox3.Height = 0.161F;
            this.textBox3.Left = 0.01999994F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
    ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 0.3220001F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "ClaveSucursalReporteCompleto";
            this.textBox9.Height = 0.161F;
            this.textBox9.Left = 0.3619999F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
    ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.02F;
            this.textBox9.Width = 0.3220001F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "IdSucursalReporteCompleto";
            this.textBox10.Height = 0.161F;
            this.textBox10.Left = 2.241F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: " +
    "left; text-decoration: none; ddo-char-set: 1";
            this.textBox10.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.8099998F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox7,
            this.textBox8});
            this.groupHeader2.Height = 0.25F;
            this.groupHeader2.Name = "groupHeader2";
            this.groupHeader2.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.161F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox4.Text = "Emp";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.322F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.161F;
            this.textBox7.Left = 0.362F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox7.Text = "Suc";
            this.textBox7.Top = 0.02F;
            this.textBox7.Width = 0.3220001F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.161F;
            this.textBox8.Left = 0.7040001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox8.Text = "Configuración";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 7.297F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresa,
            this.textBox15});
            this.groupEmpresa.DataField = "IdEmpresaReporteCompleto";
            this.groupEmpresa.Height = 0.25F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // rtDetalleReporteCompleto
            // 
            this.rtDetalleReporteCompleto.AutoReplaceFields = true;
            this.rtDetalleReporteCompleto.Font = new System.Drawing.Font("Arial", 10F);
            this.rtDetalleReporteCompleto.Height = 0.17F;
            this.rtDetalleReporteCompleto.Left = 0.02F;
            this.rtDetalleReporteCompleto.Name = "rtDetalleReporteCompleto";
            this.rtDetalleReporteCompleto.RTF = resources.GetString("rtDetalleReporteCompleto.RTF");
            this.rtDetalleReporteCompleto.Top = 0.02F;
            this.rtDetalleReporteCompleto.Width = 7.981F;
            // 
            // rtDetalleVentaReporte
            // 
            this.rtDetalleVentaReporte.AutoReplaceFields = true;
            this.rtDetalleVentaReporte.Font = new System.Drawing.Font("Arial", 10F);
            this.rtDetalleVentaReporte.Height = 0.17F;
            this.rtDetalleVentaReporte.Left = 0.02F;
            this.rtDetalleVentaReporte.Name = "rtDetalleVentaReporte";
            this.rtDetalleVentaReporte.RTF = resources.GetString("rtDetalleVentaReporte.RTF");
            this.rtDetalleVentaReporte.Top = 0.21F;
            this.rtDetalleVentaReporte.Width = 3.995F;
            // 
            // rtDetalleCompraReporte
            // 
            this.rtDetalleCompraReporte.AutoReplaceFields = true;
            this.rtDetalleCompraReporte.Font = new System.Drawing.Font("Arial", 10F);
            this.rtDetalleCompraReporte.Height = 0.17F;
            this.rtDetalleCompraReporte.Left = 4.045F;
            this.rtDetalleCompraReporte.Name = "rtDetalleCompraReporte";
            this.rtDetalleCompraReporte.RTF = resources.GetString("rtDetalleCompraReporte.RTF");
            this.rtDetalleCompraReporte.Top = 0.21F;
            this.rtDetalleCompraReporte.Width = 3.956F;
            // 
            // rptDiversos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.083333F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
            "; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-st" +
            "yle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleVentaReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleCompraReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

		#endregion

        public rptDiversos(string nombreEmpresa)
        {
            _nombreEmpresa = nombreEmpresa;
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per record. Each rich-text box is cleared first because the same control is
        /// reused for every row, so a record whose field is null or whitespace-only would otherwise
        /// show the previous record's HTML.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            rtDetalleReporteCompleto.Text = "";
            if (txtDetalleReporteCompleto.Text != null)
            {

                if (txtDetalleReporteCompleto.Text.Trim() != "")
                {
                    rtDetalleReporteCompleto.Html = txtDetalleReporteCompleto.Text;
                }
            }

            rtDetalleVentaReporte.Text = "";
            if (txtDetalleVentaReporte.Text != null)
            {
                if (txtDetalleVentaReporte.Text.Trim() != "")
                {
                    rtDetalleVentaReporte.Html = txtDetalleVentaReporte.Text;
                }
            }


            rtDetalleCompraReporte.Text = "";
            if (txtDetalleCompraReporte.Text != null)
            {

                if (txtDetalleCompraReporte.Text.Trim() != "")
                {
                    rtDetalleCompraReporte.Html = txtDetalleCompraReporte.Text;
                }
            }


        }

        /// <summary>
        /// The comparison is exact and case-sensitive, so "Acme" does not match "ACME". Both
        /// branches set Visible, so a header hidden for one company is shown again for the next.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (txtNombreEmpresa.Text == _nombreEmpresa)
            {
                groupEmpresa.Visible = false;

            }
            else
            {
                groupEmpresa.Visible = true;
            }           
        }


	}
}
