/*
 * Sets position, style, data field and per-group subtotal settings for the report's folio-footer,
 * vehicle-group and footer controls.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosComprasSQL.
	/// </summary>
	public partial class rptVerificadorDocumentosComprasSQL : ActiveReport
	{
		/// <summary>
		/// Each subtotal restarts at the group named in SummaryGroup, and DCount boxes count
		/// distinct IdDetalle or IdCompra values.
		/// </summary>
		private void InitializeComponentPart7()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosComprasSQL));
			// 
			// textBox32
			// 
			this.textBox32.Top = 0.582F;
			this.textBox32.Width = 0.08300035F;
			// 
			// textBox33
			// 
			this.textBox33.CanGrow = false;
			this.textBox33.DataField = ".";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 7.525001F;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox33.Text = null;
			this.textBox33.Top = 0.724F;
			this.textBox33.Width = 0.08300035F;
			// 
			// textBox38
			// 
			this.textBox38.CanGrow = false;
			this.textBox38.DataField = ".";
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 7.525001F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox38.Text = null;
			this.textBox38.Top = 0.874F;
			this.textBox38.Width = 0.08300035F;
			// 
			// textBox81
			// 
			this.textBox81.CanShrink = true;
			this.textBox81.DataField = "TotalKilos";
			this.textBox81.Height = 0.13F;
			this.textBox81.Left = 2.041F;
			this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
    "rtical-align: middle; ddo-char-set: 1";
			this.textBox81.SummaryGroup = "groupHeaderComprador";
			this.textBox81.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox81.Text = "123456789012";
			this.textBox81.Top = 0.304F;
			this.textBox81.Width = 0.788F;
			// 
			// textBox119
			// 
			this.textBox119.CanShrink = true;
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 1.366F;
			this.textBox119.Name = "textBox119";
			this.textBox119.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox119.Text = "Total Kilos:";
			this.textBox119.Top = 0.304F;
			this.textBox119.Width = 0.6580001F;
			// 
			// groupHeaderFolio
			// 
			this.groupHeaderFolio.DataField = "VentaFolio";
			this.groupHeaderFolio.Height = 0F;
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
									this.lblFolExento,
									this.txtFolExento,
									this.txtFolTasa0,
									this.txtFolGravado,
									this.lblFolIEPSesp,
									this.txtFolIEPSesp,
									this.textBox148,
									this.txtCantidadFol,
									this.lblFolTasa0,
									this.lblFolGravadoIVA,
									this.textBox3,
									this.textBox4,
									this.textBox6,
									this.textBox7,
									this.textBox9,
									this.textBox10,
									this.textBox11,
									this.textBox48,
									this.textBox51});
			this.groupFooterFolio.Height = 1.164F;
			this.groupFooterFolio.Name = "groupFooterFolio";
			this.groupFooterFolio.Visible = false;
			this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
			// 
			// txtFolIVA
			// 
			this.txtFolIVA.CanShrink = true;
			this.txtFolIVA.DataField = "IVATrasladado";
			this.txtFolIVA.Height = 0.14F;
			this.txtFolIVA.Left = 6.66F;
			this.txtFolIVA.Name = "txtFolIVA";
			this.txtFolIVA.OutputFormat = resources.GetString("txtFolIVA.OutputFormat");
			this.txtFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtFolIVA.SummaryGroup = "groupHeaderFolio";
			this.txtFolIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolIVA.Text = null;
			this.txtFolIVA.Top = 0.434F;
			this.txtFolIVA.Width = 0.851F;
			// 
			// lblFolIVA
			// 
			this.lblFolIVA.CanShrink = true;
			this.lblFolIVA.Height = 0.14F;
			this.lblFolIVA.Left = 3.397F;
			this.lblFolIVA.Name = "lblFolIVA";
			this.lblFolIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolIVA.Text = "I.V.A.:";
			this.lblFolIVA.Top = 0.434F;
			this.lblFolIVA.Width = 1.376F;
			// 
			// txtFolIEPS
			// 
			this.txtFolIEPS.CanShrink = true;
			this.txtFolIEPS.Height = 0.14F;
			this.txtFolIEPS.Left = 6.66F;
			this.txtFolIEPS.Name = "txtFolIEPS";
			this.txtFolIEPS.OutputFormat = resources.GetString("txtFolIEPS.OutputFormat");
			this.txtFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtFolIEPS.Text = null;
			this.txtFolIEPS.Top = 0.29F;
			this.txtFolIEPS.Width = 0.851F;
			// 
			// txtFolISRRet
			// 
			this.txtFolISRRet.CanShrink = true;
			this.txtFolISRRet.Height = 0.14F;
			this.txtFolISRRet.Left = 6.66F;
			this.txtFolISRRet.Name = "txtFolISRRet";
			this.txtFolISRRet.OutputFormat = resources.GetString("txtFolISRRet.OutputFormat");
			this.txtFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtFolISRRet.Text = null;
			this.txtFolISRRet.Top = 0.582F;
			this.txtFolISRRet.Width = 0.851F;
			// 
			// lblFolIEPS
			// 
			this.lblFolIEPS.CanShrink = true;
			this.lblFolIEPS.Height = 0.14F;
			this.lblFolIEPS.Left = 3.393F;
			this.lblFolIEPS.Name = "lblFolIEPS";
			this.lblFolIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolIEPS.Text = "I.E.P.S.:";
			this.lblFolIEPS.Top = 0.29F;
			this.lblFolIEPS.Width = 1.376F;
			// 
			// lblFolISRRet
			// 
			this.lblFolISRRet.CanShrink = true;
			this.lblFolISRRet.Height = 0.14F;
			this.lblFolISRRet.Left = 3.393F;
			this.lblFolISRRet.Name = "lblFolISRRet";
			this.lblFolISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolISRRet.Text = "ISR Retenido:";
			this.lblFolISRRet.Top = 0.582F;
			this.lblFolISRRet.Width = 1.376F;
			// 
			// txtFolIVARet
			// 
			this.txtFolIVARet.CanShrink = true;
			this.txtFolIVARet.Height = 0.14F;
			this.txtFolIVARet.Left = 6.66F;
			this.txtFolIVARet.Name = "txtFolIVARet";
			this.txtFolIVARet.OutputFormat = resources.GetString("txtFolIVARet.OutputFormat");
			this.txtFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtFolIVARet.Text = null;
			this.txtFolIVARet.Top = 0.724F;
			this.txtFolIVARet.Width = 0.851F;
			// 
			// lblFolIVARet
			// 
			this.lblFolIVARet.CanShrink = true;
			this.lblFolIVARet.Height = 0.14F;
			this.lblFolIVARet.Left = 3.397F;
			this.lblFolIVARet.Name = "lblFolIVARet";
			this.lblFolIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolIVARet.Text = "IVA Retenido:";
			this.lblFolIVARet.Top = 0.724F;
			this.lblFolIVARet.Width = 1.376F;
			// 
			// textBox130
			// 
			this.textBox130.CanShrink = true;
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 3.173F;
			this.textBox130.Name = "textBox130";
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox130.Text = "Renglones:";
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.628F;
			// 
			// lblFolTotalGlobal
			// 
			this.lblFolTotalGlobal.CanShrink = true;
			this.lblFolTotalGlobal.Height = 0.14F;
			this.lblFolTotalGlobal.Left = 3.393F;
			this.lblFolTotalGlobal.Name = "lblFolTotalGlobal";
			this.lblFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolTotalGlobal.Text = "Total:";
			this.lblFolTotalGlobal.Top = 0.874F;
			this.lblFolTotalGlobal.Width = 1.376F;
			// 
			// txtFolTotalGlobal
			// 
			this.txtFolTotalGlobal.CanShrink = true;
			this.txtFolTotalGlobal.Height = 0.14F;
			this.txtFolTotalGlobal.Left = 6.49F;
			this.txtFolTotalGlobal.Name = "txtFolTotalGlobal";
			this.txtFolTotalGlobal.OutputFormat = resources.GetString("txtFolTotalGlobal.OutputFormat");
			this.txtFolTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtFolTotalGlobal.SummaryGroup = "groupHeaderFolio";
			this.txtFolTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolTotalGlobal.Text = null;
			this.txtFolTotalGlobal.Top = 0.874F;
			this.txtFolTotalGlobal.Width = 1.018F;
			// 
			// txtRegistrosFol
			// 
			this.txtRegistrosFol.CanShrink = true;
			this.txtRegistrosFol.DataField = "IdDetalle";
			this.txtRegistrosFol.DistinctField = "IdDetalle";
			this.txtRegistrosFol.Height = 0.14F;
			this.txtRegistrosFol.Left = 3.827F;
			this.txtRegistrosFol.Name = "txtRegistrosFol";
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0F;
			this.txtRegistrosFol.Width = 0.3760003F;
			// 
			// txtSubTotalGlobalFol
			// 
			this.txtSubTotalGlobalFol.CanShrink = true;
			this.txtSubTotalGlobalFol.Height = 0.14F;
			this.txtSubTotalGlobalFol.Left = 6.49F;
			this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
			this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
			this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
			this.txtSubTotalGlobalFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalFol.Text = null;
			this.txtSubTotalGlobalFol.Top = 0F;
			this.txtSubTotalGlobalFol.Width = 1.018F;
			// 
			// lblFolDescGlobal
			// 
			this.lblFolDescGlobal.CanShrink = true;
			this.lblFolDescGlobal.Height = 0.14F;
			this.lblFolDescGlobal.Left = 3.393F;
			this.lblFolDescGlobal.Name = "lblFolDescGlobal";
			this.lblFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblFolDescGlobal.Text = "Descuento Global ##.99%:";
			this.lblFolDescGlobal.Top = 0.143F;
			this.lblFolDescGlobal.Width = 1.376F;
			// 
			// txtFolDescGlobal
			// 
			this.txtFolDescGlobal.CanShrink = true;
			this.txtFolDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtFolDescGlobal.Height = 0.14F;
			this.txtFolDescGlobal.Left = 6.66F;
			this.txtFolDescGlobal.Name = "txtFolDescGlobal";
			this.txtFolDescGlobal.OutputFormat = resources.GetString("txtFolDescGlobal.OutputFormat");
			this.txtFolDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtFolDescGlobal.SummaryGroup = "groupHeaderFolio";
			this.txtFolDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFolDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFolDescGlobal.Text = null;
			this.txtFolDescGlobal.Top = 0.143F;
			this.txtFolDescGlobal.Width = 0.851F;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.Height = 0.14F;
			this.textBox139.Left = 4.216F;
			this.textBox139.Name = "textBox139";
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox139.Text = "Subtotal:";
			this.textBox139.Top = 0F;
			this.textBox139.Width = 0.553F;
			// 
			// lblFolExento
			// 
			this.lblFolExento.CanShrink = true;
			this.lblFolExento.Height = 0.14F;
			this.lblFolExento.Left = 0F;
			this.lblFolExento.Name = "lblFolExento";
			this.lblFolExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblFolExento.Text = "Subtotal Exento IVA:";
			this.lblFolExento.Top = 1.024F;
			this.lblFolExento.Visible = false;
			this.lblFolExento.Width = 1.188F;
			// 
			// txtFolExento
			// 
			this.txtFolExento.CanShrink = true;
			this.txtFolExento.Height = 0.14F;
			this.txtFolExento.Left = 1.206F;
			this.txtFolExento.Name = "txtFolExento";
			this.txtFolExento.OutputFormat = resources.GetString("txtFolExento.OutputFormat");
			this.txtFolExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtFolExento.Text = "12345678901234567";
			this.txtFolExento.Top = 1.024F;
			this.txtFolExento.Visible = false;
			this.txtFolExento.Width = 1.02F;
			// 
			// txtFolTasa0
			// 
			this.txtFolTasa0.CanShrink = true;
			this.txtFolTasa0.Height = 0.14F;
			this.txtFolTasa0.Left = 3.397F;
			this.txtFolTasa0.Name = "txtFolTasa0";
			this.txtFolTasa0.OutputFormat = resources.GetString("txtFolTasa0.OutputFormat");
			this.txtFolTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtFolTasa0.Text = "12345678901234";
			this.txtFolTasa0.Top = 1.024F;
			this.txtFolTasa0.Visible = false;
			this.txtFolTasa0.Width = 1.09F;
			// 
			// txtFolGravado
			// 
			this.txtFolGravado.CanShrink = true;
			this.txtFolGravado.Height = 0.14F;
			this.txtFolGravado.Left = 5.781F;
			this.txtFolGravado.Name = "txtFolGravado";
			this.txtFolGravado.OutputFormat = resources.GetString("txtFolGravado.OutputFormat");
			this.txtFolGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtFolGravado.Text = null;
			this.txtFolGravado.Top = 1.024F;
			this.txtFolGravado.Visible = false;
			this.txtFolGravado.Width = 1.02F;
			// 
			// lblFolIEPSesp
			// 
			this.lblFolIEPSesp.CanShrink = true;
			this.lblFolIEPSesp.Height = 0.14F;
			this.lblFolIEPSesp.Left = 6.834F;
			this.lblFolIEPSesp.Name = "lblFolIEPSesp";
			this.lblFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblFolIEPSesp.Text = "IEPS:";
			this.lblFolIEPSesp.Top = 1.024F;
			this.lblFolIEPSesp.Visible = false;
			this.lblFolIEPSesp.Width = 0.31F;
			// 
			// txtFolIEPSesp
			// 
			this.txtFolIEPSesp.CanShrink = true;
			this.txtFolIEPSesp.Height = 0.14F;
			this.txtFolIEPSesp.Left = 7.169F;
			this.txtFolIEPSesp.Name = "txtFolIEPSesp";
			this.txtFolIEPSesp.OutputFormat = resources.GetString("txtFolIEPSesp.OutputFormat");
			this.txtFolIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtFolIEPSesp.Text = null;
			this.txtFolIEPSesp.Top = 1.024F;
			this.txtFolIEPSesp.Visible = false;
			this.txtFolIEPSesp.Width = 1.02F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "Empresa.Clave";
			this.textBox148.Height = 0.14F;
			this.textBox148.Left = 0F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.textBox148.Text = "123";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.263F;
			// 
			// txtCantidadFol
			// 
			this.txtCantidadFol.CanShrink = true;
			this.txtCantidadFol.DataField = "CompraDetalleCantidad1";
			this.txtCantidadFol.Height = 0.14F;
			this.txtCantidadFol.Left = 4.875F;
			this.txtCantidadFol.MultiLine = false;
			this.txtCantidadFol.Name = "txtCantidadFol";
			this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
			this.txtCantidadFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFol.Text = "123456789012";
			this.txtCantidadFol.Top = 0F;
			this.txtCantidadFol.Width = 0.728F;
			// 
			// lblFolTasa0
			// 
			this.lblFolTasa0.CanShrink = true;
			this.lblFolTasa0.Height = 0.14F;
			this.lblFolTasa0.Left = 2.258F;
			this.lblFolTasa0.Name = "lblFolTasa0";
			this.lblFolTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblFolTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblFolTasa0.Top = 1.024F;
			this.lblFolTasa0.Visible = false;
			this.lblFolTasa0.Width = 1.12F;
			// 
			// lblFolGravadoIVA
			// 
			this.lblFolGravadoIVA.CanShrink = true;
			this.lblFolGravadoIVA.Height = 0.14F;
			this.lblFolGravadoIVA.Left = 4.524999F;
			this.lblFolGravadoIVA.Name = "lblFolGravadoIVA";
			this.lblFolGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblFolGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblFolGravadoIVA.Top = 1.024F;
			this.lblFolGravadoIVA.Visible = false;
			this.lblFolGravadoIVA.Width = 1.243F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.DataField = ".";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 7.525001F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.08300035F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.DataField = ".";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 7.525002F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0.143F;
			this.textBox4.Width = 0.08300035F;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.DataField = ".";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 7.525002F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0.29F;
			this.textBox6.Width = 0.08300035F;
			// 
			// textBox7
			// 
			this.textBox7.CanGrow = false;
			this.textBox7.DataField = ".";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 7.525002F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.434F;
			this.textBox7.Width = 0.08300035F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.DataField = ".";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 7.525002F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0.582F;
			this.textBox9.Width = 0.08300035F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.DataField = ".";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 7.525002F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.724F;
			this.textBox10.Width = 0.08300035F;
			// 
			// textBox11
			// 
			this.textBox11.CanGrow = false;
			this.textBox11.DataField = ".";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 7.525001F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.874F;
			this.textBox11.Width = 0.08300035F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "TotalKilos";
			this.textBox48.Height = 0.13F;
			this.textBox48.Left = 2.041F;
			this.textBox48.MultiLine = false;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
    "rtical-align: middle; ddo-char-set: 1";
			this.textBox48.SummaryGroup = "groupHeaderFolio";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = "123456789012";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.788F;
			// 
			// textBox51
			// 
			this.textBox51.CanShrink = true;
			this.textBox51.Height = 0.14F;
			this.textBox51.Left = 1.366F;
			this.textBox51.Name = "textBox51";
			this.textBox51.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo" +
    "-char-set: 0";
			this.textBox51.Text = "Total Kilos:";
			this.textBox51.Top = 0F;
			this.textBox51.Width = 0.648F;
			// 
			// groupHeaderSerie
			// 
			this.groupHeaderSerie.Height = 0F;
			this.groupHeaderSerie.Name = "groupHeaderSerie";
			// 
			// groupFooterSerie
			// 
			this.groupFooterSerie.Height = 0F;
			this.groupFooterSerie.Name = "groupFooterSerie";
			// 
			// groupVehiculo
			// 
			this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
									this.textBox132,
									this.textBox134,
									this.textBox135,
									this.textBox136});
			this.groupVehiculo.Height = 0.14F;
			this.groupVehiculo.Name = "groupVehiculo";
			this.groupVehiculo.Visible = false;
			// 
			// textBox132
			// 
			this.textBox132.DataField = "VehiculoNombre";
			this.textBox132.Height = 0.14F;
			this.textBox132.Left = 1.019F;
			this.textBox132.Name = "textBox132";
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox132.Text = null;
			this.textBox132.Top = 0F;
			this.textBox132.Width = 7.17F;
			// 
			// textBox134
			// 
			this.textBox134.DataField = "SucursalClave";
			this.textBox134.Height = 0.14F;
			this.textBox134.Left = 0.278F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.223F;
			// 
			// textBox135
			// 
			this.textBox135.DataField = "EmpresaClave";
			this.textBox135.Height = 0.14F;
			this.textBox135.Left = 0F;
			this.textBox135.MultiLine = false;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.263F;
			// 
			// textBox136
			// 
			this.textBox136.DataField = "VehiculoClave";
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 0.571F;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox136.Text = null;
			this.textBox136.Top = 0F;
			this.textBox136.Width = 0.243F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
									this.textBox137,
									this.textBox138,
									this.textBox140,
									this.textBox141,
									this.textBox142,
									this.textBox143,
									this.textBox144,
									this.textBox147,
									this.textBox149,
									this.textBox150,
									this.textBox151,
									this.textBox152,
									this.textBox153,
									this.textBox154,
									this.textBox155,
									this.textBox156,
									this.textBox157,
									this.textBox159,
									this.textBox160,
									this.textBox161,
									this.textBox162,
									this.textBox163,
									this.textBox164,
									this.textBox165,
									this.textBox166,
									this.textBox167,
									this.textBox168,
									this.textBox169,
									this.textBox170,
									this.textBox171,
									this.textBox172,
									this.textBox173,
									this.textBox174,
									this.textBox175,
									this.textBox176,
									this.textBox177,
									this.textBox178,
									this.textBox179,
									this.textBox180});
			this.groupFooter1.Height = 1.164F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// textBox137
			// 
			this.textBox137.CanShrink = true;
			this.textBox137.Height = 0.14F;
			this.textBox137.Left = 0.829F;
			this.textBox137.Name = "textBox137";
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox137.Text = "Total Sucursal.";
			this.textBox137.Top = 0F;
			this.textBox137.Width = 1.127F;
			// 
			// textBox138
			// 
			this.textBox138.CanShrink = true;
			this.textBox138.Height = 0.14F;
			this.textBox138.Left = 6.659999F;
			this.textBox138.Name = "textBox138";
			this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
			this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox138.SummaryGroup = "groupSucursal";
			this.textBox138.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox138.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox138.Text = null;
			this.textBox138.Top = 0.434F;
			this.textBox138.Width = 0.851F;
			// 
			// textBox140
			// 
			this.textBox140.CanShrink = true;
			this.textBox140.Height = 0.14F;
			this.textBox140.Left = 3.393F;
			this.textBox140.Name = "textBox140";
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox140.Text = "I.V.A.:";
			this.textBox140.Top = 0.434F;
			this.textBox140.Width = 1.376F;
			// 
			// textBox141
			// 
			this.textBox141.CanShrink = true;
			this.textBox141.Height = 0.14F;
			this.textBox141.Left = 6.659999F;
			this.textBox141.Name = "textBox141";
			this.textBox141.OutputFormat = resources.GetString("textBox141.OutputFormat");
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox141.Text = null;
			this.textBox141.Top = 0.29F;
			this.textBox141.Width = 0.851F;
			// 
			// textBox142
			// 
			this.textBox142.CanShrink = true;
			this.textBox142.Height = 0.14F;
			this.textBox142.Left = 6.659999F;
			this.textBox142.Name = "textBox142";
			this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
			this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox142.Text = null;
			this.textBox142.Top = 0.582F;
			this.textBox142.Width = 0.851F;
			// 
			// textBox143
			// 
			this.textBox143.CanShrink = true;
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 3.397F;
			this.textBox143.Name = "textBox143";
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox143.Text = "I.E.P.S.:";
			this.textBox143.Top = 0.29F;
			this.textBox143.Width = 1.376F;
			// 
			// textBox144
			// 
			this.textBox144.CanShrink = true;
			this.textBox144.Height = 0.14F;
			this.textBox144.Left = 3.401F;
			this.textBox144.Name = "textBox144";
			this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox144.Text = "ISR Retenido:";
			this.textBox144.Top = 0.582F;
			this.textBox144.Width = 1.376F;
			// 
			// textBox147
			// 
			this.textBox147.CanShrink = true;
			this.textBox147.Height = 0.14F;
			this.textBox147.Left = 6.659999F;
			this.textBox147.Name = "textBox147";
			this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
			this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox147.Text = null;
			this.textBox147.Top = 0.724F;
			this.textBox147.Width = 0.851F;
			// 
			// textBox149
			// 
			this.textBox149.CanShrink = true;
			this.textBox149.Height = 0.14F;
			this.textBox149.Left = 3.393F;
			this.textBox149.Name = "textBox149";
			this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox149.Text = "IVA Retenido:";
			this.textBox149.Top = 0.724F;
			this.textBox149.Width = 1.376F;
			// 
			// textBox150
			// 
			this.textBox150.CanShrink = true;
			this.textBox150.Height = 0.14F;
			this.textBox150.Left = 3.163F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox150.Text = "Renglones:";
			this.textBox150.Top = 0F;
			this.textBox150.Width = 0.628F;
			// 
			// textBox151
			// 
			this.textBox151.CanShrink = true;
			this.textBox151.Height = 0.14F;
			this.textBox151.Left = 3.397F;
			this.textBox151.Name = "textBox151";
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox151.Text = "Total:";
			this.textBox151.Top = 0.874F;
			this.textBox151.Width = 1.376F;
			// 
			// textBox152
			// 
			this.textBox152.CanShrink = true;
			this.textBox152.DataField = "IdDetalle";
			this.textBox152.DistinctField = "IdDetalle";
			this.textBox152.Height = 0.14F;
			this.textBox152.Left = 3.817F;
			this.textBox152.Name = "textBox152";
			this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox152.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox152.SummaryGroup = "groupVehiculo";
			this.textBox152.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox152.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox152.Text = null;
			this.textBox152.Top = 0F;
			this.textBox152.Width = 0.386F;
			// 
			// textBox153
			// 
			this.textBox153.CanShrink = true;
			this.textBox153.DataField = "TotalProrra";
			this.textBox153.Height = 0.14F;
			this.textBox153.Left = 6.49F;
			this.textBox153.Name = "textBox153";
			this.textBox153.OutputFormat = resources.GetString("textBox153.OutputFormat");
			this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox153.SummaryGroup = "groupVehiculo";
			this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox153.Text = null;
			this.textBox153.Top = 0.874F;
			this.textBox153.Width = 1.018F;
			// 
			// textBox154
			// 
			this.textBox154.CanShrink = true;
			this.textBox154.DataField = "SubtotalProrra";
			this.textBox154.Height = 0.14F;
			this.textBox154.Left = 6.49F;
			this.textBox154.Name = "textBox154";
			this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
			this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox154.SummaryGroup = "groupVehiculo";
			this.textBox154.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox154.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox154.Text = null;
			this.textBox154.Top = 0F;
			this.textBox154.Width = 1.018F;
			// 
			// textBox155
			// 
			this.textBox155.CanShrink = true;
			this.textBox155.Height = 0.14F;
			this.textBox155.Left = 3.397F;
			this.textBox155.Name = "textBox155";
			this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox155.Text = "Descuento Global:";
			this.textBox155.Top = 0.143F;
			this.textBox155.Width = 1.376F;
			// 
			// textBox156
			// 
			this.textBox156.CanShrink = true;
			this.textBox156.DataField = "DescuentoGlobalPorImporte";
			this.textBox156.Height = 0.14F;
			this.textBox156.Left = 6.659999F;
			this.textBox156.Name = "textBox156";
			this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
			this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox156.SummaryGroup = "groupVehiculo";
			this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox156.Text = null;
			this.textBox156.Top = 0.143F;
			this.textBox156.Width = 0.851F;
			// 
			// textBox157
			// 
			this.textBox157.CanShrink = true;
			this.textBox157.Height = 0.14F;
			this.textBox157.Left = 4.216F;
			this.textBox157.Name = "textBox157";
			this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox157.Text = "Subtotal:";
			this.textBox157.Top = 0F;
			this.textBox157.Width = 0.5529999F;
			// 
			// textBox159
			// 
			this.textBox159.CanShrink = true;
			this.textBox159.Height = 0.14F;
			this.textBox159.Left = 0F;
			this.textBox159.Name = "textBox159";
			this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox159.Text = "Subtotal Exento IVA:";
			this.textBox159.Top = 1.024F;
			this.textBox159.Visible = false;
			this.textBox159.Width = 1.188F;
			// 
			// textBox160
			// 
			this.textBox160.CanShrink = true;
			this.textBox160.Height = 0.14F;
			this.textBox160.Left = 1.206F;
			this.textBox160.Name = "textBox160";
			this.textBox160.OutputFormat = resources.GetString("textBox160.OutputFormat");
			this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox160.Text = null;
			this.textBox160.Top = 1.024F;
			this.textBox160.Width = 1.02F;
			// 
			// textBox161
			// 
			this.textBox161.CanShrink = true;
			this.textBox161.Height = 0.14F;
			this.textBox161.Left = 3.397F;
			this.textBox161.Name = "textBox161";
			this.textBox161.OutputFormat = resources.GetString("textBox161.OutputFormat");
			this.textBox161.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox161.Text = null;
			this.textBox161.Top = 1.024F;
			this.textBox161.Width = 1.09F;
			// 
			// textBox162
			// 
			this.textBox162.CanShrink = true;
			this.textBox162.Height = 0.14F;
			this.textBox162.Left = 5.781001F;
			this.textBox162.Name = "textBox162";
			this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
			this.textBox162.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox162.Text = null;
			this.textBox162.Top = 1.024F;
			this.textBox162.Width = 1.02F;
			// 
			// textBox163
			// 
			this.textBox163.CanShrink = true;
			this.textBox163.Height = 0.14F;
			this.textBox163.Left = 6.834F;
			this.textBox163.Name = "textBox163";
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox163.Text = "IEPS:";
			this.textBox163.Top = 1.024F;
			this.textBox163.Visible = false;
			this.textBox163.Width = 0.31F;
			// 
			// textBox164
			// 
			this.textBox164.CanShrink = true;
			this.textBox164.Height = 0.14F;
			this.textBox164.Left = 7.169F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.textBox164.Text = null;
			this.textBox164.Top = 1.024F;
			this.textBox164.Visible = false;
			this.textBox164.Width = 1.02F;
			// 
			// textBox165
			// 
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "Sucursal.Clave";
			this.textBox165.Height = 0.14F;
			this.textBox165.Left = 0.278F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.223F;
			// 
			// textBox166
			// 
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "Empresa.Clave";
			this.textBox166.Height = 0.14F;
			this.textBox166.Left = 0F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.textBox166.Text = "123";
			this.textBox166.Top = 0F;
			this.textBox166.Width = 0.263F;
			// 
			// textBox167
			// 
			this.textBox167.CanShrink = true;
			this.textBox167.Height = 0.14F;
			this.textBox167.Left = 1.981F;
			this.textBox167.Name = "textBox167";
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox167.Text = "Comprobantes:";
			this.textBox167.Top = 0F;
			this.textBox167.Width = 0.869F;
			// 
			// textBox168
			// 
			this.textBox168.CanShrink = true;
			this.textBox168.DataField = "IdCompra";
			this.textBox168.DistinctField = "IdCompra";
			this.textBox168.Height = 0.14F;
			this.textBox168.Left = 2.874F;
			this.textBox168.Name = "textBox168";
			this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox168.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox168.SummaryGroup = "groupVehiculo";
			this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox168.Text = null;
			this.textBox168.Top = 0F;
			this.textBox168.Width = 0.2730001F;
			// 
			// textBox169
			// 
			this.textBox169.CanShrink = true;
			this.textBox169.DataField = "CompraDetalleCantidad1";
			this.textBox169.Height = 0.14F;
			this.textBox169.Left = 4.875F;
			this.textBox169.MultiLine = false;
			this.textBox169.Name = "textBox169";
			this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox169.SummaryGroup = "groupVehiculo";
			this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox169.Text = "123456789012";
			this.textBox169.Top = 0F;
			this.textBox169.Width = 0.728F;
			// 
			// textBox170
			// 
			this.textBox170.CanShrink = true;
			this.textBox170.Height = 0.14F;
			this.textBox170.Left = 2.258F;
			this.textBox170.Name = "textBox170";
			this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox170.Text = "Subtotal Tasa 0 IVA:";
			this.textBox170.Top = 1.024F;
			this.textBox170.Visible = false;
			this.textBox170.Width = 1.12F;
			// 
			// textBox171
			// 
			this.textBox171.CanShrink = true;
			this.textBox171.Height = 0.14F;
			this.textBox171.Left = 4.524999F;
			this.textBox171.Name = "textBox171";
			this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox171.Text = "Subtotal Gravado IVA:";
			this.textBox171.Top = 1.024F;
			this.textBox171.Visible = false;
			this.textBox171.Width = 1.243F;
			// 
			// textBox172
			// 
			this.textBox172.CanGrow = false;
			this.textBox172.DataField = ".";
			this.textBox172.Height = 0.14F;
			this.textBox172.Left = 7.525F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
		}
	}
}
