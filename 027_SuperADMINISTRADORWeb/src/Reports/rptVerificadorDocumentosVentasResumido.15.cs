/*
 * Sets positions, styles and subtotal rules for the report's totals, invoice-group and
 * branch-footer controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Subtotals accumulate per groupEncabezados or groupSucursal, and numeric output formats
		/// are read from resource strings.
		/// </summary>
		private void InitializeComponentPart3() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
			this.lblGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenTotalGlobal.Text = "Total:";
			this.lblGenTotalGlobal.Top = 0.874F;
			this.lblGenTotalGlobal.Width = 0.9810004F;
			this.txtGenTotalGlobal.CanShrink = true;
			this.txtGenTotalGlobal.DataField = "VentadetalleTotal";
			this.txtGenTotalGlobal.Height = 0.14F;
			this.txtGenTotalGlobal.Left = 6.735F;
			this.txtGenTotalGlobal.Name = "txtGenTotalGlobal";
			this.txtGenTotalGlobal.OutputFormat = resources.GetString("txtGenTotalGlobal.OutputFormat");
			this.txtGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenTotalGlobal.SummaryGroup = "groupEncabezados";
			this.txtGenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtGenTotalGlobal.Text = null;
			this.txtGenTotalGlobal.Top = 0.874F;
			this.txtGenTotalGlobal.Width = 1.018F;
			this.lblGenIVA.CanShrink = true;
			this.lblGenIVA.Height = 0.14F;
			this.lblGenIVA.Left = 5.623F;
			this.lblGenIVA.Name = "lblGenIVA";
			this.lblGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenIVA.Text = "I.V.A.:";
			this.lblGenIVA.Top = 0.434F;
			this.lblGenIVA.Width = 0.9810004F;
			this.lblGenIEPS.CanShrink = true;
			this.lblGenIEPS.Height = 0.14F;
			this.lblGenIEPS.Left = 5.623F;
			this.lblGenIEPS.Name = "lblGenIEPS";
			this.lblGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenIEPS.Text = "I.E.P.S.:";
			this.lblGenIEPS.Top = 0.29F;
			this.lblGenIEPS.Width = 0.9810004F;
			this.lblGenISRRet.CanShrink = true;
			this.lblGenISRRet.Height = 0.14F;
			this.lblGenISRRet.Left = 5.623F;
			this.lblGenISRRet.Name = "lblGenISRRet";
			this.lblGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenISRRet.Text = "ISR Retenido:";
			this.lblGenISRRet.Top = 0.582F;
			this.lblGenISRRet.Width = 0.9810004F;
			this.lblGenIVARet.CanShrink = true;
			this.lblGenIVARet.Height = 0.14F;
			this.lblGenIVARet.Left = 5.623F;
			this.lblGenIVARet.Name = "lblGenIVARet";
			this.lblGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenIVARet.Text = "IVA Retenido:";
			this.lblGenIVARet.Top = 0.724F;
			this.lblGenIVARet.Width = 0.9810004F;
			this.txtGenIVA.CanShrink = true;
			this.txtGenIVA.Height = 0.14F;
			this.txtGenIVA.Left = 6.902F;
			this.txtGenIVA.Name = "txtGenIVA";
			this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
			this.txtGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenIVA.Text = null;
			this.txtGenIVA.Top = 0.434F;
			this.txtGenIVA.Width = 0.851F;
			this.txtGenIEPS.CanShrink = true;
			this.txtGenIEPS.Height = 0.14F;
			this.txtGenIEPS.Left = 6.902F;
			this.txtGenIEPS.Name = "txtGenIEPS";
			this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
			this.txtGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenIEPS.Text = null;
			this.txtGenIEPS.Top = 0.29F;
			this.txtGenIEPS.Width = 0.851F;
			this.txtGenISRRet.CanShrink = true;
			this.txtGenISRRet.Height = 0.14F;
			this.txtGenISRRet.Left = 6.902F;
			this.txtGenISRRet.Name = "txtGenISRRet";
			this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
			this.txtGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenISRRet.Text = null;
			this.txtGenISRRet.Top = 0.582F;
			this.txtGenISRRet.Width = 0.851F;
			this.txtGenIVARet.CanShrink = true;
			this.txtGenIVARet.Height = 0.14F;
			this.txtGenIVARet.Left = 6.902F;
			this.txtGenIVARet.Name = "txtGenIVARet";
			this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
			this.txtGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenIVARet.Text = null;
			this.txtGenIVARet.Top = 0.724F;
			this.txtGenIVARet.Width = 0.851F;
			this.txtSubTotalGlobalGen.CanShrink = true;
			this.txtSubTotalGlobalGen.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalGen.Height = 0.14F;
			this.txtSubTotalGlobalGen.Left = 6.735F;
			this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
			this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
			this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
			this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalGen.Text = null;
			this.txtSubTotalGlobalGen.Top = 0F;
			this.txtSubTotalGlobalGen.Width = 1.018F;
			this.lblGenDescGlobal.CanShrink = true;
			this.lblGenDescGlobal.Height = 0.14F;
			this.lblGenDescGlobal.Left = 5.623F;
			this.lblGenDescGlobal.Name = "lblGenDescGlobal";
			this.lblGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblGenDescGlobal.Text = "Descuento Global:";
			this.lblGenDescGlobal.Top = 0.143F;
			this.lblGenDescGlobal.Width = 0.9810004F;
			this.txtGenDescGlobal.CanShrink = true;
			this.txtGenDescGlobal.Height = 0.14F;
			this.txtGenDescGlobal.Left = 6.902F;
			this.txtGenDescGlobal.Name = "txtGenDescGlobal";
			this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
			this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenDescGlobal.Text = null;
			this.txtGenDescGlobal.Top = 0.143F;
			this.txtGenDescGlobal.Width = 0.851F;
			this.textBox158.CanShrink = true;
			this.textBox158.Height = 0.14F;
			this.textBox158.Left = 6.056025F;
			this.textBox158.Name = "textBox158";
			this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox158.Text = "Subtotal:";
			this.textBox158.Top = 0F;
			this.textBox158.Width = 0.553F;
			this.lblGenExento.CanShrink = true;
			this.lblGenExento.Height = 0.14F;
			this.lblGenExento.Left = 0F;
			this.lblGenExento.Name = "lblGenExento";
			this.lblGenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblGenExento.Text = "Subtotal Exento IVA:";
			this.lblGenExento.Top = 1.024F;
			this.lblGenExento.Visible = false;
			this.lblGenExento.Width = 1.198F;
			this.txtGenExento.CanShrink = true;
			this.txtGenExento.Height = 0.14F;
			this.txtGenExento.Left = 1.206F;
			this.txtGenExento.Name = "txtGenExento";
			this.txtGenExento.OutputFormat = resources.GetString("txtGenExento.OutputFormat");
			this.txtGenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenExento.Text = null;
			this.txtGenExento.Top = 1.024F;
			this.txtGenExento.Width = 1.02F;
			this.txtGenTasa0.CanShrink = true;
			this.txtGenTasa0.Height = 0.14F;
			this.txtGenTasa0.Left = 3.443F;
			this.txtGenTasa0.Name = "txtGenTasa0";
			this.txtGenTasa0.OutputFormat = resources.GetString("txtGenTasa0.OutputFormat");
			this.txtGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenTasa0.Text = null;
			this.txtGenTasa0.Top = 1.024F;
			this.txtGenTasa0.Width = 1.02F;
			this.txtGenGravado.CanShrink = true;
			this.txtGenGravado.Height = 0.14F;
			this.txtGenGravado.Left = 5.781F;
			this.txtGenGravado.Name = "txtGenGravado";
			this.txtGenGravado.OutputFormat = resources.GetString("txtGenGravado.OutputFormat");
			this.txtGenGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtGenGravado.Text = null;
			this.txtGenGravado.Top = 1.024F;
			this.txtGenGravado.Width = 1.02F;
			this.lblGenIEPSesp.CanShrink = true;
			this.lblGenIEPSesp.Height = 0.14F;
			this.lblGenIEPSesp.Left = 6.834F;
			this.lblGenIEPSesp.Name = "lblGenIEPSesp";
			this.lblGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblGenIEPSesp.Text = "IEPS:";
			this.lblGenIEPSesp.Top = 1.024F;
			this.lblGenIEPSesp.Visible = false;
			this.lblGenIEPSesp.Width = 0.32F;
			this.txtGenIEPSesp.CanShrink = true;
			this.txtGenIEPSesp.Height = 0.14F;
			this.txtGenIEPSesp.Left = 7.169F;
			this.txtGenIEPSesp.Name = "txtGenIEPSesp";
			this.txtGenIEPSesp.OutputFormat = resources.GetString("txtGenIEPSesp.OutputFormat");
			this.txtGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtGenIEPSesp.Text = null;
			this.txtGenIEPSesp.Top = 1.024F;
			this.txtGenIEPSesp.Visible = false;
			this.txtGenIEPSesp.Width = 1.02F;
			this.textBox98.CanShrink = true;
			this.textBox98.Height = 0.14F;
			this.textBox98.Left = 1.951F;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox98.Text = "Comprobantes:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.797F;
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdVenta";
			this.txtComprobantesGen.DistinctField = "IdVenta";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.774F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.373F;
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "VentaDetalleCantidad1";
			this.txtCantidadGen.Height = 0.14F;
			this.txtCantidadGen.Left = 4.985003F;
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = 0F;
			this.txtCantidadGen.Width = 0.728F;
			this.lblGenTasa0.CanShrink = true;
			this.lblGenTasa0.Height = 0.14F;
			this.lblGenTasa0.Left = 2.258F;
			this.lblGenTasa0.Name = "lblGenTasa0";
			this.lblGenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblGenTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblGenTasa0.Top = 1.024F;
			this.lblGenTasa0.Visible = false;
			this.lblGenTasa0.Width = 1.17F;
			this.lblGenGravadoIVA.CanShrink = true;
			this.lblGenGravadoIVA.Height = 0.14F;
			this.lblGenGravadoIVA.Left = 4.525F;
			this.lblGenGravadoIVA.Name = "lblGenGravadoIVA";
			this.lblGenGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblGenGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblGenGravadoIVA.Top = 1.024F;
			this.lblGenGravadoIVA.Visible = false;
			this.lblGenGravadoIVA.Width = 1.253F;
			this.textBox103.DataField = ".";
			this.textBox103.Height = 0.14F;
			this.textBox103.Left = 8.176001F;
			this.textBox103.Name = "textBox103";
			this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
			this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox103.Text = null;
			this.textBox103.Top = 0F;
			this.textBox103.Width = 0.03300017F;
			this.textBox29.DataField = ".";
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 8.176001F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox29.Text = null;
			this.textBox29.Top = 0.434F;
			this.textBox29.Width = 0.03300017F;
			this.textBox30.DataField = ".";
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 8.176001F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox30.Text = null;
			this.textBox30.Top = 0.874F;
			this.textBox30.Width = 0.03300017F;
			this.textBox106.DataField = ".";
			this.textBox106.Height = 0.14F;
			this.textBox106.Left = 8.176001F;
			this.textBox106.Name = "textBox106";
			this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox106.Text = null;
			this.textBox106.Top = 0.143F;
			this.textBox106.Width = 0.03300017F;
			this.textBox110.DataField = ".";
			this.textBox110.Height = 0.14F;
			this.textBox110.Left = 8.176001F;
			this.textBox110.Name = "textBox110";
			this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
			this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0.29F;
			this.textBox110.Width = 0.03300017F;
			this.textBox111.DataField = ".";
			this.textBox111.Height = 0.14F;
			this.textBox111.Left = 8.176001F;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox111.Text = null;
			this.textBox111.Top = 0.582F;
			this.textBox111.Width = 0.03300017F;
			this.textBox112.DataField = ".";
			this.textBox112.Height = 0.14F;
			this.textBox112.Left = 8.176001F;
			this.textBox112.Name = "textBox112";
			this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
			this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox112.Text = null;
			this.textBox112.Top = 0.724F;
			this.textBox112.Width = 0.03300017F;
			this.textBox309.CanShrink = true;
			this.textBox309.DataField = "TotalKilosDetalle";
			this.textBox309.Height = 0.14F;
			this.textBox309.Left = 1.415F;
			this.textBox309.Name = "textBox309";
			this.textBox309.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox309.SummaryGroup = "groupEncabezados";
			this.textBox309.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox309.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox309.Text = null;
			this.textBox309.Top = 0.202F;
			this.textBox309.Width = 0.813F;
			this.textBox310.CanShrink = true;
			this.textBox310.Height = 0.14F;
			this.textBox310.Left = 0.7440002F;
			this.textBox310.Name = "textBox310";
			this.textBox310.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 0";
			this.textBox310.Text = "Total Kilos:";
			this.textBox310.Top = 0.202F;
			this.textBox310.Width = 0.6479999F;
			this.groupFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtSerieFolioEst,
            this.textBox58,
            this.textBox22});
			this.groupFactura.CanShrink = true;
			this.groupFactura.DataField = "DocuSerieClave";
			this.groupFactura.Height = 0.1712499F;
			this.groupFactura.Name = "groupFactura";
			this.groupFactura.Format += new System.EventHandler(this.groupFactura_Format);
			this.txtEmpresa.CanShrink = true;
			this.txtEmpresa.DataField = "EmpresaClave";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtEmpresa.Text = "123";
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 0.263F;
			this.txtSucursal.CanShrink = true;
			this.txtSucursal.DataField = "SucursalClave";
			this.txtSucursal.Height = 0.14F;
			this.txtSucursal.Left = 0.278F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtSucursal.Text = "123";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.223F;
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "DocumentoClave";
			this.txtNumeroDocumento.Height = 0.14F;
			this.txtNumeroDocumento.Left = 0.521F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtNumeroDocumento.Text = "123";
			this.txtNumeroDocumento.Top = 0F;
			this.txtNumeroDocumento.Width = 0.243F;
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "VentaFecha";
			this.txtFecha.Height = 0.14F;
			this.txtFecha.Left = 1.536F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFecha.Text = "12/12/2016";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.5900002F;
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "VentaClienteClave";
			this.txtClienteClave.Height = 0.14F;
			this.txtClienteClave.Left = 2.29F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtClienteClave.Text = "12345678";
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 0.53F;
			this.txtClienteNombre.CanShrink = true;
			this.txtClienteNombre.DataField = "VentaClienteNombre";
			this.txtClienteNombre.Height = 0.14F;
			this.txtClienteNombre.Left = 2.842F;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtClienteNombre.Text = "123456789012345678901234567890123456";
			this.txtClienteNombre.Top = 0F;
			this.txtClienteNombre.Width = 2.274F;
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "= VentaSerie + VentaFolio + (VentaEstado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.14F;
			this.txtSerieFolioEst.Left = 0.779F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtSerieFolioEst.Text = "123456789012c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.729F;
			this.groupFooterFactura.CanShrink = true;
			this.groupFooterFactura.Height = 0F;
			this.groupFooterFactura.Name = "groupFooterFactura";
			this.groupFooterFactura.Visible = false;
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			this.reportFooter1.Height = 0F;
			this.reportFooter1.Name = "reportFooter1";
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Visible = false;
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.textBox54.Text = null;
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.263F;
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.278F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtHeaderSucursal.Text = null;
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.223F;
			this.textBox41.DataField = "SucursalNombre";
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 1.019F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 7.17F;
			this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.txtSucIVA,
            this.lblSucIVA,
            this.txtSucIEPS,
            this.txtSucISRRet,
            this.lblSucIEPS,
            this.lblSucISRRet,
            this.txtSucIVARet,
            this.lblSucIVARet,
            this.textBox417,
            this.lblSucTotalGlobal,
            this.txtRegistrosSuc,
            this.txtSucTotalGlobal,
            this.txtSubTotalGlobalSuc,
            this.lblSucDescGlobal,
            this.txtSucDescGlobal,
            this.textBox133,
            this.lblSucExento,
            this.txtSucExento,
            this.txtSucTasa0,
            this.txtSucGravado,
            this.lblSucIEPSesp,
            this.txtSucIEPSesp,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.txtCantidadSuc,
            this.lblSucTasa0,
            this.lblSucGravadoIVA,
            this.textBox80,
            this.textBox24,
            this.textBox25,
            this.textBox94,
            this.textBox96,
            this.textBox99,
            this.textBox100,
            this.textBox305,
            this.textBox306,
            this.textBox196});
			this.footerSucursal.Height = 1.164F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Visible = false;
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 0.8290001F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = 0F;
			this.textBox391.Width = 1.087F;
			this.txtSucIVA.CanShrink = true;
			this.txtSucIVA.Height = 0.14F;
			this.txtSucIVA.Left = 6.902F;
			this.txtSucIVA.Name = "txtSucIVA";
			this.txtSucIVA.OutputFormat = resources.GetString("txtSucIVA.OutputFormat");
			this.txtSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucIVA.Text = null;
			this.txtSucIVA.Top = 0.434F;
			this.txtSucIVA.Width = 0.851F;
			this.lblSucIVA.CanShrink = true;
			this.lblSucIVA.Height = 0.14F;
			this.lblSucIVA.Left = 5.623F;
			this.lblSucIVA.Name = "lblSucIVA";
			this.lblSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucIVA.Text = "I.V.A.:";
			this.lblSucIVA.Top = 0.434F;
			this.lblSucIVA.Width = 0.9810004F;
			this.txtSucIEPS.CanShrink = true;
			this.txtSucIEPS.Height = 0.14F;
			this.txtSucIEPS.Left = 6.902F;
			this.txtSucIEPS.Name = "txtSucIEPS";
			this.txtSucIEPS.OutputFormat = resources.GetString("txtSucIEPS.OutputFormat");
			this.txtSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucIEPS.Text = null;
			this.txtSucIEPS.Top = 0.29F;
			this.txtSucIEPS.Width = 0.851F;
			this.txtSucISRRet.CanShrink = true;
			this.txtSucISRRet.Height = 0.14F;
			this.txtSucISRRet.Left = 6.902F;
			this.txtSucISRRet.Name = "txtSucISRRet";
			this.txtSucISRRet.OutputFormat = resources.GetString("txtSucISRRet.OutputFormat");
			this.txtSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucISRRet.Text = null;
			this.txtSucISRRet.Top = 0.582F;
			this.txtSucISRRet.Width = 0.851F;
			this.lblSucIEPS.CanShrink = true;
			this.lblSucIEPS.Height = 0.14F;
			this.lblSucIEPS.Left = 5.623F;
			this.lblSucIEPS.Name = "lblSucIEPS";
			this.lblSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucIEPS.Text = "I.E.P.S.:";
			this.lblSucIEPS.Top = 0.29F;
			this.lblSucIEPS.Width = 0.9810004F;
			this.lblSucISRRet.CanShrink = true;
			this.lblSucISRRet.Height = 0.14F;
			this.lblSucISRRet.Left = 5.623F;
			this.lblSucISRRet.Name = "lblSucISRRet";
			this.lblSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucISRRet.Text = "ISR Retenido:";
			this.lblSucISRRet.Top = 0.582F;
			this.lblSucISRRet.Width = 0.9810004F;
			this.txtSucIVARet.CanShrink = true;
			this.txtSucIVARet.Height = 0.14F;
			this.txtSucIVARet.Left = 6.902F;
			this.txtSucIVARet.Name = "txtSucIVARet";
			this.txtSucIVARet.OutputFormat = resources.GetString("txtSucIVARet.OutputFormat");
			this.txtSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucIVARet.Text = null;
			this.txtSucIVARet.Top = 0.724F;
			this.txtSucIVARet.Width = 0.851F;
			this.lblSucIVARet.CanShrink = true;
			this.lblSucIVARet.Height = 0.14F;
			this.lblSucIVARet.Left = 5.623F;
			this.lblSucIVARet.Name = "lblSucIVARet";
			this.lblSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucIVARet.Text = "IVA Retenido:";
			this.lblSucIVARet.Top = 0.724F;
			this.lblSucIVARet.Width = 0.9810004F;
			this.textBox417.CanShrink = true;
			this.textBox417.Height = 0.14F;
			this.textBox417.Left = 3.163F;
			this.textBox417.Name = "textBox417";
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox417.Text = "Renglones:";
			this.textBox417.Top = 0F;
			this.textBox417.Width = 0.6080002F;
			this.lblSucTotalGlobal.CanShrink = true;
			this.lblSucTotalGlobal.Height = 0.14F;
			this.lblSucTotalGlobal.Left = 5.623F;
			this.lblSucTotalGlobal.Name = "lblSucTotalGlobal";
			this.lblSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucTotalGlobal.Text = "Total:";
			this.lblSucTotalGlobal.Top = 0.874F;
			this.lblSucTotalGlobal.Width = 0.9810004F;
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = 0.14F;
			this.txtRegistrosSuc.Left = 3.787F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.3860002F;
			this.txtSucTotalGlobal.CanShrink = true;
			this.txtSucTotalGlobal.DataField = "VentadetalleTotal";
			this.txtSucTotalGlobal.Height = 0.14F;
			this.txtSucTotalGlobal.Left = 6.735F;
			this.txtSucTotalGlobal.Name = "txtSucTotalGlobal";
			this.txtSucTotalGlobal.OutputFormat = resources.GetString("txtSucTotalGlobal.OutputFormat");
			this.txtSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucTotalGlobal.SummaryGroup = "groupSucursal";
			this.txtSucTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSucTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSucTotalGlobal.Text = null;
			this.txtSucTotalGlobal.Top = 0.874F;
			this.txtSucTotalGlobal.Width = 1.018F;
			this.txtSubTotalGlobalSuc.CanShrink = true;
			this.txtSubTotalGlobalSuc.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalSuc.Height = 0.14F;
			this.txtSubTotalGlobalSuc.Left = 6.735F;
			this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
			this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
			this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
			this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalSuc.Text = null;
			this.txtSubTotalGlobalSuc.Top = 0F;
			this.txtSubTotalGlobalSuc.Width = 1.018F;
			this.lblSucDescGlobal.CanShrink = true;
			this.lblSucDescGlobal.Height = 0.14F;
			this.lblSucDescGlobal.Left = 5.623F;
			this.lblSucDescGlobal.Name = "lblSucDescGlobal";
			this.lblSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblSucDescGlobal.Text = "Descuento Global:";
			this.lblSucDescGlobal.Top = 0.143F;
			this.lblSucDescGlobal.Width = 0.9810004F;
			this.txtSucDescGlobal.CanShrink = true;
			this.txtSucDescGlobal.Height = 0.14F;
			this.txtSucDescGlobal.Left = 6.902F;
			this.txtSucDescGlobal.Name = "txtSucDescGlobal";
			this.txtSucDescGlobal.OutputFormat = resources.GetString("txtSucDescGlobal.OutputFormat");
			this.txtSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucDescGlobal.Text = null;
			this.txtSucDescGlobal.Top = 0.143F;
			this.txtSucDescGlobal.Width = 0.851F;
			this.textBox133.CanShrink = true;
			this.textBox133.Height = 0.14F;
			this.textBox133.Left = 6.056025F;
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox133.Text = "Subtotal:";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.553F;
			this.lblSucExento.CanShrink = true;
			this.lblSucExento.Height = 0.14F;
			this.lblSucExento.Left = 0F;
			this.lblSucExento.Name = "lblSucExento";
			this.lblSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblSucExento.Text = "Subtotal Exento IVA:";
			this.lblSucExento.Top = 1.024F;
			this.lblSucExento.Visible = false;
			this.lblSucExento.Width = 1.198F;
			this.txtSucExento.CanShrink = true;
			this.txtSucExento.Height = 0.14F;
			this.txtSucExento.Left = 1.206F;
			this.txtSucExento.Name = "txtSucExento";
			this.txtSucExento.OutputFormat = resources.GetString("txtSucExento.OutputFormat");
			this.txtSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucExento.Text = null;
			this.txtSucExento.Top = 1.024F;
			this.txtSucExento.Width = 1.02F;
			this.txtSucTasa0.CanShrink = true;
			this.txtSucTasa0.Height = 0.14F;
			this.txtSucTasa0.Left = 3.443F;
			this.txtSucTasa0.Name = "txtSucTasa0";
			this.txtSucTasa0.OutputFormat = resources.GetString("txtSucTasa0.OutputFormat");
			this.txtSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucTasa0.Text = null;
			this.txtSucTasa0.Top = 1.024F;
			this.txtSucTasa0.Width = 1.02F;
			this.txtSucGravado.CanShrink = true;
			this.txtSucGravado.Height = 0.14F;
			this.txtSucGravado.Left = 5.781F;
			this.txtSucGravado.Name = "txtSucGravado";
			this.txtSucGravado.OutputFormat = resources.GetString("txtSucGravado.OutputFormat");
			this.txtSucGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSucGravado.Text = null;
			this.txtSucGravado.Top = 1.024F;
			this.txtSucGravado.Width = 1.02F;
			this.lblSucIEPSesp.CanShrink = true;
			this.lblSucIEPSesp.Height = 0.14F;
			this.lblSucIEPSesp.Left = 6.834F;
			this.lblSucIEPSesp.Name = "lblSucIEPSesp";
			this.lblSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblSucIEPSesp.Text = "IEPS:";
			this.lblSucIEPSesp.Top = 1.024F;
			this.lblSucIEPSesp.Visible = false;
			this.lblSucIEPSesp.Width = 0.32F;
			this.txtSucIEPSesp.CanShrink = true;
			this.txtSucIEPSesp.Height = 0.14F;
			this.txtSucIEPSesp.Left = 7.169F;
			this.txtSucIEPSesp.Name = "txtSucIEPSesp";
			this.txtSucIEPSesp.OutputFormat = resources.GetString("txtSucIEPSesp.OutputFormat");
			this.txtSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtSucIEPSesp.Text = null;
			this.txtSucIEPSesp.Top = 1.024F;
			this.txtSucIEPSesp.Visible = false;
			this.txtSucIEPSesp.Width = 1.02F;
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Sucursal.Clave";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 0.278F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.223F;
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.263F;
			this.textBox93.CanShrink = true;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 1.951F;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox93.Text = "Comprobantes:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.797F;
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdVenta";
			this.txtComprobantesSuc.DistinctField = "IdVenta";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.774F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.373F;
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "VentaDetalleCantidad1";
			this.txtCantidadSuc.Height = 0.14F;
			this.txtCantidadSuc.Left = 4.985003F;
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = 0F;
			this.txtCantidadSuc.Width = 0.728F;
			this.lblSucTasa0.CanShrink = true;
			this.lblSucTasa0.Height = 0.14F;
			this.lblSucTasa0.Left = 2.258F;
			this.lblSucTasa0.Name = "lblSucTasa0";
			this.lblSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblSucTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblSucTasa0.Top = 1.024F;
			this.lblSucTasa0.Visible = false;
			this.lblSucTasa0.Width = 1.17F;
			this.lblSucGravadoIVA.CanShrink = true;
			this.lblSucGravadoIVA.Height = 0.14F;
			this.lblSucGravadoIVA.Left = 4.525F;
			this.lblSucGravadoIVA.Name = "lblSucGravadoIVA";
			this.lblSucGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblSucGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblSucGravadoIVA.Top = 1.024F;
			this.lblSucGravadoIVA.Visible = false;
			this.lblSucGravadoIVA.Width = 1.253F;
			this.textBox80.DataField = ".";
			this.textBox80.Height = 0.14F;
			this.textBox80.Left = 8.176001F;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox80.Text = null;
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.03300017F;
			this.textBox24.DataField = ".";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 8.176001F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0.434F;
        }
    }
}
