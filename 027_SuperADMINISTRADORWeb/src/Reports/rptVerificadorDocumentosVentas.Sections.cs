/*
 * Lays out the date, client and seller group sections of a sales report, binding running subtotals
 * and distinct counts to each group header.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using VelleLio.CFD;
using SuperADMINISTRADOR.Web.Controllers;


namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosVentas.
	/// </summary>
	partial class rptVerificadorDocumentosVentas
	{
		/// <summary>
		/// Counts use DCount over IdVenta or IdDetalle, so repeated rows count once.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
			this.lblFecIEPS.Left = 2.258F;
			this.lblFecIEPS.Name = "lblFecIEPS";
			this.lblFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblFecIEPS.Text = "I.E.P.S.:";
			this.lblFecIEPS.Top = 0.29F;
			this.lblFecIEPS.Width = 2.516F;
			this.lblFecISRRet.CanShrink = true;
			this.lblFecISRRet.Height = 0.14F;
			this.lblFecISRRet.Left = 2.258F;
			this.lblFecISRRet.Name = "lblFecISRRet";
			this.lblFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblFecISRRet.Text = "ISR Retenido:";
			this.lblFecISRRet.Top = 0.582F;
			this.lblFecISRRet.Width = 2.516F;
			this.txtFecIVARet.CanShrink = true;
			this.txtFecIVARet.Height = 0.14F;
			this.txtFecIVARet.Left = 6.66F;
			this.txtFecIVARet.Name = "txtFecIVARet";
			this.txtFecIVARet.OutputFormat = resources.GetString("txtFecIVARet.OutputFormat");
			this.txtFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecIVARet.Text = null;
			this.txtFecIVARet.Top = 0.724F;
			this.txtFecIVARet.Width = 0.851F;
			this.lblFecIVARet.CanShrink = true;
			this.lblFecIVARet.Height = 0.14F;
			this.lblFecIVARet.Left = 2.258F;
			this.lblFecIVARet.Name = "lblFecIVARet";
			this.lblFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblFecIVARet.Text = "IVA Retenido:";
			this.lblFecIVARet.Top = 0.724F;
			this.lblFecIVARet.Width = 2.516F;
			this.textBox108.CanShrink = true;
			this.textBox108.Height = 0.14F;
			this.textBox108.Left = 3.163F;
			this.textBox108.Name = "textBox108";
			this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox108.Text = "Renglones:";
			this.textBox108.Top = 0F;
			this.textBox108.Width = 0.6080002F;
			this.lblFecTotalGlobal.CanShrink = true;
			this.lblFecTotalGlobal.Height = 0.14F;
			this.lblFecTotalGlobal.Left = 2.258F;
			this.lblFecTotalGlobal.Name = "lblFecTotalGlobal";
			this.lblFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblFecTotalGlobal.Text = "Total:";
			this.lblFecTotalGlobal.Top = 0.874F;
			this.lblFecTotalGlobal.Width = 2.516F;
			this.txtRegistrosFec.CanShrink = true;
			this.txtRegistrosFec.DataField = "IdDetalle";
			this.txtRegistrosFec.DistinctField = "IdDetalle";
			this.txtRegistrosFec.Height = 0.14F;
			this.txtRegistrosFec.Left = 3.787F;
			this.txtRegistrosFec.Name = "txtRegistrosFec";
			this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
			this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFec.Text = null;
			this.txtRegistrosFec.Top = 0F;
			this.txtRegistrosFec.Width = 0.3860002F;
			this.txtFecTotalGlobal.CanShrink = true;
			this.txtFecTotalGlobal.DataField = "VentadetalleTotal";
			this.txtFecTotalGlobal.Height = 0.14F;
			this.txtFecTotalGlobal.Left = 6.49F;
			this.txtFecTotalGlobal.Name = "txtFecTotalGlobal";
			this.txtFecTotalGlobal.OutputFormat = resources.GetString("txtFecTotalGlobal.OutputFormat");
			this.txtFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecTotalGlobal.SummaryGroup = "groupHeaderFecha";
			this.txtFecTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtFecTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtFecTotalGlobal.Text = null;
			this.txtFecTotalGlobal.Top = 0.874F;
			this.txtFecTotalGlobal.Width = 1.018F;
			this.txtSubTotalGlobalFec.CanShrink = true;
			this.txtSubTotalGlobalFec.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalFec.Height = 0.14F;
			this.txtSubTotalGlobalFec.Left = 6.49F;
			this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
			this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
			this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
			this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalFec.Text = null;
			this.txtSubTotalGlobalFec.Top = 0F;
			this.txtSubTotalGlobalFec.Width = 1.018F;
			this.lblFecDescGlobal.CanShrink = true;
			this.lblFecDescGlobal.Height = 0.14F;
			this.lblFecDescGlobal.Left = 2.258F;
			this.lblFecDescGlobal.Name = "lblFecDescGlobal";
			this.lblFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblFecDescGlobal.Text = "Descuento Global:";
			this.lblFecDescGlobal.Top = 0.143F;
			this.lblFecDescGlobal.Width = 2.516F;
			this.txtFecDescGlobal.CanShrink = true;
			this.txtFecDescGlobal.Height = 0.14F;
			this.txtFecDescGlobal.Left = 6.66F;
			this.txtFecDescGlobal.Name = "txtFecDescGlobal";
			this.txtFecDescGlobal.OutputFormat = resources.GetString("txtFecDescGlobal.OutputFormat");
			this.txtFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecDescGlobal.Text = null;
			this.txtFecDescGlobal.Top = 0.143F;
			this.txtFecDescGlobal.Width = 0.851F;
			this.textBox107.CanShrink = true;
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 4.215988F;
			this.textBox107.Name = "textBox107";
			this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox107.Text = "Subtotal:";
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.553F;
			this.lblFecExento.CanShrink = true;
			this.lblFecExento.Height = 0.14F;
			this.lblFecExento.Left = 0F;
			this.lblFecExento.Name = "lblFecExento";
			this.lblFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblFecExento.Text = "Subtotal Exento IVA:";
			this.lblFecExento.Top = 1.024F;
			this.lblFecExento.Visible = false;
			this.lblFecExento.Width = 1.198F;
			this.txtFecExento.CanShrink = true;
			this.txtFecExento.Height = 0.14F;
			this.txtFecExento.Left = 1.206F;
			this.txtFecExento.Name = "txtFecExento";
			this.txtFecExento.OutputFormat = resources.GetString("txtFecExento.OutputFormat");
			this.txtFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecExento.Text = null;
			this.txtFecExento.Top = 1.024F;
			this.txtFecExento.Width = 1.02F;
			this.txtFecTasa0.CanShrink = true;
			this.txtFecTasa0.Height = 0.14F;
			this.txtFecTasa0.Left = 3.443F;
			this.txtFecTasa0.Name = "txtFecTasa0";
			this.txtFecTasa0.OutputFormat = resources.GetString("txtFecTasa0.OutputFormat");
			this.txtFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecTasa0.Text = null;
			this.txtFecTasa0.Top = 1.024F;
			this.txtFecTasa0.Width = 1.02F;
			this.txtFecGravado.CanShrink = true;
			this.txtFecGravado.Height = 0.14F;
			this.txtFecGravado.Left = 5.781F;
			this.txtFecGravado.Name = "txtFecGravado";
			this.txtFecGravado.OutputFormat = resources.GetString("txtFecGravado.OutputFormat");
			this.txtFecGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtFecGravado.Text = null;
			this.txtFecGravado.Top = 1.024F;
			this.txtFecGravado.Width = 1.02F;
			this.lblFecIEPSesp.CanShrink = true;
			this.lblFecIEPSesp.Height = 0.14F;
			this.lblFecIEPSesp.Left = 6.834F;
			this.lblFecIEPSesp.Name = "lblFecIEPSesp";
			this.lblFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblFecIEPSesp.Text = "IEPS:";
			this.lblFecIEPSesp.Top = 1.024F;
			this.lblFecIEPSesp.Visible = false;
			this.lblFecIEPSesp.Width = 0.32F;
			this.txtFecIEPSesp.CanShrink = true;
			this.txtFecIEPSesp.Height = 0.14F;
			this.txtFecIEPSesp.Left = 7.169F;
			this.txtFecIEPSesp.Name = "txtFecIEPSesp";
			this.txtFecIEPSesp.OutputFormat = resources.GetString("txtFecIEPSesp.OutputFormat");
			this.txtFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtFecIEPSesp.Text = null;
			this.txtFecIEPSesp.Top = 1.024F;
			this.txtFecIEPSesp.Visible = false;
			this.txtFecIEPSesp.Width = 1.02F;
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 1.951F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox65.Text = "Comprobantes:";
			this.textBox65.Top = 0F;
			this.textBox65.Width = 0.797F;
			this.txtComprobantesFec.CanShrink = true;
			this.txtComprobantesFec.DataField = "IdVenta";
			this.txtComprobantesFec.DistinctField = "IdVenta";
			this.txtComprobantesFec.Height = 0.14F;
			this.txtComprobantesFec.Left = 2.774F;
			this.txtComprobantesFec.Name = "txtComprobantesFec";
			this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
			this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesFec.Text = null;
			this.txtComprobantesFec.Top = 0F;
			this.txtComprobantesFec.Width = 0.373F;
			this.txtCantidadFec.CanShrink = true;
			this.txtCantidadFec.DataField = "VentaDetalleCantidad1";
			this.txtCantidadFec.Height = 0.14F;
			this.txtCantidadFec.Left = 4.875F;
			this.txtCantidadFec.MultiLine = false;
			this.txtCantidadFec.Name = "txtCantidadFec";
			this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
			this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadFec.Text = "123456789012";
			this.txtCantidadFec.Top = 0F;
			this.txtCantidadFec.Width = 0.728F;
			this.lblFecTasa0.CanShrink = true;
			this.lblFecTasa0.Height = 0.14F;
			this.lblFecTasa0.Left = 2.258F;
			this.lblFecTasa0.Name = "lblFecTasa0";
			this.lblFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblFecTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblFecTasa0.Top = 1.024F;
			this.lblFecTasa0.Visible = false;
			this.lblFecTasa0.Width = 1.17F;
			this.lblFecGravadoIVA.CanShrink = true;
			this.lblFecGravadoIVA.Height = 0.14F;
			this.lblFecGravadoIVA.Left = 4.525F;
			this.lblFecGravadoIVA.Name = "lblFecGravadoIVA";
			this.lblFecGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblFecGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblFecGravadoIVA.Top = 1.024F;
			this.lblFecGravadoIVA.Visible = false;
			this.lblFecGravadoIVA.Width = 1.253F;
			this.textBox69.DataField = ".";
			this.textBox69.Height = 0.14F;
			this.textBox69.Left = 7.525001F;
			this.textBox69.Name = "textBox69";
			this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox69.Text = null;
			this.textBox69.Top = 0F;
			this.textBox69.Width = 0.03300017F;
			this.textBox21.DataField = ".";
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 7.525001F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0.434F;
			this.textBox21.Width = 0.03300017F;
			this.textBox23.DataField = ".";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 7.525001F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0.874F;
			this.textBox23.Width = 0.03300017F;
			this.textBox86.DataField = ".";
			this.textBox86.Height = 0.14F;
			this.textBox86.Left = 7.525001F;
			this.textBox86.Name = "textBox86";
			this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			this.textBox86.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox86.Text = null;
			this.textBox86.Top = 0.143F;
			this.textBox86.Width = 0.03300017F;
			this.textBox88.DataField = ".";
			this.textBox88.Height = 0.14F;
			this.textBox88.Left = 7.525001F;
			this.textBox88.Name = "textBox88";
			this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
			this.textBox88.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox88.Text = null;
			this.textBox88.Top = 0.29F;
			this.textBox88.Width = 0.03300017F;
			this.textBox90.DataField = ".";
			this.textBox90.Height = 0.14F;
			this.textBox90.Left = 7.525001F;
			this.textBox90.Name = "textBox90";
			this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
			this.textBox90.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox90.Text = null;
			this.textBox90.Top = 0.582F;
			this.textBox90.Width = 0.03300017F;
			this.textBox91.DataField = ".";
			this.textBox91.Height = 0.14F;
			this.textBox91.Left = 7.525001F;
			this.textBox91.Name = "textBox91";
			this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			this.textBox91.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox91.Text = null;
			this.textBox91.Top = 0.724F;
			this.textBox91.Width = 0.03300017F;
			this.textBox303.CanShrink = true;
			this.textBox303.DataField = "TotalKilosDetalle";
			this.textBox303.Height = 0.14F;
			this.textBox303.Left = 1.415F;
			this.textBox303.Name = "textBox303";
			this.textBox303.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox303.SummaryGroup = "groupHeaderFecha";
			this.textBox303.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox303.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox303.Text = null;
			this.textBox303.Top = 0.202F;
			this.textBox303.Width = 0.813F;
			this.textBox304.CanShrink = true;
			this.textBox304.Height = 0.14F;
			this.textBox304.Left = 0.7440002F;
			this.textBox304.Name = "textBox304";
			this.textBox304.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox304.Text = "Total Kilos:";
			this.textBox304.Top = 0.202F;
			this.textBox304.Width = 0.6479999F;
			this.groupHeaderCliente.Height = 0F;
			this.groupHeaderCliente.Name = "groupHeaderCliente";
			this.groupHeaderCliente.Visible = false;
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox109,
				this.txtCliIVA,
				this.lblCliIVA,
				this.txtCliIEPS,
				this.txtCliISRRet,
				this.lblCliIEPS,
				this.lblCliISRRet,
				this.txtCliIVARet,
				this.lblCliIVARet,
				this.textBox189,
				this.lblCliTotalGlobal,
				this.txtCliTotalGlobal,
				this.txtRegistrosCli,
				this.txtSubTotalGlobalCli,
				this.lblCliDescGlobal,
				this.txtCliDescGlobal,
				this.textBox87,
				this.lblCliExento,
				this.txtCliExento,
				this.txtCliTasa0,
				this.txtCliGravado,
				this.lblCliIEPSesp,
				this.txtCliIEPSesp,
				this.textBox83,
				this.txtComprobantesCli,
				this.txtCantidadCli,
				this.lblCliTasa0,
				this.lblCliGravadoIVA,
				this.textBox59,
				this.textBox17,
				this.textBox18,
				this.textBox78,
				this.textBox79,
				this.textBox82,
				this.textBox84,
				this.textBox299,
				this.textBox300});
			this.groupFooterCliente.Height = 1.164F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Visible = false;
			this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.14F;
			this.textBox109.Left = 0.8290001F;
			this.textBox109.Name = "textBox109";
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox109.Text = "Total Cliente.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 1.087F;
			this.txtCliIVA.CanShrink = true;
			this.txtCliIVA.Height = 0.14F;
			this.txtCliIVA.Left = 6.66F;
			this.txtCliIVA.Name = "txtCliIVA";
			this.txtCliIVA.OutputFormat = resources.GetString("txtCliIVA.OutputFormat");
			this.txtCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliIVA.Text = null;
			this.txtCliIVA.Top = 0.434F;
			this.txtCliIVA.Width = 0.851F;
			this.lblCliIVA.CanShrink = true;
			this.lblCliIVA.Height = 0.14F;
			this.lblCliIVA.Left = 2.258F;
			this.lblCliIVA.Name = "lblCliIVA";
			this.lblCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliIVA.Text = "I.V.A.:";
			this.lblCliIVA.Top = 0.434F;
			this.lblCliIVA.Width = 2.516F;
			this.txtCliIEPS.CanShrink = true;
			this.txtCliIEPS.Height = 0.14F;
			this.txtCliIEPS.Left = 6.66F;
			this.txtCliIEPS.Name = "txtCliIEPS";
			this.txtCliIEPS.OutputFormat = resources.GetString("txtCliIEPS.OutputFormat");
			this.txtCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliIEPS.Text = null;
			this.txtCliIEPS.Top = 0.29F;
			this.txtCliIEPS.Width = 0.851F;
			this.txtCliISRRet.CanShrink = true;
			this.txtCliISRRet.Height = 0.14F;
			this.txtCliISRRet.Left = 6.66F;
			this.txtCliISRRet.Name = "txtCliISRRet";
			this.txtCliISRRet.OutputFormat = resources.GetString("txtCliISRRet.OutputFormat");
			this.txtCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliISRRet.Text = null;
			this.txtCliISRRet.Top = 0.582F;
			this.txtCliISRRet.Width = 0.851F;
			this.lblCliIEPS.CanShrink = true;
			this.lblCliIEPS.Height = 0.14F;
			this.lblCliIEPS.Left = 2.258F;
			this.lblCliIEPS.Name = "lblCliIEPS";
			this.lblCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliIEPS.Text = "I.E.P.S.:";
			this.lblCliIEPS.Top = 0.29F;
			this.lblCliIEPS.Width = 2.516F;
			this.lblCliISRRet.CanShrink = true;
			this.lblCliISRRet.Height = 0.14F;
			this.lblCliISRRet.Left = 2.258F;
			this.lblCliISRRet.Name = "lblCliISRRet";
			this.lblCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliISRRet.Text = "ISR Retenido:";
			this.lblCliISRRet.Top = 0.582F;
			this.lblCliISRRet.Width = 2.516F;
			this.txtCliIVARet.CanShrink = true;
			this.txtCliIVARet.Height = 0.14F;
			this.txtCliIVARet.Left = 6.66F;
			this.txtCliIVARet.Name = "txtCliIVARet";
			this.txtCliIVARet.OutputFormat = resources.GetString("txtCliIVARet.OutputFormat");
			this.txtCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliIVARet.Text = null;
			this.txtCliIVARet.Top = 0.724F;
			this.txtCliIVARet.Width = 0.851F;
			this.lblCliIVARet.CanShrink = true;
			this.lblCliIVARet.Height = 0.14F;
			this.lblCliIVARet.Left = 2.258F;
			this.lblCliIVARet.Name = "lblCliIVARet";
			this.lblCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliIVARet.Text = "IVA Retenido:";
			this.lblCliIVARet.Top = 0.724F;
			this.lblCliIVARet.Width = 2.516F;
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 3.163F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.6080002F;
			this.lblCliTotalGlobal.CanShrink = true;
			this.lblCliTotalGlobal.Height = 0.14F;
			this.lblCliTotalGlobal.Left = 2.258F;
			this.lblCliTotalGlobal.Name = "lblCliTotalGlobal";
			this.lblCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliTotalGlobal.Text = "Total:";
			this.lblCliTotalGlobal.Top = 0.874F;
			this.lblCliTotalGlobal.Width = 2.516F;
			this.txtCliTotalGlobal.CanShrink = true;
			this.txtCliTotalGlobal.DataField = "VentadetalleTotal";
			this.txtCliTotalGlobal.Height = 0.14F;
			this.txtCliTotalGlobal.Left = 6.49F;
			this.txtCliTotalGlobal.Name = "txtCliTotalGlobal";
			this.txtCliTotalGlobal.OutputFormat = resources.GetString("txtCliTotalGlobal.OutputFormat");
			this.txtCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliTotalGlobal.SummaryGroup = "groupHeaderCliente";
			this.txtCliTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliTotalGlobal.Text = null;
			this.txtCliTotalGlobal.Top = 0.874F;
			this.txtCliTotalGlobal.Width = 1.018F;
			this.txtRegistrosCli.CanShrink = true;
			this.txtRegistrosCli.DataField = "IdDetalle";
			this.txtRegistrosCli.DistinctField = "IdDetalle";
			this.txtRegistrosCli.Height = 0.14F;
			this.txtRegistrosCli.Left = 3.787F;
			this.txtRegistrosCli.Name = "txtRegistrosCli";
			this.txtRegistrosCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCli.SummaryGroup = "groupHeaderCliente";
			this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCli.Text = null;
			this.txtRegistrosCli.Top = 0F;
			this.txtRegistrosCli.Width = 0.3860002F;
			this.txtSubTotalGlobalCli.CanShrink = true;
			this.txtSubTotalGlobalCli.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalCli.Height = 0.14F;
			this.txtSubTotalGlobalCli.Left = 6.49F;
			this.txtSubTotalGlobalCli.Name = "txtSubTotalGlobalCli";
			this.txtSubTotalGlobalCli.OutputFormat = resources.GetString("txtSubTotalGlobalCli.OutputFormat");
			this.txtSubTotalGlobalCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtSubTotalGlobalCli.SummaryGroup = "groupHeaderCliente";
			this.txtSubTotalGlobalCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalCli.Text = null;
			this.txtSubTotalGlobalCli.Top = 0F;
			this.txtSubTotalGlobalCli.Width = 1.018F;
			this.lblCliDescGlobal.CanShrink = true;
			this.lblCliDescGlobal.Height = 0.14F;
			this.lblCliDescGlobal.Left = 2.258F;
			this.lblCliDescGlobal.Name = "lblCliDescGlobal";
			this.lblCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.lblCliDescGlobal.Text = "Descuento Global:";
			this.lblCliDescGlobal.Top = 0.143F;
			this.lblCliDescGlobal.Width = 2.516F;
			this.txtCliDescGlobal.CanShrink = true;
			this.txtCliDescGlobal.Height = 0.14F;
			this.txtCliDescGlobal.Left = 6.66F;
			this.txtCliDescGlobal.Name = "txtCliDescGlobal";
			this.txtCliDescGlobal.OutputFormat = resources.GetString("txtCliDescGlobal.OutputFormat");
			this.txtCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliDescGlobal.Text = null;
			this.txtCliDescGlobal.Top = 0.143F;
			this.txtCliDescGlobal.Width = 0.851F;
			this.textBox87.CanShrink = true;
			this.textBox87.Height = 0.14F;
			this.textBox87.Left = 4.215988F;
			this.textBox87.Name = "textBox87";
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.textBox87.Text = "Subtotal:";
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.553F;
			this.lblCliExento.CanShrink = true;
			this.lblCliExento.Height = 0.14F;
			this.lblCliExento.Left = 0F;
			this.lblCliExento.Name = "lblCliExento";
			this.lblCliExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblCliExento.Text = "Subtotal Exento IVA:";
			this.lblCliExento.Top = 1.024F;
			this.lblCliExento.Visible = false;
			this.lblCliExento.Width = 1.198F;
			this.txtCliExento.CanShrink = true;
			this.txtCliExento.Height = 0.14F;
			this.txtCliExento.Left = 1.206F;
			this.txtCliExento.Name = "txtCliExento";
			this.txtCliExento.OutputFormat = resources.GetString("txtCliExento.OutputFormat");
			this.txtCliExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliExento.Text = null;
			this.txtCliExento.Top = 1.024F;
			this.txtCliExento.Width = 1.02F;
			this.txtCliTasa0.CanShrink = true;
			this.txtCliTasa0.Height = 0.14F;
			this.txtCliTasa0.Left = 3.443F;
			this.txtCliTasa0.Name = "txtCliTasa0";
			this.txtCliTasa0.OutputFormat = resources.GetString("txtCliTasa0.OutputFormat");
			this.txtCliTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliTasa0.Text = null;
			this.txtCliTasa0.Top = 1.024F;
			this.txtCliTasa0.Width = 1.02F;
			this.txtCliGravado.CanShrink = true;
			this.txtCliGravado.Height = 0.14F;
			this.txtCliGravado.Left = 5.781F;
			this.txtCliGravado.Name = "txtCliGravado";
			this.txtCliGravado.OutputFormat = resources.GetString("txtCliGravado.OutputFormat");
			this.txtCliGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtCliGravado.Text = null;
			this.txtCliGravado.Top = 1.024F;
			this.txtCliGravado.Width = 1.02F;
			this.lblCliIEPSesp.CanShrink = true;
			this.lblCliIEPSesp.Height = 0.14F;
			this.lblCliIEPSesp.Left = 6.834F;
			this.lblCliIEPSesp.Name = "lblCliIEPSesp";
			this.lblCliIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblCliIEPSesp.Text = "IEPS:";
			this.lblCliIEPSesp.Top = 1.024F;
			this.lblCliIEPSesp.Width = 0.32F;
			this.txtCliIEPSesp.CanShrink = true;
			this.txtCliIEPSesp.Height = 0.14F;
			this.txtCliIEPSesp.Left = 7.169F;
			this.txtCliIEPSesp.Name = "txtCliIEPSesp";
			this.txtCliIEPSesp.OutputFormat = resources.GetString("txtCliIEPSesp.OutputFormat");
			this.txtCliIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtCliIEPSesp.Text = null;
			this.txtCliIEPSesp.Top = 1.024F;
			this.txtCliIEPSesp.Width = 1.02F;
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 1.951F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox83.Text = "Comprobantes:";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.797F;
			this.txtComprobantesCli.CanShrink = true;
			this.txtComprobantesCli.DataField = "IdVenta";
			this.txtComprobantesCli.DistinctField = "IdVenta";
			this.txtComprobantesCli.Height = 0.14F;
			this.txtComprobantesCli.Left = 2.774F;
			this.txtComprobantesCli.Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.373F;
			this.txtCantidadCli.CanShrink = true;
			this.txtCantidadCli.DataField = "VentaDetalleCantidad1";
			this.txtCantidadCli.Height = 0.14F;
			this.txtCantidadCli.Left = 4.875F;
			this.txtCantidadCli.MultiLine = false;
			this.txtCantidadCli.Name = "txtCantidadCli";
			this.txtCantidadCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.txtCantidadCli.SummaryGroup = "groupHeaderCliente";
			this.txtCantidadCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadCli.Text = "123456789012";
			this.txtCantidadCli.Top = 0F;
			this.txtCantidadCli.Width = 0.728F;
			this.lblCliTasa0.CanShrink = true;
			this.lblCliTasa0.Height = 0.14F;
			this.lblCliTasa0.Left = 2.258F;
			this.lblCliTasa0.Name = "lblCliTasa0";
			this.lblCliTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblCliTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblCliTasa0.Top = 1.024F;
			this.lblCliTasa0.Visible = false;
			this.lblCliTasa0.Width = 1.17F;
			this.lblCliGravadoIVA.CanShrink = true;
			this.lblCliGravadoIVA.Height = 0.14F;
			this.lblCliGravadoIVA.Left = 4.525F;
			this.lblCliGravadoIVA.Name = "lblCliGravadoIVA";
			this.lblCliGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.lblCliGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblCliGravadoIVA.Top = 1.024F;
			this.lblCliGravadoIVA.Visible = false;
			this.lblCliGravadoIVA.Width = 1.253F;
			this.textBox59.DataField = ".";
			this.textBox59.Height = 0.14F;
			this.textBox59.Left = 7.525001F;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox59.Text = null;
			this.textBox59.Top = 0F;
			this.textBox59.Width = 0.03300017F;
			this.textBox17.DataField = ".";
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 7.525001F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox17.Text = null;
			this.textBox17.Top = 0.434F;
			this.textBox17.Width = 0.03300017F;
			this.textBox18.DataField = ".";
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 7.525001F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox18.Text = null;
			this.textBox18.Top = 0.874F;
			this.textBox18.Width = 0.03300017F;
			this.textBox78.DataField = ".";
			this.textBox78.Height = 0.14F;
			this.textBox78.Left = 7.525001F;
			this.textBox78.Name = "textBox78";
			this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
			this.textBox78.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox78.Text = null;
			this.textBox78.Top = 0.143F;
			this.textBox78.Width = 0.03300017F;
			this.textBox79.DataField = ".";
			this.textBox79.Height = 0.14F;
			this.textBox79.Left = 7.525001F;
			this.textBox79.Name = "textBox79";
			this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
			this.textBox79.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox79.Text = null;
			this.textBox79.Top = 0.29F;
			this.textBox79.Width = 0.03300017F;
			this.textBox82.DataField = ".";
			this.textBox82.Height = 0.14F;
			this.textBox82.Left = 7.525001F;
			this.textBox82.Name = "textBox82";
			this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
			this.textBox82.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox82.Text = null;
			this.textBox82.Top = 0.582F;
			this.textBox82.Width = 0.03300017F;
			this.textBox84.DataField = ".";
			this.textBox84.Height = 0.14F;
			this.textBox84.Left = 7.525001F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox84.Text = null;
			this.textBox84.Top = 0.724F;
			this.textBox84.Width = 0.03300017F;
			this.textBox299.CanShrink = true;
			this.textBox299.DataField = "TotalKilosDetalle";
			this.textBox299.Height = 0.14F;
			this.textBox299.Left = 1.415F;
			this.textBox299.Name = "textBox299";
			this.textBox299.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox299.SummaryGroup = "groupHeaderCliente";
			this.textBox299.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox299.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox299.Text = null;
			this.textBox299.Top = 0.202F;
			this.textBox299.Width = 0.813F;
			this.textBox300.CanShrink = true;
			this.textBox300.Height = 0.14F;
			this.textBox300.Left = 0.7440002F;
			this.textBox300.Name = "textBox300";
			this.textBox300.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox300.Text = "Total Kilos:";
			this.textBox300.Top = 0.202F;
			this.textBox300.Width = 0.6479999F;
			this.groupHeaderVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox120,
				this.textBox119,
				this.textBox129,
				this.textBox114});
			this.groupHeaderVendedor.Height = 0.14F;
			this.groupHeaderVendedor.Name = "groupHeaderVendedor";
			this.groupHeaderVendedor.Visible = false;
			this.textBox120.DataField = "VentaVendedorNombre";
			this.textBox120.Height = 0.14F;
			this.textBox120.Left = 1.362F;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 6.98F;
			this.textBox119.DataField = "VentaVendedorClave";
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 0.854F;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.443F;
			this.textBox129.DataField = "SucursalClave";
			this.textBox129.Height = 0.14F;
			this.textBox129.Left = 0.29F;
			this.textBox129.Name = "textBox129";
			this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
			this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox129.Text = null;
			this.textBox129.Top = 0F;
			this.textBox129.Width = 0.24F;
			this.textBox114.DataField = "EmpresaClave";
			this.textBox114.Height = 0.14F;
			this.textBox114.Left = 0F;
			this.textBox114.MultiLine = false;
			this.textBox114.Name = "textBox114";
			this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
			this.textBox114.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox114.Text = null;
			this.textBox114.Top = 0F;
			this.textBox114.Width = 0.28F;
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox201,
				this.txtVenIVA,
				this.lblVenIVA,
				this.txtVenIEPS,
				this.txtVenISRRet,
				this.lblVenIEPS,
				this.lblVenISRRet,
				this.txtVenIVARet,
				this.lblVenIVARet,
				this.textBox227,
				this.lblVenTotalGlobal,
				this.txtVenTotalGlobal,
				this.txtRegistrosVen,
				this.txtSubTotalGlobalVen,
				this.textBox70,
				this.lblVenDescGlobal,
				this.txtVenDescGlobal,
				this.lblVenExento,
				this.txtVenExento,
				this.txtVenTasa0,
				this.txtVenGravado,
				this.lblVenIEPSesp,
				this.txtVenIEPSesp,
				this.textBox81,
				this.txtComprobantesVen,
				this.txtCantidadVen,
				this.lblVenTasa0,
				this.lblVenGravadoIVA,
				this.textBox39,
				this.textBox15,
				this.textBox16,
				this.textBox73,
				this.textBox75,
				this.textBox76,
				this.textBox77,
				this.textBox297,
				this.textBox298});
			this.groupFooterVendedor.Height = 1.164F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Visible = false;
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			this.textBox201.CanShrink = true;
			this.textBox201.Height = 0.14F;
			this.textBox201.Left = 0.8290001F;
			this.textBox201.Name = "textBox201";
			this.textBox201.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox201.Text = "Total Vendedor.";
			this.textBox201.Top = 0F;
			this.textBox201.Width = 1.087F;
			this.txtVenIVA.CanShrink = true;
			this.txtVenIVA.Height = 0.14F;
			this.txtVenIVA.Left = 6.66F;
			this.txtVenIVA.Name = "txtVenIVA";
			this.txtVenIVA.OutputFormat = resources.GetString("txtVenIVA.OutputFormat");
			this.txtVenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
			this.txtVenIVA.Text = null;
			this.txtVenIVA.Top = 0.434F;
			this.txtVenIVA.Width = 0.851F;
			this.lblVenIVA.CanShrink = true;
			this.lblVenIVA.Height = 0.14F;
		}
	}
}
