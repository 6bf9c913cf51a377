/*
 * Lays out report controls, grouping rows by company, branch and document, with footer subtotals
 * per group.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    public partial class rptDiarioVentasTotalesAnualizado : ActiveReport {
		
		/// <summary>
		/// Reads output formats from resources; also hooks footer Format and print events.
		/// </summary>
		private void InitializeComponentPart2() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalesAnualizado));
            this.txtSubtotalEnc.Left = 4.774F;
            this.txtSubtotalEnc.Name = "txtSubtotalEnc";
            this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
            this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubtotalEnc.Text = "12345678901234";
            this.txtSubtotalEnc.Top = 0F;
            this.txtSubtotalEnc.Width = 1.02F;
            this.txtTotalEnc.CanShrink = true;
            this.txtTotalEnc.DataField = "Total";
            this.txtTotalEnc.Height = 0.125F;
            this.txtTotalEnc.Left = 6.697001F;
            this.txtTotalEnc.Name = "txtTotalEnc";
            this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
            this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtTotalEnc.Text = "12345678901234";
            this.txtTotalEnc.Top = 0F;
            this.txtTotalEnc.Width = 1.02F;
            this.txtIVA.DataField = "IVA";
            this.txtIVA.Height = 0.125F;
            this.txtIVA.Left = 5.813F;
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
            this.txtIVA.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtIVA.Text = "1234567890123";
            this.txtIVA.Top = 0F;
            this.txtIVA.Width = 0.88F;
            this.txtVta.CanShrink = true;
            this.txtVta.DataField = "CuentaVentaAbreviacion";
            this.txtVta.Height = 0.125F;
            this.txtVta.Left = 7.689F;
            this.txtVta.Name = "txtVta";
            this.txtVta.OutputFormat = resources.GetString("txtVta.OutputFormat");
            this.txtVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtVta.Text = "Cont";
            this.txtVta.Top = 0F;
            this.txtVta.Width = 0.3F;
            this.txtNVta.CanShrink = true;
            this.txtNVta.DataField = "CuentaVentaNoVentaAbrev";
            this.txtNVta.Height = 0.125F;
            this.txtNVta.Left = 7.948997F;
            this.txtNVta.Name = "txtNVta";
            this.txtNVta.OutputFormat = resources.GetString("txtNVta.OutputFormat");
            this.txtNVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
                "justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtNVta.Text = "AFj0";
            this.txtNVta.Top = 0F;
            this.txtNVta.Width = 0.3F;
            this.textBox98.Height = 0.12F;
            this.textBox98.Left = 8.265993F;
            this.textBox98.Name = "textBox98";
            this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
            this.textBox98.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
                "t-align: left; ddo-char-set: 1";
            this.textBox98.Text = ".";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.08300035F;
            this.textBox277.CanShrink = true;
            this.textBox277.DataField = "Descuento";
            this.textBox277.Height = 0.125F;
            this.textBox277.Left = 4.455F;
            this.textBox277.Name = "textBox277";
            this.textBox277.OutputFormat = resources.GetString("textBox277.OutputFormat");
            this.textBox277.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox277.Text = "00.00";
            this.textBox277.Top = 0F;
            this.textBox277.Visible = false;
            this.textBox277.Width = 0.3079999F;
            this.textBox369.CanShrink = true;
            this.textBox369.DataField = "= FolioCopia == 0  ?  \"\":(SerieCopia + FolioCopia)";
            this.textBox369.Height = 0.125F;
            this.textBox369.Left = 3.717F;
            this.textBox369.MultiLine = false;
            this.textBox369.Name = "textBox369";
            this.textBox369.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.textBox369.Text = "1234567890123456789012345678901234";
            this.textBox369.Top = 0F;
            this.textBox369.Width = 0.733F;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtHeaderEmpresa,
                        this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.16F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.27F;
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.854F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.573F;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox7,
                        this.textBox9,
                        this.textBox31,
                        this.textBox41,
                        this.label1,
                        this.label7,
                        this.txtRegistrosEmp,
                        this.label11,
                        this.textBox75,
                        this.textBox77,
                        this.textBox104,
                        this.textBox117,
                        this.textBox233,
                        this.textBox234,
                        this.textBox235,
                        this.textBox236,
                        this.textBox237,
                        this.textBox238,
                        this.label36,
                        this.label37,
                        this.textBox245,
                        this.textBox246,
                        this.textBox247,
                        this.label40,
                        this.textBox390,
                        this.textBox391,
                        this.textBox5});
            this.groupFooterEmpresa.Height = 0.885F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "SubTotal";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 4.774F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox7.SummaryGroup = "groupEmpresa";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1.02F;
            this.textBox9.DataField = "IVA";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 5.813001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox9.SummaryGroup = "groupEmpresa";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.88F;
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "Total";
            this.textBox31.Height = 0.15F;
            this.textBox31.Left = 6.710001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox31.SummaryGroup = "groupEmpresa";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 1.02F;
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox41.Text = "123";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.27F;
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.182F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label1.Text = "Total Empresa.";
            this.label1.Top = -2.328306E-10F;
            this.label1.Width = 1.727F;
            this.label7.Height = 0.1F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
                "; ddo-char-set: 1";
            this.label7.Text = "";
            this.label7.Top = 0.772F;
            this.label7.Width = 8.427F;
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdVenta";
            this.txtRegistrosEmp.DistinctField = "IdVenta";
            this.txtRegistrosEmp.Height = 0.15F;
            this.txtRegistrosEmp.Left = 3.737F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.366F;
            this.label11.Height = 0.15F;
            this.label11.HyperLink = null;
            this.label11.Left = 2.999998F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label11.Text = "Registros: ";
            this.label11.Top = 0F;
            this.label11.Width = 0.7200021F;
            this.textBox75.DataField = "IVAPorc";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 5.813001F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox75.Text = "123.55%";
            this.textBox75.Top = 0.152F;
            this.textBox75.Width = 0.88F;
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.15F;
            this.textBox77.Left = 0.3F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.22F;
            this.textBox104.DataField = ".";
            this.textBox104.Height = 0.15F;
            this.textBox104.Left = 8.266001F;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0F;
            this.textBox104.Width = 0.083F;
            this.textBox117.DataField = ".";
            this.textBox117.Height = 0.14F;
            this.textBox117.Left = 8.266001F;
            this.textBox117.Name = "textBox117";
            this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
            this.textBox117.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox117.Text = null;
            this.textBox117.Top = 0.152F;
            this.textBox117.Width = 0.083F;
            this.textBox233.CanShrink = true;
            this.textBox233.DataField = "SubTotalAnticipo";
            this.textBox233.Height = 0.15F;
            this.textBox233.Left = 4.775F;
            this.textBox233.Name = "textBox233";
            this.textBox233.OutputFormat = resources.GetString("textBox233.OutputFormat");
            this.textBox233.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox233.SummaryGroup = "groupEmpresa";
            this.textBox233.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox233.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox233.Text = null;
            this.textBox233.Top = 0.462F;
            this.textBox233.Visible = false;
            this.textBox233.Width = 1.02F;
            this.textBox234.DataField = "IvaAnticipo";
            this.textBox234.Height = 0.15F;
            this.textBox234.Left = 5.784999F;
            this.textBox234.Name = "textBox234";
            this.textBox234.OutputFormat = resources.GetString("textBox234.OutputFormat");
            this.textBox234.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox234.SummaryGroup = "groupEmpresa";
            this.textBox234.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox234.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox234.Text = "123456789012345";
            this.textBox234.Top = 0.462F;
            this.textBox234.Visible = false;
            this.textBox234.Width = 0.88F;
            this.textBox235.CanShrink = true;
            this.textBox235.DataField = "TotalAnticipo";
            this.textBox235.Height = 0.15F;
            this.textBox235.Left = 6.653992F;
            this.textBox235.Name = "textBox235";
            this.textBox235.OutputFormat = resources.GetString("textBox235.OutputFormat");
            this.textBox235.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox235.SummaryGroup = "groupEmpresa";
            this.textBox235.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox235.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox235.Text = null;
            this.textBox235.Top = 0.462F;
            this.textBox235.Visible = false;
            this.textBox235.Width = 1.02F;
            this.textBox236.CanShrink = true;
            this.textBox236.Height = 0.15F;
            this.textBox236.Left = 4.775F;
            this.textBox236.Name = "textBox236";
            this.textBox236.OutputFormat = resources.GetString("textBox236.OutputFormat");
            this.textBox236.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox236.Text = null;
            this.textBox236.Top = 0.614F;
            this.textBox236.Visible = false;
            this.textBox236.Width = 1.02F;
            this.textBox237.CanShrink = true;
            this.textBox237.Height = 0.15F;
            this.textBox237.Left = 5.784999F;
            this.textBox237.Name = "textBox237";
            this.textBox237.OutputFormat = resources.GetString("textBox237.OutputFormat");
            this.textBox237.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox237.Text = null;
            this.textBox237.Top = 0.614F;
            this.textBox237.Visible = false;
            this.textBox237.Width = 0.88F;
            this.textBox238.CanShrink = true;
            this.textBox238.Height = 0.15F;
            this.textBox238.Left = 6.653992F;
            this.textBox238.Name = "textBox238";
            this.textBox238.OutputFormat = resources.GetString("textBox238.OutputFormat");
            this.textBox238.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox238.Text = null;
            this.textBox238.Top = 0.6140001F;
            this.textBox238.Visible = false;
            this.textBox238.Width = 1.02F;
            this.label36.Height = 0.15F;
            this.label36.HyperLink = null;
            this.label36.Left = 2.990001F;
            this.label36.Name = "label36";
            this.label36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label36.Text = "Ventas Netas";
            this.label36.Top = 0.614F;
            this.label36.Width = 1.103F;
            this.label37.Height = 0.15F;
            this.label37.HyperLink = null;
            this.label37.Left = 2.990001F;
            this.label37.Name = "label37";
            this.label37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label37.Text = "- Anticipos Aplicado";
            this.label37.Top = 0.462F;
            this.label37.Visible = false;
            this.label37.Width = 1.103F;
            this.textBox245.CanShrink = true;
            this.textBox245.DataField = "SubTotalAnticipoFacturado";
            this.textBox245.Height = 0.15F;
            this.textBox245.Left = 4.77F;
            this.textBox245.Name = "textBox245";
            this.textBox245.OutputFormat = resources.GetString("textBox245.OutputFormat");
            this.textBox245.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox245.SummaryGroup = "groupEmpresa";
            this.textBox245.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox245.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox245.Text = null;
            this.textBox245.Top = 0.302F;
            this.textBox245.Visible = false;
            this.textBox245.Width = 1.02F;
            this.textBox246.DataField = "IvaAnticipoFacturado";
            this.textBox246.Height = 0.15F;
            this.textBox246.Left = 5.779997F;
            this.textBox246.Name = "textBox246";
            this.textBox246.OutputFormat = resources.GetString("textBox246.OutputFormat");
            this.textBox246.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox246.SummaryGroup = "groupEmpresa";
            this.textBox246.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox246.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox246.Text = "123456789012345";
            this.textBox246.Top = 0.302F;
            this.textBox246.Visible = false;
            this.textBox246.Width = 0.88F;
            this.textBox247.CanShrink = true;
            this.textBox247.DataField = "TotalAnticipoFacturado";
            this.textBox247.Height = 0.15F;
            this.textBox247.Left = 6.659F;
            this.textBox247.Name = "textBox247";
            this.textBox247.OutputFormat = resources.GetString("textBox247.OutputFormat");
            this.textBox247.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox247.SummaryGroup = "groupEmpresa";
            this.textBox247.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox247.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox247.Text = null;
            this.textBox247.Top = 0.302F;
            this.textBox247.Visible = false;
            this.textBox247.Width = 1.02F;
            this.label40.Height = 0.15F;
            this.label40.HyperLink = null;
            this.label40.Left = 2.99F;
            this.label40.Name = "label40";
            this.label40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label40.Text = " Anticipos Facturado";
            this.label40.Top = 0.302F;
            this.label40.Visible = false;
            this.label40.Width = 1.103F;
            this.textBox390.CanShrink = true;
            this.textBox390.DataField = "TotalCantidadKilos";
            this.textBox390.Height = 0.14F;
            this.textBox390.Left = 3.687F;
            this.textBox390.Name = "textBox390";
            this.textBox390.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox390.SummaryGroup = "groupEmpresa";
            this.textBox390.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox390.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox390.Text = null;
            this.textBox390.Top = 0.162F;
            this.textBox390.Width = 0.763F;
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 2.994002F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 0";
            this.textBox391.Text = "Total Kilos:";
            this.textBox391.Top = 0.162F;
            this.textBox391.Width = 0.6479999F;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtHeaderSucursal,
                        this.txtSucursal,
                        this.textBox54});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.16F;
            this.groupSucursal.Name = "groupSucursal";
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.3F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo" +
                "-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.22F;
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.854F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.573F;
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.27F;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox38,
                        this.textBox39,
                        this.label2,
                        this.textBox8,
                        this.textBox32,
                        this.textBox37,
                        this.label6,
                        this.txtRegistrosSuc,
                        this.label10,
                        this.textBox65,
                        this.textBox103,
                        this.textBox116,
                        this.textBox227,
                        this.textBox228,
                        this.textBox229,
                        this.textBox230,
                        this.textBox231,
                        this.textBox232,
                        this.label34,
                        this.label35,
                        this.textBox239,
                        this.textBox240,
                        this.textBox241,
                        this.label41,
                        this.textBox388,
                        this.textBox389,
                        this.textBox23});
            this.groupFooterSucursal.Height = 0.9370833F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 0.3F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox38.Text = "123";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.22F;
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.15F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox39.Text = "123";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.27F;
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.182F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label2.Text = "Total Sucursal.";
            this.label2.Top = -2.328306E-10F;
            this.label2.Width = 1.727F;
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "SubTotal";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 4.774F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox8.SummaryGroup = "groupSucursal";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.02F;
            this.textBox32.DataField = "IVA";
            this.textBox32.Height = 0.15F;
            this.textBox32.Left = 5.813001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox32.SummaryGroup = "groupSucursal";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.88F;
            this.textBox37.CanShrink = true;
            this.textBox37.DataField = "Total";
            this.textBox37.Height = 0.15F;
            this.textBox37.Left = 6.710001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox37.SummaryGroup = "groupSucursal";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 1.02F;
            this.label6.Height = 0.1F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left" +
                "; ddo-char-set: 1";
            this.label6.Text = "";
            this.label6.Top = 0.772F;
            this.label6.Width = 8.427F;
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdVenta";
            this.txtRegistrosSuc.DistinctField = "IdVenta";
            this.txtRegistrosSuc.Height = 0.15F;
            this.txtRegistrosSuc.Left = 3.737F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.366F;
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 3F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.label10.Text = "Registros: ";
            this.label10.Top = 0F;
            this.label10.Width = 0.7200021F;
            this.textBox65.DataField = "IVAPorc";
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 5.813001F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox65.Text = "123.55%";
            this.textBox65.Top = 0.152F;
            this.textBox65.Width = 0.88F;
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.15F;
            this.textBox103.Left = 8.266001F;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.083F;
            this.textBox116.DataField = ".";
            this.textBox116.Height = 0.14F;
            this.textBox116.Left = 8.266001F;
            this.textBox116.Name = "textBox116";
            this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
            this.textBox116.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
                "xt-align: left; ddo-char-set: 1";
            this.textBox116.Text = null;
            this.textBox116.Top = 0.152F;
            this.textBox116.Width = 0.083F;
            this.textBox227.CanShrink = true;
            this.textBox227.DataField = "SubTotalAnticipo";
            this.textBox227.Height = 0.15F;
            this.textBox227.Left = 4.775F;
            this.textBox227.Name = "textBox227";
            this.textBox227.OutputFormat = resources.GetString("textBox227.OutputFormat");
            this.textBox227.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox227.SummaryGroup = "groupSucursal";
            this.textBox227.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox227.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox227.Text = null;
            this.textBox227.Top = 0.463F;
            this.textBox227.Visible = false;
            this.textBox227.Width = 1.02F;
            this.textBox228.DataField = "IvaAnticipo";
            this.textBox228.Height = 0.15F;
            this.textBox228.Left = 5.785F;
            this.textBox228.Name = "textBox228";
            this.textBox228.OutputFormat = resources.GetString("textBox228.OutputFormat");
            this.textBox228.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox228.SummaryGroup = "groupSucursal";
            this.textBox228.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox228.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox228.Text = "123456789012345";
            this.textBox228.Top = 0.463F;
            this.textBox228.Visible = false;
            this.textBox228.Width = 0.88F;
            this.textBox229.CanShrink = true;
            this.textBox229.DataField = "TotalAnticipo";
            this.textBox229.Height = 0.15F;
            this.textBox229.Left = 6.653992F;
            this.textBox229.Name = "textBox229";
            this.textBox229.OutputFormat = resources.GetString("textBox229.OutputFormat");
            this.textBox229.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox229.SummaryGroup = "groupSucursal";
            this.textBox229.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox229.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox229.Text = null;
            this.textBox229.Top = 0.463F;
            this.textBox229.Visible = false;
            this.textBox229.Width = 1.02F;
            this.textBox230.CanShrink = true;
            this.textBox230.Height = 0.15F;
            this.textBox230.Left = 4.775F;
            this.textBox230.Name = "textBox230";
            this.textBox230.OutputFormat = resources.GetString("textBox230.OutputFormat");
            this.textBox230.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox230.Text = null;
            this.textBox230.Top = 0.6150001F;
            this.textBox230.Visible = false;
            this.textBox230.Width = 1.02F;
            this.textBox231.CanShrink = true;
            this.textBox231.Height = 0.15F;
            this.textBox231.Left = 5.785F;
            this.textBox231.Name = "textBox231";
            this.textBox231.OutputFormat = resources.GetString("textBox231.OutputFormat");
            this.textBox231.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox231.Text = null;
            this.textBox231.Top = 0.6150001F;
            this.textBox231.Visible = false;
            this.textBox231.Width = 0.88F;
            this.textBox232.CanShrink = true;
            this.textBox232.Height = 0.15F;
            this.textBox232.Left = 6.653992F;
            this.textBox232.Name = "textBox232";
            this.textBox232.OutputFormat = resources.GetString("textBox232.OutputFormat");
            this.textBox232.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox232.Text = null;
            this.textBox232.Top = 0.6150001F;
            this.textBox232.Visible = false;
            this.textBox232.Width = 1.02F;
            this.label34.Height = 0.15F;
            this.label34.HyperLink = null;
            this.label34.Left = 2.990001F;
            this.label34.Name = "label34";
            this.label34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label34.Text = "Ventas Netas";
            this.label34.Top = 0.6150001F;
            this.label34.Visible = false;
            this.label34.Width = 1.103F;
            this.label35.Height = 0.15F;
            this.label35.HyperLink = null;
            this.label35.Left = 2.990001F;
            this.label35.Name = "label35";
            this.label35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label35.Text = "- Anticipos Aplicado";
            this.label35.Top = 0.463F;
            this.label35.Visible = false;
            this.label35.Width = 1.103F;
            this.textBox239.CanShrink = true;
            this.textBox239.DataField = "SubTotalAnticipoFacturado";
            this.textBox239.Height = 0.15F;
            this.textBox239.Left = 4.767F;
            this.textBox239.Name = "textBox239";
            this.textBox239.OutputFormat = resources.GetString("textBox239.OutputFormat");
            this.textBox239.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox239.SummaryGroup = "groupSucursal";
            this.textBox239.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox239.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox239.Text = null;
            this.textBox239.Top = 0.303F;
            this.textBox239.Visible = false;
            this.textBox239.Width = 1.02F;
            this.textBox240.DataField = "IvaAnticipoFacturado";
            this.textBox240.Height = 0.15F;
            this.textBox240.Left = 5.776997F;
            this.textBox240.Name = "textBox240";
            this.textBox240.OutputFormat = resources.GetString("textBox240.OutputFormat");
            this.textBox240.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox240.SummaryGroup = "groupSucursal";
            this.textBox240.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox240.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox240.Text = "123456789012345";
            this.textBox240.Top = 0.303F;
            this.textBox240.Visible = false;
            this.textBox240.Width = 0.88F;
            this.textBox241.CanShrink = true;
            this.textBox241.DataField = "TotalAnticipoFacturado";
            this.textBox241.Height = 0.15F;
            this.textBox241.Left = 6.656F;
            this.textBox241.Name = "textBox241";
            this.textBox241.OutputFormat = resources.GetString("textBox241.OutputFormat");
            this.textBox241.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox241.SummaryGroup = "groupSucursal";
            this.textBox241.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox241.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox241.Text = null;
            this.textBox241.Top = 0.303F;
            this.textBox241.Visible = false;
            this.textBox241.Width = 1.02F;
            this.label41.Height = 0.15F;
            this.label41.HyperLink = null;
            this.label41.Left = 2.99F;
            this.label41.Name = "label41";
            this.label41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.label41.Text = " Anticipos Facturado";
            this.label41.Top = 0.303F;
            this.label41.Visible = false;
            this.label41.Width = 1.103F;
            this.textBox388.CanShrink = true;
            this.textBox388.DataField = "TotalCantidadKilos";
            this.textBox388.Height = 0.14F;
            this.textBox388.Left = 3.687F;
            this.textBox388.Name = "textBox388";
            this.textBox388.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox388.SummaryGroup = "groupSucursal";
            this.textBox388.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox388.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox388.Text = null;
            this.textBox388.Top = 0.163F;
            this.textBox388.Width = 0.763F;
            this.textBox389.CanShrink = true;
            this.textBox389.Height = 0.14F;
            this.textBox389.Left = 2.994002F;
            this.textBox389.Name = "textBox389";
            this.textBox389.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; dd" +
                "o-char-set: 0";
            this.textBox389.Text = "Total Kilos:";
            this.textBox389.Top = 0.163F;
            this.textBox389.Width = 0.6479999F;
            this.groupDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtSerie,
                        this.textBox52,
                        this.textBox55,
                        this.textBox56});
            this.groupDocumento.Height = 0.14F;
            this.groupDocumento.Name = "groupDocumento";
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.5700001F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.239F;
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 0.854F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.573F;
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.3F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.22F;
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.27F;
            this.groupFooterDocumento.CanShrink = true;
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblTotalDocumento,
                        this.textBox42,
                        this.textBox43,
                        this.textBox44,
                        this.textBox10,
                        this.textBox45,
                        this.textBox51,
                        this.txtRegistrosDoc,
                        this.label9,
                        this.textBox58,
                        this.linSubDoc,
                        this.linTotDoc,
                        this.linIvaDoc,
                        this.label63,
                        this.label64,
                        this.textBox315,
                        this.textBox317,
                        this.textBox319,
                        this.textBox321,
                        this.textBox322,
                        this.textBox325,
                        this.label65,
                        this.label66,
                        this.textBox329,
                        this.textBox330,
                        this.textBox99,
                        this.textBox101,
                        this.textBox102,
                        this.textBox114,
                        this.textBox203,
                        this.textBox204,
                        this.textBox205,
                        this.textBox206,
                        this.textBox207,
                        this.textBox208,
                        this.label26,
                        this.label27,
                        this.textBox278,
                        this.label45,
                        this.textBox279,
                        this.textBox280,
                        this.textBox281,
                        this.textBox372,
                        this.textBox373});
            this.groupFooterDocumento.Height = 1.083F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            this.groupFooterDocumento.AfterPrint += new System.EventHandler(this.groupFooterDocumento_AfterPrint);
            this.lblTotalDocumento.Height = 0.15F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 1.182F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblTotalDocumento.Text = "Total Tipo Comprobante.";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 1.727F;
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "EmpresaClave";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox42.Text = "123";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.27F;
            this.textBox43.CanShrink = true;
		}
	}
}
