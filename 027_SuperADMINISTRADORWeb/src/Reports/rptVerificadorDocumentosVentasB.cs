/*
 * Sets layout, formats and per-group subtotals for the branch, company and date footer controls.
 */
using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports {
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport {
		private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperADMINISTRADOR.Web.Reports.rptVerificadorDocumentosVentas));
			DataDynamics.ActiveReports.ARControl[] childs;
			this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
			this.txtSubTotalGlobalSuc.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtSubTotalGlobalSuc.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtSubTotalGlobalSuc.Text = null;
			this.txtSubTotalGlobalSuc.Top = 0F;
			this.txtSubTotalGlobalSuc.Width = 1.018F;
			this.lblSucDescGlobal.CanShrink = true;
			this.lblSucDescGlobal.Height = 0.14F;
			this.lblSucDescGlobal.Left = 2.258F;
			this.lblSucDescGlobal.Name = "lblSucDescGlobal";
			this.lblSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblSucDescGlobal.Text = "Descuento Global:";
			this.lblSucDescGlobal.Top = 0.143F;
			this.lblSucDescGlobal.Width = 2.516F;
			this.txtSucDescGlobal.CanShrink = true;
			this.txtSucDescGlobal.Height = 0.14F;
			this.txtSucDescGlobal.Left = 6.66F;
			this.txtSucDescGlobal.Name = "txtSucDescGlobal";
			this.txtSucDescGlobal.OutputFormat = resources.GetString("txtSucDescGlobal.OutputFormat");
			this.txtSucDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtSucDescGlobal.Text = null;
			this.txtSucDescGlobal.Top = 0.143F;
			this.txtSucDescGlobal.Width = 0.851F;
			this.textBox133.CanShrink = true;
			this.textBox133.Height = 0.14F;
			this.textBox133.Left = 4.215988F;
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox133.Text = "Subtotal:";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.553F;
			this.lblSucExento.CanShrink = true;
			this.lblSucExento.Height = 0.14F;
			this.lblSucExento.Left = 0F;
			this.lblSucExento.Name = "lblSucExento";
			this.lblSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblSucExento.Text = "Subtotal Exento IVA:";
			this.lblSucExento.Top = 1.024F;
			this.lblSucExento.Visible = false;
			this.lblSucExento.Width = 1.198F;
			this.txtSucExento.CanShrink = true;
			this.txtSucExento.Height = 0.14F;
			this.txtSucExento.Left = 1.206F;
			this.txtSucExento.Name = "txtSucExento";
			this.txtSucExento.OutputFormat = resources.GetString("txtSucExento.OutputFormat");
			this.txtSucExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtSucExento.Text = null;
			this.txtSucExento.Top = 1.024F;
			this.txtSucExento.Width = 1.02F;
			this.txtSucTasa0.CanShrink = true;
			this.txtSucTasa0.Height = 0.14F;
			this.txtSucTasa0.Left = 3.443F;
			this.txtSucTasa0.Name = "txtSucTasa0";
			this.txtSucTasa0.OutputFormat = resources.GetString("txtSucTasa0.OutputFormat");
			this.txtSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtSucTasa0.Text = null;
			this.txtSucTasa0.Top = 1.024F;
			this.txtSucTasa0.Width = 1.02F;
			this.txtSucGravado.CanShrink = true;
			this.txtSucGravado.Height = 0.14F;
			this.txtSucGravado.Left = 5.781F;
			this.txtSucGravado.Name = "txtSucGravado";
			this.txtSucGravado.OutputFormat = resources.GetString("txtSucGravado.OutputFormat");
			this.txtSucGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtSucGravado.Text = null;
			this.txtSucGravado.Top = 1.024F;
			this.txtSucGravado.Width = 1.02F;
			this.lblSucIEPSesp.CanShrink = true;
			this.lblSucIEPSesp.Height = 0.14F;
			this.lblSucIEPSesp.Left = 6.834F;
			this.lblSucIEPSesp.Name = "lblSucIEPSesp";
			this.lblSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblSucIEPSesp.Text = "IEPS:";
			this.lblSucIEPSesp.Top = 1.024F;
			this.lblSucIEPSesp.Visible = false;
			this.lblSucIEPSesp.Width = 0.32F;
			this.txtSucIEPSesp.CanShrink = true;
			this.txtSucIEPSesp.Height = 0.14F;
			this.txtSucIEPSesp.Left = 7.169F;
			this.txtSucIEPSesp.Name = "txtSucIEPSesp";
			this.txtSucIEPSesp.OutputFormat = resources.GetString("txtSucIEPSesp.OutputFormat");
			this.txtSucIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.223F;
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.263F;
			this.textBox93.CanShrink = true;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 1.951F;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox93.Text = "Comprobantes:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.797F;
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdVenta";
			this.txtComprobantesSuc.DistinctField = "IdVenta";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.774F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesSuc.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtComprobantesSuc.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.373F;
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "VentaDetalleCantidad1";
			this.txtCantidadSuc.Height = 0.14F;
			this.txtCantidadSuc.Left = 4.875F;
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtCantidadSuc.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = 0F;
			this.txtCantidadSuc.Width = 0.728F;
			this.lblSucTasa0.CanShrink = true;
			this.lblSucTasa0.Height = 0.14F;
			this.lblSucTasa0.Left = 2.258F;
			this.lblSucTasa0.Name = "lblSucTasa0";
			this.lblSucTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblSucTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblSucTasa0.Top = 1.024F;
			this.lblSucTasa0.Visible = false;
			this.lblSucTasa0.Width = 1.17F;
			this.lblSucGravadoIVA.CanShrink = true;
			this.lblSucGravadoIVA.Height = 0.14F;
			this.lblSucGravadoIVA.Left = 4.525F;
			this.lblSucGravadoIVA.Name = "lblSucGravadoIVA";
			this.lblSucGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblSucGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblSucGravadoIVA.Top = 1.024F;
			this.lblSucGravadoIVA.Visible = false;
			this.lblSucGravadoIVA.Width = 1.253F;
			this.textBox80.DataField = ".";
			this.textBox80.Height = 0.14F;
			this.textBox80.Left = 7.525001F;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox80.Text = null;
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.03300017F;
			this.textBox24.DataField = ".";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 7.525001F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0.434F;
			this.textBox24.Width = 0.03300017F;
			this.textBox25.DataField = ".";
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 7.525001F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0.874F;
			this.textBox25.Width = 0.03300017F;
			this.textBox94.DataField = ".";
			this.textBox94.Height = 0.14F;
			this.textBox94.Left = 7.525001F;
			this.textBox94.Name = "textBox94";
			this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			this.textBox94.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox94.Text = null;
			this.textBox94.Top = 0.143F;
			this.textBox94.Width = 0.03300017F;
			this.textBox96.DataField = ".";
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 7.525001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0.29F;
			this.textBox96.Width = 0.03300017F;
			this.textBox99.DataField = ".";
			this.textBox99.Height = 0.14F;
			this.textBox99.Left = 7.525001F;
			this.textBox99.Name = "textBox99";
			this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
			this.textBox99.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox99.Text = null;
			this.textBox99.Top = 0.582F;
			this.textBox99.Width = 0.03300017F;
			this.textBox100.DataField = ".";
			this.textBox100.Height = 0.14F;
			this.textBox100.Left = 7.525001F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox100.Text = null;
			this.textBox100.Top = 0.724F;
			this.textBox100.Width = 0.03300017F;
			this.textBox305.CanShrink = true;
			this.textBox305.DataField = "TotalKilosDetalle";
			this.textBox305.Height = 0.14F;
			this.textBox305.Left = 1.415F;
			this.textBox305.Name = "textBox305";
			this.textBox305.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox305.SummaryGroup = "groupSucursal";
			this.textBox305.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox305.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox305.Text = null;
			this.textBox305.Top = 0.202F;
			this.textBox305.Width = 0.813F;
			this.textBox306.CanShrink = true;
			this.textBox306.Height = 0.14F;
			this.textBox306.Left = 0.7440002F;
			this.textBox306.Name = "textBox306";
			this.textBox306.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox306.Text = "Total Kilos:";
			this.textBox306.Top = 0.202F;
			this.textBox306.Width = 0.6479999F;
			this.textBox313.CanShrink = true;
			this.textBox313.Height = 0.14F;
			this.textBox313.Left = 0.414F;
			this.textBox313.Name = "textBox313";
			this.textBox313.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox313.Text = "Precio Promedio:";
			this.textBox313.Top = 0.404F;
			this.textBox313.Visible = false;
			this.textBox313.Width = 0.978F;
			this.textBox314.CanShrink = true;
			this.textBox314.DataField = "VentaDetallePrecioBase";
			this.textBox314.Height = 0.14F;
			this.textBox314.Left = 1.415F;
			this.textBox314.Name = "textBox314";
			this.textBox314.OutputFormat = resources.GetString("textBox314.OutputFormat");
			this.textBox314.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox314.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Avg));
			this.textBox314.SummaryGroup = "groupSucursal";
			this.textBox314.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox314.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox314.Text = null;
			this.textBox314.Top = 0.404F;
			this.textBox314.Visible = false;
			this.textBox314.Width = 0.813F;
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.263F;
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 1.019F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 7.157F;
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
            this.lblEmpExento,
            this.txtEmpExento,
            this.txtEmpTasa0,
            this.txtEmpGravado,
            this.lblEmpIEPSesp,
            this.txtEmpIEPSesp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.lblEmpTasa0,
            this.lblEmpGravadoIVA,
            this.textBox92,
            this.textBox26,
            this.textBox27,
            this.textBox101,
            this.textBox102,
            this.textBox104,
            this.textBox105,
            this.textBox307,
            this.textBox308,
            this.textBox315,
            this.textBox316});
			this.footerEmpresa.Height = 1.164F;
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Visible = false;
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			this.textBox429.CanShrink = true;
			this.textBox429.Height = 0.14F;
			this.textBox429.Left = 0.8290001F;
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = 0F;
			this.textBox429.Width = 1.087F;
			this.txtEmpIVA.CanShrink = true;
			this.txtEmpIVA.Height = 0.14F;
			this.txtEmpIVA.Left = 6.66F;
			this.txtEmpIVA.Name = "txtEmpIVA";
			this.txtEmpIVA.OutputFormat = resources.GetString("txtEmpIVA.OutputFormat");
			this.txtEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpIVA.Text = null;
			this.txtEmpIVA.Top = 0.434F;
			this.txtEmpIVA.Width = 0.851F;
			this.lblEmpIVA.CanShrink = true;
			this.lblEmpIVA.Height = 0.14F;
			this.lblEmpIVA.Left = 2.258F;
			this.lblEmpIVA.Name = "lblEmpIVA";
			this.lblEmpIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpIVA.Text = "I.V.A.:";
			this.lblEmpIVA.Top = 0.434F;
			this.lblEmpIVA.Width = 2.516F;
			this.txtEmpIEPS.CanShrink = true;
			this.txtEmpIEPS.Height = 0.14F;
			this.txtEmpIEPS.Left = 6.66F;
			this.txtEmpIEPS.Name = "txtEmpIEPS";
			this.txtEmpIEPS.OutputFormat = resources.GetString("txtEmpIEPS.OutputFormat");
			this.txtEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpIEPS.Text = null;
			this.txtEmpIEPS.Top = 0.29F;
			this.txtEmpIEPS.Width = 0.851F;
			this.txtEmpISRRet.CanShrink = true;
			this.txtEmpISRRet.Height = 0.14F;
			this.txtEmpISRRet.Left = 6.66F;
			this.txtEmpISRRet.Name = "txtEmpISRRet";
			this.txtEmpISRRet.OutputFormat = resources.GetString("txtEmpISRRet.OutputFormat");
			this.txtEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpISRRet.Text = null;
			this.txtEmpISRRet.Top = 0.582F;
			this.txtEmpISRRet.Width = 0.851F;
			this.lblEmpIEPS.CanShrink = true;
			this.lblEmpIEPS.Height = 0.14F;
			this.lblEmpIEPS.Left = 2.258F;
			this.lblEmpIEPS.Name = "lblEmpIEPS";
			this.lblEmpIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpIEPS.Text = "I.E.P.S.:";
			this.lblEmpIEPS.Top = 0.29F;
			this.lblEmpIEPS.Width = 2.516F;
			this.lblEmpISRRet.CanShrink = true;
			this.lblEmpISRRet.Height = 0.14F;
			this.lblEmpISRRet.Left = 2.258F;
			this.lblEmpISRRet.Name = "lblEmpISRRet";
			this.lblEmpISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpISRRet.Text = "ISR Retenido:";
			this.lblEmpISRRet.Top = 0.582F;
			this.lblEmpISRRet.Width = 2.516F;
			this.txtEmpIVARet.CanShrink = true;
			this.txtEmpIVARet.Height = 0.14F;
			this.txtEmpIVARet.Left = 6.66F;
			this.txtEmpIVARet.Name = "txtEmpIVARet";
			this.txtEmpIVARet.OutputFormat = resources.GetString("txtEmpIVARet.OutputFormat");
			this.txtEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpIVARet.Text = null;
			this.txtEmpIVARet.Top = 0.724F;
			this.txtEmpIVARet.Width = 0.851F;
			this.lblEmpIVARet.CanShrink = true;
			this.lblEmpIVARet.Height = 0.14F;
			this.lblEmpIVARet.Left = 2.258F;
			this.lblEmpIVARet.Name = "lblEmpIVARet";
			this.lblEmpIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpIVARet.Text = "IVA Retenido:";
			this.lblEmpIVARet.Top = 0.724F;
			this.lblEmpIVARet.Width = 2.516F;
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 3.163F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox455.Text = "Renglones:";
			this.textBox455.Top = 0F;
			this.textBox455.Width = 0.6080002F;
			this.lblEmpTotalGlobal.CanShrink = true;
			this.lblEmpTotalGlobal.Height = 0.14F;
			this.lblEmpTotalGlobal.Left = 2.258F;
			this.lblEmpTotalGlobal.Name = "lblEmpTotalGlobal";
			this.lblEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpTotalGlobal.Text = "Total:";
			this.lblEmpTotalGlobal.Top = 0.874F;
			this.lblEmpTotalGlobal.Width = 2.516F;
			this.txtEmpTotalGlobal.CanShrink = true;
			this.txtEmpTotalGlobal.DataField = "VentadetalleTotal";
			this.txtEmpTotalGlobal.Height = 0.14F;
			this.txtEmpTotalGlobal.Left = 6.49F;
			this.txtEmpTotalGlobal.Name = "txtEmpTotalGlobal";
			this.txtEmpTotalGlobal.OutputFormat = resources.GetString("txtEmpTotalGlobal.OutputFormat");
			this.txtEmpTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtEmpTotalGlobal.SummaryGroup = "groupEmpresa";
			this.txtEmpTotalGlobal.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtEmpTotalGlobal.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtEmpTotalGlobal.Text = null;
			this.txtEmpTotalGlobal.Top = 0.874F;
			this.txtEmpTotalGlobal.Width = 1.018F;
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.14F;
			this.txtRegistrosEmp.Left = 3.787F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosEmp.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtRegistrosEmp.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.3860002F;
			this.txtSubTotalGlobalEmp.CanShrink = true;
			this.txtSubTotalGlobalEmp.DataField = "VentadetalleSubtotal";
			this.txtSubTotalGlobalEmp.Height = 0.14F;
			this.txtSubTotalGlobalEmp.Left = 6.49F;
			this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
			this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
			this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
			this.txtSubTotalGlobalEmp.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtSubTotalGlobalEmp.Text = null;
			this.txtSubTotalGlobalEmp.Top = 0F;
			this.txtSubTotalGlobalEmp.Width = 1.018F;
			this.lblEmpDescGlobal.CanShrink = true;
			this.lblEmpDescGlobal.Height = 0.14F;
			this.lblEmpDescGlobal.Left = 2.258F;
			this.lblEmpDescGlobal.Name = "lblEmpDescGlobal";
			this.lblEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblEmpDescGlobal.Text = "Descuento Global:";
			this.lblEmpDescGlobal.Top = 0.143F;
			this.lblEmpDescGlobal.Width = 2.516F;
			this.txtEmpDescGlobal.CanShrink = true;
			this.txtEmpDescGlobal.Height = 0.14F;
			this.txtEmpDescGlobal.Left = 6.66F;
			this.txtEmpDescGlobal.Name = "txtEmpDescGlobal";
			this.txtEmpDescGlobal.OutputFormat = resources.GetString("txtEmpDescGlobal.OutputFormat");
			this.txtEmpDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtEmpDescGlobal.Text = null;
			this.txtEmpDescGlobal.Top = 0.143F;
			this.txtEmpDescGlobal.Width = 0.851F;
			this.textBox145.CanShrink = true;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 4.215988F;
			this.textBox145.Name = "textBox145";
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox145.Text = "Subtotal:";
			this.textBox145.Top = 0F;
			this.textBox145.Width = 0.553F;
			this.lblEmpExento.CanShrink = true;
			this.lblEmpExento.Height = 0.14F;
			this.lblEmpExento.Left = 0F;
			this.lblEmpExento.Name = "lblEmpExento";
			this.lblEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblEmpExento.Text = "Subtotal Exento IVA:";
			this.lblEmpExento.Top = 1.024F;
			this.lblEmpExento.Visible = false;
			this.lblEmpExento.Width = 1.198F;
			this.txtEmpExento.CanShrink = true;
			this.txtEmpExento.Height = 0.14F;
			this.txtEmpExento.Left = 1.206F;
			this.txtEmpExento.Name = "txtEmpExento";
			this.txtEmpExento.OutputFormat = resources.GetString("txtEmpExento.OutputFormat");
			this.txtEmpExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpExento.Text = null;
			this.txtEmpExento.Top = 1.024F;
			this.txtEmpExento.Width = 1.02F;
			this.txtEmpTasa0.CanShrink = true;
			this.txtEmpTasa0.Height = 0.14F;
			this.txtEmpTasa0.Left = 3.443F;
			this.txtEmpTasa0.Name = "txtEmpTasa0";
			this.txtEmpTasa0.OutputFormat = resources.GetString("txtEmpTasa0.OutputFormat");
			this.txtEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpTasa0.Text = null;
			this.txtEmpTasa0.Top = 1.024F;
			this.txtEmpTasa0.Width = 1.02F;
			this.txtEmpGravado.CanShrink = true;
			this.txtEmpGravado.Height = 0.14F;
			this.txtEmpGravado.Left = 5.781F;
			this.txtEmpGravado.Name = "txtEmpGravado";
			this.txtEmpGravado.OutputFormat = resources.GetString("txtEmpGravado.OutputFormat");
			this.txtEmpGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtEmpGravado.Text = null;
			this.txtEmpGravado.Top = 1.024F;
			this.txtEmpGravado.Width = 1.02F;
			this.lblEmpIEPSesp.CanShrink = true;
			this.lblEmpIEPSesp.Height = 0.14F;
			this.lblEmpIEPSesp.Left = 6.834F;
			this.lblEmpIEPSesp.Name = "lblEmpIEPSesp";
			this.lblEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblEmpIEPSesp.Text = "IEPS:";
			this.lblEmpIEPSesp.Top = 1.024F;
			this.lblEmpIEPSesp.Visible = false;
			this.lblEmpIEPSesp.Width = 0.32F;
			this.txtEmpIEPSesp.CanShrink = true;
			this.txtEmpIEPSesp.Height = 0.14F;
			this.txtEmpIEPSesp.Left = 7.169F;
			this.txtEmpIEPSesp.Name = "txtEmpIEPSesp";
			this.txtEmpIEPSesp.OutputFormat = resources.GetString("txtEmpIEPSesp.OutputFormat");
			this.txtEmpIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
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
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.263F;
			this.textBox95.CanShrink = true;
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 1.951F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox95.Text = "Comprobantes:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.797F;
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdVenta";
			this.txtComprobantesEmp.DistinctField = "IdVenta";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.774F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesEmp.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.DCount));
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtComprobantesEmp.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.373F;
			this.txtCantidadEmp.CanShrink = true;
			this.txtCantidadEmp.DataField = "VentaDetalleCantidad1";
			this.txtCantidadEmp.Height = 0.14F;
			this.txtCantidadEmp.Left = 4.875F;
			this.txtCantidadEmp.MultiLine = false;
			this.txtCantidadEmp.Name = "txtCantidadEmp";
			this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
			this.txtCantidadEmp.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.txtCantidadEmp.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.txtCantidadEmp.Text = "123456789012";
			this.txtCantidadEmp.Top = 0F;
			this.txtCantidadEmp.Width = 0.728F;
			this.lblEmpTasa0.CanShrink = true;
			this.lblEmpTasa0.Height = 0.14F;
			this.lblEmpTasa0.Left = 2.258F;
			this.lblEmpTasa0.Name = "lblEmpTasa0";
			this.lblEmpTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblEmpTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblEmpTasa0.Top = 1.024F;
			this.lblEmpTasa0.Visible = false;
			this.lblEmpTasa0.Width = 1.17F;
			this.lblEmpGravadoIVA.CanShrink = true;
			this.lblEmpGravadoIVA.Height = 0.14F;
			this.lblEmpGravadoIVA.Left = 4.525F;
			this.lblEmpGravadoIVA.Name = "lblEmpGravadoIVA";
			this.lblEmpGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblEmpGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblEmpGravadoIVA.Top = 1.024F;
			this.lblEmpGravadoIVA.Visible = false;
			this.lblEmpGravadoIVA.Width = 1.253F;
			this.textBox92.DataField = ".";
			this.textBox92.Height = 0.14F;
			this.textBox92.Left = 7.525001F;
			this.textBox92.Name = "textBox92";
			this.textBox92.OutputFormat = resources.GetString("textBox92.OutputFormat");
			this.textBox92.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox92.Text = null;
			this.textBox92.Top = 0F;
			this.textBox92.Width = 0.03300017F;
			this.textBox26.DataField = ".";
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 7.525001F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 0.434F;
			this.textBox26.Width = 0.03300017F;
			this.textBox27.DataField = ".";
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 7.525001F;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox27.Text = null;
			this.textBox27.Top = 0.874F;
			this.textBox27.Width = 0.03300017F;
			this.textBox101.DataField = ".";
			this.textBox101.Height = 0.14F;
			this.textBox101.Left = 7.525001F;
			this.textBox101.Name = "textBox101";
			this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox101.Text = null;
			this.textBox101.Top = 0.143F;
			this.textBox101.Width = 0.03300017F;
			this.textBox102.DataField = ".";
			this.textBox102.Height = 0.14F;
			this.textBox102.Left = 7.525001F;
			this.textBox102.Name = "textBox102";
			this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox102.Text = null;
			this.textBox102.Top = 0.29F;
			this.textBox102.Width = 0.03300017F;
			this.textBox104.DataField = ".";
			this.textBox104.Height = 0.14F;
			this.textBox104.Left = 7.525001F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0.582F;
			this.textBox104.Width = 0.03300017F;
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 7.525001F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0.724F;
			this.textBox105.Width = 0.03300017F;
			this.textBox307.CanShrink = true;
			this.textBox307.DataField = "TotalKilosDetalle";
			this.textBox307.Height = 0.14F;
			this.textBox307.Left = 1.415F;
			this.textBox307.Name = "textBox307";
			this.textBox307.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox307.SummaryGroup = "groupEmpresa";
			this.textBox307.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox307.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox307.Text = null;
			this.textBox307.Top = 0.202F;
			this.textBox307.Width = 0.813F;
			this.textBox308.CanShrink = true;
			this.textBox308.Height = 0.14F;
			this.textBox308.Left = 0.7440002F;
			this.textBox308.Name = "textBox308";
			this.textBox308.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox308.Text = "Total Kilos:";
			this.textBox308.Top = 0.202F;
			this.textBox308.Width = 0.6479999F;
			this.textBox315.CanShrink = true;
			this.textBox315.Height = 0.14F;
			this.textBox315.Left = 0.414F;
			this.textBox315.Name = "textBox315";
			this.textBox315.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 0";
			this.textBox315.Text = "Precio Promedio:";
			this.textBox315.Top = 0.404F;
			this.textBox315.Visible = false;
			this.textBox315.Width = 0.978F;
			this.textBox316.CanShrink = true;
			this.textBox316.DataField = "VentaDetallePrecioBase";
			this.textBox316.Height = 0.14F;
			this.textBox316.Left = 1.415F;
			this.textBox316.Name = "textBox316";
			this.textBox316.OutputFormat = resources.GetString("textBox316.OutputFormat");
			this.textBox316.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox316.SummaryFunc = ((DataDynamics.ActiveReports.SummaryFunc)(DataDynamics.ActiveReports.SummaryFunc.Avg));
			this.textBox316.SummaryGroup = "groupEmpresa";
			this.textBox316.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
			this.textBox316.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
			this.textBox316.Text = null;
			this.textBox316.Top = 0.404F;
			this.textBox316.Visible = false;
			this.textBox316.Width = 0.813F;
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
            this.textBox69,
            this.textBox21,
            this.textBox23,
            this.textBox86,
            this.textBox88,
            this.textBox90,
            this.textBox91,
            this.textBox303,
            this.textBox304});
			this.groupFooterFecha.Height = 1.164F;
			this.groupFooterFecha.Name = "groupFooterFecha";
			this.groupFooterFecha.Visible = false;
			this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 0.8290001F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox74.Text = "Total Fecha.";
			this.textBox74.Top = 0F;
			this.textBox74.Width = 1.087F;
			this.txtFecIVA.CanShrink = true;
			this.txtFecIVA.Height = 0.14F;
			this.txtFecIVA.Left = 6.66F;
			this.txtFecIVA.Name = "txtFecIVA";
			this.txtFecIVA.OutputFormat = resources.GetString("txtFecIVA.OutputFormat");
			this.txtFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtFecIVA.Text = null;
			this.txtFecIVA.Top = 0.434F;
			this.txtFecIVA.Width = 0.851F;
			this.lblFecIVA.CanShrink = true;
			this.lblFecIVA.Height = 0.14F;
			this.lblFecIVA.Left = 2.258F;
			this.lblFecIVA.Name = "lblFecIVA";
			this.lblFecIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.lblFecIVA.Text = "I.V.A.:";
			this.lblFecIVA.Top = 0.434F;
			this.lblFecIVA.Width = 2.516F;
			this.txtFecIEPS.CanShrink = true;
			this.txtFecIEPS.Height = 0.14F;
			this.txtFecIEPS.Left = 6.66F;
			this.txtFecIEPS.Name = "txtFecIEPS";
			this.txtFecIEPS.OutputFormat = resources.GetString("txtFecIEPS.OutputFormat");
			this.txtFecIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtFecIEPS.Text = null;
			this.txtFecIEPS.Top = 0.29F;
			this.txtFecIEPS.Width = 0.851F;
			this.txtFecISRRet.CanShrink = true;
			this.txtFecISRRet.Height = 0.14F;
			this.txtFecISRRet.Left = 6.66F;
			this.txtFecISRRet.Name = "txtFecISRRet";
			this.txtFecISRRet.OutputFormat = resources.GetString("txtFecISRRet.OutputFormat");
			this.txtFecISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtFecISRRet.Text = null;
			this.txtFecISRRet.Top = 0.582F;
			this.txtFecISRRet.Width = 0.851F;
			this.lblFecIEPS.CanShrink = true;
			this.lblFecIEPS.Height = 0.14F;
		}
	}
}
