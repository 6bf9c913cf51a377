using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
	{       
		#region ActiveReport Designer generated code

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosComprasTotalesSQL));
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.DistinctField = "IdCompra";
            this.txtComprobantesSuc.Height = 0.14f;
            this.txtComprobantesSuc.Left = 2.874f;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0f;
            this.txtComprobantesSuc.Width = 0.2730001f;
            // 
            // textBox84
            // 
            this.textBox84.CanGrow = false;
            this.textBox84.DataField = ".";
            this.textBox84.Height = 0.14f;
            this.textBox84.Left = 7.525001f;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox84.Text = null;
            this.textBox84.Top = 0f;
            this.textBox84.Width = 0.08300035f;
            // 
            // textBox86
            // 
            this.textBox86.CanGrow = false;
            this.textBox86.DataField = ".";
            this.textBox86.Height = 0.14f;
            this.textBox86.Left = 7.525001f;
            this.textBox86.Name = "textBox86";
            this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
            this.textBox86.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox86.Text = null;
            this.textBox86.Top = 0.143f;
            this.textBox86.Width = 0.08300035f;
            // 
            // textBox88
            // 
            this.textBox88.CanGrow = false;
            this.textBox88.DataField = ".";
            this.textBox88.Height = 0.14f;
            this.textBox88.Left = 7.525001f;
            this.textBox88.Name = "textBox88";
            this.textBox88.OutputFormat = resources.GetString("textBox88.OutputFormat");
            this.textBox88.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox88.Text = null;
            this.textBox88.Top = 0.29f;
            this.textBox88.Width = 0.08300035f;
            // 
            // textBox90
            // 
            this.textBox90.CanGrow = false;
            this.textBox90.DataField = ".";
            this.textBox90.Height = 0.14f;
            this.textBox90.Left = 7.525001f;
            this.textBox90.Name = "textBox90";
            this.textBox90.OutputFormat = resources.GetString("textBox90.OutputFormat");
            this.textBox90.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox90.Text = null;
            this.textBox90.Top = 0.434f;
            this.textBox90.Width = 0.08300035f;
            // 
            // textBox91
            // 
            this.textBox91.CanGrow = false;
            this.textBox91.DataField = ".";
            this.textBox91.Height = 0.14f;
            this.textBox91.Left = 7.525001f;
            this.textBox91.Name = "textBox91";
            this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
            this.textBox91.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox91.Text = null;
            this.textBox91.Top = 0.582f;
            this.textBox91.Width = 0.08300035f;
            // 
            // textBox92
            // 
            this.textBox92.CanGrow = false;
            this.textBox92.DataField = ".";
            this.textBox92.Height = 0.14f;
            this.textBox92.Left = 7.525001f;
            this.textBox92.Name = "textBox92";
            this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
            this.textBox92.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox92.Text = null;
            this.textBox92.Top = 0.724f;
            this.textBox92.Width = 0.08300035f;
            // 
            // textBox94
            // 
            this.textBox94.CanGrow = false;
            this.textBox94.DataField = ".";
            this.textBox94.Height = 0.14f;
            this.textBox94.Left = 7.525001f;
            this.textBox94.Name = "textBox94";
            this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
            this.textBox94.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox94.Text = null;
            this.textBox94.Top = 0.874f;
            this.textBox94.Width = 0.08300035f;
            // 
            // textBox125
            // 
            this.textBox125.CanShrink = true;
            this.textBox125.DataField = "TotalKilos";
            this.textBox125.Height = 0.13f;
            this.textBox125.Left = 2.041f;
            this.textBox125.MultiLine = false;
            this.textBox125.Name = "textBox125";
            this.textBox125.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox125.SummaryGroup = "groupSucursal";
            this.textBox125.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox125.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox125.Text = "123456789012";
            this.textBox125.Top = 0.304f;
            this.textBox125.Width = 0.788f;
            // 
            // textBox126
            // 
            this.textBox126.CanShrink = true;
            this.textBox126.Height = 0.14f;
            this.textBox126.Left = 1.366f;
            this.textBox126.Name = "textBox126";
            this.textBox126.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox126.Text = "Total Kilos:";
            this.textBox126.Top = 0.304f;
            this.textBox126.Width = 0.6580001f;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.Height = 0.14f;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14f;
            this.txtHeaderEmpresa.Left = 0f;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0f;
            this.txtHeaderEmpresa.Width = 0.263f;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14f;
            this.textBox40.Left = 1.019f;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0f;
            this.textBox40.Width = 7.157f;
            // 
            // footerEmpresa
            // 
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.txtEmpIVA,
            this.lblEmpIVA,
            this.txtEmpIEPS,
            this.txtEmpISRRet,
            this.lblEmpIEPS,
            this.lblEmpISRRet,
            this.txtEmpIVARet,
            this.lblEmpIVARet,
            this.textBox455,
            this.lblEmpTotalGlobal,
            this.txtEmpTotalGlobal,
            this.txtRegistrosEmp,
            this.txtSubTotalGlobalEmp,
            this.lblEmpDescGlobal,
            this.txtEmpDescGlobal,
            this.textBox145,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.textBox96,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.textBox102,
            this.textBox103,
            this.textBox104,
            this.textBox127,
            this.textBox128});
            this.footerEmpresa.Height = 1.164f;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            // 
            // textBox429
            // 
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14f;
            this.textBox429.Left = 0.829f;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0f;
            this.textBox429.Width = 1.127f;
            // 
            // txtEmpIVA
            // 
            this.txtEmpIVA.CanShrink = true;
            this.txtEmpIVA.Height = 0.14f;
            this.txtEmpIVA.Left = 6.66f;
            this.txtEmpIVA.Name = "txtEmpIVA";
            this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
            this.txtEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpIVA.SummaryGroup = "groupEmpresa";
            this.txtEmpIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpIVA.Text = null;
            this.txtEmpIVA.Top = 0.434f;
            this.txtEmpIVA.Width = 0.851f;
            // 
            // lblEmpIVA
            // 
            this.lblEmpIVA.CanShrink = true;
            this.lblEmpIVA.Height = 0.14f;
            this.lblEmpIVA.Left = 3.397f;
            this.lblEmpIVA.Name = "lblEmpIVA";
            this.lblEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpIVA.Text = "I.V.A.:";
            this.lblEmpIVA.Top = 0.434f;
            this.lblEmpIVA.Width = 1.376f;
            // 
            // txtEmpIEPS
            // 
            this.txtEmpIEPS.CanShrink = true;
            this.txtEmpIEPS.Height = 0.14f;
            this.txtEmpIEPS.Left = 6.66f;
            this.txtEmpIEPS.Name = "txtEmpIEPS";
            this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
            this.txtEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpIEPS.Text = null;
            this.txtEmpIEPS.Top = 0.29f;
            this.txtEmpIEPS.Width = 0.851f;
            // 
            // txtEmpISRRet
            // 
            this.txtEmpISRRet.CanShrink = true;
            this.txtEmpISRRet.Height = 0.14f;
            this.txtEmpISRRet.Left = 6.66f;
            this.txtEmpISRRet.Name = "txtEmpISRRet";
            this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
            this.txtEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpISRRet.Text = null;
            this.txtEmpISRRet.Top = 0.582f;
            this.txtEmpISRRet.Width = 0.851f;
            // 
            // lblEmpIEPS
            // 
            this.lblEmpIEPS.CanShrink = true;
            this.lblEmpIEPS.Height = 0.14f;
            this.lblEmpIEPS.Left = 3.397f;
            this.lblEmpIEPS.Name = "lblEmpIEPS";
            this.lblEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpIEPS.Text = "I.E.P.S.:";
            this.lblEmpIEPS.Top = 0.29f;
            this.lblEmpIEPS.Width = 1.376f;
            // 
            // lblEmpISRRet
            // 
            this.lblEmpISRRet.CanShrink = true;
            this.lblEmpISRRet.Height = 0.14f;
            this.lblEmpISRRet.Left = 3.397f;
            this.lblEmpISRRet.Name = "lblEmpISRRet";
            this.lblEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpISRRet.Text = "ISR Retenido:";
            this.lblEmpISRRet.Top = 0.582f;
            this.lblEmpISRRet.Width = 1.376f;
            // 
            // txtEmpIVARet
            // 
            this.txtEmpIVARet.CanShrink = true;
            this.txtEmpIVARet.Height = 0.14f;
            this.txtEmpIVARet.Left = 6.66f;
            this.txtEmpIVARet.Name = "txtEmpIVARet";
            this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
            this.txtEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpIVARet.Text = null;
            this.txtEmpIVARet.Top = 0.724f;
            this.txtEmpIVARet.Width = 0.851f;
            // 
            // lblEmpIVARet
            // 
            this.lblEmpIVARet.CanShrink = true;
            this.lblEmpIVARet.Height = 0.14f;
            this.lblEmpIVARet.Left = 3.397f;
            this.lblEmpIVARet.Name = "lblEmpIVARet";
            this.lblEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpIVARet.Text = "IVA Retenido:";
            this.lblEmpIVARet.Top = 0.724f;
            this.lblEmpIVARet.Width = 1.376f;
            // 
            // textBox455
            // 
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.14f;
            this.textBox455.Left = 3.163f;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0f;
            this.textBox455.Width = 0.628f;
            // 
            // lblEmpTotalGlobal
            // 
            this.lblEmpTotalGlobal.CanShrink = true;
            this.lblEmpTotalGlobal.Height = 0.14f;
            this.lblEmpTotalGlobal.Left = 3.393f;
            this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
            this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpTotalGlobal.Text = "Total:";
            this.lblEmpTotalGlobal.Top = 0.8740001f;
            this.lblEmpTotalGlobal.Width = 1.376f;
            // 
            // txtEmpTotalGlobal
            // 
            this.txtEmpTotalGlobal.CanShrink = true;
            this.txtEmpTotalGlobal.DataField = "TotalProrra";
            this.txtEmpTotalGlobal.Height = 0.14f;
            this.txtEmpTotalGlobal.Left = 6.49f;
            this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
            this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
            this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpTotalGlobal.Text = null;
            this.txtEmpTotalGlobal.Top = 0.874f;
            this.txtEmpTotalGlobal.Width = 1.018f;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.14f;
            this.txtRegistrosEmp.Left = 3.817f;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0f;
            this.txtRegistrosEmp.Width = 0.386f;
            // 
            // txtSubTotalGlobalEmp
            // 
            this.txtSubTotalGlobalEmp.CanShrink = true;
            this.txtSubTotalGlobalEmp.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalEmp.Height = 0.14f;
            this.txtSubTotalGlobalEmp.Left = 6.49f;
            this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
            this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
            this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
            this.txtSubTotalGlobalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalEmp.Text = null;
            this.txtSubTotalGlobalEmp.Top = 0f;
            this.txtSubTotalGlobalEmp.Width = 1.018f;
            // 
            // lblEmpDescGlobal
            // 
            this.lblEmpDescGlobal.CanShrink = true;
            this.lblEmpDescGlobal.Height = 0.14f;
            this.lblEmpDescGlobal.Left = 3.397f;
            this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
            this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblEmpDescGlobal.Text = "Descuento Global:";
            this.lblEmpDescGlobal.Top = 0.143f;
            this.lblEmpDescGlobal.Width = 1.376f;
            // 
            // txtEmpDescGlobal
            // 
            this.txtEmpDescGlobal.CanShrink = true;
            this.txtEmpDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtEmpDescGlobal.Height = 0.14f;
            this.txtEmpDescGlobal.Left = 6.66f;
            this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
            this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
            this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtEmpDescGlobal.SummaryGroup = "groupEmpresa";
            this.txtEmpDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpDescGlobal.Text = null;
            this.txtEmpDescGlobal.Top = 0.143f;
            this.txtEmpDescGlobal.Width = 0.851f;
            // 
            // textBox145
            // 
            this.textBox145.CanShrink = true;
            this.textBox145.Height = 0.14f;
            this.textBox145.Left = 4.216f;
            this.textBox145.Name = "textBox145";
            this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox145.Text = "Subtotal:";
            this.textBox145.Top = 0f;
            this.textBox145.Width = 0.553f;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14f;
            this.textBox71.Left = 0f;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0f;
            this.textBox71.Width = 0.233f;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14f;
            this.textBox95.Left = 1.981f;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0f;
            this.textBox95.Width = 0.869f;
            // 
            // txtComprobantesEmp
            // 
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdCompra";
            this.txtComprobantesEmp.DistinctField = "IdCompra";
            this.txtComprobantesEmp.Height = 0.14f;
            this.txtComprobantesEmp.Left = 2.874f;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0f;
            this.txtComprobantesEmp.Width = 0.2730001f;
            // 
            // textBox96
            // 
            this.textBox96.CanGrow = false;
            this.textBox96.DataField = ".";
            this.textBox96.Height = 0.14f;
            this.textBox96.Left = 7.525001f;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0f;
            this.textBox96.Width = 0.08300035f;
            // 
            // textBox99
            // 
            this.textBox99.CanGrow = false;
            this.textBox99.DataField = ".";
            this.textBox99.Height = 0.14f;
            this.textBox99.Left = 7.525001f;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox99.Text = null;
            this.textBox99.Top = 0.143f;
            this.textBox99.Width = 0.08300035f;
            // 
            // textBox100
            // 
            this.textBox100.CanGrow = false;
            this.textBox100.DataField = ".";
            this.textBox100.Height = 0.14f;
            this.textBox100.Left = 7.525001f;
            this.textBox100.Name = "textBox100";
            this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
            this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox100.Text = null;
            this.textBox100.Top = 0.29f;
            this.textBox100.Width = 0.08300035f;
            // 
            // textBox101
            // 
            this.textBox101.CanGrow = false;
            this.textBox101.DataField = ".";
            this.textBox101.Height = 0.14f;
            this.textBox101.Left = 7.525001f;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0.434f;
            this.textBox101.Width = 0.08300035f;
            // 
            // textBox102
            // 
            this.textBox102.CanGrow = false;
            this.textBox102.DataField = ".";
            this.textBox102.Height = 0.14f;
            this.textBox102.Left = 7.525001f;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0.582f;
            this.textBox102.Width = 0.08300035f;
            // 
            // textBox103
            // 
            this.textBox103.CanGrow = false;
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.14f;
            this.textBox103.Left = 7.525001f;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0.724f;
            this.textBox103.Width = 0.08300035f;
            // 
            // textBox104
            // 
            this.textBox104.CanGrow = false;
            this.textBox104.DataField = ".";
            this.textBox104.Height = 0.14f;
            this.textBox104.Left = 7.525001f;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox104.Text = null;
            this.textBox104.Top = 0.874f;
            this.textBox104.Width = 0.08300035f;
            // 
            // textBox127
            // 
            this.textBox127.CanShrink = true;
            this.textBox127.DataField = "TotalKilos";
            this.textBox127.Height = 0.13f;
            this.textBox127.Left = 2.041f;
            this.textBox127.MultiLine = false;
            this.textBox127.Name = "textBox127";
            this.textBox127.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox127.SummaryGroup = "groupEmpresa";
            this.textBox127.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox127.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox127.Text = "123456789012";
            this.textBox127.Top = 0.29f;
            this.textBox127.Width = 0.788f;
            // 
            // groupHeaderFecha
            // 
            this.groupHeaderFecha.Height = 0f;
            this.groupHeaderFecha.Name = "groupHeaderFecha";
            this.groupHeaderFecha.Visible = false;
            // 
            // groupFooterFecha
            // 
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
            this.textBox65,
            this.txtComprobantesFec,
            this.txtCantidadFec,
            this.textBox75,
            this.textBox76,
            this.textBox77,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox82,
            this.textBox123,
            this.textBox124});
            this.groupFooterFecha.Height = 1.164f;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.14f;
            this.textBox74.Left = 0.829f;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox74.Text = "Total Fecha.";
            this.textBox74.Top = 0f;
            this.textBox74.Width = 1.127f;
            // 
            // txtFecIVA
            // 
            this.txtFecIVA.CanShrink = true;
            this.txtFecIVA.Height = 0.14f;
            this.txtFecIVA.Left = 6.66f;
            this.txtFecIVA.Name = "txtFecIVA";
            this.txtFecIVA.OutputFormat = resources.GetString("txtFecIVA.OutputFormat");
            this.txtFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecIVA.SummaryGroup = "groupHeaderFecha";
            this.txtFecIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecIVA.Text = null;
            this.txtFecIVA.Top = 0.434f;
            this.txtFecIVA.Width = 0.851f;
            // 
            // lblFecIVA
            // 
            this.lblFecIVA.CanShrink = true;
            this.lblFecIVA.Height = 0.14f;
            this.lblFecIVA.Left = 3.393f;
            this.lblFecIVA.Name = "lblFecIVA";
            this.lblFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecIVA.Text = "I.V.A.:";
            this.lblFecIVA.Top = 0.434f;
            this.lblFecIVA.Width = 1.376f;
            // 
            // txtFecIEPS
            // 
            this.txtFecIEPS.CanShrink = true;
            this.txtFecIEPS.Height = 0.14f;
            this.txtFecIEPS.Left = 6.66f;
            this.txtFecIEPS.Name = "txtFecIEPS";
            this.txtFecIEPS.OutputFormat = resources.GetString("txtFecIEPS.OutputFormat");
            this.txtFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecIEPS.Text = null;
            this.txtFecIEPS.Top = 0.29f;
            this.txtFecIEPS.Width = 0.851f;
            // 
            // txtFecISRRet
            // 
            this.txtFecISRRet.CanShrink = true;
            this.txtFecISRRet.Height = 0.14f;
            this.txtFecISRRet.Left = 6.66f;
            this.txtFecISRRet.Name = "txtFecISRRet";
            this.txtFecISRRet.OutputFormat = resources.GetString("txtFecISRRet.OutputFormat");
            this.txtFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecISRRet.Text = null;
            this.txtFecISRRet.Top = 0.582f;
            this.txtFecISRRet.Width = 0.851f;
            // 
            // lblFecIEPS
            // 
            this.lblFecIEPS.CanShrink = true;
            this.lblFecIEPS.Height = 0.14f;
            this.lblFecIEPS.Left = 3.393f;
            this.lblFecIEPS.Name = "lblFecIEPS";
            this.lblFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecIEPS.Text = "I.E.P.S.:";
            this.lblFecIEPS.Top = 0.29f;
            this.lblFecIEPS.Width = 1.376f;
            // 
            // lblFecISRRet
            // 
            this.lblFecISRRet.CanShrink = true;
            this.lblFecISRRet.Height = 0.14f;
            this.lblFecISRRet.Left = 3.393f;
            this.lblFecISRRet.Name = "lblFecISRRet";
            this.lblFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecISRRet.Text = "ISR Retenido:";
            this.lblFecISRRet.Top = 0.582f;
            this.lblFecISRRet.Width = 1.376f;
            // 
            // txtFecIVARet
            // 
            this.txtFecIVARet.CanShrink = true;
            this.txtFecIVARet.Height = 0.14f;
            this.txtFecIVARet.Left = 6.66f;
            this.txtFecIVARet.Name = "txtFecIVARet";
            this.txtFecIVARet.OutputFormat = resources.GetString("txtFecIVARet.OutputFormat");
            this.txtFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecIVARet.Text = null;
            this.txtFecIVARet.Top = 0.724f;
            this.txtFecIVARet.Width = 0.851f;
            // 
            // lblFecIVARet
            // 
            this.lblFecIVARet.CanShrink = true;
            this.lblFecIVARet.Height = 0.14f;
            this.lblFecIVARet.Left = 3.393f;
            this.lblFecIVARet.Name = "lblFecIVARet";
            this.lblFecIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecIVARet.Text = "IVA Retenido:";
            this.lblFecIVARet.Top = 0.724f;
            this.lblFecIVARet.Width = 1.376f;
            // 
            // textBox108
            // 
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.14f;
            this.textBox108.Left = 3.163f;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox108.Text = "Renglones:";
            this.textBox108.Top = 0f;
            this.textBox108.Width = 0.628f;
            // 
            // lblFecTotalGlobal
            // 
            this.lblFecTotalGlobal.CanShrink = true;
            this.lblFecTotalGlobal.Height = 0.14f;
            this.lblFecTotalGlobal.Left = 3.393f;
            this.lblFecTotalGlobal.Name = "lblFecTotalGlobal";
            this.lblFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecTotalGlobal.Text = "Total:";
            this.lblFecTotalGlobal.Top = 0.874f;
            this.lblFecTotalGlobal.Width = 1.376f;
            // 
            // txtRegistrosFec
            // 
            this.txtRegistrosFec.CanShrink = true;
            this.txtRegistrosFec.DataField = "IdDetalle";
            this.txtRegistrosFec.DistinctField = "IdDetalle";
            this.txtRegistrosFec.Height = 0.14f;
            this.txtRegistrosFec.Left = 3.817f;
            this.txtRegistrosFec.Name = "txtRegistrosFec";
            this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
            this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFec.Text = null;
            this.txtRegistrosFec.Top = 0f;
            this.txtRegistrosFec.Width = 0.386f;
            // 
            // txtFecTotalGlobal
            // 
            this.txtFecTotalGlobal.CanShrink = true;
            this.txtFecTotalGlobal.DataField = "TotalProrra";
            this.txtFecTotalGlobal.Height = 0.14f;
            this.txtFecTotalGlobal.Left = 6.49f;
            this.txtFecTotalGlobal.Name = "txtFecTotalGlobal";
            this.txtFecTotalGlobal.OutputFormat = resources.GetString("txtFecTotalGlobal.OutputFormat");
            this.txtFecTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecTotalGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecTotalGlobal.Text = null;
            this.txtFecTotalGlobal.Top = 0.874f;
            this.txtFecTotalGlobal.Width = 1.018f;
            // 
            // txtSubTotalGlobalFec
            // 
            this.txtSubTotalGlobalFec.CanShrink = true;
            this.txtSubTotalGlobalFec.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalFec.Height = 0.14f;
            this.txtSubTotalGlobalFec.Left = 6.49f;
            this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
            this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
            this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
            this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFec.Text = null;
            this.txtSubTotalGlobalFec.Top = 0f;
            this.txtSubTotalGlobalFec.Width = 1.018f;
            // 
            // lblFecDescGlobal
            // 
            this.lblFecDescGlobal.CanShrink = true;
            this.lblFecDescGlobal.Height = 0.14f;
            this.lblFecDescGlobal.Left = 3.393f;
            this.lblFecDescGlobal.Name = "lblFecDescGlobal";
            this.lblFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.lblFecDescGlobal.Text = "Descuento Global:";
            this.lblFecDescGlobal.Top = 0.143f;
            this.lblFecDescGlobal.Width = 1.376f;
            // 
            // txtFecDescGlobal
            // 
            this.txtFecDescGlobal.CanShrink = true;
            this.txtFecDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtFecDescGlobal.Height = 0.14f;
            this.txtFecDescGlobal.Left = 6.66f;
            this.txtFecDescGlobal.Name = "txtFecDescGlobal";
            this.txtFecDescGlobal.OutputFormat = resources.GetString("txtFecDescGlobal.OutputFormat");
            this.txtFecDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtFecDescGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecDescGlobal.Text = null;
            this.txtFecDescGlobal.Top = 0.143f;
            this.txtFecDescGlobal.Width = 0.851f;
            // 
            // textBox107
            // 
            this.textBox107.CanShrink = true;
            this.textBox107.Height = 0.14f;
            this.textBox107.Left = 4.216f;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox107.Text = "Subtotal:";
            this.textBox107.Top = 0f;
            this.textBox107.Width = 0.553f;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.14f;
            this.textBox65.Left = 1.981f;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox65.Text = "Comprobantes:";
            this.textBox65.Top = 0f;
            this.textBox65.Width = 0.869f;
            // 
            // txtComprobantesFec
            // 
            this.txtComprobantesFec.CanShrink = true;
            this.txtComprobantesFec.DataField = "IdCompra";
            this.txtComprobantesFec.DistinctField = "IdCompra";
            this.txtComprobantesFec.Height = 0.14f;
            this.txtComprobantesFec.Left = 2.874f;
            this.txtComprobantesFec.Name = "txtComprobantesFec";
            this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
            this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesFec.Text = null;
            this.txtComprobantesFec.Top = 0f;
            this.txtComprobantesFec.Width = 0.2730001f;
            // 
            // textBox75
            // 
            this.textBox75.CanGrow = false;
            this.textBox75.DataField = ".";
            this.textBox75.Height = 0.14f;
            this.textBox75.Left = 7.525001f;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0f;
            this.textBox75.Width = 0.08300035f;
            // 
            // textBox76
            // 
            this.textBox76.CanGrow = false;
            this.textBox76.DataField = ".";
            this.textBox76.Height = 0.14f;
            this.textBox76.Left = 7.525001f;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox76.Text = null;
            this.textBox76.Top = 0.143f;
            this.textBox76.Width = 0.08300035f;
            // 
            // textBox77
            // 
            this.textBox77.CanGrow = false;
            this.textBox77.DataField = ".";
            this.textBox77.Height = 0.14f;
            this.textBox77.Left = 7.525001f;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0.29f;
            this.textBox77.Width = 0.08300035f;
            // 
            // textBox78
            // 
            this.textBox78.CanGrow = false;
            this.textBox78.DataField = ".";
            this.textBox78.Height = 0.14f;
            this.textBox78.Left = 7.525001f;
            this.textBox78.Name = "textBox78";
            this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
            this.textBox78.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0.434f;
            this.textBox78.Width = 0.08300035f;
            // 
            // textBox79
            // 
            this.textBox79.CanGrow = false;
            this.textBox79.DataField = ".";
            this.textBox79.Height = 0.14f;
            this.textBox79.Left = 7.525001f;
            this.textBox79.Name = "textBox79";
            this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
            this.textBox79.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0.582f;
            this.textBox79.Width = 0.08300035f;
            // 
            // textBox80
            // 
            this.textBox80.CanGrow = false;
            this.textBox80.DataField = ".";
            this.textBox80.Height = 0.14f;
            this.textBox80.Left = 7.525001f;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0.724f;
            this.textBox80.Width = 0.08300035f;
            // 
            // textBox82
            // 
            this.textBox82.CanGrow = false;
            this.textBox82.DataField = ".";
            this.textBox82.Height = 0.14f;
            this.textBox82.Left = 7.525001f;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox82.Text = null;
            this.textBox82.Top = 0.874f;
            this.textBox82.Width = 0.08300035f;
            // 
            // textBox123
            // 
            this.textBox123.CanShrink = true;
            this.textBox123.Height = 0.14f;
            this.textBox123.Left = 1.366f;
            this.textBox123.Name = "textBox123";
            this.textBox123.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox123.Text = "Total Kilos:";
            this.textBox123.Top = 0.29f;
            this.textBox123.Width = 0.6580001f;
            // 
            // textBox124
            // 
            this.textBox124.CanShrink = true;
            this.textBox124.DataField = "TotalKilos";
            this.textBox124.Height = 0.13f;
            this.textBox124.Left = 2.041001f;
            this.textBox124.MultiLine = false;
            this.textBox124.Name = "textBox124";
            this.textBox124.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox124.SummaryGroup = "groupHeaderFecha";
            this.textBox124.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox124.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox124.Text = "123456789012";
            this.textBox124.Top = 0.29f;
            this.textBox124.Width = 0.788f;
            // 
            // groupHeaderCliente
            // 
            this.groupHeaderCliente.Height = 0f;
            this.groupHeaderCliente.Name = "groupHeaderCliente";
            this.groupHeaderCliente.Visible = false;
            // 
            // groupFooterCliente
            // 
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
            this.textBox83,
            this.txtComprobantesCli,
            this.txtCantidadCli,
            this.textBox62,
            this.textBox63,
            this.textBox64,
            this.textBox66,
            this.textBox68,
            this.textBox69,
            this.textBox73,
            this.textBox120,
            this.textBox122});
            this.groupFooterCliente.Height = 1.164f;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox109
            // 
            this.textBox109.CanShrink = true;
            this.textBox109.Height = 0.14f;
            this.textBox109.Left = 0.829f;
            this.textBox109.Name = "textBox109";
            this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox109.Text = "Total Proveedor.";
            this.textBox109.Top = 0f;
            this.textBox109.Width = 1.127f;
            // 
            // txtCliIVA
            // 
            this.txtCliIVA.CanShrink = true;
            this.txtCliIVA.Height = 0.14f;
            this.txtCliIVA.Left = 6.66f;
            this.txtCliIVA.Name = "txtCliIVA";
            this.txtCliIVA.OutputFormat = resources.GetString("txtCliIVA.OutputFormat");
            this.txtCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCliIVA.SummaryGroup = "groupHeaderCliente";
            this.txtCliIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCliIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCliIVA.Text = null;
            this.txtCliIVA.Top = 0.434f;
            this.txtCliIVA.Width = 0.851f;
            // 
            // lblCliIVA
            // 
            this.lblCliIVA.CanShrink = true;
            this.lblCliIVA.Height = 0.14f;
        }

        #endregion
    }
}
