/*
 * Lays out the hidden document and buyer footers, binding fields and setting per-group subtotals
 * and distinct counts.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// DCount summaries count distinct IdDetalle or IdCompra values within each group.
		/// </summary>
		private void InitializeComponentPart6()
        {
              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosCompras));
              this.textBox27.OutputFormat = ((string)(resources.GetString("textBox27.OutputFormat")));
              this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align" +
    ": center; ddo-char-set: 1";
              this.textBox27.Text = null;
              this.textBox27.Top = 0.8740001F;
              this.textBox27.Width = 0.08300035F;
              this.textBox61.CanShrink = true;
              this.textBox61.Height = 0.14F;
              this.textBox61.Left = 1.318F;
              this.textBox61.Name = "textBox61";
              this.textBox61.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 0";
              this.textBox61.Text = "Total Kilos:";
              this.textBox61.Top = 0.3F;
              this.textBox61.Width = 0.6580001F;
              this.textBox70.CanShrink = true;
              this.textBox70.DataField = "TotalKilos";
              this.textBox70.Height = 0.13F;
              this.textBox70.Left = 2.001F;
              this.textBox70.MultiLine = false;
              this.textBox70.Name = "textBox70";
              this.textBox70.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
              this.textBox70.SummaryGroup = "groupHeaderArticulo";
              this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.textBox70.Text = "123456789012";
              this.textBox70.Top = 0.3F;
              this.textBox70.Width = 0.869F;
              this.groupHeaderDocumento.CanGrow = false;
              this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
              this.groupHeaderDocumento.Height = 0.141F;
              this.groupHeaderDocumento.Name = "groupHeaderDocumento";
              this.groupHeaderDocumento.Visible = false;
              this.textBox56.DataField = "EmpresaClave";
              this.textBox56.Height = 0.14F;
              this.textBox56.Left = 0F;
              this.textBox56.MultiLine = false;
              this.textBox56.Name = "textBox56";
              this.textBox56.OutputFormat = ((string)(resources.GetString("textBox56.OutputFormat")));
              this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char" +
    "-set: 1";
              this.textBox56.Text = null;
              this.textBox56.Top = 0F;
              this.textBox56.Width = 0.263F;
              this.textBox55.DataField = "SucursalClave";
              this.textBox55.Height = 0.14F;
              this.textBox55.Left = 0.278F;
              this.textBox55.Name = "textBox55";
              this.textBox55.OutputFormat = ((string)(resources.GetString("textBox55.OutputFormat")));
              this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char" +
    "-set: 1";
              this.textBox55.Text = null;
              this.textBox55.Top = 0F;
              this.textBox55.Width = 0.223F;
              this.txtSerie.DataField = "DocumentoClave";
              this.txtSerie.Height = 0.14F;
              this.txtSerie.Left = 0.571F;
              this.txtSerie.Name = "txtSerie";
              this.txtSerie.OutputFormat = ((string)(resources.GetString("txtSerie.OutputFormat")));
              this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char" +
    "-set: 1";
              this.txtSerie.Text = null;
              this.txtSerie.Top = 0F;
              this.txtSerie.Width = 0.243F;
              this.textBox52.DataField = "DocumentoNombre";
              this.textBox52.Height = 0.14F;
              this.textBox52.Left = 1.019F;
              this.textBox52.Name = "textBox52";
              this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
              this.textBox52.Text = null;
              this.textBox52.Top = 0F;
              this.textBox52.Width = 7.157F;
              this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.txtDocIVA,
            this.lblDocIVA,
            this.txtDocIEPS,
            this.txtDocISRRet,
            this.lblDocIEPS,
            this.lblDocISRRet,
            this.txtDocIVARet,
            this.lblDocIVARet,
            this.textBox379,
            this.lblDocTotalGlobal,
            this.txtDocTotalGlobal,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtSubTotalGlobalDoc,
            this.lblDocDescGlobal,
            this.txtDocDescGlobal,
            this.textBox121,
            this.lblDocExento,
            this.txtDocExento,
            this.txtDocTasa0,
            this.txtDocGravado,
            this.lblDocIEPSesp,
            this.txtDocIEPSesp,
            this.textBox89,
            this.txtComprobantesDoc,
            this.txtCantidadDoc,
            this.lblDocTasa0,
            this.lblDocGravadoIVA,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox53,
            this.textBox59,
            this.textBox312,
            this.textBox311});
              this.groupFooterDocumento.Height = 1.164F;
              this.groupFooterDocumento.Name = "groupFooterDocumento";
              this.groupFooterDocumento.Visible = false;
              this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
              this.textBox353.CanShrink = true;
              this.textBox353.Height = 0.14F;
              this.textBox353.Left = 0.829F;
              this.textBox353.Name = "textBox353";
              this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
              this.textBox353.Text = "Total Comprobante.\r\n";
              this.textBox353.Top = 0F;
              this.textBox353.Width = 1.147F;
              this.txtDocIVA.CanShrink = true;
              this.txtDocIVA.Height = 0.14F;
              this.txtDocIVA.Left = 7.004F;
              this.txtDocIVA.Name = "txtDocIVA";
              this.txtDocIVA.OutputFormat = ((string)(resources.GetString("txtDocIVA.OutputFormat")));
              this.txtDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocIVA.SummaryGroup = "groupHeaderDocumento";
              this.txtDocIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtDocIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtDocIVA.Text = null;
              this.txtDocIVA.Top = 0.434F;
              this.txtDocIVA.Width = 0.851F;
              this.lblDocIVA.CanShrink = true;
              this.lblDocIVA.Height = 0.14F;
              this.lblDocIVA.Left = 3.68F;
              this.lblDocIVA.Name = "lblDocIVA";
              this.lblDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocIVA.Text = "I.V.A.:";
              this.lblDocIVA.Top = 0.434F;
              this.lblDocIVA.Width = 1.376F;
              this.txtDocIEPS.CanShrink = true;
              this.txtDocIEPS.Height = 0.14F;
              this.txtDocIEPS.Left = 7.004F;
              this.txtDocIEPS.Name = "txtDocIEPS";
              this.txtDocIEPS.OutputFormat = ((string)(resources.GetString("txtDocIEPS.OutputFormat")));
              this.txtDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocIEPS.Text = null;
              this.txtDocIEPS.Top = 0.29F;
              this.txtDocIEPS.Width = 0.851F;
              this.txtDocISRRet.CanShrink = true;
              this.txtDocISRRet.Height = 0.14F;
              this.txtDocISRRet.Left = 7.004F;
              this.txtDocISRRet.Name = "txtDocISRRet";
              this.txtDocISRRet.OutputFormat = ((string)(resources.GetString("txtDocISRRet.OutputFormat")));
              this.txtDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocISRRet.Text = null;
              this.txtDocISRRet.Top = 0.582F;
              this.txtDocISRRet.Width = 0.851F;
              this.lblDocIEPS.CanShrink = true;
              this.lblDocIEPS.Height = 0.14F;
              this.lblDocIEPS.Left = 3.68F;
              this.lblDocIEPS.Name = "lblDocIEPS";
              this.lblDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocIEPS.Text = "I.E.P.S.:";
              this.lblDocIEPS.Top = 0.29F;
              this.lblDocIEPS.Width = 1.376F;
              this.lblDocISRRet.CanShrink = true;
              this.lblDocISRRet.Height = 0.14F;
              this.lblDocISRRet.Left = 3.68F;
              this.lblDocISRRet.Name = "lblDocISRRet";
              this.lblDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocISRRet.Text = "ISR Retenido:";
              this.lblDocISRRet.Top = 0.582F;
              this.lblDocISRRet.Width = 1.376F;
              this.txtDocIVARet.CanShrink = true;
              this.txtDocIVARet.Height = 0.14F;
              this.txtDocIVARet.Left = 7.004F;
              this.txtDocIVARet.Name = "txtDocIVARet";
              this.txtDocIVARet.OutputFormat = ((string)(resources.GetString("txtDocIVARet.OutputFormat")));
              this.txtDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocIVARet.Text = null;
              this.txtDocIVARet.Top = 0.724F;
              this.txtDocIVARet.Width = 0.851F;
              this.lblDocIVARet.CanShrink = true;
              this.lblDocIVARet.Height = 0.14F;
              this.lblDocIVARet.Left = 3.68F;
              this.lblDocIVARet.Name = "lblDocIVARet";
              this.lblDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocIVARet.Text = "IVA Retenido:";
              this.lblDocIVARet.Top = 0.724F;
              this.lblDocIVARet.Width = 1.376F;
              this.textBox379.CanShrink = true;
              this.textBox379.Height = 0.14F;
              this.textBox379.Left = 3.173F;
              this.textBox379.Name = "textBox379";
              this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.textBox379.Text = "Renglones:";
              this.textBox379.Top = 0F;
              this.textBox379.Width = 0.628F;
              this.lblDocTotalGlobal.CanShrink = true;
              this.lblDocTotalGlobal.Height = 0.14F;
              this.lblDocTotalGlobal.Left = 3.68F;
              this.lblDocTotalGlobal.Name = "lblDocTotalGlobal";
              this.lblDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocTotalGlobal.Text = "Total:";
              this.lblDocTotalGlobal.Top = 0.8740001F;
              this.lblDocTotalGlobal.Width = 1.376F;
              this.txtDocTotalGlobal.CanShrink = true;
              this.txtDocTotalGlobal.Height = 0.14F;
              this.txtDocTotalGlobal.Left = 6.834F;
              this.txtDocTotalGlobal.Name = "txtDocTotalGlobal";
              this.txtDocTotalGlobal.OutputFormat = ((string)(resources.GetString("txtDocTotalGlobal.OutputFormat")));
              this.txtDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocTotalGlobal.SummaryGroup = "groupHeaderDocumento";
              this.txtDocTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtDocTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtDocTotalGlobal.Text = null;
              this.txtDocTotalGlobal.Top = 0.8740001F;
              this.txtDocTotalGlobal.Width = 1.018F;
              this.txtRegistrosDoc.CanShrink = true;
              this.txtRegistrosDoc.DataField = "IdDetalle";
              this.txtRegistrosDoc.DistinctField = "IdDetalle";
              this.txtRegistrosDoc.Height = 0.14F;
              this.txtRegistrosDoc.Left = 3.827F;
              this.txtRegistrosDoc.Name = "txtRegistrosDoc";
              this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
              this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
              this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtRegistrosDoc.Text = null;
              this.txtRegistrosDoc.Top = 0F;
              this.txtRegistrosDoc.Width = 0.3760003F;
              this.textBox34.CanShrink = true;
              this.textBox34.DataField = "DocuClave";
              this.textBox34.Height = 0.14F;
              this.textBox34.Left = 0.571F;
              this.textBox34.Name = "textBox34";
              this.textBox34.OutputFormat = ((string)(resources.GetString("textBox34.OutputFormat")));
              this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
              this.textBox34.Text = "12";
              this.textBox34.Top = 0F;
              this.textBox34.Width = 0.213F;
              this.textBox35.CanShrink = true;
              this.textBox35.DataField = "Sucursal.Clave";
              this.textBox35.Height = 0.14F;
              this.textBox35.Left = 0.278F;
              this.textBox35.Name = "textBox35";
              this.textBox35.OutputFormat = ((string)(resources.GetString("textBox35.OutputFormat")));
              this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
              this.textBox35.Text = "123";
              this.textBox35.Top = 0F;
              this.textBox35.Width = 0.223F;
              this.textBox36.CanShrink = true;
              this.textBox36.DataField = "Empresa.Clave";
              this.textBox36.Height = 0.14F;
              this.textBox36.Left = 0F;
              this.textBox36.Name = "textBox36";
              this.textBox36.OutputFormat = ((string)(resources.GetString("textBox36.OutputFormat")));
              this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
              this.textBox36.Text = "123";
              this.textBox36.Top = 0F;
              this.textBox36.Width = 0.263F;
              this.txtSubTotalGlobalDoc.CanShrink = true;
              this.txtSubTotalGlobalDoc.Height = 0.14F;
              this.txtSubTotalGlobalDoc.Left = 6.834F;
              this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
              this.txtSubTotalGlobalDoc.OutputFormat = ((string)(resources.GetString("txtSubTotalGlobalDoc.OutputFormat")));
              this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
              this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
              this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtSubTotalGlobalDoc.Text = null;
              this.txtSubTotalGlobalDoc.Top = 2.980232E-08F;
              this.txtSubTotalGlobalDoc.Width = 1.018F;
              this.lblDocDescGlobal.CanShrink = true;
              this.lblDocDescGlobal.Height = 0.14F;
              this.lblDocDescGlobal.Left = 3.68F;
              this.lblDocDescGlobal.Name = "lblDocDescGlobal";
              this.lblDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblDocDescGlobal.Text = "Descuento Global:";
              this.lblDocDescGlobal.Top = 0.143F;
              this.lblDocDescGlobal.Width = 1.376F;
              this.txtDocDescGlobal.CanShrink = true;
              this.txtDocDescGlobal.DataField = "DescuentoGlobalPorImporte";
              this.txtDocDescGlobal.Height = 0.14F;
              this.txtDocDescGlobal.Left = 7.004F;
              this.txtDocDescGlobal.Name = "txtDocDescGlobal";
              this.txtDocDescGlobal.OutputFormat = ((string)(resources.GetString("txtDocDescGlobal.OutputFormat")));
              this.txtDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocDescGlobal.SummaryGroup = "groupHeaderDocumento";
              this.txtDocDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtDocDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtDocDescGlobal.Text = null;
              this.txtDocDescGlobal.Top = 0.143F;
              this.txtDocDescGlobal.Width = 0.851F;
              this.textBox121.CanShrink = true;
              this.textBox121.Height = 0.14F;
              this.textBox121.Left = 4.503F;
              this.textBox121.Name = "textBox121";
              this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.textBox121.Text = "Subtotal:";
              this.textBox121.Top = 0F;
              this.textBox121.Width = 0.553F;
              this.lblDocExento.CanShrink = true;
              this.lblDocExento.Height = 0.14F;
              this.lblDocExento.Left = 0F;
              this.lblDocExento.Name = "lblDocExento";
              this.lblDocExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.lblDocExento.Text = "Subtotal Exento IVA:";
              this.lblDocExento.Top = 1.024F;
              this.lblDocExento.Visible = false;
              this.lblDocExento.Width = 1.188F;
              this.txtDocExento.CanShrink = true;
              this.txtDocExento.Height = 0.14F;
              this.txtDocExento.Left = 1.206F;
              this.txtDocExento.Name = "txtDocExento";
              this.txtDocExento.OutputFormat = ((string)(resources.GetString("txtDocExento.OutputFormat")));
              this.txtDocExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocExento.Text = null;
              this.txtDocExento.Top = 1.024F;
              this.txtDocExento.Width = 1.02F;
              this.txtDocTasa0.CanShrink = true;
              this.txtDocTasa0.Height = 0.14F;
              this.txtDocTasa0.Left = 3.397F;
              this.txtDocTasa0.Name = "txtDocTasa0";
              this.txtDocTasa0.OutputFormat = ((string)(resources.GetString("txtDocTasa0.OutputFormat")));
              this.txtDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocTasa0.Text = null;
              this.txtDocTasa0.Top = 1.024F;
              this.txtDocTasa0.Width = 1.09F;
              this.txtDocGravado.CanShrink = true;
              this.txtDocGravado.Height = 0.14F;
              this.txtDocGravado.Left = 5.867F;
              this.txtDocGravado.Name = "txtDocGravado";
              this.txtDocGravado.OutputFormat = ((string)(resources.GetString("txtDocGravado.OutputFormat")));
              this.txtDocGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocGravado.Text = null;
              this.txtDocGravado.Top = 1.024F;
              this.txtDocGravado.Width = 0.8640003F;
              this.lblDocIEPSesp.CanShrink = true;
              this.lblDocIEPSesp.Height = 0.14F;
              this.lblDocIEPSesp.Left = 6.834F;
              this.lblDocIEPSesp.Name = "lblDocIEPSesp";
              this.lblDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.lblDocIEPSesp.Text = "IEPS:";
              this.lblDocIEPSesp.Top = 1.024F;
              this.lblDocIEPSesp.Visible = false;
              this.lblDocIEPSesp.Width = 0.31F;
              this.txtDocIEPSesp.CanShrink = true;
              this.txtDocIEPSesp.Height = 0.14F;
              this.txtDocIEPSesp.Left = 7.169F;
              this.txtDocIEPSesp.Name = "txtDocIEPSesp";
              this.txtDocIEPSesp.OutputFormat = ((string)(resources.GetString("txtDocIEPSesp.OutputFormat")));
              this.txtDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtDocIEPSesp.Text = null;
              this.txtDocIEPSesp.Top = 1.024F;
              this.txtDocIEPSesp.Visible = false;
              this.txtDocIEPSesp.Width = 1.02F;
              this.textBox89.CanShrink = true;
              this.textBox89.Height = 0.14F;
              this.textBox89.Left = 2.001F;
              this.textBox89.Name = "textBox89";
              this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.textBox89.Text = "Comprobantes:";
              this.textBox89.Top = 0F;
              this.textBox89.Width = 0.869F;
              this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdCompra";
            this.txtComprobantesDoc.DistinctField = "IdCompra";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.884F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.2730001F;
            this.txtCantidadDoc.CanShrink = true;
            this.txtCantidadDoc.DataField = "CompraDetalleCantidad1";
            this.txtCantidadDoc.Height = 0.14F;
            this.txtCantidadDoc.Left = 5.139F;
            this.txtCantidadDoc.MultiLine = false;
            this.txtCantidadDoc.Name = "txtCantidadDoc";
            this.txtCantidadDoc.OutputFormat = ((string)(resources.GetString("txtCantidadDoc.OutputFormat")));
            this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadDoc.Text = "123456789012";
            this.txtCantidadDoc.Top = 0F;
            this.txtCantidadDoc.Width = 0.6989998F;
            this.lblDocTasa0.CanShrink = true;
            this.lblDocTasa0.Height = 0.14F;
            this.lblDocTasa0.Left = 2.258F;
            this.lblDocTasa0.Name = "lblDocTasa0";
            this.lblDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblDocTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblDocTasa0.Top = 1.024F;
            this.lblDocTasa0.Visible = false;
            this.lblDocTasa0.Width = 1.12F;
            this.lblDocGravadoIVA.CanShrink = true;
            this.lblDocGravadoIVA.Height = 0.14F;
            this.lblDocGravadoIVA.Left = 4.503F;
            this.lblDocGravadoIVA.Name = "lblDocGravadoIVA";
            this.lblDocGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblDocGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblDocGravadoIVA.Top = 1.024F;
            this.lblDocGravadoIVA.Visible = false;
            this.lblDocGravadoIVA.Width = 1.335F;
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.958F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = ((string)(resources.GetString("textBox12.OutputFormat")));
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.08300035F;
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.958F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = ((string)(resources.GetString("textBox13.OutputFormat")));
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.143F;
            this.textBox13.Width = 0.08300035F;
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.958F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = ((string)(resources.GetString("textBox14.OutputFormat")));
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.29F;
            this.textBox14.Width = 0.08300035F;
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.958F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = ((string)(resources.GetString("textBox15.OutputFormat")));
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.434F;
            this.textBox15.Width = 0.08300035F;
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = ".";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.958F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = ((string)(resources.GetString("textBox16.OutputFormat")));
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.582F;
            this.textBox16.Width = 0.08300035F;
            this.textBox17.CanGrow = false;
            this.textBox17.DataField = ".";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.958F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = ((string)(resources.GetString("textBox17.OutputFormat")));
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.724F;
            this.textBox17.Width = 0.08300035F;
            this.textBox18.CanGrow = false;
            this.textBox18.DataField = ".";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.958F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = ((string)(resources.GetString("textBox18.OutputFormat")));
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-" +
    "align: center; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0.8740001F;
            this.textBox18.Width = 0.08300035F;
            this.textBox53.CanShrink = true;
              this.textBox53.Height = 0.14F;
              this.textBox53.Left = 1.318F;
              this.textBox53.Name = "textBox53";
              this.textBox53.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 0";
              this.textBox53.Text = "Total Kilos:";
              this.textBox53.Top = 0.294F;
              this.textBox53.Width = 0.6580001F;
            this.textBox59.CanShrink = true;
            this.textBox59.DataField = "TotalKilos";
            this.textBox59.Height = 0.13F;
            this.textBox59.Left = 2.001F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
            this.textBox59.SummaryGroup = "groupHeaderDocumento";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = "123456789012";
            this.textBox59.Top = 0.294F;
            this.textBox59.Width = 0.869F;
            this.textBox312.CanShrink = true;
              this.textBox312.Height = 0.14F;
              this.textBox312.Left = 2.001F;
              this.textBox312.Name = "textBox312";
              this.textBox312.OutputFormat = ((string)(resources.GetString("textBox312.OutputFormat")));
              this.textBox312.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.textBox312.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
              this.textBox312.SummaryGroup = "groupHeaderDocumento";
              this.textBox312.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.textBox312.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.textBox312.Text = null;
              this.textBox312.Top = 0.434F;
              this.textBox312.Visible = false;
              this.textBox312.Width = 0.869F;
              this.textBox311.CanShrink = true;
              this.textBox311.Height = 0.14F;
              this.textBox311.Left = 1.019F;
              this.textBox311.Name = "textBox311";
              this.textBox311.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 0";
              this.textBox311.Text = "Costo Promedio:";
              this.textBox311.Top = 0.434F;
              this.textBox311.Visible = false;
              this.textBox311.Width = 0.958F;
              this.groupHeaderEmpresa.Height = 0F;
              this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
              this.groupFooterEmpresa.Height = 0F;
              this.groupFooterEmpresa.Name = "groupFooterEmpresa";
              this.groupHeaderComprador.Height = 0F;
              this.groupHeaderComprador.Name = "groupHeaderComprador";
              this.groupHeaderComprador.Visible = false;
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
            this.lblComExento,
            this.txtComExento,
            this.txtComTasa0,
            this.txtComGravado,
            this.lblComIEPSesp,
            this.txtComIEPSesp,
            this.textBox72,
            this.txtComprobantesCom,
            this.txtCantidadCom,
            this.lblComTasa0,
            this.lblComGravadoIVA,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox38,
            this.textBox81,
            this.textBox119});
              this.groupFooterComprador.Height = 1.164F;
              this.groupFooterComprador.Name = "groupFooterComprador";
              this.groupFooterComprador.Visible = false;
              this.groupFooterComprador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
              this.textBox42.CanShrink = true;
              this.textBox42.Height = 0.14F;
              this.textBox42.Left = 0.829F;
              this.textBox42.Name = "textBox42";
              this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
              this.textBox42.Text = "Total Comprador.";
              this.textBox42.Top = 0F;
              this.textBox42.Width = 1.147F;
              this.txtComIVA.CanShrink = true;
              this.txtComIVA.Height = 0.14F;
              this.txtComIVA.Left = 7.003F;
              this.txtComIVA.Name = "txtComIVA";
              this.txtComIVA.OutputFormat = ((string)(resources.GetString("txtComIVA.OutputFormat")));
              this.txtComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComIVA.SummaryGroup = "groupHeaderComprador";
              this.txtComIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtComIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtComIVA.Text = null;
              this.txtComIVA.Top = 0.434F;
              this.txtComIVA.Width = 0.851F;
              this.lblComIVA.CanShrink = true;
              this.lblComIVA.Height = 0.14F;
              this.lblComIVA.Left = 3.68F;
              this.lblComIVA.Name = "lblComIVA";
              this.lblComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComIVA.Text = "I.V.A.:";
              this.lblComIVA.Top = 0.434F;
              this.lblComIVA.Width = 1.376F;
              this.txtComIEPS.CanShrink = true;
              this.txtComIEPS.Height = 0.14F;
              this.txtComIEPS.Left = 7.003F;
              this.txtComIEPS.Name = "txtComIEPS";
              this.txtComIEPS.OutputFormat = ((string)(resources.GetString("txtComIEPS.OutputFormat")));
              this.txtComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComIEPS.Text = null;
              this.txtComIEPS.Top = 0.29F;
              this.txtComIEPS.Width = 0.851F;
              this.txtComISRRet.CanShrink = true;
              this.txtComISRRet.Height = 0.14F;
              this.txtComISRRet.Left = 7.003F;
              this.txtComISRRet.Name = "txtComISRRet";
              this.txtComISRRet.OutputFormat = ((string)(resources.GetString("txtComISRRet.OutputFormat")));
              this.txtComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComISRRet.Text = null;
              this.txtComISRRet.Top = 0.582F;
              this.txtComISRRet.Width = 0.851F;
              this.lblComIEPS.CanShrink = true;
              this.lblComIEPS.Height = 0.14F;
              this.lblComIEPS.Left = 3.68F;
              this.lblComIEPS.Name = "lblComIEPS";
              this.lblComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComIEPS.Text = "I.E.P.S.:";
              this.lblComIEPS.Top = 0.29F;
              this.lblComIEPS.Width = 1.376F;
              this.lblComISRRet.CanShrink = true;
              this.lblComISRRet.Height = 0.14F;
              this.lblComISRRet.Left = 3.68F;
              this.lblComISRRet.Name = "lblComISRRet";
              this.lblComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComISRRet.Text = "ISR Retenido:";
              this.lblComISRRet.Top = 0.582F;
              this.lblComISRRet.Width = 1.376F;
              this.txtComIVARet.CanShrink = true;
              this.txtComIVARet.Height = 0.14F;
              this.txtComIVARet.Left = 7.003F;
              this.txtComIVARet.Name = "txtComIVARet";
              this.txtComIVARet.OutputFormat = ((string)(resources.GetString("txtComIVARet.OutputFormat")));
              this.txtComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComIVARet.Text = null;
              this.txtComIVARet.Top = 0.724F;
              this.txtComIVARet.Width = 0.851F;
              this.lblComIVARet.CanShrink = true;
              this.lblComIVARet.Height = 0.14F;
              this.lblComIVARet.Left = 3.68F;
              this.lblComIVARet.Name = "lblComIVARet";
              this.lblComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComIVARet.Text = "IVA Retenido:";
              this.lblComIVARet.Top = 0.724F;
              this.lblComIVARet.Width = 1.376F;
              this.textBox85.CanShrink = true;
              this.textBox85.Height = 0.14F;
              this.textBox85.Left = 3.163F;
              this.textBox85.Name = "textBox85";
              this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.textBox85.Text = "Renglones:";
              this.textBox85.Top = 0F;
              this.textBox85.Width = 0.628F;
              this.lblComTotalGlobal.CanShrink = true;
              this.lblComTotalGlobal.Height = 0.14F;
              this.lblComTotalGlobal.Left = 3.68F;
              this.lblComTotalGlobal.Name = "lblComTotalGlobal";
              this.lblComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComTotalGlobal.Text = "Total:";
              this.lblComTotalGlobal.Top = 0.874F;
              this.lblComTotalGlobal.Width = 1.376F;
              this.txtComTotalGlobal.CanShrink = true;
              this.txtComTotalGlobal.DataField = "TotalProrra";
              this.txtComTotalGlobal.Height = 0.14F;
              this.txtComTotalGlobal.Left = 6.833F;
              this.txtComTotalGlobal.Name = "txtComTotalGlobal";
              this.txtComTotalGlobal.OutputFormat = ((string)(resources.GetString("txtComTotalGlobal.OutputFormat")));
              this.txtComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComTotalGlobal.SummaryGroup = "groupHeaderComprador";
              this.txtComTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtComTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtComTotalGlobal.Text = null;
              this.txtComTotalGlobal.Top = 0.8740001F;
              this.txtComTotalGlobal.Width = 1.018F;
              this.txtRegistrosCom.CanShrink = true;
              this.txtRegistrosCom.DataField = "IdDetalle";
              this.txtRegistrosCom.DistinctField = "IdDetalle";
              this.txtRegistrosCom.Height = 0.14F;
              this.txtRegistrosCom.Left = 3.817F;
              this.txtRegistrosCom.Name = "txtRegistrosCom";
              this.txtRegistrosCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.txtRegistrosCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
              this.txtRegistrosCom.SummaryGroup = "groupHeaderComprador";
              this.txtRegistrosCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtRegistrosCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtRegistrosCom.Text = null;
              this.txtRegistrosCom.Top = 0F;
              this.txtRegistrosCom.Width = 0.386F;
              this.txtSubTotalGlobalCom.CanShrink = true;
              this.txtSubTotalGlobalCom.DataField = "SubtotalProrra";
              this.txtSubTotalGlobalCom.Height = 0.14F;
              this.txtSubTotalGlobalCom.Left = 6.833F;
              this.txtSubTotalGlobalCom.Name = "txtSubTotalGlobalCom";
              this.txtSubTotalGlobalCom.OutputFormat = ((string)(resources.GetString("txtSubTotalGlobalCom.OutputFormat")));
              this.txtSubTotalGlobalCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtSubTotalGlobalCom.SummaryGroup = "groupHeaderComprador";
              this.txtSubTotalGlobalCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtSubTotalGlobalCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtSubTotalGlobalCom.Text = null;
              this.txtSubTotalGlobalCom.Top = 2.980232E-08F;
              this.txtSubTotalGlobalCom.Width = 1.018F;
              this.lblComDescGlobal.CanShrink = true;
              this.lblComDescGlobal.Height = 0.14F;
              this.lblComDescGlobal.Left = 3.68F;
              this.lblComDescGlobal.Name = "lblComDescGlobal";
              this.lblComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.lblComDescGlobal.Text = "Descuento Global:";
              this.lblComDescGlobal.Top = 0.143F;
              this.lblComDescGlobal.Width = 1.376F;
              this.txtComDescGlobal.CanShrink = true;
              this.txtComDescGlobal.DataField = "DescuentoGlobalPorImporte";
              this.txtComDescGlobal.Height = 0.14F;
              this.txtComDescGlobal.Left = 7.003F;
              this.txtComDescGlobal.Name = "txtComDescGlobal";
              this.txtComDescGlobal.OutputFormat = ((string)(resources.GetString("txtComDescGlobal.OutputFormat")));
              this.txtComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComDescGlobal.SummaryGroup = "groupHeaderComprador";
              this.txtComDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
              this.txtComDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
              this.txtComDescGlobal.Text = null;
              this.txtComDescGlobal.Top = 0.143F;
              this.txtComDescGlobal.Width = 0.851F;
              this.textBox60.CanShrink = true;
              this.textBox60.Height = 0.14F;
              this.textBox60.Left = 4.503F;
              this.textBox60.Name = "textBox60";
              this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.textBox60.Text = "Subtotal:";
              this.textBox60.Top = 0F;
              this.textBox60.Width = 0.553F;
              this.lblComExento.CanShrink = true;
              this.lblComExento.Height = 0.14F;
              this.lblComExento.Left = 0F;
              this.lblComExento.Name = "lblComExento";
              this.lblComExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.lblComExento.Text = "Subtotal Exento IVA:";
              this.lblComExento.Top = 1.024F;
              this.lblComExento.Visible = false;
              this.lblComExento.Width = 1.188F;
              this.txtComExento.CanShrink = true;
              this.txtComExento.Height = 0.14F;
              this.txtComExento.Left = 1.206F;
              this.txtComExento.Name = "txtComExento";
              this.txtComExento.OutputFormat = ((string)(resources.GetString("txtComExento.OutputFormat")));
              this.txtComExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComExento.Text = null;
              this.txtComExento.Top = 1.024F;
              this.txtComExento.Width = 1.02F;
              this.txtComTasa0.CanShrink = true;
              this.txtComTasa0.Height = 0.14F;
              this.txtComTasa0.Left = 3.397F;
              this.txtComTasa0.Name = "txtComTasa0";
              this.txtComTasa0.OutputFormat = ((string)(resources.GetString("txtComTasa0.OutputFormat")));
              this.txtComTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComTasa0.Text = null;
              this.txtComTasa0.Top = 1.024F;
              this.txtComTasa0.Width = 1.09F;
              this.txtComGravado.CanShrink = true;
              this.txtComGravado.Height = 0.14F;
              this.txtComGravado.Left = 5.867F;
              this.txtComGravado.Name = "txtComGravado";
              this.txtComGravado.OutputFormat = ((string)(resources.GetString("txtComGravado.OutputFormat")));
              this.txtComGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComGravado.Text = null;
              this.txtComGravado.Top = 1.024F;
              this.txtComGravado.Width = 0.8640003F;
              this.lblComIEPSesp.CanShrink = true;
              this.lblComIEPSesp.Height = 0.14F;
              this.lblComIEPSesp.Left = 6.834F;
              this.lblComIEPSesp.Name = "lblComIEPSesp";
              this.lblComIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.lblComIEPSesp.Text = "IEPS:";
              this.lblComIEPSesp.Top = 1.024F;
              this.lblComIEPSesp.Visible = false;
              this.lblComIEPSesp.Width = 0.31F;
              this.txtComIEPSesp.CanShrink = true;
              this.txtComIEPSesp.Height = 0.14F;
              this.txtComIEPSesp.Left = 7.169F;
              this.txtComIEPSesp.Name = "txtComIEPSesp";
              this.txtComIEPSesp.OutputFormat = ((string)(resources.GetString("txtComIEPSesp.OutputFormat")));
              this.txtComIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-cha" +
    "r-set: 1";
              this.txtComIEPSesp.Text = null;
              this.txtComIEPSesp.Top = 1.024F;
              this.txtComIEPSesp.Visible = false;
              this.txtComIEPSesp.Width = 1.02F;
              this.textBox72.CanShrink = true;
              this.textBox72.Height = 0.14F;
              this.textBox72.Left = 2.001F;
              this.textBox72.Name = "textBox72";
              this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
              this.textBox72.Text = "Comprobantes:";
              this.textBox72.Top = 0F;
              this.textBox72.Width = 0.869F;
              this.txtComprobantesCom.CanShrink = true;
        }
	}
}
