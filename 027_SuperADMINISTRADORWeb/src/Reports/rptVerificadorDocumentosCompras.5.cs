/*
 * Configures report footer controls, binding company and date subtotals, distinct counts and
 * formats from resources.
 */
using System;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using NHibernate.Linq;
using DataDynamics.ActiveReports.Document;
using System.Resources;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Count fields use DCount on IdCompra or IdDetalle, so repeated rows count once per group.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosCompras));
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.127F;
            this.txtEmpIVA.CanShrink = true;
            this.txtEmpIVA.Height = 0.14F;
            this.txtEmpIVA.Left = 7.003F;
            this.txtEmpIVA.Name = "txtEmpIVA";
            this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
            this.txtEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIVA.SummaryGroup = "groupEmpresa";
            this.txtEmpIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpIVA.Text = null;
            this.txtEmpIVA.Top = 0.434F;
            this.txtEmpIVA.Width = 0.851F;
            this.lblEmpIVA.CanShrink = true;
            this.lblEmpIVA.Height = 0.14F;
            this.lblEmpIVA.Left = 3.68F;
            this.lblEmpIVA.Name = "lblEmpIVA";
            this.lblEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIVA.Text = "I.V.A.:";
            this.lblEmpIVA.Top = 0.434F;
            this.lblEmpIVA.Width = 1.376F;
            this.txtEmpIEPS.CanShrink = true;
            this.txtEmpIEPS.Height = 0.14F;
            this.txtEmpIEPS.Left = 7.003F;
            this.txtEmpIEPS.Name = "txtEmpIEPS";
            this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
            this.txtEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIEPS.Text = null;
            this.txtEmpIEPS.Top = 0.29F;
            this.txtEmpIEPS.Width = 0.851F;
            this.txtEmpISRRet.CanShrink = true;
            this.txtEmpISRRet.Height = 0.14F;
            this.txtEmpISRRet.Left = 7.003F;
            this.txtEmpISRRet.Name = "txtEmpISRRet";
            this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
            this.txtEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpISRRet.Text = null;
            this.txtEmpISRRet.Top = 0.582F;
            this.txtEmpISRRet.Width = 0.851F;
            this.lblEmpIEPS.CanShrink = true;
            this.lblEmpIEPS.Height = 0.14F;
            this.lblEmpIEPS.Left = 3.68F;
            this.lblEmpIEPS.Name = "lblEmpIEPS";
            this.lblEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIEPS.Text = "I.E.P.S.:";
            this.lblEmpIEPS.Top = 0.29F;
            this.lblEmpIEPS.Width = 1.376F;
            this.lblEmpISRRet.CanShrink = true;
            this.lblEmpISRRet.Height = 0.14F;
            this.lblEmpISRRet.Left = 3.68F;
            this.lblEmpISRRet.Name = "lblEmpISRRet";
            this.lblEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpISRRet.Text = "ISR Retenido:";
            this.lblEmpISRRet.Top = 0.582F;
            this.lblEmpISRRet.Width = 1.376F;
            this.txtEmpIVARet.CanShrink = true;
            this.txtEmpIVARet.Height = 0.14F;
            this.txtEmpIVARet.Left = 7.003F;
            this.txtEmpIVARet.Name = "txtEmpIVARet";
            this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
            this.txtEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIVARet.Text = null;
            this.txtEmpIVARet.Top = 0.724F;
            this.txtEmpIVARet.Width = 0.851F;
            this.lblEmpIVARet.CanShrink = true;
            this.lblEmpIVARet.Height = 0.14F;
            this.lblEmpIVARet.Left = 3.68F;
            this.lblEmpIVARet.Name = "lblEmpIVARet";
            this.lblEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpIVARet.Text = "IVA Retenido:";
            this.lblEmpIVARet.Top = 0.724F;
            this.lblEmpIVARet.Width = 1.376F;
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.14F;
            this.textBox455.Left = 3.163F;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0F;
            this.textBox455.Width = 0.628F;
            this.lblEmpTotalGlobal.CanShrink = true;
            this.lblEmpTotalGlobal.Height = 0.14F;
            this.lblEmpTotalGlobal.Left = 3.68F;
            this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
            this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpTotalGlobal.Text = "Total:";
            this.lblEmpTotalGlobal.Top = 0.8740001F;
            this.lblEmpTotalGlobal.Width = 1.376F;
            this.txtEmpTotalGlobal.CanShrink = true;
            this.txtEmpTotalGlobal.DataField = "TotalProrra";
            this.txtEmpTotalGlobal.Height = 0.14F;
            this.txtEmpTotalGlobal.Left = 6.833F;
            this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
            this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
            this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpTotalGlobal.Text = null;
            this.txtEmpTotalGlobal.Top = 0.8740001F;
            this.txtEmpTotalGlobal.Width = 1.018F;
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.14F;
            this.txtRegistrosEmp.Left = 3.817F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.386F;
            this.txtSubTotalGlobalEmp.CanShrink = true;
            this.txtSubTotalGlobalEmp.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalEmp.Height = 0.14F;
            this.txtSubTotalGlobalEmp.Left = 6.833F;
            this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
            this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
            this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
            this.txtSubTotalGlobalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalEmp.Text = null;
            this.txtSubTotalGlobalEmp.Top = 2.980232E-08F;
            this.txtSubTotalGlobalEmp.Width = 1.018F;
            this.lblEmpDescGlobal.CanShrink = true;
            this.lblEmpDescGlobal.Height = 0.14F;
            this.lblEmpDescGlobal.Left = 3.68F;
            this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
            this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblEmpDescGlobal.Text = "Descuento Global:";
            this.lblEmpDescGlobal.Top = 0.143F;
            this.lblEmpDescGlobal.Width = 1.376F;
            this.txtEmpDescGlobal.CanShrink = true;
            this.txtEmpDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtEmpDescGlobal.Height = 0.14F;
            this.txtEmpDescGlobal.Left = 7.003F;
            this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
            this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
            this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpDescGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpDescGlobal.Text = null;
            this.txtEmpDescGlobal.Top = 0.143F;
            this.txtEmpDescGlobal.Width = 0.851F;
            this.textBox145.CanShrink = true;
            this.textBox145.Height = 0.14F;
            this.textBox145.Left = 4.503F;
            this.textBox145.Name = "textBox145";
            this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox145.Text = "Subtotal:";
            this.textBox145.Top = 0F;
            this.textBox145.Width = 0.553F;
            this.lblEmpExento.CanShrink = true;
            this.lblEmpExento.Height = 0.14F;
            this.lblEmpExento.Left = 0F;
            this.lblEmpExento.Name = "lblEmpExento";
            this.lblEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpExento.Text = "Subtotal Exento IVA:";
            this.lblEmpExento.Top = 1.024F;
            this.lblEmpExento.Visible = false;
            this.lblEmpExento.Width = 1.188F;
            this.txtEmpExento.CanShrink = true;
            this.txtEmpExento.Height = 0.14F;
            this.txtEmpExento.Left = 1.206F;
            this.txtEmpExento.Name = "txtEmpExento";
            this.txtEmpExento.OutputFormat = resources.GetString("txtEmpExento.OutputFormat");
            this.txtEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpExento.Text = null;
            this.txtEmpExento.Top = 1.024F;
            this.txtEmpExento.Width = 1.02F;
            this.txtEmpTasa0.CanShrink = true;
            this.txtEmpTasa0.Height = 0.14F;
            this.txtEmpTasa0.Left = 3.397F;
            this.txtEmpTasa0.Name = "txtEmpTasa0";
            this.txtEmpTasa0.OutputFormat = resources.GetString("txtEmpTasa0.OutputFormat");
            this.txtEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpTasa0.Text = null;
            this.txtEmpTasa0.Top = 1.024F;
            this.txtEmpTasa0.Width = 1.09F;
            this.txtEmpGravado.CanShrink = true;
            this.txtEmpGravado.Height = 0.14F;
            this.txtEmpGravado.Left = 5.867F;
            this.txtEmpGravado.Name = "txtEmpGravado";
            this.txtEmpGravado.OutputFormat = resources.GetString("txtEmpGravado.OutputFormat");
            this.txtEmpGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpGravado.Text = null;
            this.txtEmpGravado.Top = 1.024F;
            this.txtEmpGravado.Width = 0.8640003F;
            this.lblEmpIEPSesp.CanShrink = true;
            this.lblEmpIEPSesp.Height = 0.14F;
            this.lblEmpIEPSesp.Left = 6.834F;
            this.lblEmpIEPSesp.Name = "lblEmpIEPSesp";
            this.lblEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpIEPSesp.Text = "IEPS:";
            this.lblEmpIEPSesp.Top = 1.024F;
            this.lblEmpIEPSesp.Visible = false;
            this.lblEmpIEPSesp.Width = 0.31F;
            this.txtEmpIEPSesp.CanShrink = true;
            this.txtEmpIEPSesp.Height = 0.14F;
            this.txtEmpIEPSesp.Left = 7.169F;
            this.txtEmpIEPSesp.Name = "txtEmpIEPSesp";
            this.txtEmpIEPSesp.OutputFormat = resources.GetString("txtEmpIEPSesp.OutputFormat");
            this.txtEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpIEPSesp.Text = null;
            this.txtEmpIEPSesp.Top = 1.024F;
            this.txtEmpIEPSesp.Visible = false;
            this.txtEmpIEPSesp.Width = 1.02F;
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.233F;
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 2.001F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.869F;
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdCompra";
            this.txtComprobantesEmp.DistinctField = "IdCompra";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 2.874F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.2730001F;
            this.txtCantidadEmp.CanShrink = true;
            this.txtCantidadEmp.DataField = "CompraDetalleCantidad1";
            this.txtCantidadEmp.Height = 0.14F;
            this.txtCantidadEmp.Left = 5.139F;
            this.txtCantidadEmp.MultiLine = false;
            this.txtCantidadEmp.Name = "txtCantidadEmp";
            this.txtCantidadEmp.OutputFormat = resources.GetString("txtCantidadEmp.OutputFormat");
            this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
            this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEmp.Text = "123456789012";
            this.txtCantidadEmp.Top = 0F;
            this.txtCantidadEmp.Width = 0.6989998F;
            this.lblEmpTasa0.CanShrink = true;
            this.lblEmpTasa0.Height = 0.14F;
            this.lblEmpTasa0.Left = 2.258F;
            this.lblEmpTasa0.Name = "lblEmpTasa0";
            this.lblEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblEmpTasa0.Top = 1.024F;
            this.lblEmpTasa0.Visible = false;
            this.lblEmpTasa0.Width = 1.12F;
            this.lblEmpGravadoIVA.CanShrink = true;
            this.lblEmpGravadoIVA.Height = 0.14F;
            this.lblEmpGravadoIVA.Left = 4.503F;
            this.lblEmpGravadoIVA.Name = "lblEmpGravadoIVA";
            this.lblEmpGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblEmpGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblEmpGravadoIVA.Top = 1.024F;
            this.lblEmpGravadoIVA.Visible = false;
            this.lblEmpGravadoIVA.Width = 1.335F;
            this.textBox96.CanGrow = false;
            this.textBox96.DataField = ".";
            this.textBox96.Height = 0.14F;
            this.textBox96.Left = 7.958F;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Width = 0.08300035F;
            this.textBox99.CanGrow = false;
            this.textBox99.DataField = ".";
            this.textBox99.Height = 0.14F;
            this.textBox99.Left = 7.958F;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox99.Text = null;
            this.textBox99.Top = 0.143F;
            this.textBox99.Width = 0.08300035F;
            this.textBox100.CanGrow = false;
            this.textBox100.DataField = ".";
            this.textBox100.Height = 0.14F;
            this.textBox100.Left = 7.958F;
            this.textBox100.Name = "textBox100";
            this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
            this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox100.Text = null;
            this.textBox100.Top = 0.29F;
            this.textBox100.Width = 0.08300035F;
            this.textBox101.CanGrow = false;
            this.textBox101.DataField = ".";
            this.textBox101.Height = 0.14F;
            this.textBox101.Left = 7.958F;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0.434F;
            this.textBox101.Width = 0.08300035F;
            this.textBox102.CanGrow = false;
            this.textBox102.DataField = ".";
            this.textBox102.Height = 0.14F;
            this.textBox102.Left = 7.958F;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0.582F;
            this.textBox102.Width = 0.08300035F;
            this.textBox103.CanGrow = false;
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.14F;
            this.textBox103.Left = 7.958F;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0.724F;
            this.textBox103.Width = 0.08300035F;
            this.textBox104.CanGrow = false;
            this.textBox104.DataField = ".";
            this.textBox104.Height = 0.14F;
            this.textBox104.Left = 7.958F;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0.8740001F;
            this.textBox104.Width = 0.08300035F;
            this.textBox127.CanShrink = true;
            this.textBox127.DataField = "TotalKilos";
            this.textBox127.Height = 0.13F;
            this.textBox127.Left = 2.001F;
            this.textBox127.MultiLine = false;
            this.textBox127.Name = "textBox127";
            this.textBox127.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
                "rtical-align: middle; ddo-char-set: 1";
            this.textBox127.SummaryGroup = "groupEmpresa";
            this.textBox127.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox127.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox127.Text = "123456789012";
            this.textBox127.Top = 0.29F;
            this.textBox127.Width = 0.869F;
            this.textBox128.CanShrink = true;
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 1.318F;
            this.textBox128.Name = "textBox128";
            this.textBox128.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox128.Text = "Total Kilos:";
            this.textBox128.Top = 0.29F;
            this.textBox128.Width = 0.6580001F;
            this.textBox183.CanShrink = true;
            this.textBox183.Height = 0.14F;
            this.textBox183.Left = 2.001F;
            this.textBox183.Name = "textBox183";
            this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
            this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox183.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox183.SummaryGroup = "groupEmpresa";
            this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox183.Text = null;
            this.textBox183.Top = 0.434F;
            this.textBox183.Visible = false;
            this.textBox183.Width = 0.869F;
            this.textBox184.CanShrink = true;
            this.textBox184.Height = 0.14F;
            this.textBox184.Left = 1.019F;
            this.textBox184.Name = "textBox184";
            this.textBox184.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox184.Text = "Costo Promedio:";
            this.textBox184.Top = 0.434F;
            this.textBox184.Visible = false;
            this.textBox184.Width = 0.958F;
            this.groupHeaderFecha.Height = 0F;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            this.groupHeaderFecha.Visible = false;
            this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox74,
            this.txtFecIVA,
            this.lblFecIVA,
            this.txtFecIEPS,
            this.txtFecISRRet,
            this.lblFecIEPS,
            this.lblFecISRRet,
            this.txtFecIVARet,
            this.lblFecIVARet,
            this.textBox108,
            this.lblFecTotalGlobal,
            this.txtRegistrosFec,
            this.txtFecTotalGlobal,
            this.txtSubTotalGlobalFec,
            this.lblFecDescGlobal,
            this.txtFecDescGlobal,
            this.textBox107,
            this.lblFecExento,
            this.txtFecExento,
            this.txtFecTasa0,
            this.txtFecGravado,
            this.lblFecIEPSesp,
            this.txtFecIEPSesp,
            this.textBox65,
            this.txtComprobantesFec,
            this.txtCantidadFec,
            this.lblFecTasa0,
            this.lblFecGravadoIVA,
            this.textBox75,
            this.textBox76,
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox82,
            this.textBox123,
            this.textBox124});
            this.groupFooterFecha.Height = 1.164F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 0.829F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox74.Text = "Total Fecha.";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 1.147F;
            this.txtFecIVA.CanShrink = true;
            this.txtFecIVA.Height = 0.14F;
            this.txtFecIVA.Left = 7.003F;
            this.txtFecIVA.Name = "txtFecIVA";
            this.txtFecIVA.OutputFormat = resources.GetString("txtFecIVA.OutputFormat");
            this.txtFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIVA.SummaryGroup = "groupHeaderFecha";
            this.txtFecIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecIVA.Text = null;
            this.txtFecIVA.Top = 0.434F;
            this.txtFecIVA.Width = 0.851F;
            this.lblFecIVA.CanShrink = true;
            this.lblFecIVA.Height = 0.14F;
            this.lblFecIVA.Left = 3.68F;
            this.lblFecIVA.Name = "lblFecIVA";
            this.lblFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIVA.Text = "I.V.A.:";
            this.lblFecIVA.Top = 0.434F;
            this.lblFecIVA.Width = 1.376F;
            this.txtFecIEPS.CanShrink = true;
            this.txtFecIEPS.Height = 0.14F;
            this.txtFecIEPS.Left = 7.003F;
            this.txtFecIEPS.Name = "txtFecIEPS";
            this.txtFecIEPS.OutputFormat = resources.GetString("txtFecIEPS.OutputFormat");
            this.txtFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIEPS.Text = null;
            this.txtFecIEPS.Top = 0.29F;
            this.txtFecIEPS.Width = 0.851F;
            this.txtFecISRRet.CanShrink = true;
            this.txtFecISRRet.Height = 0.14F;
            this.txtFecISRRet.Left = 7.003F;
            this.txtFecISRRet.Name = "txtFecISRRet";
            this.txtFecISRRet.OutputFormat = resources.GetString("txtFecISRRet.OutputFormat");
            this.txtFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecISRRet.Text = null;
            this.txtFecISRRet.Top = 0.582F;
            this.txtFecISRRet.Width = 0.851F;
            this.lblFecIEPS.CanShrink = true;
            this.lblFecIEPS.Height = 0.14F;
            this.lblFecIEPS.Left = 3.68F;
            this.lblFecIEPS.Name = "lblFecIEPS";
            this.lblFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIEPS.Text = "I.E.P.S.:";
            this.lblFecIEPS.Top = 0.29F;
            this.lblFecIEPS.Width = 1.376F;
            this.lblFecISRRet.CanShrink = true;
            this.lblFecISRRet.Height = 0.14F;
            this.lblFecISRRet.Left = 3.68F;
            this.lblFecISRRet.Name = "lblFecISRRet";
            this.lblFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecISRRet.Text = "ISR Retenido:";
            this.lblFecISRRet.Top = 0.582F;
            this.lblFecISRRet.Width = 1.376F;
            this.txtFecIVARet.CanShrink = true;
            this.txtFecIVARet.Height = 0.14F;
            this.txtFecIVARet.Left = 7.003F;
            this.txtFecIVARet.Name = "txtFecIVARet";
            this.txtFecIVARet.OutputFormat = resources.GetString("txtFecIVARet.OutputFormat");
            this.txtFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIVARet.Text = null;
            this.txtFecIVARet.Top = 0.724F;
            this.txtFecIVARet.Width = 0.851F;
            this.lblFecIVARet.CanShrink = true;
            this.lblFecIVARet.Height = 0.14F;
            this.lblFecIVARet.Left = 3.68F;
            this.lblFecIVARet.Name = "lblFecIVARet";
            this.lblFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecIVARet.Text = "IVA Retenido:";
            this.lblFecIVARet.Top = 0.724F;
            this.lblFecIVARet.Width = 1.376F;
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.14F;
            this.textBox108.Left = 3.163F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox108.Text = "Renglones:";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 0.628F;
            this.lblFecTotalGlobal.CanShrink = true;
            this.lblFecTotalGlobal.Height = 0.14F;
            this.lblFecTotalGlobal.Left = 3.68F;
            this.lblFecTotalGlobal.Name = "lblFecTotalGlobal";
            this.lblFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFecTotalGlobal.Text = "Total:";
            this.lblFecTotalGlobal.Top = 0.874F;
            this.lblFecTotalGlobal.Width = 1.376F;
            this.txtRegistrosFec.CanShrink = true;
            this.txtRegistrosFec.DataField = "IdDetalle";
            this.txtRegistrosFec.DistinctField = "IdDetalle";
            this.txtRegistrosFec.Height = 0.14F;
            this.txtRegistrosFec.Left = 3.817F;
            this.txtRegistrosFec.Name = "txtRegistrosFec";
            this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
            this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFec.Text = null;
            this.txtRegistrosFec.Top = 0F;
            this.txtRegistrosFec.Width = 0.386F;
            this.txtFecTotalGlobal.CanShrink = true;
            this.txtFecTotalGlobal.DataField = "TotalProrra";
            this.txtFecTotalGlobal.Height = 0.14F;
            this.txtFecTotalGlobal.Left = 6.833F;
            this.txtFecTotalGlobal.Name = "txtFecTotalGlobal";
            this.txtFecTotalGlobal.OutputFormat = resources.GetString("txtFecTotalGlobal.OutputFormat");
            this.txtFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFecTotalGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecTotalGlobal.Text = null;
            this.txtFecTotalGlobal.Top = 0.8740001F;
            this.txtFecTotalGlobal.Width = 1.018F;
            this.txtSubTotalGlobalFec.CanShrink = true;
            this.txtSubTotalGlobalFec.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalFec.Height = 0.14F;
            this.txtSubTotalGlobalFec.Left = 6.833F;
            this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
            this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
            this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
            this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFec.Text = null;
            this.txtSubTotalGlobalFec.Top = 2.980232E-08F;
            this.txtSubTotalGlobalFec.Width = 1.018F;
            this.lblFecDescGlobal.CanShrink = true;
            this.lblFecDescGlobal.Height = 0.14F;
            this.lblFecDescGlobal.Left = 3.68F;
            this.lblFecDescGlobal.Name = "lblFecDescGlobal";
            this.lblFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblFecDescGlobal.Text = "Descuento Global:";
            this.lblFecDescGlobal.Top = 0.143F;
            this.lblFecDescGlobal.Width = 1.376F;
            this.txtFecDescGlobal.CanShrink = true;
            this.txtFecDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtFecDescGlobal.Height = 0.14F;
            this.txtFecDescGlobal.Left = 7.003F;
            this.txtFecDescGlobal.Name = "txtFecDescGlobal";
            this.txtFecDescGlobal.OutputFormat = resources.GetString("txtFecDescGlobal.OutputFormat");
            this.txtFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFecDescGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecDescGlobal.Text = null;
            this.txtFecDescGlobal.Top = 0.143F;
            this.txtFecDescGlobal.Width = 0.851F;
            this.textBox107.CanShrink = true;
            this.textBox107.Height = 0.14F;
            this.textBox107.Left = 4.503F;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox107.Text = "Subtotal:";
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.553F;
            this.lblFecExento.CanShrink = true;
            this.lblFecExento.Height = 0.14F;
            this.lblFecExento.Left = 0F;
            this.lblFecExento.Name = "lblFecExento";
            this.lblFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecExento.Text = "Subtotal Exento IVA:";
            this.lblFecExento.Top = 1.024F;
            this.lblFecExento.Visible = false;
            this.lblFecExento.Width = 1.188F;
            this.txtFecExento.CanShrink = true;
            this.txtFecExento.Height = 0.14F;
            this.txtFecExento.Left = 1.206F;
            this.txtFecExento.Name = "txtFecExento";
            this.txtFecExento.OutputFormat = resources.GetString("txtFecExento.OutputFormat");
            this.txtFecExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecExento.Text = null;
            this.txtFecExento.Top = 1.024F;
            this.txtFecExento.Width = 1.02F;
            this.txtFecTasa0.CanShrink = true;
            this.txtFecTasa0.Height = 0.14F;
            this.txtFecTasa0.Left = 3.397F;
            this.txtFecTasa0.Name = "txtFecTasa0";
            this.txtFecTasa0.OutputFormat = resources.GetString("txtFecTasa0.OutputFormat");
            this.txtFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecTasa0.Text = null;
            this.txtFecTasa0.Top = 1.024F;
            this.txtFecTasa0.Width = 1.09F;
            this.txtFecGravado.CanShrink = true;
            this.txtFecGravado.Height = 0.14F;
            this.txtFecGravado.Left = 5.867F;
            this.txtFecGravado.Name = "txtFecGravado";
            this.txtFecGravado.OutputFormat = resources.GetString("txtFecGravado.OutputFormat");
            this.txtFecGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecGravado.Text = null;
            this.txtFecGravado.Top = 1.024F;
            this.txtFecGravado.Width = 0.8640003F;
            this.lblFecIEPSesp.CanShrink = true;
            this.lblFecIEPSesp.Height = 0.14F;
            this.lblFecIEPSesp.Left = 6.834F;
            this.lblFecIEPSesp.Name = "lblFecIEPSesp";
            this.lblFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecIEPSesp.Text = "IEPS:";
            this.lblFecIEPSesp.Top = 1.024F;
            this.lblFecIEPSesp.Visible = false;
            this.lblFecIEPSesp.Width = 0.31F;
            this.txtFecIEPSesp.CanShrink = true;
            this.txtFecIEPSesp.Height = 0.14F;
            this.txtFecIEPSesp.Left = 7.169F;
            this.txtFecIEPSesp.Name = "txtFecIEPSesp";
            this.txtFecIEPSesp.OutputFormat = resources.GetString("txtFecIEPSesp.OutputFormat");
            this.txtFecIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIEPSesp.Text = null;
            this.txtFecIEPSesp.Top = 1.024F;
            this.txtFecIEPSesp.Visible = false;
            this.txtFecIEPSesp.Width = 1.02F;
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 2.001F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox65.Text = "Comprobantes:";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.869F;
            this.txtComprobantesFec.CanShrink = true;
            this.txtComprobantesFec.DataField = "IdCompra";
            this.txtComprobantesFec.DistinctField = "IdCompra";
            this.txtComprobantesFec.Height = 0.14F;
            this.txtComprobantesFec.Left = 2.874F;
            this.txtComprobantesFec.Name = "txtComprobantesFec";
            this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
            this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesFec.Text = null;
            this.txtComprobantesFec.Top = 0F;
            this.txtComprobantesFec.Width = 0.2730001F;
            this.txtCantidadFec.CanShrink = true;
            this.txtCantidadFec.DataField = "CompraDetalleCantidad1";
            this.txtCantidadFec.Height = 0.14F;
            this.txtCantidadFec.Left = 5.139F;
            this.txtCantidadFec.MultiLine = false;
            this.txtCantidadFec.Name = "txtCantidadFec";
            this.txtCantidadFec.OutputFormat = resources.GetString("txtCantidadFec.OutputFormat");
            this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
            this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadFec.Text = "123456789012";
            this.txtCantidadFec.Top = 0F;
            this.txtCantidadFec.Width = 0.6989998F;
            this.lblFecTasa0.CanShrink = true;
            this.lblFecTasa0.Height = 0.14F;
            this.lblFecTasa0.Left = 2.258F;
            this.lblFecTasa0.Name = "lblFecTasa0";
            this.lblFecTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblFecTasa0.Top = 1.024F;
            this.lblFecTasa0.Visible = false;
            this.lblFecTasa0.Width = 1.12F;
            this.lblFecGravadoIVA.CanShrink = true;
            this.lblFecGravadoIVA.Height = 0.14F;
            this.lblFecGravadoIVA.Left = 4.503F;
            this.lblFecGravadoIVA.Name = "lblFecGravadoIVA";
            this.lblFecGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblFecGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblFecGravadoIVA.Top = 1.024F;
            this.lblFecGravadoIVA.Visible = false;
            this.lblFecGravadoIVA.Width = 1.335F;
            this.textBox75.CanGrow = false;
            this.textBox75.DataField = ".";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 7.958F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0F;
            this.textBox75.Width = 0.08300035F;
            this.textBox76.CanGrow = false;
            this.textBox76.DataField = ".";
            this.textBox76.Height = 0.14F;
            this.textBox76.Left = 7.958F;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox76.Text = null;
            this.textBox76.Top = 0.143F;
            this.textBox76.Width = 0.08300035F;
            this.textBox77.CanGrow = false;
            this.textBox77.DataField = ".";
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 7.958F;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0.29F;
            this.textBox77.Width = 0.08300035F;
            this.textBox78.CanGrow = false;
            this.textBox78.DataField = ".";
            this.textBox78.Height = 0.14F;
            this.textBox78.Left = 7.958F;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0.434F;
            this.textBox78.Width = 0.08300035F;
            this.textBox79.CanGrow = false;
            this.textBox79.DataField = ".";
            this.textBox79.Height = 0.14F;
            this.textBox79.Left = 7.958F;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0.582F;
            this.textBox79.Width = 0.08300035F;
            this.textBox80.CanGrow = false;
            this.textBox80.DataField = ".";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 7.958F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0.724F;
            this.textBox80.Width = 0.08300035F;
            this.textBox82.CanGrow = false;
            this.textBox82.DataField = ".";
            this.textBox82.Height = 0.14F;
            this.textBox82.Left = 7.958F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox82.Text = null;
            this.textBox82.Top = 0.8740001F;
            this.textBox82.Width = 0.08300035F;
            this.textBox123.CanShrink = true;
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 1.318F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox123.Text = "Total Kilos:";
            this.textBox123.Top = 0.29F;
        }
	}
}
