/*
 * Lays out the client, article and buyer footer bands of a purchase report, with per-group running
 * subtotals and distinct-ID counts that reset at each group.
 */
using System.Collections.Generic;
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasTotalesSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
	{	
		private void InitializeComponentPart4()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosComprasTotalesSQL));
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVA)).Left = 3.397f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVA)).Name = "lblCliIVA";
			this.lblCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliIVA.Text = "I.V.A.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVA)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVA)).Width = 1.376f;
			this.txtCliIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIEPS)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIEPS)).Name = "txtCliIEPS";
			this.txtCliIEPS.OutputFormat = resources.GetString("txtCliIEPS.OutputFormat");
			this.txtCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliIEPS.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIEPS)).Width = 0.851f;
			this.txtCliISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliISRRet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliISRRet)).Name = "txtCliISRRet";
			this.txtCliISRRet.OutputFormat = resources.GetString("txtCliISRRet.OutputFormat");
			this.txtCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliISRRet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliISRRet)).Width = 0.851f;
			this.lblCliIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIEPS)).Left = 3.397f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIEPS)).Name = "lblCliIEPS";
			this.lblCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliIEPS.Text = "I.E.P.S.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIEPS)).Width = 1.376f;
			this.lblCliISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliISRRet)).Left = 3.397f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliISRRet)).Name = "lblCliISRRet";
			this.lblCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliISRRet.Text = "ISR Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliISRRet)).Width = 1.376f;
			this.txtCliIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIVARet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIVARet)).Name = "txtCliIVARet";
			this.txtCliIVARet.OutputFormat = resources.GetString("txtCliIVARet.OutputFormat");
			this.txtCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliIVARet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliIVARet)).Width = 0.851f;
			this.lblCliIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVARet)).Left = 3.397f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVARet)).Name = "lblCliIVARet";
			this.lblCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliIVARet.Text = "IVA Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliIVARet)).Width = 1.376f;
			this.textBox189.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox189)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox189)).Left = 3.163f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox189)).Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox189.Text = "Renglones:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox189)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox189)).Width = 0.628f;
			this.lblCliTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliTotalGlobal)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliTotalGlobal)).Name = "lblCliTotalGlobal";
			this.lblCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliTotalGlobal.Text = "Total:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliTotalGlobal)).Top = 0.8740001f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliTotalGlobal)).Width = 1.376f;
			this.txtCliTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).DataField = "TotalProrra";
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).Name = "txtCliTotalGlobal";
			this.txtCliTotalGlobal.OutputFormat = resources.GetString("txtCliTotalGlobal.OutputFormat");
			this.txtCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliTotalGlobal.SummaryGroup = "groupHeaderCliente";
			this.txtCliTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliTotalGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliTotalGlobal)).Width = 1.018f;
			this.txtRegistrosCli.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).DataField = "IdDetalle";
			this.txtRegistrosCli.DistinctField = "IdDetalle";
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).Left = 3.817f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).Name = "txtRegistrosCli";
			this.txtRegistrosCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCli.SummaryGroup = "groupHeaderCliente";
			this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCli.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCli)).Width = 0.386f;
			this.txtSubTotalGlobalCli.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).DataField = "SubtotalProrra";
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).Name = "txtSubTotalGlobalCli";
			this.txtSubTotalGlobalCli.OutputFormat = resources.GetString("txtSubTotalGlobalCli.OutputFormat");
			this.txtSubTotalGlobalCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalCli.SummaryGroup = "groupHeaderCliente";
			this.txtSubTotalGlobalCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalCli.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCli)).Width = 1.018f;
			this.lblCliDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliDescGlobal)).Left = 3.397f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliDescGlobal)).Name = "lblCliDescGlobal";
			this.lblCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliDescGlobal.Text = "Descuento Global:";
			((DataDynamics.ActiveReports.ARControl)(this.lblCliDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.lblCliDescGlobal)).Width = 1.376f;
			this.txtCliDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).DataField = "DescuentoGlobalPorImporte";
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).Name = "txtCliDescGlobal";
			this.txtCliDescGlobal.OutputFormat = resources.GetString("txtCliDescGlobal.OutputFormat");
			this.txtCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliDescGlobal.SummaryGroup = "groupHeaderCliente";
			this.txtCliDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliDescGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.txtCliDescGlobal)).Width = 0.851f;
			this.textBox87.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox87)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox87)).Left = 4.216f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox87)).Name = "textBox87";
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox87.Text = "Subtotal:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox87)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox87)).Width = 0.553f;
			this.textBox83.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox83)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox83)).Left = 1.981f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox83)).Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox83.Text = "Comprobantes:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox83)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox83)).Width = 0.869f;
			this.txtComprobantesCli.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).DataField = "IdCompra";
			this.txtComprobantesCli.DistinctField = "IdCompra";
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).Left = 2.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCli)).Width = 0.2730001f;
			this.textBox62.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox62.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox62)).Width = 0.08300035f;
			this.textBox63.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).Name = "textBox63";
			this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
			this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox63.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox63)).Width = 0.08300035f;
			this.textBox64.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).Name = "textBox64";
			this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
			this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox64.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox64)).Width = 0.08300035f;
			this.textBox66.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).Name = "textBox66";
			this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
			this.textBox66.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox66.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox66)).Width = 0.08300035f;
			this.textBox68.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).Name = "textBox68";
			this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
			this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox68.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox68)).Width = 0.08300035f;
			this.textBox69.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).Name = "textBox69";
			this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox69.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox69)).Width = 0.08300035f;
			this.textBox73.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox73.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox73)).Width = 0.08300035f;
			this.textBox120.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).DataField = "TotalKilos";
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).Height = 0.13f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).Left = 2.041001f;
			this.textBox120.MultiLine = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
    "rtical-align: middle; ddo-char-set: 1";
			this.textBox120.SummaryGroup = "groupHeaderCliente";
			this.textBox120.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox120.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox120.Text = "123456789012";
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).Top = 0.304f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox120)).Width = 0.788f;
			this.textBox122.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox122)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox122)).Left = 1.366f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox122)).Name = "textBox122";
			this.textBox122.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox122.Text = "Total Kilos:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox122)).Top = 0.304f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox122)).Width = 0.6580001f;
			((DataDynamics.ActiveReports.Section)(this.groupHeaderArticulo)).Height = 0f;
			((DataDynamics.ActiveReports.Section)(this.groupHeaderArticulo)).Name = "groupHeaderArticulo";
			((DataDynamics.ActiveReports.Section)(this.groupHeaderArticulo)).Visible = false;
			this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox97,
            this.txtArtIVA,
            this.lblArtIVA,
            this.txtArtIEPS,
            this.txtArtISRRet,
            this.lblArtIEPS,
            this.lblArtISRRet,
            this.txtArtIVARet,
            this.lblArtIVARet,
            this.textBox146,
            this.lblTotalGlobalArt,
            this.txtArtTotalGlobal,
            this.txtRegistrosArt,
            this.txtSubTotalGlobalArt,
            this.lblArtTotalGlobal,
            this.lblArtDescGlobal,
            this.txtArtDescGlobal,
            this.txtCantidadArt,
            this.textBox67,
            this.txtComprobantesArt,
            this.textBox20,
            this.textBox21,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox61,
            this.textBox70});
			((DataDynamics.ActiveReports.Section)(this.groupFooterArticulo)).Height = 1.164f;
			((DataDynamics.ActiveReports.Section)(this.groupFooterArticulo)).Name = "groupFooterArticulo";
			((DataDynamics.ActiveReports.Section)(this.groupFooterArticulo)).Visible = false;
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
			this.textBox97.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox97)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox97)).Left = 0.829f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox97)).Name = "textBox97";
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox97.Text = "Total Artículo.";
			((DataDynamics.ActiveReports.ARControl)(this.textBox97)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox97)).Width = 1.127f;
			this.txtArtIVA.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Name = "txtArtIVA";
			this.txtArtIVA.OutputFormat = resources.GetString("txtArtIVA.OutputFormat");
			this.txtArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIVA.SummaryGroup = "groupHeaderArticulo";
			this.txtArtIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtIVA.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVA)).Width = 0.851f;
			this.lblArtIVA.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Name = "lblArtIVA";
			this.lblArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblArtIVA.Text = "I.V.A.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVA)).Width = 1.376f;
			this.txtArtIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Name = "txtArtIEPS";
			this.txtArtIEPS.OutputFormat = resources.GetString("txtArtIEPS.OutputFormat");
			this.txtArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIEPS.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIEPS)).Width = 0.851f;
			this.txtArtISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Name = "txtArtISRRet";
			this.txtArtISRRet.OutputFormat = resources.GetString("txtArtISRRet.OutputFormat");
			this.txtArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtISRRet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtISRRet)).Width = 0.851f;
			this.lblArtIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Name = "lblArtIEPS";
			this.lblArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtIEPS.Text = "I.E.P.S.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIEPS)).Width = 1.376f;
			this.lblArtISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Name = "lblArtISRRet";
			this.lblArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtISRRet.Text = "ISR Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtISRRet)).Width = 1.376f;
			this.txtArtIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Name = "txtArtIVARet";
			this.txtArtIVARet.OutputFormat = resources.GetString("txtArtIVARet.OutputFormat");
			this.txtArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIVARet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtIVARet)).Width = 0.851f;
			this.lblArtIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Name = "lblArtIVARet";
			this.lblArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtIVARet.Text = "IVA Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtIVARet)).Width = 1.376f;
			this.textBox146.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox146)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox146)).Left = 3.163f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox146)).Name = "textBox146";
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox146.Text = "Renglones:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox146)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox146)).Width = 0.628f;
			this.lblTotalGlobalArt.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblTotalGlobalArt)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblTotalGlobalArt)).Left = 4.216f;
			((DataDynamics.ActiveReports.ARControl)(this.lblTotalGlobalArt)).Name = "lblTotalGlobalArt";
			this.lblTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblTotalGlobalArt.Text = "SubTotal:";
			((DataDynamics.ActiveReports.ARControl)(this.lblTotalGlobalArt)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.lblTotalGlobalArt)).Width = 0.553f;
			this.txtArtTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).DataField = "TotalProrra";
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).Name = "txtArtTotalGlobal";
			this.txtArtTotalGlobal.OutputFormat = resources.GetString("txtArtTotalGlobal.OutputFormat");
			this.txtArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtTotalGlobal.SummaryGroup = "groupHeaderArticulo";
			this.txtArtTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtTotalGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtTotalGlobal)).Width = 1.018f;
			this.txtRegistrosArt.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).DataField = "IdDetalle";
			this.txtRegistrosArt.DistinctField = "IdDetalle";
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).Left = 3.817f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).Name = "txtRegistrosArt";
			this.txtRegistrosArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
			this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosArt.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosArt)).Width = 0.386f;
			this.txtSubTotalGlobalArt.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalArt)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalArt)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalArt)).Name = "txtSubTotalGlobalArt";
			this.txtSubTotalGlobalArt.OutputFormat = resources.GetString("txtSubTotalGlobalArt.OutputFormat");
			this.txtSubTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtSubTotalGlobalArt.SummaryGroup = "groupHeaderArticulo";
			this.txtSubTotalGlobalArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalArt.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalArt)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalArt)).Width = 1.018f;
			this.lblArtTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtTotalGlobal)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtTotalGlobal)).Name = "lblArtTotalGlobal";
			this.lblArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtTotalGlobal.Text = "Total:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtTotalGlobal)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtTotalGlobal)).Width = 1.376f;
			this.lblArtDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtDescGlobal)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtDescGlobal)).Name = "lblArtDescGlobal";
			this.lblArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtDescGlobal.Text = "Descuento Global:";
			((DataDynamics.ActiveReports.ARControl)(this.lblArtDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.lblArtDescGlobal)).Width = 1.376f;
			this.txtArtDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).DataField = "DescuentoGlobalPorImporte";
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).Name = "txtArtDescGlobal";
			this.txtArtDescGlobal.OutputFormat = resources.GetString("txtArtDescGlobal.OutputFormat");
			this.txtArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtDescGlobal.SummaryGroup = "groupHeaderArticulo";
			this.txtArtDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtDescGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.txtArtDescGlobal)).Width = 0.851f;
			this.textBox67.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox67)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox67)).Left = 1.981f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox67)).Name = "textBox67";
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox67.Text = "Comprobantes:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox67)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox67)).Width = 0.869f;
			this.txtComprobantesArt.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).DataField = "IdDetalle";
			this.txtComprobantesArt.DistinctField = "IdCompra";
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).Left = 2.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).Name = "txtComprobantesArt";
			this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
			this.txtComprobantesArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesArt.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesArt)).Width = 0.2730001f;
			this.textBox20.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox20.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox20)).Width = 0.08300035f;
			this.textBox21.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox21.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox21)).Width = 0.08300035f;
			this.textBox23.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox23.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox23)).Width = 0.08300035f;
			this.textBox24.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox24.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox24)).Width = 0.08300035f;
			this.textBox25.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox25.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox25)).Width = 0.08300035f;
			this.textBox26.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox26.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox26)).Width = 0.08300035f;
			this.textBox27.CanGrow = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).DataField = ".";
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).Left = 7.525001f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox27.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox27)).Width = 0.08300035f;
			this.textBox61.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox61)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox61)).Left = 1.366f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox61)).Name = "textBox61";
			this.textBox61.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox61.Text = "Total Kilos:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox61)).Top = 0.3f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox61)).Width = 0.6580001f;
			this.textBox70.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).DataField = "TotalKilos";
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).Height = 0.13f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).Left = 2.041f;
			this.textBox70.MultiLine = false;
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).Name = "textBox70";
			this.textBox70.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
    "rtical-align: middle; ddo-char-set: 1";
			this.textBox70.SummaryGroup = "groupHeaderArticulo";
			this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox70.Text = "123456789012";
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).Top = 0.3f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox70)).Width = 0.788f;
			((DataDynamics.ActiveReports.Section)(this.groupHeaderEmpresa)).Height = 0f;
			((DataDynamics.ActiveReports.Section)(this.groupHeaderEmpresa)).Name = "groupHeaderEmpresa";
			((DataDynamics.ActiveReports.Section)(this.groupFooterEmpresa)).Height = 0f;
			((DataDynamics.ActiveReports.Section)(this.groupFooterEmpresa)).Name = "groupFooterEmpresa";
			((DataDynamics.ActiveReports.Section)(this.groupHeaderComprador)).Height = 0f;
			((DataDynamics.ActiveReports.Section)(this.groupHeaderComprador)).Name = "groupHeaderComprador";
			((DataDynamics.ActiveReports.Section)(this.groupHeaderComprador)).Visible = false;
			this.groupFooterComprador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.txtComIVA,
            this.lblComIVA,
            this.txtComIEPS,
            this.txtComISRRet,
            this.lblComIEPS,
            this.lblComISRRet,
            this.txtComIVARet,
            this.lblComIVARet,
            this.textBox85,
            this.lblComTotalGlobal,
            this.txtComTotalGlobal,
            this.txtRegistrosCom,
            this.txtSubTotalGlobalCom,
            this.lblComDescGlobal,
            this.txtComDescGlobal,
            this.textBox60,
            this.textBox72,
            this.txtComprobantesCom,
            this.txtCantidadCom,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox38,
            this.textBox81,
            this.textBox119});
			((DataDynamics.ActiveReports.Section)(this.groupFooterComprador)).Height = 1.164f;
			((DataDynamics.ActiveReports.Section)(this.groupFooterComprador)).Name = "groupFooterComprador";
			((DataDynamics.ActiveReports.Section)(this.groupFooterComprador)).Visible = false;
			this.groupFooterComprador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
			this.textBox42.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox42)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox42)).Left = 0.829f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox42)).Name = "textBox42";
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox42.Text = "Total Comprador.";
			((DataDynamics.ActiveReports.ARControl)(this.textBox42)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox42)).Width = 1.127f;
			this.txtComIVA.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVA)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVA)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVA)).Name = "txtComIVA";
			this.txtComIVA.OutputFormat = resources.GetString("txtComIVA.OutputFormat");
			this.txtComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtComIVA.SummaryGroup = "groupHeaderComprador";
			this.txtComIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComIVA.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVA)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVA)).Width = 0.851f;
			this.lblComIVA.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVA)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVA)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVA)).Name = "lblComIVA";
			this.lblComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblComIVA.Text = "I.V.A.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVA)).Top = 0.434f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVA)).Width = 1.376f;
			this.txtComIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIEPS)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIEPS)).Name = "txtComIEPS";
			this.txtComIEPS.OutputFormat = resources.GetString("txtComIEPS.OutputFormat");
			this.txtComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtComIEPS.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIEPS)).Width = 0.851f;
			this.txtComISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComISRRet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComISRRet)).Name = "txtComISRRet";
			this.txtComISRRet.OutputFormat = resources.GetString("txtComISRRet.OutputFormat");
			this.txtComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtComISRRet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComISRRet)).Width = 0.851f;
			this.lblComIEPS.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIEPS)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIEPS)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIEPS)).Name = "lblComIEPS";
			this.lblComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblComIEPS.Text = "I.E.P.S.:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComIEPS)).Top = 0.29f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIEPS)).Width = 1.376f;
			this.lblComISRRet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComISRRet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComISRRet)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComISRRet)).Name = "lblComISRRet";
			this.lblComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblComISRRet.Text = "ISR Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComISRRet)).Top = 0.582f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComISRRet)).Width = 1.376f;
			this.txtComIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVARet)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVARet)).Name = "txtComIVARet";
			this.txtComIVARet.OutputFormat = resources.GetString("txtComIVARet.OutputFormat");
			this.txtComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtComIVARet.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComIVARet)).Width = 0.851f;
			this.lblComIVARet.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVARet)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVARet)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVARet)).Name = "lblComIVARet";
			this.lblComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblComIVARet.Text = "IVA Retenido:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVARet)).Top = 0.724f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComIVARet)).Width = 1.376f;
			this.textBox85.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox85)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox85)).Left = 3.163f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox85)).Name = "textBox85";
			this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox85.Text = "Renglones:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox85)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox85)).Width = 0.628f;
			this.lblComTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComTotalGlobal)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComTotalGlobal)).Name = "lblComTotalGlobal";
			this.lblComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblComTotalGlobal.Text = "Total:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComTotalGlobal)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComTotalGlobal)).Width = 1.376f;
			this.txtComTotalGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).DataField = "TotalProrra";
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).Name = "txtComTotalGlobal";
			this.txtComTotalGlobal.OutputFormat = resources.GetString("txtComTotalGlobal.OutputFormat");
			this.txtComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtComTotalGlobal.SummaryGroup = "groupHeaderComprador";
			this.txtComTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComTotalGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).Top = 0.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComTotalGlobal)).Width = 1.018f;
			this.txtRegistrosCom.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).DataField = "IdDetalle";
			this.txtRegistrosCom.DistinctField = "IdDetalle";
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).Left = 3.817f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).Name = "txtRegistrosCom";
			this.txtRegistrosCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCom.SummaryGroup = "groupHeaderComprador";
			this.txtRegistrosCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCom.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtRegistrosCom)).Width = 0.386f;
			this.txtSubTotalGlobalCom.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).DataField = "SubtotalProrra";
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).Left = 6.49f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).Name = "txtSubTotalGlobalCom";
			this.txtSubTotalGlobalCom.OutputFormat = resources.GetString("txtSubTotalGlobalCom.OutputFormat");
			this.txtSubTotalGlobalCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtSubTotalGlobalCom.SummaryGroup = "groupHeaderComprador";
			this.txtSubTotalGlobalCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalCom.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtSubTotalGlobalCom)).Width = 1.018f;
			this.lblComDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.lblComDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComDescGlobal)).Left = 3.401f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComDescGlobal)).Name = "lblComDescGlobal";
			this.lblComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblComDescGlobal.Text = "Descuento Global:";
			((DataDynamics.ActiveReports.ARControl)(this.lblComDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.lblComDescGlobal)).Width = 1.376f;
			this.txtComDescGlobal.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).DataField = "DescuentoGlobalPorImporte";
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).Left = 6.66f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).Name = "txtComDescGlobal";
			this.txtComDescGlobal.OutputFormat = resources.GetString("txtComDescGlobal.OutputFormat");
			this.txtComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtComDescGlobal.SummaryGroup = "groupHeaderComprador";
			this.txtComDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComDescGlobal.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).Top = 0.143f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComDescGlobal)).Width = 0.851f;
			this.textBox60.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox60)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox60)).Left = 4.216f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox60)).Name = "textBox60";
			this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox60.Text = "Subtotal:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox60)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox60)).Width = 0.553f;
			this.textBox72.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox72)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox72)).Left = 1.981f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox72)).Name = "textBox72";
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox72.Text = "Comprobantes:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox72)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.textBox72)).Width = 0.869f;
			this.txtComprobantesCom.CanShrink = true;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).DataField = "IdCompra";
			this.txtComprobantesCom.DistinctField = "IdCompra";
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).Height = 0.14f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).Left = 2.874f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).Name = "txtComprobantesCom";
			this.txtComprobantesCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCom.SummaryGroup = "groupHeaderComprador";
			this.txtComprobantesCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCom.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).Top = 0f;
			((DataDynamics.ActiveReports.ARControl)(this.txtComprobantesCom)).Width = 0.2730001f;
		}
	}
}
