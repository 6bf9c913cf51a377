/*
 * Sets the layout of the report's footer text boxes, ties each subtotal to its group, adds the
 * sections in nesting order and hooks the data events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasTotalesSQL : ActiveReport
    {
        	/// <summary>
        	/// Each SubTotal box restarts at its SummaryGroup header, so changing SummaryGroup
        	/// changes which rows it sums.
        	/// </summary>
        	private void InitializeComponentPart6()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosComprasTotalesSQL));
			this.textBox16.Height = 0.14f;
			this.textBox16.Left = 7.525001f;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
				"align: center; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0.582f;
			this.textBox16.Width = 0.08300035f;
			// 
			// textBox17
			// 
			this.textBox17.CanGrow = false;
			this.textBox17.DataField = ".";
			this.textBox17.Height = 0.14f;
			this.textBox17.Left = 7.525001f;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
				"align: center; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0.724f;
			this.textBox17.Width = 0.08300035f;
			// 
			// textBox18
			// 
			this.textBox18.CanGrow = false;
			this.textBox18.DataField = ".";
			this.textBox18.Height = 0.14f;
			this.textBox18.Left = 7.525001f;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
				"align: center; ddo-char-set: 1";
			this.textBox18.Text = null;
			this.textBox18.Top = 0.874f;
			this.textBox18.Width = 0.08300035f;
			// 
			// textBox53
			// 
			this.textBox53.CanShrink = true;
			this.textBox53.Height = 0.14f;
			this.textBox53.Left = 1.366f;
			this.textBox53.Name = "textBox53";
			this.textBox53.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 0";
			this.textBox53.Text = "Total Kilos:";
			this.textBox53.Top = 0.294f;
			this.textBox53.Width = 0.6580001f;
			// 
			// textBox59
			// 
			this.textBox59.CanShrink = true;
			this.textBox59.DataField = "TotalKilos";
			this.textBox59.Height = 0.13f;
			this.textBox59.Left = 2.041f;
			this.textBox59.MultiLine = false;
			this.textBox59.Name = "textBox59";
			this.textBox59.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
				"tical-align: middle; ddo-char-set: 1";
			this.textBox59.SummaryGroup = "groupHeaderDocumento";
			this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox59.Text = "123456789012";
			this.textBox59.Top = 0.294f;
			this.textBox59.Width = 0.788f;
			// 
			// groupHeaderFolio
			// 
			this.groupHeaderFolio.DataField = "VentaFolio";
			this.groupHeaderFolio.Height = 0f;
			this.groupHeaderFolio.Name = "groupHeaderFolio";
			// 
			// groupFooterFolio
			// 
			this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFolIVA,
            this.lblFolIVA,
            this.txtFolIEPS,
            this.txtFolISRRet,
            this.lblFolIEPS,
            this.lblFolISRRet,
            this.txtFolIVARet,
            this.lblFolIVARet,
            this.textBox130,
            this.lblFolTotalGlobal,
            this.txtFolTotalGlobal,
            this.txtRegistrosFol,
            this.txtSubTotalGlobalFol,
            this.lblFolDescGlobal,
            this.txtFolDescGlobal,
            this.textBox139,
            this.textBox148,
            this.txtCantidadFol,
            this.textBox3,
            this.textBox4,
            this.textBox6,
            this.textBox7,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox48,
            this.textBox51});
			this.groupFooterFolio.Height = 1.164f;
			this.groupFooterFolio.Name = "groupFooterFolio";
			this.groupFooterFolio.Visible = false;
			this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
			// 
			// txtFolIVA
			// 
			this.txtFolIVA.CanShrink = true;
			this.txtFolIVA.DataField = "IVATrasladado";
			this.txtFolIVA.Height = 0.14f;
			this.txtFolIVA.Left = 6.66f;
			this.txtFolIVA.Name = "txtFolIVA";
			this.txtFolIVA.OutputFormat = resources.GetString("txtFolIVA.OutputFormat");
			this.txtFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolIVA.SummaryGroup = "groupHeaderFolio";
			this.txtFolIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolIVA.Text = null;
			this.txtFolIVA.Top = 0.434f;
			this.txtFolIVA.Width = 0.851f;
			// 
			// lblFolIVA
			// 
			this.lblFolIVA.CanShrink = true;
			this.lblFolIVA.Height = 0.14f;
			this.lblFolIVA.Left = 3.397f;
			this.lblFolIVA.Name = "lblFolIVA";
			this.lblFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolIVA.Text = "I.V.A.:";
			this.lblFolIVA.Top = 0.434f;
			this.lblFolIVA.Width = 1.376f;
			// 
			// txtFolIEPS
			// 
			this.txtFolIEPS.CanShrink = true;
			this.txtFolIEPS.Height = 0.14f;
			this.txtFolIEPS.Left = 6.66f;
			this.txtFolIEPS.Name = "txtFolIEPS";
			this.txtFolIEPS.OutputFormat = resources.GetString("txtFolIEPS.OutputFormat");
			this.txtFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolIEPS.Text = null;
			this.txtFolIEPS.Top = 0.29f;
			this.txtFolIEPS.Width = 0.851f;
			// 
			// txtFolISRRet
			// 
			this.txtFolISRRet.CanShrink = true;
			this.txtFolISRRet.Height = 0.14f;
			this.txtFolISRRet.Left = 6.66f;
			this.txtFolISRRet.Name = "txtFolISRRet";
			this.txtFolISRRet.OutputFormat = resources.GetString("txtFolISRRet.OutputFormat");
			this.txtFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolISRRet.Text = null;
			this.txtFolISRRet.Top = 0.582f;
			this.txtFolISRRet.Width = 0.851f;
			// 
			// lblFolIEPS
			// 
			this.lblFolIEPS.CanShrink = true;
			this.lblFolIEPS.Height = 0.14f;
			this.lblFolIEPS.Left = 3.393f;
			this.lblFolIEPS.Name = "lblFolIEPS";
			this.lblFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolIEPS.Text = "I.E.P.S.:";
			this.lblFolIEPS.Top = 0.29f;
			this.lblFolIEPS.Width = 1.376f;
			// 
			// lblFolISRRet
			// 
			this.lblFolISRRet.CanShrink = true;
			this.lblFolISRRet.Height = 0.14f;
			this.lblFolISRRet.Left = 3.393f;
			this.lblFolISRRet.Name = "lblFolISRRet";
			this.lblFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolISRRet.Text = "ISR Retenido:";
			this.lblFolISRRet.Top = 0.582f;
			this.lblFolISRRet.Width = 1.376f;
			// 
			// txtFolIVARet
			// 
			this.txtFolIVARet.CanShrink = true;
			this.txtFolIVARet.Height = 0.14f;
			this.txtFolIVARet.Left = 6.66f;
			this.txtFolIVARet.Name = "txtFolIVARet";
			this.txtFolIVARet.OutputFormat = resources.GetString("txtFolIVARet.OutputFormat");
			this.txtFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolIVARet.Text = null;
			this.txtFolIVARet.Top = 0.724f;
			this.txtFolIVARet.Width = 0.851f;
			// 
			// lblFolIVARet
			// 
			this.lblFolIVARet.CanShrink = true;
			this.lblFolIVARet.Height = 0.14f;
			this.lblFolIVARet.Left = 3.397f;
			this.lblFolIVARet.Name = "lblFolIVARet";
			this.lblFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolIVARet.Text = "IVA Retenido:";
			this.lblFolIVARet.Top = 0.724f;
			this.lblFolIVARet.Width = 1.376f;
			// 
			// textBox130
			// 
			this.textBox130.CanShrink = true;
			this.textBox130.Height = 0.14f;
			this.textBox130.Left = 3.173f;
			this.textBox130.Name = "textBox130";
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox130.Text = "Renglones:";
			this.textBox130.Top = 0f;
			this.textBox130.Width = 0.628f;
			// 
			// lblFolTotalGlobal
			// 
			this.lblFolTotalGlobal.CanShrink = true;
			this.lblFolTotalGlobal.Height = 0.14f;
			this.lblFolTotalGlobal.Left = 3.393f;
			this.lblFolTotalGlobal.Name = "lblFolTotalGlobal";
			this.lblFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolTotalGlobal.Text = "Total:";
			this.lblFolTotalGlobal.Top = 0.874f;
			this.lblFolTotalGlobal.Width = 1.376f;
			// 
			// txtFolTotalGlobal
			// 
			this.txtFolTotalGlobal.CanShrink = true;
			this.txtFolTotalGlobal.Height = 0.14f;
			this.txtFolTotalGlobal.Left = 6.49f;
			this.txtFolTotalGlobal.Name = "txtFolTotalGlobal";
			this.txtFolTotalGlobal.OutputFormat = resources.GetString("txtFolTotalGlobal.OutputFormat");
			this.txtFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolTotalGlobal.SummaryGroup = "groupHeaderFolio";
			this.txtFolTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolTotalGlobal.Text = null;
			this.txtFolTotalGlobal.Top = 0.874f;
			this.txtFolTotalGlobal.Width = 1.018f;
			// 
			// txtRegistrosFol
			// 
			this.txtRegistrosFol.CanShrink = true;
			this.txtRegistrosFol.DataField = "IdDetalle";
			this.txtRegistrosFol.DistinctField = "IdDetalle";
			this.txtRegistrosFol.Height = 0.14f;
			this.txtRegistrosFol.Left = 3.827f;
			this.txtRegistrosFol.Name = "txtRegistrosFol";
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0f;
			this.txtRegistrosFol.Width = 0.3760003f;
			// 
			// txtSubTotalGlobalFol
			// 
			this.txtSubTotalGlobalFol.CanShrink = true;
			this.txtSubTotalGlobalFol.Height = 0.14f;
			this.txtSubTotalGlobalFol.Left = 6.49f;
			this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
			this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
			this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
			this.txtSubTotalGlobalFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalFol.Text = null;
			this.txtSubTotalGlobalFol.Top = 0f;
			this.txtSubTotalGlobalFol.Width = 1.018f;
			// 
			// lblFolDescGlobal
			// 
			this.lblFolDescGlobal.CanShrink = true;
			this.lblFolDescGlobal.Height = 0.14f;
			this.lblFolDescGlobal.Left = 3.393f;
			this.lblFolDescGlobal.Name = "lblFolDescGlobal";
			this.lblFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.lblFolDescGlobal.Text = "Descuento Global ##.99%:";
			this.lblFolDescGlobal.Top = 0.143f;
			this.lblFolDescGlobal.Width = 1.376f;
			// 
			// txtFolDescGlobal
			// 
			this.txtFolDescGlobal.CanShrink = true;
			this.txtFolDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtFolDescGlobal.Height = 0.14f;
			this.txtFolDescGlobal.Left = 6.66f;
			this.txtFolDescGlobal.Name = "txtFolDescGlobal";
			this.txtFolDescGlobal.OutputFormat = resources.GetString("txtFolDescGlobal.OutputFormat");
			this.txtFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtFolDescGlobal.SummaryGroup = "groupHeaderFolio";
			this.txtFolDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolDescGlobal.Text = null;
			this.txtFolDescGlobal.Top = 0.143f;
			this.txtFolDescGlobal.Width = 0.851f;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.Height = 0.14f;
			this.textBox139.Left = 4.216f;
			this.textBox139.Name = "textBox139";
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
				"char-set: 1";
			this.textBox139.Text = "Subtotal:";
			this.textBox139.Top = 0f;
			this.textBox139.Width = 0.553f;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "Empresa.Clave";
			this.textBox148.Height = 0.14f;
			this.textBox148.Left = 0f;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox148.Text = "123";
			this.textBox148.Top = 0f;
			this.textBox148.Width = 0.263f;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.DataField = ".";
			this.textBox3.Height = 0.14f;
			this.textBox3.Left = 7.525001f;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0f;
			this.textBox3.Width = 0.08300035f;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.DataField = ".";
			this.textBox4.Height = 0.14f;
			this.textBox4.Left = 7.525002f;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0.143f;
			this.textBox4.Width = 0.08300035f;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.DataField = ".";
			this.textBox6.Height = 0.14f;
			this.textBox6.Left = 7.525002f;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0.29f;
			this.textBox6.Width = 0.08300035f;
			// 
			// textBox7
			// 
			this.textBox7.CanGrow = false;
			this.textBox7.DataField = ".";
			this.textBox7.Height = 0.14f;
			this.textBox7.Left = 7.525002f;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.434f;
			this.textBox7.Width = 0.08300035f;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.DataField = ".";
			this.textBox9.Height = 0.14f;
			this.textBox9.Left = 7.525002f;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0.582f;
			this.textBox9.Width = 0.08300035f;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.DataField = ".";
			this.textBox10.Height = 0.14f;
			this.textBox10.Left = 7.525002f;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.724f;
			this.textBox10.Width = 0.08300035f;
			// 
			// textBox11
			// 
			this.textBox11.CanGrow = false;
			this.textBox11.DataField = ".";
			this.textBox11.Height = 0.14f;
			this.textBox11.Left = 7.525001f;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.874f;
			this.textBox11.Width = 0.08300035f;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "TotalKilos";
			this.textBox48.Height = 0.13f;
			this.textBox48.Left = 2.041f;
			this.textBox48.MultiLine = false;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
				"tical-align: middle; ddo-char-set: 1";
			this.textBox48.SummaryGroup = "groupHeaderFolio";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = "123456789012";
			this.textBox48.Top = 0f;
			this.textBox48.Width = 0.788f;
			// 
			// textBox51
			// 
			this.textBox51.CanShrink = true;
			this.textBox51.Height = 0.14f;
			this.textBox51.Left = 1.366f;
			this.textBox51.Name = "textBox51";
			this.textBox51.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
				"har-set: 0";
			this.textBox51.Text = "Total Kilos:";
			this.textBox51.Top = 0f;
			this.textBox51.Width = 0.648f;
			// 
			// txtCantidadFol
			// 
			this.txtCantidadFol.CanShrink = true;
			this.txtCantidadFol.DataField = "CompraDetalleCantidad1";
			this.txtCantidadFol.Height = 0.14f;
			this.txtCantidadFol.Left = 5.076f;
			this.txtCantidadFol.MultiLine = false;
			this.txtCantidadFol.Name = "txtCantidadFol";
			this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
			this.txtCantidadFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFol.Text = "123456789012";
			this.txtCantidadFol.Top = 0f;
			this.txtCantidadFol.Width = 0.6919999f;
			// 
			// txtCantidadDoc
			// 
			this.txtCantidadDoc.CanShrink = true;
			this.txtCantidadDoc.DataField = "CompraDetalleCantidad1";
			this.txtCantidadDoc.Height = 0.14f;
			this.txtCantidadDoc.Left = 5.076f;
			this.txtCantidadDoc.MultiLine = false;
			this.txtCantidadDoc.Name = "txtCantidadDoc";
			this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadDoc.Text = "123456789012";
			this.txtCantidadDoc.Top = 0f;
			this.txtCantidadDoc.Width = 0.6919997f;
			// 
			// txtCantidadGen
			// 
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "CompraDetalleCantidad1";
			this.txtCantidadGen.Height = 0.14f;
			this.txtCantidadGen.Left = 5.076f;
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = 0f;
			this.txtCantidadGen.Width = 0.6919999f;
			// 
			// txtCantidadEmp
			// 
			this.txtCantidadEmp.CanShrink = true;
			this.txtCantidadEmp.DataField = "CompraDetalleCantidad1";
			this.txtCantidadEmp.Height = 0.14f;
			this.txtCantidadEmp.Left = 5.076f;
			this.txtCantidadEmp.MultiLine = false;
			this.txtCantidadEmp.Name = "txtCantidadEmp";
			this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
			this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadEmp.Text = "123456789012";
			this.txtCantidadEmp.Top = 0f;
			this.txtCantidadEmp.Width = 0.6919997f;
			// 
			// txtCantidadSuc
			// 
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "CompraDetalleCantidad1";
			this.txtCantidadSuc.Height = 0.14f;
			this.txtCantidadSuc.Left = 5.076f;
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = 0f;
			this.txtCantidadSuc.Width = 0.6919997f;
			// 
			// textBox169
			// 
			this.textBox169.CanShrink = true;
			this.textBox169.DataField = "CompraDetalleCantidad1";
			this.textBox169.Height = 0.14f;
			this.textBox169.Left = 5.076f;
			this.textBox169.MultiLine = false;
			this.textBox169.Name = "textBox169";
			this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox169.SummaryGroup = "groupVehiculo";
			this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox169.Text = "123456789012";
			this.textBox169.Top = 0f;
			this.textBox169.Width = 0.6919997f;
			// 
			// txtCantidadArt
			// 
			this.txtCantidadArt.CanShrink = true;
			this.txtCantidadArt.DataField = "CompraDetalleCantidad1";
			this.txtCantidadArt.Height = 0.14f;
			this.txtCantidadArt.Left = 5.076f;
			this.txtCantidadArt.MultiLine = false;
			this.txtCantidadArt.Name = "txtCantidadArt";
			this.txtCantidadArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadArt.SummaryGroup = "groupHeaderArticulo";
			this.txtCantidadArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadArt.Text = "123456789012";
			this.txtCantidadArt.Top = 0f;
			this.txtCantidadArt.Width = 0.6919999f;
			// 
			// txtCantidadCom
			// 
			this.txtCantidadCom.CanShrink = true;
			this.txtCantidadCom.DataField = "CompraDetalleCantidad1";
			this.txtCantidadCom.Height = 0.14f;
			this.txtCantidadCom.Left = 5.106f;
			this.txtCantidadCom.MultiLine = false;
			this.txtCantidadCom.Name = "txtCantidadCom";
			this.txtCantidadCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadCom.SummaryGroup = "groupHeaderComprador";
			this.txtCantidadCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadCom.Text = "123456789012";
			this.txtCantidadCom.Top = 0f;
			this.txtCantidadCom.Width = 0.6619997f;
			// 
			// txtCantidadCli
			// 
			this.txtCantidadCli.CanShrink = true;
			this.txtCantidadCli.DataField = "CompraDetalleCantidad1";
			this.txtCantidadCli.Height = 0.14f;
			this.txtCantidadCli.Left = 5.076f;
			this.txtCantidadCli.MultiLine = false;
			this.txtCantidadCli.Name = "txtCantidadCli";
			this.txtCantidadCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadCli.SummaryGroup = "groupHeaderCliente";
			this.txtCantidadCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadCli.Text = "123456789012";
			this.txtCantidadCli.Top = 0f;
			this.txtCantidadCli.Width = 0.6919997f;
			// 
			// txtCantidadFec
			// 
			this.txtCantidadFec.CanShrink = true;
			this.txtCantidadFec.DataField = "CompraDetalleCantidad1";
			this.txtCantidadFec.Height = 0.14f;
			this.txtCantidadFec.Left = 5.076f;
			this.txtCantidadFec.MultiLine = false;
			this.txtCantidadFec.Name = "txtCantidadFec";
			this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
			this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFec.Text = "123456789012";
			this.txtCantidadFec.Top = 0f;
			this.txtCantidadFec.Width = 0.6919997f;
			// 
			// rptVerificadorDocumentosComprasTotalesSQL
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.2F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupEncabezados);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupVehiculo);
			this.Sections.Add(this.groupHeaderFecha);
			this.Sections.Add(this.groupHeaderCliente);
			this.Sections.Add(this.groupHeaderComprador);
			this.Sections.Add(this.groupHeaderArticulo);
			this.Sections.Add(this.groupHeaderDocumento);
			this.Sections.Add(this.groupHeaderSerie);
			this.Sections.Add(this.groupHeaderFolio);
			this.Sections.Add(this.groupFactura);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterFactura);
			this.Sections.Add(this.groupFooterFolio);
			this.Sections.Add(this.groupFooterSerie);
			this.Sections.Add(this.groupFooterDocumento);
			this.Sections.Add(this.groupFooterArticulo);
			this.Sections.Add(this.groupFooterComprador);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterFecha);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.footerSucursal);
			this.Sections.Add(this.footerEmpresa);
			this.Sections.Add(this.footerEncabezados);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
						"nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
						"lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtListaPrecio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbllistaPrecio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaseInv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGenDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGenDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecIEPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecISRRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecTotalGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecDescGlobal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
		}
    }
}
