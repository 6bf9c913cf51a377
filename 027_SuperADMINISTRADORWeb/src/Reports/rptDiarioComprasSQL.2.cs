/*
 * Sets layout, styles and summary bindings for the column headings and the general, supplier and
 * cash/credit group footers of a purchases report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioComprasSQL : ActiveReport
	{
		
		#region ActiveReports Designer generated code
		/// <summary>
		/// Footer boxes sum their DataField per SummaryGroup, and the record-count boxes count
		/// distinct Id values.
		/// </summary>
		private void InitializeComponentPart3() {
System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioComprasSQL));
this.lblClienteNombre.CanShrink = true;
this.lblClienteNombre.Height = 0.155F;
this.lblClienteNombre.Left = 2.798F;
this.lblClienteNombre.Name = "lblClienteNombre";
this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
this.lblClienteNombre.Text = "Nombre";
this.lblClienteNombre.Top = 0F;
this.lblClienteNombre.Width = 1.339F;
this.textBox22.CanShrink = true;
this.textBox22.Height = 0.155F;
this.textBox22.Left = 0.9300001F;
this.textBox22.Name = "textBox22";
this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
this.textBox22.Text = "SerieFolio";
this.textBox22.Top = 0F;
this.textBox22.Width = 0.739F;
this.lblSubtotal.CanShrink = true;
this.lblSubtotal.Height = 0.155F;
this.lblSubtotal.Left = 4.827F;
this.lblSubtotal.Name = "lblSubtotal";
this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.lblSubtotal.Text = "Subtotal";
this.lblSubtotal.Top = 0F;
this.lblSubtotal.Width = 0.7700001F;
this.lblIva.CanShrink = true;
this.lblIva.Height = 0.155F;
this.lblIva.Left = 6.882F;
this.lblIva.Name = "lblIva";
this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.lblIva.Text = "I.V.A.";
this.lblIva.Top = 0F;
this.lblIva.Width = 0.66F;
this.lblTotal.CanShrink = true;
this.lblTotal.Height = 0.155F;
this.lblTotal.Left = 9.740001F;
this.lblTotal.Name = "lblTotal";
this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.lblTotal.Text = "Total";
this.lblTotal.Top = 0F;
this.lblTotal.Width = 0.8400016F;
this.textBox23.CanShrink = true;
this.textBox23.Height = 0.155F;
this.textBox23.Left = 6.19F;
this.textBox23.Name = "textBox23";
this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.textBox23.Text = "I.E.P.S.";
this.textBox23.Top = 0F;
this.textBox23.Width = 0.6600001F;
this.textBox24.CanShrink = true;
this.textBox24.Height = 0.155F;
this.textBox24.Left = 7.582F;
this.textBox24.Name = "textBox24";
this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.textBox24.Text = "Impuesto Local\r\n";
this.textBox24.Top = 0F;
this.textBox24.Width = 0.66F;
this.textBox25.CanShrink = true;
this.textBox25.Height = 0.155F;
this.textBox25.Left = 8.282001F;
this.textBox25.Name = "textBox25";
this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.textBox25.Text = "ISR Ret.";
this.textBox25.Top = 0F;
this.textBox25.Width = 0.66F;
this.textBox26.CanShrink = true;
this.textBox26.Height = 0.155F;
this.textBox26.Left = 9.014001F;
this.textBox26.Name = "textBox26";
this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
this.textBox26.Text = "IVA Ret.";
this.textBox26.Top = 0F;
this.textBox26.Width = 0.66F;
this.textBox19.CanShrink = true;
this.textBox19.Height = 0.16F;
this.textBox19.Left = 0F;
this.textBox19.Name = "textBox19";
this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
this.textBox19.Text = "Emp";
this.textBox19.Top = 0F;
this.textBox19.Width = 0.28F;
this.textBox20.CanShrink = true;
this.textBox20.Height = 0.16F;
this.textBox20.Left = 0.29F;
this.textBox20.Name = "textBox20";
this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
this.textBox20.Text = "Suc";
this.textBox20.Top = 0F;
this.textBox20.Width = 0.24F;
this.lblDocumento.CanShrink = true;
this.lblDocumento.Height = 0.16F;
this.lblDocumento.Left = 0.55F;
this.lblDocumento.Name = "lblDocumento";
this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
this.lblDocumento.Text = "TCo";
this.lblDocumento.Top = 0F;
this.lblDocumento.Width = 0.249F;
this.textBox99.CanShrink = true;
this.textBox99.Height = 0.155F;
this.textBox99.Left = 4.159F;
this.textBox99.Name = "textBox99";
this.textBox99.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
this.textBox99.Text = "FactProv";
this.textBox99.Top = 0F;
this.textBox99.Width = 0.5849999F;
this.textBox111.Height = 0.155F;
this.textBox111.Left = 10.93F;
this.textBox111.Name = "textBox111";
this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
this.textBox111.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
this.textBox111.Text = ".";
this.textBox111.Top = 0F;
this.textBox111.Width = 0.08300021F;
this.lblCpra.CanShrink = true;
this.lblCpra.Height = 0.16F;
this.lblCpra.Left = 10.6F;
this.lblCpra.Name = "lblCpra";
this.lblCpra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
this.lblCpra.Text = "Cpra";
this.lblCpra.Top = 0F;
this.lblCpra.Width = 0.3F;
this.textBox169.CanShrink = true;
this.textBox169.Height = 0.155F;
this.textBox169.Left = 5.611F;
this.textBox169.Name = "textBox169";
this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
this.textBox169.Text = "Imp.Desc";
this.textBox169.Top = 0F;
this.textBox169.Width = 0.545F;
this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox40,
            this.label8,
            this.label12,
            this.textBox67,
            this.textBox68,
            this.textBox69,
            this.textBox70,
            this.textBox71,
            this.textBox78,
            this.textBox79,
            this.textBox108,
            this.textBox109,
            this.textBox178,
            this.textBox186,
            this.label31});
this.groupFooterGeneral.Height = 0.4145F;
this.groupFooterGeneral.Name = "groupFooterGeneral";
this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
this.label5.Height = 0.15F;
this.label5.HyperLink = null;
this.label5.Left = 1.182F;
this.label5.Name = "label5";
this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label5.Text = "Total General.";
this.label5.Top = 0F;
this.label5.Width = 1.68F;
this.txtRegistrosGen.CanShrink = true;
this.txtRegistrosGen.DataField = "Id";
this.txtRegistrosGen.DistinctField = "Id";
this.txtRegistrosGen.Height = 0.15F;
this.txtRegistrosGen.Left = 3.677F;
this.txtRegistrosGen.Name = "txtRegistrosGen";
this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
this.txtRegistrosGen.SummaryGroup = "groupGeneral";
this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.txtRegistrosGen.Text = null;
this.txtRegistrosGen.Top = 0F;
this.txtRegistrosGen.Width = 0.386F;
this.textBox1.CanShrink = true;
this.textBox1.DataField = "SubTotal";
this.textBox1.Height = 0.15F;
this.textBox1.Left = 4.747F;
this.textBox1.Name = "textBox1";
this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox1.Text = null;
this.textBox1.Top = 0F;
this.textBox1.Width = 0.8400003F;
this.textBox2.DataField = "IVA";
this.textBox2.Height = 0.15F;
this.textBox2.Left = 6.882F;
this.textBox2.Name = "textBox2";
this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox2.Text = "123456789012345";
this.textBox2.Top = 0F;
this.textBox2.Width = 0.66F;
this.textBox3.DataField = "IEPSTrasladadoTot";
this.textBox3.Height = 0.15F;
this.textBox3.Left = 6.19F;
this.textBox3.Name = "textBox3";
this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox3.Text = "123456789012345";
this.textBox3.Top = 0F;
this.textBox3.Width = 0.6600001F;
this.textBox4.DataField = "ImpuestoLocalTot";
this.textBox4.Height = 0.15F;
this.textBox4.Left = 7.582F;
this.textBox4.Name = "textBox4";
this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox4.Text = "123456789012345";
this.textBox4.Top = 0F;
this.textBox4.Width = 0.66F;
this.textBox5.DataField = "ISRRetenidoTot";
this.textBox5.Height = 0.15F;
this.textBox5.Left = 8.282001F;
this.textBox5.Name = "textBox5";
this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox5.Text = "123456789012345";
this.textBox5.Top = 0F;
this.textBox5.Width = 0.66F;
this.textBox6.DataField = "IVARetenidoTot";
this.textBox6.Height = 0.15F;
this.textBox6.Left = 9.014001F;
this.textBox6.Name = "textBox6";
this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox6.Text = "123456789012345";
this.textBox6.Top = 0F;
this.textBox6.Width = 0.66F;
this.textBox40.CanShrink = true;
this.textBox40.DataField = "Total";
this.textBox40.Height = 0.15F;
this.textBox40.Left = 9.740001F;
this.textBox40.Name = "textBox40";
this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox40.Text = null;
this.textBox40.Top = 0F;
this.textBox40.Width = 0.8400016F;
this.label8.Height = 0.1F;
this.label8.HyperLink = null;
this.label8.Left = 0F;
this.label8.Name = "label8";
this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
this.label8.Text = "";
this.label8.Top = 0.3F;
this.label8.Width = 10.23F;
this.label12.Height = 0.15F;
this.label12.HyperLink = null;
this.label12.Left = 3F;
this.label12.Name = "label12";
this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label12.Text = "Registros: ";
this.label12.Top = 0F;
this.label12.Width = 0.67F;
this.textBox67.DataField = "IVARetenidoPorc";
this.textBox67.Height = 0.14F;
this.textBox67.Left = 9.014001F;
this.textBox67.Name = "textBox67";
this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox67.Text = "123.5%";
this.textBox67.Top = 0.152F;
this.textBox67.Width = 0.66F;
this.textBox68.DataField = "ISRRetenidoPorc";
this.textBox68.Height = 0.14F;
this.textBox68.Left = 8.282001F;
this.textBox68.Name = "textBox68";
this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox68.Text = "123.5%";
this.textBox68.Top = 0.152F;
this.textBox68.Width = 0.66F;
this.textBox69.DataField = "ImpuestoLocalPorc";
this.textBox69.Height = 0.14F;
this.textBox69.Left = 7.582F;
this.textBox69.Name = "textBox69";
this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox69.Text = "123.5%";
this.textBox69.Top = 0.152F;
this.textBox69.Width = 0.66F;
this.textBox70.DataField = "IVAPorc";
this.textBox70.Height = 0.14F;
this.textBox70.Left = 6.882F;
this.textBox70.Name = "textBox70";
this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox70.Text = "123.5%";
this.textBox70.Top = 0.152F;
this.textBox70.Width = 0.66F;
this.textBox71.DataField = "IEPSTrasladadoPorc";
this.textBox71.Height = 0.14F;
this.textBox71.Left = 6.19F;
this.textBox71.Name = "textBox71";
this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox71.Text = "123.5%";
this.textBox71.Top = 0.152F;
this.textBox71.Width = 0.6600001F;
this.textBox78.CanShrink = true;
this.textBox78.Height = 0.15F;
this.textBox78.Left = 0F;
this.textBox78.Name = "textBox78";
this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.textBox78.Text = null;
this.textBox78.Top = 0F;
this.textBox78.Width = 0.28F;
this.textBox79.CanShrink = true;
this.textBox79.Height = 0.15F;
this.textBox79.Left = 0.29F;
this.textBox79.Name = "textBox79";
this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.textBox79.Text = null;
this.textBox79.Top = 0F;
this.textBox79.Width = 0.24F;
this.textBox108.Height = 0.15F;
this.textBox108.Left = 10.93F;
this.textBox108.Name = "textBox108";
this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
this.textBox108.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
this.textBox108.Text = ".";
this.textBox108.Top = 0F;
this.textBox108.Width = 0.08300021F;
this.textBox109.Height = 0.14F;
this.textBox109.Left = 10.93F;
this.textBox109.Name = "textBox109";
this.textBox109.OutputFormat = resources.GetString("textBox109.OutputFormat");
this.textBox109.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
this.textBox109.Text = ".";
this.textBox109.Top = 0.152F;
this.textBox109.Width = 0.08300021F;
this.textBox178.CanShrink = true;
this.textBox178.DataField = "DescuentoGlobalPorImporte";
this.textBox178.Height = 0.15F;
this.textBox178.Left = 5.611F;
this.textBox178.Name = "textBox178";
this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
this.textBox178.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox178.SummaryGroup = "groupGeneral";
this.textBox178.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox178.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
this.textBox178.Text = "1234567";
this.textBox178.Top = 0F;
this.textBox178.Width = 0.545F;
this.textBox186.CanShrink = true;
this.textBox186.DataField = "TotalCantidadKilos";
this.textBox186.Height = 0.15F;
this.textBox186.Left = 1.934F;
this.textBox186.Name = "textBox186";
this.textBox186.OutputFormat = resources.GetString("textBox186.OutputFormat");
this.textBox186.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
this.textBox186.SummaryGroup = "groupGeneral";
this.textBox186.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox186.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox186.Text = "1234567";
this.textBox186.Top = 0.152F;
this.textBox186.Width = 0.918F;
this.label31.Height = 0.15F;
this.label31.HyperLink = null;
this.label31.Left = 1.182F;
this.label31.Name = "label31";
this.label31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label31.Text = "Total Kilos:";
this.label31.Top = 0.152F;
this.label31.Width = 0.739F;
this.reportHeaderReport.Height = 0F;
this.reportHeaderReport.Name = "reportHeaderReport";
this.reportHeaderReport.BeforePrint += new System.EventHandler(this.reportHeaderReport_BeforePrint);
this.reportFooterGeneral.Height = 0F;
this.reportFooterGeneral.Name = "reportFooterGeneral";
this.groupGeneral.Height = 0F;
this.groupGeneral.Name = "groupGeneral";
this.groupFooter1.Height = 0F;
this.groupFooter1.Name = "groupFooter1";
this.groupProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox53,
            this.textBox80,
            this.textBox81,
            this.textBox98});
this.groupProveedor.Height = 0.14F;
this.groupProveedor.Name = "groupProveedor";
this.groupProveedor.Visible = false;
this.textBox53.DataField = "ProveedorNombre";
this.textBox53.Height = 0.14F;
this.textBox53.Left = 1.411F;
this.textBox53.Name = "textBox53";
this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
this.textBox53.Text = null;
this.textBox53.Top = 0F;
this.textBox53.Width = 7.016F;
this.textBox80.DataField = "ProveedorClave";
this.textBox80.Height = 0.14F;
this.textBox80.Left = 0.9300001F;
this.textBox80.Name = "textBox80";
this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
this.textBox80.Text = null;
this.textBox80.Top = 0F;
this.textBox80.Width = 0.443F;
this.textBox81.DataField = "SucursalClave";
this.textBox81.Height = 0.14F;
this.textBox81.Left = 0.29F;
this.textBox81.Name = "textBox81";
this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox81.Text = null;
this.textBox81.Top = 0F;
this.textBox81.Width = 0.24F;
this.textBox98.DataField = "EmpresaClave";
this.textBox98.Height = 0.14F;
this.textBox98.Left = 0F;
this.textBox98.MultiLine = false;
this.textBox98.Name = "textBox98";
this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox98.Text = null;
this.textBox98.Top = 0F;
this.textBox98.Width = 0.28F;
this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox91,
            this.textBox97,
            this.textBox90,
            this.textBox96,
            this.textBox89,
            this.textBox95,
            this.textBox88,
            this.textBox86,
            this.textBox94,
            this.textBox93,
            this.textBox87,
            this.textBox85,
            this.textBox92,
            this.label18,
            this.label16,
            this.textBox83,
            this.textBox84,
            this.textBox82,
            this.label17,
            this.textBox102,
            this.textBox103,
            this.textBox172,
            this.label25,
            this.textBox180});
this.groupFooterProveedor.Height = 0.4145F;
this.groupFooterProveedor.Name = "groupFooterProveedor";
this.groupFooterProveedor.Visible = false;
this.groupFooterProveedor.BeforePrint += new System.EventHandler(this.groupFooterProveedor_BeforePrint);
this.textBox91.CanShrink = true;
this.textBox91.DataField = "Total";
this.textBox91.Height = 0.15F;
this.textBox91.Left = 9.740001F;
this.textBox91.Name = "textBox91";
this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox91.SummaryGroup = "groupProveedor";
this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox91.Text = null;
this.textBox91.Top = 0F;
this.textBox91.Width = 0.8400016F;
this.textBox97.Height = 0.14F;
this.textBox97.Left = 9.014001F;
this.textBox97.Name = "textBox97";
this.textBox97.OutputFormat = resources.GetString("textBox97.OutputFormat");
this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox97.Text = "123.5%";
this.textBox97.Top = 0.152F;
this.textBox97.Width = 0.66F;
this.textBox90.DataField = "IVARetenido";
this.textBox90.Height = 0.15F;
this.textBox90.Left = 9.014001F;
this.textBox90.Name = "textBox90";
this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
this.textBox90.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox90.SummaryGroup = "groupProveedor";
this.textBox90.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox90.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox90.Text = "123456789012345";
this.textBox90.Top = 0F;
this.textBox90.Width = 0.66F;
this.textBox96.Height = 0.14F;
this.textBox96.Left = 8.282001F;
this.textBox96.Name = "textBox96";
this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox96.Text = "123.5%";
this.textBox96.Top = 0.152F;
this.textBox96.Width = 0.66F;
this.textBox89.DataField = "ISRRetenido";
this.textBox89.Height = 0.15F;
this.textBox89.Left = 8.282001F;
this.textBox89.Name = "textBox89";
this.textBox89.OutputFormat = resources.GetString("textBox89.OutputFormat");
this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox89.SummaryGroup = "groupProveedor";
this.textBox89.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox89.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox89.Text = "123456789012345";
this.textBox89.Top = 0F;
this.textBox89.Width = 0.66F;
this.textBox95.Height = 0.14F;
this.textBox95.Left = 7.582F;
this.textBox95.Name = "textBox95";
this.textBox95.OutputFormat = resources.GetString("textBox95.OutputFormat");
this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox95.Text = "123.5%";
this.textBox95.Top = 0.152F;
this.textBox95.Width = 0.66F;
this.textBox88.DataField = "ImpuestoLocal";
this.textBox88.Height = 0.15F;
this.textBox88.Left = 7.582F;
this.textBox88.Name = "textBox88";
this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
this.textBox88.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox88.SummaryGroup = "groupProveedor";
this.textBox88.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox88.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox88.Text = "123456789012345";
this.textBox88.Top = 0F;
this.textBox88.Width = 0.66F;
this.textBox86.DataField = "IVA";
this.textBox86.Height = 0.15F;
this.textBox86.Left = 6.882F;
this.textBox86.Name = "textBox86";
this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox86.SummaryGroup = "groupProveedor";
this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox86.Text = "123456789012345\r\n";
this.textBox86.Top = 0F;
this.textBox86.Width = 0.66F;
this.textBox94.Height = 0.14F;
this.textBox94.Left = 6.882F;
this.textBox94.Name = "textBox94";
this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox94.Text = "123.5%";
this.textBox94.Top = 0.152F;
this.textBox94.Width = 0.66F;
this.textBox93.Height = 0.14F;
this.textBox93.Left = 6.19F;
this.textBox93.Name = "textBox93";
this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox93.Text = "123.5%";
this.textBox93.Top = 0.152F;
this.textBox93.Width = 0.6600001F;
this.textBox87.DataField = "IEPSTrasladado";
this.textBox87.Height = 0.15F;
this.textBox87.Left = 6.19F;
this.textBox87.Name = "textBox87";
this.textBox87.OutputFormat = resources.GetString("textBox87.OutputFormat");
this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox87.SummaryGroup = "groupProveedor";
this.textBox87.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox87.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox87.Text = "123456789012345";
this.textBox87.Top = 0F;
this.textBox87.Width = 0.6600001F;
this.textBox85.CanShrink = true;
this.textBox85.DataField = "SubTotal";
this.textBox85.Height = 0.15F;
this.textBox85.Left = 4.827F;
this.textBox85.Name = "textBox85";
this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox85.SummaryGroup = "groupProveedor";
this.textBox85.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox85.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox85.Text = null;
this.textBox85.Top = 0F;
this.textBox85.Width = 0.7700001F;
this.textBox92.CanShrink = true;
this.textBox92.DataField = "Id";
this.textBox92.DistinctField = "Id";
this.textBox92.Height = 0.15F;
this.textBox92.Left = 3.677F;
this.textBox92.Name = "textBox92";
this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
this.textBox92.SummaryGroup = "groupProveedor";
this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox92.Text = null;
this.textBox92.Top = 0F;
this.textBox92.Width = 0.386F;
this.label18.Height = 0.15F;
this.label18.HyperLink = null;
this.label18.Left = 3F;
this.label18.Name = "label18";
this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label18.Text = "Registros: ";
this.label18.Top = 0F;
this.label18.Width = 0.67F;
this.label16.Height = 0.15F;
this.label16.HyperLink = null;
this.label16.Left = 1.182F;
this.label16.Name = "label16";
this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label16.Text = "Total Proveedor.";
this.label16.Top = 0F;
this.label16.Width = 1.68F;
this.textBox83.CanShrink = true;
this.textBox83.DataField = "ClienteClave";
this.textBox83.Height = 0.15F;
this.textBox83.Left = 0.55F;
this.textBox83.Name = "textBox83";
this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox83.Text = "12";
this.textBox83.Top = 0F;
this.textBox83.Width = 0.249F;
this.textBox84.CanShrink = true;
this.textBox84.DataField = "SucursalClave";
this.textBox84.Height = 0.15F;
this.textBox84.Left = 0.29F;
this.textBox84.Name = "textBox84";
this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox84.Text = "123";
this.textBox84.Top = 0F;
this.textBox84.Width = 0.24F;
this.textBox82.CanShrink = true;
this.textBox82.DataField = "EmpresaClave";
this.textBox82.Height = 0.15F;
this.textBox82.Left = 0F;
this.textBox82.Name = "textBox82";
this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox82.Text = "123";
this.textBox82.Top = 0F;
this.textBox82.Width = 0.28F;
this.label17.Height = 0.1F;
this.label17.HyperLink = null;
this.label17.Left = 0F;
this.label17.Name = "label17";
this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
this.label17.Text = "";
this.label17.Top = 0.302F;
this.label17.Width = 10.2F;
this.textBox102.Height = 0.15F;
this.textBox102.Left = 10.93F;
this.textBox102.Name = "textBox102";
this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
this.textBox102.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
this.textBox102.Text = ".";
this.textBox102.Top = 0F;
this.textBox102.Width = 0.08300021F;
this.textBox103.Height = 0.14F;
this.textBox103.Left = 10.93F;
this.textBox103.Name = "textBox103";
this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
this.textBox103.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
this.textBox103.Text = ".";
this.textBox103.Top = 0.152F;
this.textBox103.Width = 0.08300021F;
this.textBox172.CanShrink = true;
this.textBox172.DataField = "DescuentoGlobalPorImporte";
this.textBox172.Height = 0.15F;
this.textBox172.Left = 5.611F;
this.textBox172.Name = "textBox172";
this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
this.textBox172.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
this.textBox172.SummaryGroup = "groupProveedor";
this.textBox172.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox172.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox172.Text = "1234567";
this.textBox172.Top = 0F;
this.textBox172.Width = 0.545F;
this.label25.Height = 0.15F;
this.label25.HyperLink = null;
this.label25.Left = 1.182F;
this.label25.Name = "label25";
this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
this.label25.Text = "Total Kilos:";
this.label25.Top = 0.152F;
this.label25.Width = 0.739F;
this.textBox180.CanShrink = true;
this.textBox180.DataField = "TotalCantidadKilos";
this.textBox180.Height = 0.15F;
this.textBox180.Left = 1.934F;
this.textBox180.Name = "textBox180";
this.textBox180.OutputFormat = resources.GetString("textBox180.OutputFormat");
this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
this.textBox180.SummaryGroup = "groupProveedor";
this.textBox180.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox180.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox180.Text = "1234567";
this.textBox180.Top = 0.152F;
this.textBox180.Width = 0.918F;
this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
this.groupCrediContado.Height = 0.14F;
this.groupCrediContado.Name = "groupCrediContado";
this.groupCrediContado.Visible = false;
this.txtCrediContado.DataField = "=(PagoA==\"1\"?\"Contado\":(PagoA==\"2\"?\"Crédito\":\"Ninguno\"))";
this.txtCrediContado.Height = 0.14F;
this.txtCrediContado.Left = 0F;
this.txtCrediContado.Name = "txtCrediContado";
this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
this.txtCrediContado.Text = null;
this.txtCrediContado.Top = 0F;
this.txtCrediContado.Width = 8.427F;
this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox112,
            this.textBox113,
            this.textBox114,
            this.textBox115,
            this.textBox116,
            this.textBox117,
            this.textBox118,
            this.textBox119,
            this.label3,
            this.textBox120,
            this.textBox121,
            this.textBox122,
            this.label14,
            this.textBox123,
            this.textBox124,
            this.label15,
            this.textBox174,
            this.textBox182,
            this.label27});
this.groupFooterCrediContado.Height = 0.402F;
this.groupFooterCrediContado.Name = "groupFooterCrediContado";
this.groupFooterCrediContado.Visible = false;
this.groupFooterCrediContado.BeforePrint += new System.EventHandler(this.groupFooterCrediContado_BeforePrint);
this.textBox11.CanShrink = true;
this.textBox11.DataField = "EmpresaClave";
this.textBox11.Height = 0.15F;
this.textBox11.Left = 0F;
this.textBox11.Name = "textBox11";
this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
this.textBox11.Text = "123";
this.textBox11.Top = 0F;
this.textBox11.Width = 0.28F;
this.textBox12.Height = 0.14F;
this.textBox12.Left = 9.014001F;
this.textBox12.Name = "textBox12";
this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox12.Text = "123.5%";
this.textBox12.Top = 0.152F;
this.textBox12.Width = 0.66F;
this.textBox13.DataField = "IVARetenido";
this.textBox13.Height = 0.15F;
this.textBox13.Left = 9.014001F;
this.textBox13.Name = "textBox13";
this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox13.SummaryGroup = "groupCrediContado";
this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox13.Text = "123456789012345";
this.textBox13.Top = 0F;
this.textBox13.Width = 0.66F;
this.textBox14.Height = 0.14F;
this.textBox14.Left = 8.282001F;
this.textBox14.Name = "textBox14";
this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox14.Text = "123.5%";
this.textBox14.Top = 0.152F;
this.textBox14.Width = 0.66F;
this.textBox15.DataField = "ISRRetenido";
this.textBox15.Height = 0.15F;
this.textBox15.Left = 8.282001F;
this.textBox15.Name = "textBox15";
this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox15.SummaryGroup = "groupCrediContado";
this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox15.Text = "123456789012345";
this.textBox15.Top = 0F;
this.textBox15.Width = 0.66F;
this.textBox112.Height = 0.14F;
this.textBox112.Left = 7.582F;
this.textBox112.Name = "textBox112";
this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
this.textBox112.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox112.Text = "123.5%";
this.textBox112.Top = 0.152F;
this.textBox112.Width = 0.66F;
this.textBox113.DataField = "ImpuestoLocal";
this.textBox113.Height = 0.15F;
this.textBox113.Left = 7.582F;
this.textBox113.Name = "textBox113";
this.textBox113.OutputFormat = resources.GetString("textBox113.OutputFormat");
this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox113.SummaryGroup = "groupCrediContado";
this.textBox113.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox113.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox113.Text = "123456789012345";
this.textBox113.Top = 0F;
this.textBox113.Width = 0.66F;
this.textBox114.DataField = "IVA";
this.textBox114.Height = 0.15F;
this.textBox114.Left = 6.882F;
this.textBox114.Name = "textBox114";
this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox114.SummaryGroup = "groupCrediContado";
this.textBox114.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
this.textBox114.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
this.textBox114.Text = "123456789012345\r\n";
this.textBox114.Top = 0F;
this.textBox114.Width = 0.66F;
this.textBox115.Height = 0.14F;
this.textBox115.Left = 6.882F;
this.textBox115.Name = "textBox115";
this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
this.textBox115.Text = "123.5%";
this.textBox115.Top = 0.152F;
this.textBox115.Width = 0.66F;
this.textBox116.Height = 0.14F;
this.textBox116.Left = 6.19F;
this.textBox116.Name = "textBox116";
}
#endregion
	}
}
