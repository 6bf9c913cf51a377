/*
 * Sets the position, style, data field and group subtotal of each report totals control, then
 * fills the hidden proveedor and grupo sections.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	#region Using
	using System;
	using System.Text;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using DataDynamics.ActiveReports.Export.Pdf;
	using DataDynamics.ActiveReports.Export.Xls;


	using NHibernate;
	using NHibernate.Dialect.Function;
	#endregion

	public partial class rptVerificadorDocumentosVentasResumido : ActiveReport
    {
        /// <summary>
        /// Output formats come from the report's resources, and controlArray is reused to load each
        /// section's controls.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentasResumido));
            DataDynamics.ActiveReports.ARControl[] controlArray;
            this.txtUsuTotalGlobal.Height = 0.14F;
            this.txtUsuTotalGlobal.Left = 6.735F;
            this.txtUsuTotalGlobal.Name = "txtUsuTotalGlobal";
            this.txtUsuTotalGlobal.OutputFormat = resources.GetString("txtUsuTotalGlobal.OutputFormat");
            this.txtUsuTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtUsuTotalGlobal.SummaryGroup = "groupHeaderUsuarioElabora";
            this.txtUsuTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUsuTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUsuTotalGlobal.Text = null;
            this.txtUsuTotalGlobal.Top = 0.874F;
            this.txtUsuTotalGlobal.Width = 1.018F;
            this.txtRegistrosUsu.CanShrink = true;
            this.txtRegistrosUsu.DataField = "IdDetalle";
            this.txtRegistrosUsu.DistinctField = "IdDetalle";
            this.txtRegistrosUsu.Height = 0.14F;
            this.txtRegistrosUsu.Left = 3.787F;
            this.txtRegistrosUsu.Name = "txtRegistrosUsu";
            this.txtRegistrosUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtRegistrosUsu.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosUsu.SummaryGroup = "groupHeaderArticulo";
            this.txtRegistrosUsu.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosUsu.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosUsu.Text = null;
            this.txtRegistrosUsu.Top = 0F;
            this.txtRegistrosUsu.Width = 0.3860002F;
            this.txtSubTotalGlobalUsu.CanShrink = true;
            this.txtSubTotalGlobalUsu.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalUsu.Height = 0.14F;
            this.txtSubTotalGlobalUsu.Left = 6.735F;
            this.txtSubTotalGlobalUsu.Name = "txtSubTotalGlobalUsu";
            this.txtSubTotalGlobalUsu.OutputFormat = resources.GetString("txtSubTotalGlobalUsu.OutputFormat");
            this.txtSubTotalGlobalUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSubTotalGlobalUsu.SummaryGroup = "groupHeaderUsuarioElabora";
            this.txtSubTotalGlobalUsu.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalUsu.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalUsu.Text = null;
            this.txtSubTotalGlobalUsu.Top = 0.003F;
            this.txtSubTotalGlobalUsu.Width = 1.018F;
            this.lblUsuTotalGlobal.CanShrink = true;
            this.lblUsuTotalGlobal.Height = 0.14F;
            this.lblUsuTotalGlobal.Left = 5.623F;
            this.lblUsuTotalGlobal.Name = "lblUsuTotalGlobal";
            this.lblUsuTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.lblUsuTotalGlobal.Text = "Total:";
            this.lblUsuTotalGlobal.Top = 0.874F;
            this.lblUsuTotalGlobal.Width = 0.9810004F;
            this.lblUsuDescGlobal.CanShrink = true;
            this.lblUsuDescGlobal.Height = 0.14F;
            this.lblUsuDescGlobal.Left = 5.623F;
            this.lblUsuDescGlobal.Name = "lblUsuDescGlobal";
            this.lblUsuDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.lblUsuDescGlobal.Text = "Descuento Global:";
            this.lblUsuDescGlobal.Top = 0.143F;
            this.lblUsuDescGlobal.Width = 0.9810004F;
            this.txtUsuDescGlobal.CanShrink = true;
            this.txtUsuDescGlobal.Height = 0.14F;
            this.txtUsuDescGlobal.Left = 6.902F;
            this.txtUsuDescGlobal.Name = "txtUsuDescGlobal";
            this.txtUsuDescGlobal.OutputFormat = resources.GetString("txtUsuDescGlobal.OutputFormat");
            this.txtUsuDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtUsuDescGlobal.Text = null;
            this.txtUsuDescGlobal.Top = 0.143F;
            this.txtUsuDescGlobal.Width = 0.851F;
            this.txtUsuGravado.CanShrink = true;
            this.txtUsuGravado.Height = 0.14F;
            this.txtUsuGravado.Left = 5.781001F;
            this.txtUsuGravado.Name = "txtUsuGravado";
            this.txtUsuGravado.OutputFormat = resources.GetString("txtUsuGravado.OutputFormat");
            this.txtUsuGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtUsuGravado.Text = null;
            this.txtUsuGravado.Top = 1.024F;
            this.txtUsuGravado.Width = 1.02F;
            this.lblUsuIEPSesp.CanShrink = true;
            this.lblUsuIEPSesp.Height = 0.14F;
            this.lblUsuIEPSesp.Left = 6.834F;
            this.lblUsuIEPSesp.Name = "lblUsuIEPSesp";
            this.lblUsuIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblUsuIEPSesp.Text = "IEPS:";
            this.lblUsuIEPSesp.Top = 1.024F;
            this.lblUsuIEPSesp.Visible = false;
            this.lblUsuIEPSesp.Width = 0.32F;
            this.txtUsuIEPSesp.CanShrink = true;
            this.txtUsuIEPSesp.Height = 0.14F;
            this.txtUsuIEPSesp.Left = 7.169F;
            this.txtUsuIEPSesp.Name = "txtUsuIEPSesp";
            this.txtUsuIEPSesp.OutputFormat = resources.GetString("txtUsuIEPSesp.OutputFormat");
            this.txtUsuIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtUsuIEPSesp.Text = null;
            this.txtUsuIEPSesp.Top = 1.024F;
            this.txtUsuIEPSesp.Visible = false;
            this.txtUsuIEPSesp.Width = 1.02F;
            this.txtCantidadUsu.CanShrink = true;
            this.txtCantidadUsu.DataField = "VentaDetalleCantidad1";
            this.txtCantidadUsu.Height = 0.14F;
            this.txtCantidadUsu.Left = 4.985003F;
            this.txtCantidadUsu.MultiLine = false;
            this.txtCantidadUsu.Name = "txtCantidadUsu";
            this.txtCantidadUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtCantidadUsu.SummaryGroup = "groupHeaderUsuarioElabora";
            this.txtCantidadUsu.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadUsu.Text = "123456789012";
            this.txtCantidadUsu.Top = 0F;
            this.txtCantidadUsu.Width = 0.728F;
            this.textBox160.CanShrink = true;
            this.textBox160.Height = 0.14F;
            this.textBox160.Left = 1.951F;
            this.textBox160.Name = "textBox160";
            this.textBox160.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox160.Text = "Comprobantes:";
            this.textBox160.Top = 0F;
            this.textBox160.Width = 0.7970001F;
            this.txtComprobantesUsu.CanShrink = true;
            this.txtComprobantesUsu.DataField = "IdVenta";
            this.txtComprobantesUsu.DistinctField = "IdVenta";
            this.txtComprobantesUsu.Height = 0.14F;
            this.txtComprobantesUsu.Left = 2.774F;
            this.txtComprobantesUsu.Name = "txtComprobantesUsu";
            this.txtComprobantesUsu.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtComprobantesUsu.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesUsu.SummaryGroup = "groupHeaderUsuarioElabora";
            this.txtComprobantesUsu.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesUsu.Text = null;
            this.txtComprobantesUsu.Top = 0F;
            this.txtComprobantesUsu.Width = 0.373F;
            this.lblUsuTasa0.CanShrink = true;
            this.lblUsuTasa0.Height = 0.14F;
            this.lblUsuTasa0.Left = 2.258F;
            this.lblUsuTasa0.Name = "lblUsuTasa0";
            this.lblUsuTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblUsuTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblUsuTasa0.Top = 1.024F;
            this.lblUsuTasa0.Visible = false;
            this.lblUsuTasa0.Width = 1.17F;
            this.lblUsuGravadoIVA.CanShrink = true;
            this.lblUsuGravadoIVA.Height = 0.14F;
            this.lblUsuGravadoIVA.Left = 4.525F;
            this.lblUsuGravadoIVA.Name = "lblUsuGravadoIVA";
            this.lblUsuGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.lblUsuGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblUsuGravadoIVA.Top = 1.024F;
            this.lblUsuGravadoIVA.Visible = false;
            this.lblUsuGravadoIVA.Width = 1.253F;
            this.textBox171.DataField = ".";
            this.textBox171.Height = 0.14F;
            this.textBox171.Left = 8.176001F;
            this.textBox171.Name = "textBox171";
            this.textBox171.OutputFormat = resources.GetString("textBox171.OutputFormat");
            this.textBox171.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox171.Text = null;
            this.textBox171.Top = 0F;
            this.textBox171.Width = 0.03300017F;
            this.textBox172.DataField = ".";
            this.textBox172.Height = 0.14F;
            this.textBox172.Left = 8.176001F;
            this.textBox172.Name = "textBox172";
            this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
            this.textBox172.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox172.Text = null;
            this.textBox172.Top = 0.434F;
            this.textBox172.Width = 0.03300017F;
            this.textBox173.DataField = ".";
            this.textBox173.Height = 0.14F;
            this.textBox173.Left = 8.176001F;
            this.textBox173.Name = "textBox173";
            this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
            this.textBox173.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox173.Text = null;
            this.textBox173.Top = 0.874F;
            this.textBox173.Width = 0.03300017F;
            this.textBox174.DataField = ".";
            this.textBox174.Height = 0.14F;
            this.textBox174.Left = 8.176001F;
            this.textBox174.Name = "textBox174";
            this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
            this.textBox174.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox174.Text = null;
            this.textBox174.Top = 0.143F;
            this.textBox174.Width = 0.03300017F;
            this.textBox175.DataField = ".";
            this.textBox175.Height = 0.14F;
            this.textBox175.Left = 8.176001F;
            this.textBox175.Name = "textBox175";
            this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
            this.textBox175.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox175.Text = null;
            this.textBox175.Top = 0.29F;
            this.textBox175.Width = 0.03300017F;
            this.textBox176.DataField = ".";
            this.textBox176.Height = 0.14F;
            this.textBox176.Left = 8.176001F;
            this.textBox176.Name = "textBox176";
            this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
            this.textBox176.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox176.Text = null;
            this.textBox176.Top = 0.582F;
            this.textBox176.Width = 0.03300017F;
            this.textBox177.DataField = ".";
            this.textBox177.Height = 0.14F;
            this.textBox177.Left = 8.176001F;
            this.textBox177.Name = "textBox177";
            this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
            this.textBox177.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox177.Text = null;
            this.textBox177.Top = 0.724F;
            this.textBox177.Width = 0.03300017F;
            this.textBox295.CanShrink = true;
            this.textBox295.DataField = "TotalKilosDetalle";
            this.textBox295.Height = 0.14F;
            this.textBox295.Left = 1.415F;
            this.textBox295.Name = "textBox295";
            this.textBox295.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox295.SummaryGroup = "groupHeaderUsuarioElabora";
            this.textBox295.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox295.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox295.Text = null;
            this.textBox295.Top = 0.202F;
            this.textBox295.Width = 0.813F;
            this.textBox296.CanShrink = true;
            this.textBox296.Height = 0.14F;
            this.textBox296.Left = 0.7440001F;
            this.textBox296.Name = "textBox296";
            this.textBox296.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
            this.textBox296.Text = "Total Kilos:";
            this.textBox296.Top = 0.202F;
            this.textBox296.Width = 0.6479999F;
            controlArray = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox126,
            this.textBox131,
            this.textBox132,
            this.textBox134};
            this.groupHeaderProveedor.Controls.AddRange(controlArray);
            this.groupHeaderProveedor.Height = 0.1458333F;
            this.groupHeaderProveedor.Name = "groupHeaderProveedor";
            this.groupHeaderProveedor.Visible = false;
            this.textBox126.DataField = "VentaProveedorNombre";
            this.textBox126.Height = 0.14F;
            this.textBox126.Left = 1.362F;
            this.textBox126.Name = "textBox126";
            this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox126.Text = null;
            this.textBox126.Top = 0F;
            this.textBox126.Width = 6.814001F;
            this.textBox131.DataField = "VentaProveedorClave";
            this.textBox131.Height = 0.14F;
            this.textBox131.Left = 0.854F;
            this.textBox131.Name = "textBox131";
            this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
            this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox131.Text = null;
            this.textBox131.Top = 0F;
            this.textBox131.Width = 0.443F;
            this.textBox132.DataField = "SucursalClave";
            this.textBox132.Height = 0.14F;
            this.textBox132.Left = 0.29F;
            this.textBox132.Name = "textBox132";
            this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
            this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox132.Text = null;
            this.textBox132.Top = 0F;
            this.textBox132.Width = 0.24F;
            this.textBox134.DataField = "EmpresaClave";
            this.textBox134.Height = 0.14F;
            this.textBox134.Left = 0F;
            this.textBox134.MultiLine = false;
            this.textBox134.Name = "textBox134";
            this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
            this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox134.Text = null;
            this.textBox134.Top = 0F;
            this.textBox134.Width = 0.28F;
            controlArray = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox135,
            this.textBox136,
            this.textBox137,
            this.textBox140,
            this.textBox142,
            this.textBox143,
            this.textBox147,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox152,
            this.textBox153,
            this.textBox154,
            this.textBox155,
            this.textBox157,
            this.textBox159,
            this.textBox168,
            this.textBox169,
            this.textBox170,
            this.textBox178,
            this.textBox179,
            this.textBox180,
            this.textBox181,
            this.textBox182,
            this.textBox183,
            this.textBox184,
            this.textBox185,
            this.textBox186,
            this.textBox187,
            this.textBox188,
            this.textBox190,
            this.textBox191,
            this.textBox192,
            this.textBox193,
            this.textBox194,
            this.textBox301,
            this.textBox302,
            this.textBox311};
            this.groupFooterProveedor.Controls.AddRange(controlArray);
            this.groupFooterProveedor.Height = 1.164F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.Visible = false;
            this.textBox135.CanShrink = true;
            this.textBox135.Height = 0.14F;
            this.textBox135.Left = 0.829F;
            this.textBox135.Name = "textBox135";
            this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox135.Text = "Total Fecha.";
            this.textBox135.Top = 0F;
            this.textBox135.Width = 1.087F;
            this.textBox136.CanShrink = true;
            this.textBox136.Height = 0.14F;
            this.textBox136.Left = 6.902F;
            this.textBox136.Name = "textBox136";
            this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
            this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox136.Text = null;
            this.textBox136.Top = 0.434F;
            this.textBox136.Width = 0.851F;
            this.textBox137.CanShrink = true;
            this.textBox137.Height = 0.14F;
            this.textBox137.Left = 5.623F;
            this.textBox137.Name = "textBox137";
            this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox137.Text = "I.V.A.:";
            this.textBox137.Top = 0.434F;
            this.textBox137.Width = 0.9810004F;
            this.textBox140.CanShrink = true;
            this.textBox140.Height = 0.14F;
            this.textBox140.Left = 6.902F;
            this.textBox140.Name = "textBox140";
            this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
            this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox140.Text = null;
            this.textBox140.Top = 0.29F;
            this.textBox140.Width = 0.851F;
            this.textBox142.CanShrink = true;
            this.textBox142.Height = 0.14F;
            this.textBox142.Left = 6.902F;
            this.textBox142.Name = "textBox142";
            this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
            this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox142.Text = null;
            this.textBox142.Top = 0.582F;
            this.textBox142.Width = 0.851F;
            this.textBox143.CanShrink = true;
            this.textBox143.Height = 0.14F;
            this.textBox143.Left = 5.623F;
            this.textBox143.Name = "textBox143";
            this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox143.Text = "I.E.P.S.:";
            this.textBox143.Top = 0.29F;
            this.textBox143.Width = 0.9810004F;
            this.textBox147.CanShrink = true;
            this.textBox147.Height = 0.14F;
            this.textBox147.Left = 5.623F;
            this.textBox147.Name = "textBox147";
            this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox147.Text = "ISR Retenido:";
            this.textBox147.Top = 0.582F;
            this.textBox147.Width = 0.9810004F;
            this.textBox149.CanShrink = true;
            this.textBox149.Height = 0.14F;
            this.textBox149.Left = 6.902F;
            this.textBox149.Name = "textBox149";
            this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
            this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox149.Text = null;
            this.textBox149.Top = 0.724F;
            this.textBox149.Width = 0.851F;
            this.textBox150.CanShrink = true;
            this.textBox150.Height = 0.14F;
            this.textBox150.Left = 5.623F;
            this.textBox150.Name = "textBox150";
            this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox150.Text = "IVA Retenido:";
            this.textBox150.Top = 0.724F;
            this.textBox150.Width = 0.9810004F;
            this.textBox151.CanShrink = true;
            this.textBox151.Height = 0.14F;
            this.textBox151.Left = 3.163F;
            this.textBox151.Name = "textBox151";
            this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox151.Text = "Renglones:";
            this.textBox151.Top = 0F;
            this.textBox151.Width = 0.6080002F;
            this.textBox152.CanShrink = true;
            this.textBox152.Height = 0.14F;
            this.textBox152.Left = 5.623F;
            this.textBox152.Name = "textBox152";
            this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox152.Text = "Total:";
            this.textBox152.Top = 0.874F;
            this.textBox152.Width = 0.9810004F;
            this.textBox153.CanShrink = true;
            this.textBox153.DataField = "IdDetalle";
            this.textBox153.DistinctField = "IdDetalle";
            this.textBox153.Height = 0.14F;
            this.textBox153.Left = 3.787F;
            this.textBox153.Name = "textBox153";
            this.textBox153.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox153.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox153.SummaryGroup = "groupHeaderFecha";
            this.textBox153.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox153.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox153.Text = null;
            this.textBox153.Top = 0F;
            this.textBox153.Width = 0.3860002F;
            this.textBox154.CanShrink = true;
            this.textBox154.DataField = "VentadetalleTotal";
            this.textBox154.Height = 0.14F;
            this.textBox154.Left = 6.735F;
            this.textBox154.Name = "textBox154";
            this.textBox154.OutputFormat = resources.GetString("textBox154.OutputFormat");
            this.textBox154.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox154.SummaryGroup = "groupHeaderProveedor";
            this.textBox154.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox154.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox154.Text = null;
            this.textBox154.Top = 0.874F;
            this.textBox154.Width = 1.018F;
            this.textBox155.CanShrink = true;
            this.textBox155.DataField = "VentadetalleSubtotal";
            this.textBox155.Height = 0.14F;
            this.textBox155.Left = 6.735F;
            this.textBox155.Name = "textBox155";
            this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
            this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox155.SummaryGroup = "groupHeaderProveedor";
            this.textBox155.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox155.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox155.Text = null;
            this.textBox155.Top = 0F;
            this.textBox155.Width = 1.018F;
            this.textBox157.CanShrink = true;
            this.textBox157.Height = 0.14F;
            this.textBox157.Left = 5.623F;
            this.textBox157.Name = "textBox157";
            this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox157.Text = "Descuento Global:";
            this.textBox157.Top = 0.143F;
            this.textBox157.Width = 0.9810004F;
            this.textBox159.CanShrink = true;
            this.textBox159.Height = 0.14F;
            this.textBox159.Left = 6.902F;
            this.textBox159.Name = "textBox159";
            this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
            this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox159.Text = null;
            this.textBox159.Top = 0.143F;
            this.textBox159.Width = 0.851F;
            this.textBox168.CanShrink = true;
            this.textBox168.Height = 0.14F;
            this.textBox168.Left = 6.056025F;
            this.textBox168.Name = "textBox168";
            this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox168.Text = "Subtotal:";
            this.textBox168.Top = 0F;
            this.textBox168.Width = 0.5529999F;
            this.textBox169.CanShrink = true;
            this.textBox169.Height = 0.14F;
            this.textBox169.Left = 0F;
            this.textBox169.Name = "textBox169";
            this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox169.Text = "Subtotal Exento IVA:";
            this.textBox169.Top = 1.024F;
            this.textBox169.Visible = false;
            this.textBox169.Width = 1.198F;
            this.textBox170.CanShrink = true;
            this.textBox170.Height = 0.14F;
            this.textBox170.Left = 1.206F;
            this.textBox170.Name = "textBox170";
            this.textBox170.OutputFormat = resources.GetString("textBox170.OutputFormat");
            this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox170.Text = null;
            this.textBox170.Top = 1.024F;
            this.textBox170.Width = 1.02F;
            this.textBox178.CanShrink = true;
            this.textBox178.Height = 0.14F;
            this.textBox178.Left = 3.443F;
            this.textBox178.Name = "textBox178";
            this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
            this.textBox178.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox178.Text = null;
            this.textBox178.Top = 1.024F;
            this.textBox178.Width = 1.02F;
            this.textBox179.CanShrink = true;
            this.textBox179.Height = 0.14F;
            this.textBox179.Left = 5.781001F;
            this.textBox179.Name = "textBox179";
            this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
            this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox179.Text = null;
            this.textBox179.Top = 1.024F;
            this.textBox179.Width = 1.02F;
            this.textBox180.CanShrink = true;
            this.textBox180.Height = 0.14F;
            this.textBox180.Left = 6.834F;
            this.textBox180.Name = "textBox180";
            this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox180.Text = "IEPS:";
            this.textBox180.Top = 1.024F;
            this.textBox180.Visible = false;
            this.textBox180.Width = 0.32F;
            this.textBox181.CanShrink = true;
            this.textBox181.Height = 0.14F;
            this.textBox181.Left = 7.169F;
            this.textBox181.Name = "textBox181";
            this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
            this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox181.Text = null;
            this.textBox181.Top = 1.024F;
            this.textBox181.Visible = false;
            this.textBox181.Width = 1.02F;
            this.textBox182.CanShrink = true;
            this.textBox182.Height = 0.14F;
            this.textBox182.Left = 1.951F;
            this.textBox182.Name = "textBox182";
            this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox182.Text = "Comprobantes:";
            this.textBox182.Top = 0F;
            this.textBox182.Width = 0.7970001F;
            this.textBox183.CanShrink = true;
            this.textBox183.DataField = "IdVenta";
            this.textBox183.DistinctField = "IdVenta";
            this.textBox183.Height = 0.14F;
            this.textBox183.Left = 2.774F;
            this.textBox183.Name = "textBox183";
            this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox183.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox183.SummaryGroup = "groupHeaderFecha";
            this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox183.Text = null;
            this.textBox183.Top = 0F;
            this.textBox183.Width = 0.373F;
            this.textBox184.CanShrink = true;
            this.textBox184.DataField = "VentaDetalleCantidad1";
            this.textBox184.Height = 0.14F;
            this.textBox184.Left = 4.985003F;
            this.textBox184.MultiLine = false;
            this.textBox184.Name = "textBox184";
            this.textBox184.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox184.SummaryGroup = "groupHeaderFecha";
            this.textBox184.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox184.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox184.Text = "123456789012";
            this.textBox184.Top = 0F;
            this.textBox184.Width = 0.728F;
            this.textBox185.CanShrink = true;
            this.textBox185.Height = 0.14F;
            this.textBox185.Left = 2.258F;
            this.textBox185.Name = "textBox185";
            this.textBox185.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox185.Text = "Subtotal Tasa 0 IVA:";
            this.textBox185.Top = 1.024F;
            this.textBox185.Visible = false;
            this.textBox185.Width = 1.17F;
            this.textBox186.CanShrink = true;
            this.textBox186.Height = 0.14F;
            this.textBox186.Left = 4.525F;
            this.textBox186.Name = "textBox186";
            this.textBox186.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox186.Text = "Subtotal Gravado IVA:";
            this.textBox186.Top = 1.024F;
            this.textBox186.Visible = false;
            this.textBox186.Width = 1.253F;
            this.textBox187.DataField = ".";
            this.textBox187.Height = 0.14F;
            this.textBox187.Left = 8.176001F;
            this.textBox187.Name = "textBox187";
            this.textBox187.OutputFormat = resources.GetString("textBox187.OutputFormat");
            this.textBox187.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox187.Text = null;
            this.textBox187.Top = 0F;
            this.textBox187.Width = 0.03300017F;
            this.textBox188.DataField = ".";
            this.textBox188.Height = 0.14F;
            this.textBox188.Left = 8.176001F;
            this.textBox188.Name = "textBox188";
            this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
            this.textBox188.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox188.Text = null;
            this.textBox188.Top = 0.434F;
            this.textBox188.Width = 0.03300017F;
            this.textBox190.DataField = ".";
            this.textBox190.Height = 0.14F;
            this.textBox190.Left = 8.176001F;
            this.textBox190.Name = "textBox190";
            this.textBox190.OutputFormat = resources.GetString("textBox190.OutputFormat");
            this.textBox190.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox190.Text = null;
            this.textBox190.Top = 0.874F;
            this.textBox190.Width = 0.03300017F;
            this.textBox191.DataField = ".";
            this.textBox191.Height = 0.14F;
            this.textBox191.Left = 8.176001F;
            this.textBox191.Name = "textBox191";
            this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
            this.textBox191.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox191.Text = null;
            this.textBox191.Top = 0.143F;
            this.textBox191.Width = 0.03300017F;
            this.textBox192.DataField = ".";
            this.textBox192.Height = 0.14F;
            this.textBox192.Left = 8.176001F;
            this.textBox192.Name = "textBox192";
            this.textBox192.OutputFormat = resources.GetString("textBox192.OutputFormat");
            this.textBox192.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox192.Text = null;
            this.textBox192.Top = 0.29F;
            this.textBox192.Width = 0.03300017F;
            this.textBox193.DataField = ".";
            this.textBox193.Height = 0.14F;
            this.textBox193.Left = 8.176001F;
            this.textBox193.Name = "textBox193";
            this.textBox193.OutputFormat = resources.GetString("textBox193.OutputFormat");
            this.textBox193.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox193.Text = null;
            this.textBox193.Top = 0.582F;
            this.textBox193.Width = 0.03300017F;
            this.textBox194.DataField = ".";
            this.textBox194.Height = 0.14F;
            this.textBox194.Left = 8.176001F;
            this.textBox194.Name = "textBox194";
            this.textBox194.OutputFormat = resources.GetString("textBox194.OutputFormat");
            this.textBox194.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
            this.textBox194.Text = null;
            this.textBox194.Top = 0.724F;
            this.textBox194.Width = 0.03300017F;
            this.textBox301.CanShrink = true;
            this.textBox301.DataField = "TotalKilosDetalle";
            this.textBox301.Height = 0.14F;
            this.textBox301.Left = 1.415F;
            this.textBox301.Name = "textBox301";
            this.textBox301.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox301.SummaryGroup = "groupHeaderProveedor";
            this.textBox301.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox301.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox301.Text = null;
            this.textBox301.Top = 0.213F;
            this.textBox301.Width = 0.813F;
            this.textBox302.CanShrink = true;
            this.textBox302.Height = 0.14F;
            this.textBox302.Left = 0.7440001F;
            this.textBox302.Name = "textBox302";
            this.textBox302.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
            this.textBox302.Text = "Total Kilos:";
            this.textBox302.Top = 0.213F;
            this.textBox302.Width = 0.6479999F;
            controlArray = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox199,
            this.textBox200,
            this.textBox202,
            this.textBox203};
            this.groupHeaderGrupo.Controls.AddRange(controlArray);
            this.groupHeaderGrupo.Height = 0.14F;
            this.groupHeaderGrupo.Name = "groupHeaderGrupo";
            this.groupHeaderGrupo.Visible = false;
            this.textBox199.DataField = "EmpresaClave";
            this.textBox199.Height = 0.14F;
            this.textBox199.Left = 0F;
            this.textBox199.MultiLine = false;
            this.textBox199.Name = "textBox199";
            this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
            this.textBox199.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox199.Text = null;
            this.textBox199.Top = 0F;
            this.textBox199.Width = 0.28F;
            this.textBox200.DataField = "SucursalClave";
            this.textBox200.Height = 0.14F;
            this.textBox200.Left = 0.29F;
            this.textBox200.Name = "textBox200";
            this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
            this.textBox200.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox200.Text = null;
            this.textBox200.Top = 0F;
            this.textBox200.Width = 0.24F;
            this.textBox202.DataField = "GrupoClave";
            this.textBox202.Height = 0.14F;
            this.textBox202.Left = 0.854F;
            this.textBox202.Name = "textBox202";
            this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
            this.textBox202.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox202.Text = null;
            this.textBox202.Top = 0F;
            this.textBox202.Width = 0.443F;
            this.textBox203.DataField = "GrupoNombre";
            this.textBox203.Height = 0.14F;
            this.textBox203.Left = 1.362F;
            this.textBox203.Name = "textBox203";
            this.textBox203.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox203.Text = null;
            this.textBox203.Top = 0F;
            this.textBox203.Width = 6.98F;
            controlArray = new DataDynamics.ActiveReports.ARControl[] {
            this.textBox244,
            this.textBox245,
            this.textBox246,
            this.textBox247,
            this.textBox248,
            this.textBox249,
            this.textBox250,
            this.textBox251,
            this.textBox252,
            this.textBox253,
            this.textBox254,
            this.textBox255,
            this.textBox256,
            this.textBox257,
            this.textBox258,
            this.textBox259,
            this.textBox260,
            this.textBox261,
            this.textBox262,
            this.textBox263,
            this.textBox264,
            this.textBox265,
            this.textBox266,
            this.textBox267,
            this.textBox268,
            this.textBox269,
            this.textBox270,
            this.textBox271,
            this.textBox272,
            this.textBox273,
            this.textBox274,
            this.textBox275,
            this.textBox276,
            this.textBox277,
            this.textBox278,
            this.textBox291,
            this.textBox292,
            this.textBox316};
            this.groupFooterGrupo.Controls.AddRange(controlArray);
            this.groupFooterGrupo.Height = 1.164F;
            this.groupFooterGrupo.Name = "groupFooterGrupo";
            this.groupFooterGrupo.Visible = false;
            this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
            this.textBox244.CanShrink = true;
            this.textBox244.Height = 0.14F;
            this.textBox244.Left = 0.829F;
            this.textBox244.Name = "textBox244";
            this.textBox244.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox244.Text = "Total Grupo.";
            this.textBox244.Top = 0F;
            this.textBox244.Width = 1.087F;
            this.textBox245.CanShrink = true;
            this.textBox245.Height = 0.14F;
            this.textBox245.Left = 6.902F;
            this.textBox245.Name = "textBox245";
            this.textBox245.OutputFormat = resources.GetString("textBox245.OutputFormat");
            this.textBox245.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox245.Text = null;
            this.textBox245.Top = 0.434F;
            this.textBox245.Width = 0.851F;
            this.textBox246.CanShrink = true;
            this.textBox246.Height = 0.14F;
            this.textBox246.Left = 0F;
            this.textBox246.Name = "textBox246";
            this.textBox246.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.textBox246.Text = "Subtotal Exento IVA:";
            this.textBox246.Top = 1.024F;
            this.textBox246.Visible = false;
            this.textBox246.Width = 1.198F;
            this.textBox247.CanShrink = true;
            this.textBox247.Height = 0.14F;
            this.textBox247.Left = 5.623F;
            this.textBox247.Name = "textBox247";
            this.textBox247.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox247.Text = "I.V.A.:";
            this.textBox247.Top = 0.434F;
            this.textBox247.Width = 0.9810004F;
            this.textBox248.CanShrink = true;
            this.textBox248.Height = 0.14F;
            this.textBox248.Left = 6.902F;
            this.textBox248.Name = "textBox248";
            this.textBox248.OutputFormat = resources.GetString("textBox248.OutputFormat");
            this.textBox248.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox248.Text = null;
            this.textBox248.Top = 0.29F;
            this.textBox248.Width = 0.851F;
            this.textBox249.CanShrink = true;
            this.textBox249.Height = 0.14F;
            this.textBox249.Left = 6.902F;
            this.textBox249.Name = "textBox249";
            this.textBox249.OutputFormat = resources.GetString("textBox249.OutputFormat");
            this.textBox249.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox249.Text = null;
            this.textBox249.Top = 0.582F;
            this.textBox249.Width = 0.851F;
            this.textBox250.CanShrink = true;
            this.textBox250.Height = 0.14F;
            this.textBox250.Left = 5.623F;
            this.textBox250.Name = "textBox250";
            this.textBox250.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox250.Text = "I.E.P.S.:";
            this.textBox250.Top = 0.29F;
            this.textBox250.Width = 0.9810004F;
            this.textBox251.CanShrink = true;
            this.textBox251.Height = 0.14F;
            this.textBox251.Left = 5.623F;
            this.textBox251.Name = "textBox251";
            this.textBox251.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.textBox251.Text = "ISR Retenido:";
        }
	}
}
