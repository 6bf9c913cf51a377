#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosCompras.
    /// </summary>
    partial class rptVerificadorDocumentosCompras
	{
        #region Report Definition

        /// <summary>
        /// This method initializes the report definition.
        /// </summary>
        private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperADMINISTRADOR.Web.Reports.rptVerificadorDocumentosCompras));
			this.textBox123.Width = 0.6580001F;
			this.textBox124.CanShrink = true;
			this.textBox124.DataField = "TotalKilos";
			this.textBox124.Height = 0.13F;
			this.textBox124.Left = 2.001F;
			this.textBox124.MultiLine = false;
			this.textBox124.Name = "textBox124";
			this.textBox124.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; vert" +
    "ical-align: middle; ddo-char-set: 1";
			this.textBox124.SummaryGroup = "groupHeaderFecha";
			this.textBox124.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox124.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox124.Text = "123456789012";
			this.textBox124.Top = 0.29F;
			this.textBox124.Width = 0.869F;
			// 
			// groupHeaderCliente
			// 
			this.groupHeaderCliente.Height = 0F;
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
						this.textBox62,
						this.textBox63,
						this.textBox64,
						this.textBox66,
						this.textBox68,
						this.textBox69,
						this.textBox73,
						this.textBox120,
						this.textBox122});
			this.groupFooterCliente.Height = 1.164F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Visible = false;
			this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			// 
			// textBox109
			// 
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.14F;
			this.textBox109.Left = 0.829F;
			this.textBox109.Name = "textBox109";
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox109.Text = "Total Proveedor.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 1.147F;
			// 
			// txtCliIVA
			// 
			this.txtCliIVA.CanShrink = true;
			this.txtCliIVA.Height = 0.14F;
			this.txtCliIVA.Left = 7.004F;
			this.txtCliIVA.Name = "txtCliIVA";
			this.txtCliIVA.OutputFormat = resources.GetString("txtCliIVA.OutputFormat");
			this.txtCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtCliIVA.SummaryGroup = "groupHeaderCliente";
			this.txtCliIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliIVA.Text = null;
			this.txtCliIVA.Top = 0.434F;
			this.txtCliIVA.Width = 0.851F;
			// 
			// lblCliIVA
			// 
			this.lblCliIVA.CanShrink = true;
			this.lblCliIVA.Height = 0.14F;
			this.lblCliIVA.Left = 3.68F;
			this.lblCliIVA.Name = "lblCliIVA";
			this.lblCliIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.lblCliIVA.Text = "I.V.A.:";
			this.lblCliIVA.Top = 0.434F;
			this.lblCliIVA.Width = 1.376F;
			// 
			// txtCliIEPS
			// 
			this.txtCliIEPS.CanShrink = true;
			this.txtCliIEPS.Height = 0.14F;
			this.txtCliIEPS.Left = 7.004F;
			this.txtCliIEPS.Name = "txtCliIEPS";
			this.txtCliIEPS.OutputFormat = resources.GetString("txtCliIEPS.OutputFormat");
			this.txtCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliIEPS.Text = null;
			this.txtCliIEPS.Top = 0.29F;
			this.txtCliIEPS.Width = 0.851F;
			// 
			// txtCliISRRet
			// 
			this.txtCliISRRet.CanShrink = true;
			this.txtCliISRRet.Height = 0.14F;
			this.txtCliISRRet.Left = 7.004F;
			this.txtCliISRRet.Name = "txtCliISRRet";
			this.txtCliISRRet.OutputFormat = resources.GetString("txtCliISRRet.OutputFormat");
			this.txtCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliISRRet.Text = null;
			this.txtCliISRRet.Top = 0.582F;
			this.txtCliISRRet.Width = 0.851F;
			// 
			// lblCliIEPS
			// 
			this.lblCliIEPS.CanShrink = true;
			this.lblCliIEPS.Height = 0.14F;
			this.lblCliIEPS.Left = 3.68F;
			this.lblCliIEPS.Name = "lblCliIEPS";
			this.lblCliIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliIEPS.Text = "I.E.P.S.:";
			this.lblCliIEPS.Top = 0.29F;
			this.lblCliIEPS.Width = 1.376F;
			// 
			// lblCliISRRet
			// 
			this.lblCliISRRet.CanShrink = true;
			this.lblCliISRRet.Height = 0.14F;
			this.lblCliISRRet.Left = 3.68F;
			this.lblCliISRRet.Name = "lblCliISRRet";
			this.lblCliISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliISRRet.Text = "ISR Retenido:";
			this.lblCliISRRet.Top = 0.582F;
			this.lblCliISRRet.Width = 1.376F;
			// 
			// txtCliIVARet
			// 
			this.txtCliIVARet.CanShrink = true;
			this.txtCliIVARet.Height = 0.14F;
			this.txtCliIVARet.Left = 7.004F;
			this.txtCliIVARet.Name = "txtCliIVARet";
			this.txtCliIVARet.OutputFormat = resources.GetString("txtCliIVARet.OutputFormat");
			this.txtCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCliIVARet.Text = null;
			this.txtCliIVARet.Top = 0.724F;
			this.txtCliIVARet.Width = 0.851F;
			// 
			// lblCliIVARet
			// 
			this.lblCliIVARet.CanShrink = true;
			this.lblCliIVARet.Height = 0.14F;
			this.lblCliIVARet.Left = 3.68F;
			this.lblCliIVARet.Name = "lblCliIVARet";
			this.lblCliIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblCliIVARet.Text = "IVA Retenido:";
			this.lblCliIVARet.Top = 0.724F;
			this.lblCliIVARet.Width = 1.376F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 3.163F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.628F;
			// 
			// lblCliTotalGlobal
			// 
			this.lblCliTotalGlobal.CanShrink = true;
			this.lblCliTotalGlobal.Height = 0.14F;
			this.lblCliTotalGlobal.Left = 3.68F;
			this.lblCliTotalGlobal.Name = "lblCliTotalGlobal";
			this.lblCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblCliTotalGlobal.Text = "Total:";
			this.lblCliTotalGlobal.Top = 0.8740001F;
			this.lblCliTotalGlobal.Width = 1.376F;
			// 
			// txtCliTotalGlobal
			// 
			this.txtCliTotalGlobal.CanShrink = true;
			this.txtCliTotalGlobal.DataField = "TotalProrra";
			this.txtCliTotalGlobal.Height = 0.14F;
			this.txtCliTotalGlobal.Left = 6.837F;
			this.txtCliTotalGlobal.Name = "txtCliTotalGlobal";
			this.txtCliTotalGlobal.OutputFormat = resources.GetString("txtCliTotalGlobal.OutputFormat");
			this.txtCliTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliTotalGlobal.SummaryGroup = "groupHeaderCliente";
			this.txtCliTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliTotalGlobal.Text = null;
			this.txtCliTotalGlobal.Top = 0.874F;
			this.txtCliTotalGlobal.Width = 1.018F;
			// 
			// txtRegistrosCli
			// 
			this.txtRegistrosCli.CanShrink = true;
			this.txtRegistrosCli.DataField = "IdDetalle";
			this.txtRegistrosCli.DistinctField = "IdDetalle";
			this.txtRegistrosCli.Height = 0.14F;
			this.txtRegistrosCli.Left = 3.817F;
			this.txtRegistrosCli.Name = "txtRegistrosCli";
			this.txtRegistrosCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCli.SummaryGroup = "groupHeaderCliente";
			this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCli.Text = null;
			this.txtRegistrosCli.Top = 0F;
			this.txtRegistrosCli.Width = 0.386F;
			// 
			// txtSubTotalGlobalCli
			// 
			this.txtSubTotalGlobalCli.CanShrink = true;
			this.txtSubTotalGlobalCli.DataField = "SubtotalProrra";
			this.txtSubTotalGlobalCli.Height = 0.14F;
			this.txtSubTotalGlobalCli.Left = 6.837F;
			this.txtSubTotalGlobalCli.Name = "txtSubTotalGlobalCli";
			this.txtSubTotalGlobalCli.OutputFormat = resources.GetString("txtSubTotalGlobalCli.OutputFormat");
			this.txtSubTotalGlobalCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubTotalGlobalCli.SummaryGroup = "groupHeaderCliente";
			this.txtSubTotalGlobalCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalCli.Text = null;
			this.txtSubTotalGlobalCli.Top = 0F;
			this.txtSubTotalGlobalCli.Width = 1.018F;
			// 
			// lblCliDescGlobal
			// 
			this.lblCliDescGlobal.CanShrink = true;
			this.lblCliDescGlobal.Height = 0.14F;
			this.lblCliDescGlobal.Left = 3.68F;
			this.lblCliDescGlobal.Name = "lblCliDescGlobal";
			this.lblCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblCliDescGlobal.Text = "Descuento Global:";
			this.lblCliDescGlobal.Top = 0.143F;
			this.lblCliDescGlobal.Width = 1.376F;
			// 
			// txtCliDescGlobal
			// 
			this.txtCliDescGlobal.CanShrink = true;
			this.txtCliDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtCliDescGlobal.Height = 0.14F;
			this.txtCliDescGlobal.Left = 7.004F;
			this.txtCliDescGlobal.Name = "txtCliDescGlobal";
			this.txtCliDescGlobal.OutputFormat = resources.GetString("txtCliDescGlobal.OutputFormat");
			this.txtCliDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliDescGlobal.SummaryGroup = "groupHeaderCliente";
			this.txtCliDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCliDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCliDescGlobal.Text = null;
			this.txtCliDescGlobal.Top = 0.143F;
			this.txtCliDescGlobal.Width = 0.851F;
			// 
			// textBox87
			// 
			this.textBox87.CanShrink = true;
			this.textBox87.Height = 0.14F;
			this.textBox87.Left = 4.503F;
			this.textBox87.Name = "textBox87";
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.textBox87.Text = "Subtotal:";
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.553F;
			// 
			// lblCliExento
			// 
			this.lblCliExento.CanShrink = true;
			this.lblCliExento.Height = 0.14F;
			this.lblCliExento.Left = 0F;
			this.lblCliExento.Name = "lblCliExento";
			this.lblCliExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblCliExento.Text = "Subtotal Exento IVA:";
			this.lblCliExento.Top = 1.024F;
			this.lblCliExento.Visible = false;
			this.lblCliExento.Width = 1.188F;
			// 
			// txtCliExento
			// 
			this.txtCliExento.CanShrink = true;
			this.txtCliExento.Height = 0.14F;
			this.txtCliExento.Left = 1.206F;
			this.txtCliExento.Name = "txtCliExento";
			this.txtCliExento.OutputFormat = resources.GetString("txtCliExento.OutputFormat");
			this.txtCliExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliExento.Text = null;
			this.txtCliExento.Top = 1.024F;
			this.txtCliExento.Width = 1.02F;
			// 
			// txtCliTasa0
			// 
			this.txtCliTasa0.CanShrink = true;
			this.txtCliTasa0.Height = 0.14F;
			this.txtCliTasa0.Left = 3.397F;
			this.txtCliTasa0.Name = "txtCliTasa0";
			this.txtCliTasa0.OutputFormat = resources.GetString("txtCliTasa0.OutputFormat");
			this.txtCliTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliTasa0.Text = null;
			this.txtCliTasa0.Top = 1.024F;
			this.txtCliTasa0.Width = 1.09F;
			// 
			// txtCliGravado
			// 
			this.txtCliGravado.CanShrink = true;
			this.txtCliGravado.Height = 0.14F;
			this.txtCliGravado.Left = 5.867F;
			this.txtCliGravado.Name = "txtCliGravado";
			this.txtCliGravado.OutputFormat = resources.GetString("txtCliGravado.OutputFormat");
			this.txtCliGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliGravado.Text = null;
			this.txtCliGravado.Top = 1.024F;
			this.txtCliGravado.Width = 0.8640003F;
			// 
			// lblCliIEPSesp
			// 
			this.lblCliIEPSesp.CanShrink = true;
			this.lblCliIEPSesp.Height = 0.14F;
			this.lblCliIEPSesp.Left = 6.834F;
			this.lblCliIEPSesp.Name = "lblCliIEPSesp";
			this.lblCliIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblCliIEPSesp.Text = "IEPS:";
			this.lblCliIEPSesp.Top = 1.024F;
			this.lblCliIEPSesp.Width = 0.31F;
			// 
			// txtCliIEPSesp
			// 
			this.txtCliIEPSesp.CanShrink = true;
			this.txtCliIEPSesp.Height = 0.14F;
			this.txtCliIEPSesp.Left = 7.169F;
			this.txtCliIEPSesp.Name = "txtCliIEPSesp";
			this.txtCliIEPSesp.OutputFormat = resources.GetString("txtCliIEPSesp.OutputFormat");
			this.txtCliIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCliIEPSesp.Text = null;
			this.txtCliIEPSesp.Top = 1.024F;
			this.txtCliIEPSesp.Width = 1.02F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 2.001F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox83.Text = "Comprobantes:";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.869F;
			// 
			// txtComprobantesCli
			// 
			this.txtComprobantesCli.CanShrink = true;
			this.txtComprobantesCli.DataField = "IdCompra";
			this.txtComprobantesCli.DistinctField = "IdCompra";
			this.txtComprobantesCli.Height = 0.14F;
			this.txtComprobantesCli.Left = 2.874F;
			this.txtComprobantesCli.Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.2730001F;
			// 
			// txtCantidadCli
			// 
			this.txtCantidadCli.CanShrink = true;
			this.txtCantidadCli.DataField = "CompraDetalleCantidad1";
			this.txtCantidadCli.Height = 0.14F;
			this.txtCantidadCli.Left = 5.139F;
			this.txtCantidadCli.MultiLine = false;
			this.txtCantidadCli.Name = "txtCantidadCli";
			this.txtCantidadCli.OutputFormat = resources.GetString("txtCantidadCli.OutputFormat");
			this.txtCantidadCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtCantidadCli.SummaryGroup = "groupHeaderCliente";
			this.txtCantidadCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadCli.Text = "123456789012";
			this.txtCantidadCli.Top = 0F;
			this.txtCantidadCli.Width = 0.6989998F;
			// 
			// lblCliTasa0
			// 
			this.lblCliTasa0.CanShrink = true;
			this.lblCliTasa0.Height = 0.14F;
			this.lblCliTasa0.Left = 2.258F;
			this.lblCliTasa0.Name = "lblCliTasa0";
			this.lblCliTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblCliTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblCliTasa0.Top = 1.024F;
			this.lblCliTasa0.Visible = false;
			this.lblCliTasa0.Width = 1.12F;
			// 
			// lblCliGravadoIVA
			// 
			this.lblCliGravadoIVA.CanShrink = true;
			this.lblCliGravadoIVA.Height = 0.14F;
			this.lblCliGravadoIVA.Left = 4.503F;
			this.lblCliGravadoIVA.Name = "lblCliGravadoIVA";
			this.lblCliGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblCliGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblCliGravadoIVA.Top = 1.024F;
			this.lblCliGravadoIVA.Visible = false;
			this.lblCliGravadoIVA.Width = 1.335F;
			// 
			// textBox62
			// 
			this.textBox62.CanGrow = false;
			this.textBox62.DataField = ".";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 7.958F;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox62.Text = null;
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.08300035F;
			// 
			// textBox63
			// 
			this.textBox63.CanGrow = false;
			this.textBox63.DataField = ".";
			this.textBox63.Height = 0.14F;
			this.textBox63.Left = 7.958F;
			this.textBox63.Name = "textBox63";
			this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
			this.textBox63.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox63.Text = null;
			this.textBox63.Top = 0.143F;
			this.textBox63.Width = 0.08300035F;
			// 
			// textBox64
			// 
			this.textBox64.CanGrow = false;
			this.textBox64.DataField = ".";
			this.textBox64.Height = 0.14F;
			this.textBox64.Left = 7.958F;
			this.textBox64.Name = "textBox64";
			this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
			this.textBox64.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox64.Text = null;
			this.textBox64.Top = 0.29F;
			this.textBox64.Width = 0.08300035F;
			// 
			// textBox66
			// 
			this.textBox66.CanGrow = false;
			this.textBox66.DataField = ".";
			this.textBox66.Height = 0.14F;
			this.textBox66.Left = 7.958F;
			this.textBox66.Name = "textBox66";
			this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
			this.textBox66.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox66.Text = null;
			this.textBox66.Top = 0.434F;
			this.textBox66.Width = 0.08300035F;
			// 
			// textBox68
			// 
			this.textBox68.CanGrow = false;
			this.textBox68.DataField = ".";
			this.textBox68.Height = 0.14F;
			this.textBox68.Left = 7.958F;
			this.textBox68.Name = "textBox68";
			this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
			this.textBox68.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox68.Text = null;
			this.textBox68.Top = 0.582F;
			this.textBox68.Width = 0.08300035F;
			// 
			// textBox69
			// 
			this.textBox69.CanGrow = false;
			this.textBox69.DataField = ".";
			this.textBox69.Height = 0.14F;
			this.textBox69.Left = 7.958F;
			this.textBox69.Name = "textBox69";
			this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox69.Text = null;
			this.textBox69.Top = 0.724F;
			this.textBox69.Width = 0.08300035F;
			// 
			// textBox73
			// 
			this.textBox73.CanGrow = false;
			this.textBox73.DataField = ".";
			this.textBox73.Height = 0.14F;
			this.textBox73.Left = 7.958F;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox73.Text = null;
			this.textBox73.Top = 0.8740001F;
			this.textBox73.Width = 0.08300035F;
			// 
			// textBox120
			// 
			this.textBox120.CanShrink = true;
			this.textBox120.DataField = "TotalKilos";
			this.textBox120.Height = 0.13F;
			this.textBox120.Left = 2.001F;
			this.textBox120.MultiLine = false;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox120.SummaryGroup = "groupHeaderCliente";
			this.textBox120.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox120.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox120.Text = "123456789012";
			this.textBox120.Top = 0.304F;
			this.textBox120.Width = 0.869F;
			// 
			// textBox122
			// 
			this.textBox122.CanShrink = true;
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 1.318F;
			this.textBox122.Name = "textBox122";
			this.textBox122.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox122.Text = "Total Kilos:";
			this.textBox122.Top = 0.304F;
			this.textBox122.Width = 0.6580001F;
			// 
			// groupHeaderArticulo
			// 
			this.groupHeaderArticulo.Height = 0F;
			this.groupHeaderArticulo.Name = "groupHeaderArticulo";
			this.groupHeaderArticulo.Visible = false;
			// 
			// groupFooterArticulo
			// 
			this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox97,
						this.txtArtIVA,
						this.lblArtExento,
						this.lblArtIVA,
						this.txtArtIEPS,
						this.txtArtISRRet,
						this.lblArtIEPS,
						this.lblArtISRRet,
						this.txtArtIVARet,
						this.lblArtIVARet,
						this.textBox146,
						this.txtArtExento,
						this.txtArtTasa0,
						this.lblTotalGlobalArt,
						this.txtArtTotalGlobal,
						this.txtRegistrosArt,
						this.txtSubTotalGlobalArt,
						this.lblArtTotalGlobal,
						this.lblArtDescGlobal,
						this.txtArtDescGlobal,
						this.txtArtGravado,
						this.lblArtIEPSesp,
						this.txtArtIEPSesp,
						this.txtCantidadArt,
						this.textBox67,
						this.txtComprobantesArt,
						this.lblArtTasa0,
						this.lblArtGravadoIVA,
						this.textBox20,
						this.textBox21,
						this.textBox23,
						this.textBox24,
						this.textBox25,
						this.textBox26,
						this.textBox27,
						this.textBox61,
						this.textBox70});
			this.groupFooterArticulo.Height = 1.164F;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			this.groupFooterArticulo.Visible = false;
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
			// 
			// textBox97
			// 
			this.textBox97.CanShrink = true;
			this.textBox97.Height = 0.14F;
			this.textBox97.Left = 0.829F;
			this.textBox97.Name = "textBox97";
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox97.Text = "Total Artículo.";
			this.textBox97.Top = 0F;
			this.textBox97.Width = 1.147F;
			// 
			// txtArtIVA
			// 
			this.txtArtIVA.CanShrink = true;
			this.txtArtIVA.Height = 0.14F;
			this.txtArtIVA.Left = 7.003F;
			this.txtArtIVA.Name = "txtArtIVA";
			this.txtArtIVA.OutputFormat = resources.GetString("txtArtIVA.OutputFormat");
			this.txtArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIVA.SummaryGroup = "groupHeaderArticulo";
			this.txtArtIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtIVA.Text = null;
			this.txtArtIVA.Top = 0.434F;
			this.txtArtIVA.Width = 0.851F;
			// 
			// lblArtExento
			// 
			this.lblArtExento.CanShrink = true;
			this.lblArtExento.Height = 0.14F;
			this.lblArtExento.Left = 0F;
			this.lblArtExento.Name = "lblArtExento";
			this.lblArtExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblArtExento.Text = "Subtotal Exento IVA:";
			this.lblArtExento.Top = 1.024F;
			this.lblArtExento.Visible = false;
			this.lblArtExento.Width = 1.188F;
			// 
			// lblArtIVA
			// 
			this.lblArtIVA.CanShrink = true;
			this.lblArtIVA.Height = 0.14F;
			this.lblArtIVA.Left = 3.68F;
			this.lblArtIVA.Name = "lblArtIVA";
			this.lblArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblArtIVA.Text = "I.V.A.:";
			this.lblArtIVA.Top = 0.434F;
			this.lblArtIVA.Width = 1.376F;
			// 
			// txtArtIEPS
			// 
			this.txtArtIEPS.CanShrink = true;
			this.txtArtIEPS.Height = 0.14F;
			this.txtArtIEPS.Left = 7.003F;
			this.txtArtIEPS.Name = "txtArtIEPS";
			this.txtArtIEPS.OutputFormat = resources.GetString("txtArtIEPS.OutputFormat");
			this.txtArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtArtIEPS.Text = null;
			this.txtArtIEPS.Top = 0.29F;
			this.txtArtIEPS.Width = 0.851F;
			// 
			// txtArtISRRet
			// 
			this.txtArtISRRet.CanShrink = true;
			this.txtArtISRRet.Height = 0.14F;
			this.txtArtISRRet.Left = 7.003F;
			this.txtArtISRRet.Name = "txtArtISRRet";
			this.txtArtISRRet.OutputFormat = resources.GetString("txtArtISRRet.OutputFormat");
			this.txtArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtISRRet.Text = null;
			this.txtArtISRRet.Top = 0.582F;
			this.txtArtISRRet.Width = 0.851F;
			// 
			// lblArtIEPS
			// 
			this.lblArtIEPS.CanShrink = true;
			this.lblArtIEPS.Height = 0.14F;
			this.lblArtIEPS.Left = 3.68F;
			this.lblArtIEPS.Name = "lblArtIEPS";
			this.lblArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.lblArtIEPS.Text = "I.E.P.S.:";
			this.lblArtIEPS.Top = 0.29F;
			this.lblArtIEPS.Width = 1.376F;
			// 
			// lblArtISRRet
			// 
			this.lblArtISRRet.CanShrink = true;
			this.lblArtISRRet.Height = 0.14F;
			this.lblArtISRRet.Left = 3.68F;
			this.lblArtISRRet.Name = "lblArtISRRet";
			this.lblArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtISRRet.Text = "ISR Retenido:";
			this.lblArtISRRet.Top = 0.582F;
			this.lblArtISRRet.Width = 1.376F;
			// 
			// txtArtIVARet
			// 
			this.txtArtIVARet.CanShrink = true;
			this.txtArtIVARet.Height = 0.14F;
			this.txtArtIVARet.Left = 7.003F;
			this.txtArtIVARet.Name = "txtArtIVARet";
			this.txtArtIVARet.OutputFormat = resources.GetString("txtArtIVARet.OutputFormat");
			this.txtArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIVARet.Text = null;
			this.txtArtIVARet.Top = 0.724F;
			this.txtArtIVARet.Width = 0.851F;
			// 
			// lblArtIVARet
			// 
			this.lblArtIVARet.CanShrink = true;
			this.lblArtIVARet.Height = 0.14F;
			this.lblArtIVARet.Left = 3.68F;
			this.lblArtIVARet.Name = "lblArtIVARet";
			this.lblArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtIVARet.Text = "IVA Retenido:";
			this.lblArtIVARet.Top = 0.724F;
			this.lblArtIVARet.Width = 1.376F;
			// 
			// textBox146
			// 
			this.textBox146.CanShrink = true;
			this.textBox146.Height = 0.14F;
			this.textBox146.Left = 3.163F;
			this.textBox146.Name = "textBox146";
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox146.Text = "Renglones:";
			this.textBox146.Top = 0F;
			this.textBox146.Width = 0.628F;
			// 
			// txtArtExento
			// 
			this.txtArtExento.CanShrink = true;
			this.txtArtExento.Height = 0.14F;
			this.txtArtExento.Left = 1.206F;
			this.txtArtExento.Name = "txtArtExento";
			this.txtArtExento.OutputFormat = resources.GetString("txtArtExento.OutputFormat");
			this.txtArtExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtExento.Text = null;
			this.txtArtExento.Top = 1.024F;
			this.txtArtExento.Width = 1.02F;
			// 
			// txtArtTasa0
			// 
			this.txtArtTasa0.CanShrink = true;
			this.txtArtTasa0.Height = 0.14F;
			this.txtArtTasa0.Left = 3.397F;
			this.txtArtTasa0.Name = "txtArtTasa0";
			this.txtArtTasa0.OutputFormat = resources.GetString("txtArtTasa0.OutputFormat");
			this.txtArtTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtTasa0.Text = null;
			this.txtArtTasa0.Top = 1.024F;
			this.txtArtTasa0.Width = 1.09F;
			// 
			// lblTotalGlobalArt
			// 
			this.lblTotalGlobalArt.CanShrink = true;
			this.lblTotalGlobalArt.Height = 0.14F;
			this.lblTotalGlobalArt.Left = 4.503F;
			this.lblTotalGlobalArt.Name = "lblTotalGlobalArt";
			this.lblTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblTotalGlobalArt.Text = "SubTotal:";
			this.lblTotalGlobalArt.Top = 0F;
			this.lblTotalGlobalArt.Width = 0.553F;
			// 
			// txtArtTotalGlobal
			// 
			this.txtArtTotalGlobal.CanShrink = true;
			this.txtArtTotalGlobal.DataField = "TotalProrra";
			this.txtArtTotalGlobal.Height = 0.14F;
			this.txtArtTotalGlobal.Left = 6.833F;
			this.txtArtTotalGlobal.Name = "txtArtTotalGlobal";
			this.txtArtTotalGlobal.OutputFormat = resources.GetString("txtArtTotalGlobal.OutputFormat");
			this.txtArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtTotalGlobal.SummaryGroup = "groupHeaderArticulo";
			this.txtArtTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtTotalGlobal.Text = null;
			this.txtArtTotalGlobal.Top = 0.8740001F;
			this.txtArtTotalGlobal.Width = 1.018F;
			// 
			// txtRegistrosArt
			// 
			this.txtRegistrosArt.CanShrink = true;
			this.txtRegistrosArt.DataField = "IdDetalle";
			this.txtRegistrosArt.DistinctField = "IdDetalle";
			this.txtRegistrosArt.Height = 0.14F;
			this.txtRegistrosArt.Left = 3.817F;
			this.txtRegistrosArt.Name = "txtRegistrosArt";
			this.txtRegistrosArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
			this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosArt.Text = null;
			this.txtRegistrosArt.Top = 0F;
			this.txtRegistrosArt.Width = 0.386F;
			// 
			// txtSubTotalGlobalArt
			// 
			this.txtSubTotalGlobalArt.CanShrink = true;
			this.txtSubTotalGlobalArt.Height = 0.14F;
			this.txtSubTotalGlobalArt.Left = 6.833F;
			this.txtSubTotalGlobalArt.Name = "txtSubTotalGlobalArt";
			this.txtSubTotalGlobalArt.OutputFormat = resources.GetString("txtSubTotalGlobalArt.OutputFormat");
			this.txtSubTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtSubTotalGlobalArt.SummaryGroup = "groupHeaderArticulo";
			this.txtSubTotalGlobalArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtSubTotalGlobalArt.Text = null;
			this.txtSubTotalGlobalArt.Top = 2.980232E-08F;
			this.txtSubTotalGlobalArt.Width = 1.018F;
			// 
			// lblArtTotalGlobal
			// 
			this.lblArtTotalGlobal.CanShrink = true;
			this.lblArtTotalGlobal.Height = 0.14F;
			this.lblArtTotalGlobal.Left = 3.68F;
			this.lblArtTotalGlobal.Name = "lblArtTotalGlobal";
			this.lblArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtTotalGlobal.Text = "Total:";
			this.lblArtTotalGlobal.Top = 0.874F;
			this.lblArtTotalGlobal.Width = 1.376F;
			// 
			// lblArtDescGlobal
			// 
			this.lblArtDescGlobal.CanShrink = true;
			this.lblArtDescGlobal.Height = 0.14F;
			this.lblArtDescGlobal.Left = 3.68F;
			this.lblArtDescGlobal.Name = "lblArtDescGlobal";
			this.lblArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.lblArtDescGlobal.Text = "Descuento Global:";
			this.lblArtDescGlobal.Top = 0.143F;
			this.lblArtDescGlobal.Width = 1.376F;
			// 
			// txtArtDescGlobal
			// 
			this.txtArtDescGlobal.CanShrink = true;
			this.txtArtDescGlobal.DataField = "DescuentoGlobalPorImporte";
			this.txtArtDescGlobal.Height = 0.14F;
			this.txtArtDescGlobal.Left = 7.003F;
			this.txtArtDescGlobal.Name = "txtArtDescGlobal";
			this.txtArtDescGlobal.OutputFormat = resources.GetString("txtArtDescGlobal.OutputFormat");
			this.txtArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtArtDescGlobal.SummaryGroup = "groupHeaderArticulo";
			this.txtArtDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtArtDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtArtDescGlobal.Text = null;
			this.txtArtDescGlobal.Top = 0.143F;
			this.txtArtDescGlobal.Width = 0.851F;
			// 
			// txtArtGravado
			// 
			this.txtArtGravado.CanShrink = true;
			this.txtArtGravado.Height = 0.14F;
			this.txtArtGravado.Left = 5.867F;
			this.txtArtGravado.Name = "txtArtGravado";
			this.txtArtGravado.OutputFormat = resources.GetString("txtArtGravado.OutputFormat");
			this.txtArtGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtGravado.Text = null;
			this.txtArtGravado.Top = 1.024F;
			this.txtArtGravado.Width = 0.8640003F;
			// 
			// lblArtIEPSesp
			// 
			this.lblArtIEPSesp.CanShrink = true;
			this.lblArtIEPSesp.Height = 0.14F;
			this.lblArtIEPSesp.Left = 6.834F;
			this.lblArtIEPSesp.Name = "lblArtIEPSesp";
			this.lblArtIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblArtIEPSesp.Text = "IEPS:";
			this.lblArtIEPSesp.Top = 1.024F;
			this.lblArtIEPSesp.Visible = false;
			this.lblArtIEPSesp.Width = 0.31F;
			// 
			// txtArtIEPSesp
			// 
			this.txtArtIEPSesp.CanShrink = true;
			this.txtArtIEPSesp.Height = 0.14F;
			this.txtArtIEPSesp.Left = 7.169F;
			this.txtArtIEPSesp.Name = "txtArtIEPSesp";
			this.txtArtIEPSesp.OutputFormat = resources.GetString("txtArtIEPSesp.OutputFormat");
			this.txtArtIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtArtIEPSesp.Text = null;
			this.txtArtIEPSesp.Top = 1.024F;
			this.txtArtIEPSesp.Visible = false;
			this.txtArtIEPSesp.Width = 1.02F;
			// 
			// txtCantidadArt
			// 
			this.txtCantidadArt.CanShrink = true;
			this.txtCantidadArt.DataField = "CompraDetalleCantidad1";
			this.txtCantidadArt.Height = 0.14F;
			this.txtCantidadArt.Left = 5.139F;
			this.txtCantidadArt.MultiLine = false;
			this.txtCantidadArt.Name = "txtCantidadArt";
			this.txtCantidadArt.OutputFormat = resources.GetString("txtCantidadArt.OutputFormat");
			this.txtCantidadArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtCantidadArt.SummaryGroup = "groupHeaderArticulo";
			this.txtCantidadArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtCantidadArt.Text = "123456789012";
			this.txtCantidadArt.Top = 0F;
			this.txtCantidadArt.Width = 0.6989998F;
			// 
			// textBox67
			// 
			this.textBox67.CanShrink = true;
			this.textBox67.Height = 0.14F;
			this.textBox67.Left = 2.001F;
			this.textBox67.Name = "textBox67";
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox67.Text = "Comprobantes:";
			this.textBox67.Top = 0F;
			this.textBox67.Width = 0.869F;
			// 
			// txtComprobantesArt
			// 
			this.txtComprobantesArt.CanShrink = true;
			this.txtComprobantesArt.DataField = "IdDetalle";
			this.txtComprobantesArt.DistinctField = "IdCompra";
			this.txtComprobantesArt.Height = 0.14F;
			this.txtComprobantesArt.Left = 2.874F;
			this.txtComprobantesArt.Name = "txtComprobantesArt";
			this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
			this.txtComprobantesArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesArt.Text = null;
			this.txtComprobantesArt.Top = 0F;
			this.txtComprobantesArt.Width = 0.2730001F;
			// 
			// lblArtTasa0
			// 
			this.lblArtTasa0.CanShrink = true;
			this.lblArtTasa0.Height = 0.14F;
			this.lblArtTasa0.Left = 2.258F;
			this.lblArtTasa0.Name = "lblArtTasa0";
			this.lblArtTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblArtTasa0.Text = "Subtotal Tasa 0 IVA:";
			this.lblArtTasa0.Top = 1.024F;
			this.lblArtTasa0.Visible = false;
			this.lblArtTasa0.Width = 1.12F;
			// 
			// lblArtGravadoIVA
			// 
			this.lblArtGravadoIVA.CanShrink = true;
			this.lblArtGravadoIVA.Height = 0.14F;
			this.lblArtGravadoIVA.Left = 4.503F;
			this.lblArtGravadoIVA.Name = "lblArtGravadoIVA";
			this.lblArtGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblArtGravadoIVA.Text = "Subtotal Gravado IVA:";
			this.lblArtGravadoIVA.Top = 1.024F;
			this.lblArtGravadoIVA.Visible = false;
			this.lblArtGravadoIVA.Width = 1.335F;
			// 
			// textBox20
			// 
			this.textBox20.CanGrow = false;
			this.textBox20.DataField = ".";
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 7.958F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.08300035F;
			// 
			// textBox21
			// 
			this.textBox21.CanGrow = false;
			this.textBox21.DataField = ".";
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 7.958F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0.143F;
			this.textBox21.Width = 0.08300035F;
			// 
			// textBox23
			// 
			this.textBox23.CanGrow = false;
			this.textBox23.DataField = ".";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 7.958F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0.29F;
			this.textBox23.Width = 0.08300035F;
			// 
			// textBox24
			// 
			this.textBox24.CanGrow = false;
			this.textBox24.DataField = ".";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 7.958F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0.434F;
			this.textBox24.Width = 0.08300035F;
			// 
			// textBox25
			// 
			this.textBox25.CanGrow = false;
			this.textBox25.DataField = ".";
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 7.958F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0.582F;
			this.textBox25.Width = 0.08300035F;
			// 
			// textBox26
			// 
			this.textBox26.CanGrow = false;
			this.textBox26.DataField = ".";
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 7.958F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 0.724F;
			this.textBox26.Width = 0.08300035F;
			// 
			// textBox27
			// 
			this.textBox27.CanGrow = false;
			this.textBox27.DataField = ".";
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 7.958F;
			this.textBox27.Name = "textBox27";
		}
		#endregion
	}
}
