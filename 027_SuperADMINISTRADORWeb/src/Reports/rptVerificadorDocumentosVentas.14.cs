/*
 * Sets up the document and worker footer bands, which start hidden, and their boxes that subtotal,
 * average or distinct-count sale detail fields per group.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
    /// </summary>
    partial class rptVerificadorDocumentosVentas
    {
    	private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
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
                        this.textBox7,
                        this.textBox9,
                        this.textBox43,
                        this.textBox44,
                        this.textBox47,
                        this.textBox48,
                        this.textBox284,
                        this.textBox283,
                        this.textBox311,
                        this.textBox312});
            this.groupFooterDocumento.Height = 1.164F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 0.8290001F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox353.Text = "Total Comprobante.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.087F;
            // 
            // txtDocIVA
            // 
            this.txtDocIVA.CanShrink = true;
            this.txtDocIVA.Height = 0.14F;
            this.txtDocIVA.Left = 6.66F;
            this.txtDocIVA.Name = "txtDocIVA";
            this.txtDocIVA.OutputFormat = resources.GetString("txtDocIVA.OutputFormat");
            this.txtDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIVA.Text = null;
            this.txtDocIVA.Top = 0.434F;
            this.txtDocIVA.Width = 0.851F;
            // 
            // lblDocIVA
            // 
            this.lblDocIVA.CanShrink = true;
            this.lblDocIVA.Height = 0.14F;
            this.lblDocIVA.Left = 2.258F;
            this.lblDocIVA.Name = "lblDocIVA";
            this.lblDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIVA.Text = "I.V.A.:";
            this.lblDocIVA.Top = 0.434F;
            this.lblDocIVA.Width = 2.516F;
            // 
            // txtDocIEPS
            // 
            this.txtDocIEPS.CanShrink = true;
            this.txtDocIEPS.Height = 0.14F;
            this.txtDocIEPS.Left = 6.66F;
            this.txtDocIEPS.Name = "txtDocIEPS";
            this.txtDocIEPS.OutputFormat = resources.GetString("txtDocIEPS.OutputFormat");
            this.txtDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIEPS.Text = null;
            this.txtDocIEPS.Top = 0.29F;
            this.txtDocIEPS.Width = 0.8509997F;
            // 
            // txtDocISRRet
            // 
            this.txtDocISRRet.CanShrink = true;
            this.txtDocISRRet.Height = 0.14F;
            this.txtDocISRRet.Left = 6.66F;
            this.txtDocISRRet.Name = "txtDocISRRet";
            this.txtDocISRRet.OutputFormat = resources.GetString("txtDocISRRet.OutputFormat");
            this.txtDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocISRRet.Text = null;
            this.txtDocISRRet.Top = 0.582F;
            this.txtDocISRRet.Width = 0.8509997F;
            // 
            // lblDocIEPS
            // 
            this.lblDocIEPS.CanShrink = true;
            this.lblDocIEPS.Height = 0.14F;
            this.lblDocIEPS.Left = 2.258F;
            this.lblDocIEPS.Name = "lblDocIEPS";
            this.lblDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIEPS.Text = "I.E.P.S.:";
            this.lblDocIEPS.Top = 0.29F;
            this.lblDocIEPS.Width = 2.516F;
            // 
            // lblDocISRRet
            // 
            this.lblDocISRRet.CanShrink = true;
            this.lblDocISRRet.Height = 0.14F;
            this.lblDocISRRet.Left = 2.258F;
            this.lblDocISRRet.Name = "lblDocISRRet";
            this.lblDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocISRRet.Text = "ISR Retenido:";
            this.lblDocISRRet.Top = 0.582F;
            this.lblDocISRRet.Width = 2.516F;
            // 
            // txtDocIVARet
            // 
            this.txtDocIVARet.CanShrink = true;
            this.txtDocIVARet.Height = 0.14F;
            this.txtDocIVARet.Left = 6.66F;
            this.txtDocIVARet.Name = "txtDocIVARet";
            this.txtDocIVARet.OutputFormat = resources.GetString("txtDocIVARet.OutputFormat");
            this.txtDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIVARet.Text = null;
            this.txtDocIVARet.Top = 0.724F;
            this.txtDocIVARet.Width = 0.8509997F;
            // 
            // lblDocIVARet
            // 
            this.lblDocIVARet.CanShrink = true;
            this.lblDocIVARet.Height = 0.14F;
            this.lblDocIVARet.Left = 2.258F;
            this.lblDocIVARet.Name = "lblDocIVARet";
            this.lblDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocIVARet.Text = "IVA Retenido:";
            this.lblDocIVARet.Top = 0.724F;
            this.lblDocIVARet.Width = 2.516F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 3.163F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.6080002F;
            // 
            // lblDocTotalGlobal
            // 
            this.lblDocTotalGlobal.CanShrink = true;
            this.lblDocTotalGlobal.Height = 0.14F;
            this.lblDocTotalGlobal.Left = 2.258F;
            this.lblDocTotalGlobal.Name = "lblDocTotalGlobal";
            this.lblDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocTotalGlobal.Text = "Total:";
            this.lblDocTotalGlobal.Top = 0.874F;
            this.lblDocTotalGlobal.Width = 2.516F;
            // 
            // txtDocTotalGlobal
            // 
            this.txtDocTotalGlobal.CanShrink = true;
            this.txtDocTotalGlobal.DataField = "VentadetalleTotal";
            this.txtDocTotalGlobal.Height = 0.14F;
            this.txtDocTotalGlobal.Left = 6.49F;
            this.txtDocTotalGlobal.Name = "txtDocTotalGlobal";
            this.txtDocTotalGlobal.OutputFormat = resources.GetString("txtDocTotalGlobal.OutputFormat");
            this.txtDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocTotalGlobal.SummaryGroup = "groupHeaderDocumento";
            this.txtDocTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocTotalGlobal.Text = null;
            this.txtDocTotalGlobal.Top = 0.874F;
            this.txtDocTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdDetalle";
            this.txtRegistrosDoc.DistinctField = "IdDetalle";
            this.txtRegistrosDoc.Height = 0.14F;
            this.txtRegistrosDoc.Left = 3.787F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.386F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.571F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.243F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.278F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.223F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.263F;
            // 
            // txtSubTotalGlobalDoc
            // 
            this.txtSubTotalGlobalDoc.CanShrink = true;
            this.txtSubTotalGlobalDoc.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalDoc.Height = 0.14F;
            this.txtSubTotalGlobalDoc.Left = 6.49F;
            this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
            this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
            this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalDoc.Text = null;
            this.txtSubTotalGlobalDoc.Top = 0F;
            this.txtSubTotalGlobalDoc.Width = 1.018F;
            // 
            // lblDocDescGlobal
            // 
            this.lblDocDescGlobal.CanShrink = true;
            this.lblDocDescGlobal.Height = 0.14F;
            this.lblDocDescGlobal.Left = 2.258F;
            this.lblDocDescGlobal.Name = "lblDocDescGlobal";
            this.lblDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblDocDescGlobal.Text = "Descuento Global:";
            this.lblDocDescGlobal.Top = 0.143F;
            this.lblDocDescGlobal.Width = 2.516F;
            // 
            // txtDocDescGlobal
            // 
            this.txtDocDescGlobal.CanShrink = true;
            this.txtDocDescGlobal.Height = 0.14F;
            this.txtDocDescGlobal.Left = 6.66F;
            this.txtDocDescGlobal.Name = "txtDocDescGlobal";
            this.txtDocDescGlobal.OutputFormat = resources.GetString("txtDocDescGlobal.OutputFormat");
            this.txtDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocDescGlobal.Text = null;
            this.txtDocDescGlobal.Top = 0.143F;
            this.txtDocDescGlobal.Width = 0.851F;
            // 
            // textBox121
            // 
            this.textBox121.CanShrink = true;
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 4.215988F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox121.Text = "Subtotal:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.553F;
            // 
            // lblDocExento
            // 
            this.lblDocExento.CanShrink = true;
            this.lblDocExento.Height = 0.14F;
            this.lblDocExento.Left = 0F;
            this.lblDocExento.Name = "lblDocExento";
            this.lblDocExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblDocExento.Text = "Subtotal Exento IVA:";
            this.lblDocExento.Top = 1.024F;
            this.lblDocExento.Visible = false;
            this.lblDocExento.Width = 1.188F;
            // 
            // txtDocExento
            // 
            this.txtDocExento.CanShrink = true;
            this.txtDocExento.Height = 0.14F;
            this.txtDocExento.Left = 1.206F;
            this.txtDocExento.Name = "txtDocExento";
            this.txtDocExento.OutputFormat = resources.GetString("txtDocExento.OutputFormat");
            this.txtDocExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocExento.Text = null;
            this.txtDocExento.Top = 1.024F;
            this.txtDocExento.Width = 1.02F;
            // 
            // txtDocTasa0
            // 
            this.txtDocTasa0.CanShrink = true;
            this.txtDocTasa0.Height = 0.14F;
            this.txtDocTasa0.Left = 3.443F;
            this.txtDocTasa0.Name = "txtDocTasa0";
            this.txtDocTasa0.OutputFormat = resources.GetString("txtDocTasa0.OutputFormat");
            this.txtDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocTasa0.Text = null;
            this.txtDocTasa0.Top = 1.024F;
            this.txtDocTasa0.Width = 1.02F;
            // 
            // txtDocGravado
            // 
            this.txtDocGravado.CanShrink = true;
            this.txtDocGravado.Height = 0.14F;
            this.txtDocGravado.Left = 5.781F;
            this.txtDocGravado.Name = "txtDocGravado";
            this.txtDocGravado.OutputFormat = resources.GetString("txtDocGravado.OutputFormat");
            this.txtDocGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocGravado.Text = null;
            this.txtDocGravado.Top = 1.024F;
            this.txtDocGravado.Width = 1.02F;
            // 
            // lblDocIEPSesp
            // 
            this.lblDocIEPSesp.CanShrink = true;
            this.lblDocIEPSesp.Height = 0.14F;
            this.lblDocIEPSesp.Left = 6.834F;
            this.lblDocIEPSesp.Name = "lblDocIEPSesp";
            this.lblDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblDocIEPSesp.Text = "IEPS:";
            this.lblDocIEPSesp.Top = 1.024F;
            this.lblDocIEPSesp.Visible = false;
            this.lblDocIEPSesp.Width = 0.3100002F;
            // 
            // txtDocIEPSesp
            // 
            this.txtDocIEPSesp.CanShrink = true;
            this.txtDocIEPSesp.Height = 0.14F;
            this.txtDocIEPSesp.Left = 7.169F;
            this.txtDocIEPSesp.Name = "txtDocIEPSesp";
            this.txtDocIEPSesp.OutputFormat = resources.GetString("txtDocIEPSesp.OutputFormat");
            this.txtDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtDocIEPSesp.Text = null;
            this.txtDocIEPSesp.Top = 1.024F;
            this.txtDocIEPSesp.Visible = false;
            this.txtDocIEPSesp.Width = 1.02F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 1.951F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.797F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdVenta";
            this.txtComprobantesDoc.DistinctField = "IdVenta";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.774F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.373F;
            // 
            // txtCantidadDoc
            // 
            this.txtCantidadDoc.CanShrink = true;
            this.txtCantidadDoc.DataField = "VentaDetalleCantidad1";
            this.txtCantidadDoc.Height = 0.14F;
            this.txtCantidadDoc.Left = 4.875F;
            this.txtCantidadDoc.MultiLine = false;
            this.txtCantidadDoc.Name = "txtCantidadDoc";
            this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadDoc.Text = "12345678901";
            this.txtCantidadDoc.Top = 0F;
            this.txtCantidadDoc.Width = 0.728F;
            // 
            // lblDocTasa0
            // 
            this.lblDocTasa0.CanShrink = true;
            this.lblDocTasa0.Height = 0.14F;
            this.lblDocTasa0.Left = 2.258F;
            this.lblDocTasa0.Name = "lblDocTasa0";
            this.lblDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblDocTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblDocTasa0.Top = 1.024F;
            this.lblDocTasa0.Visible = false;
            this.lblDocTasa0.Width = 1.17F;
            // 
            // lblDocGravadoIVA
            // 
            this.lblDocGravadoIVA.CanShrink = true;
            this.lblDocGravadoIVA.Height = 0.14F;
            this.lblDocGravadoIVA.Left = 4.525F;
            this.lblDocGravadoIVA.Name = "lblDocGravadoIVA";
            this.lblDocGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblDocGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblDocGravadoIVA.Top = 1.024F;
            this.lblDocGravadoIVA.Visible = false;
            this.lblDocGravadoIVA.Width = 1.243F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.525001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.033F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = ".";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 7.525001F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.434F;
            this.textBox7.Width = 0.033F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = ".";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.525001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.874F;
            this.textBox9.Width = 0.033F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = ".";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 7.525001F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0.143F;
            this.textBox43.Width = 0.033F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = ".";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 7.525001F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0.29F;
            this.textBox44.Width = 0.033F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = ".";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 7.525001F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0.582F;
            this.textBox47.Width = 0.033F;
            // 
            // textBox48
            // 
            this.textBox48.DataField = ".";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 7.525001F;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: center; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0.724F;
            this.textBox48.Width = 0.033F;
            // 
            // textBox284
            // 
            this.textBox284.CanShrink = true;
            this.textBox284.DataField = "TotalKilosDetalle";
            this.textBox284.Height = 0.14F;
            this.textBox284.Left = 1.415F;
            this.textBox284.Name = "textBox284";
            this.textBox284.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox284.SummaryGroup = "groupHeaderDocumento";
            this.textBox284.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox284.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox284.Text = null;
            this.textBox284.Top = 0.213F;
            this.textBox284.Width = 0.813F;
            // 
            // textBox283
            // 
            this.textBox283.CanShrink = true;
            this.textBox283.Height = 0.14F;
            this.textBox283.Left = 0.744F;
            this.textBox283.Name = "textBox283";
            this.textBox283.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox283.Text = "Total Kilos:";
            this.textBox283.Top = 0.213F;
            this.textBox283.Width = 0.6479999F;
            // 
            // textBox311
            // 
            this.textBox311.CanShrink = true;
            this.textBox311.Height = 0.14F;
            this.textBox311.Left = 0.414F;
            this.textBox311.Name = "textBox311";
            this.textBox311.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo" +
                "-char-set: 0";
            this.textBox311.Text = "Precio Promedio:";
            this.textBox311.Top = 0.415F;
            this.textBox311.Visible = false;
            this.textBox311.Width = 0.978F;
            // 
            // textBox312
            // 
            this.textBox312.CanShrink = true;
            this.textBox312.DataField = "VentaDetallePrecioBase";
            this.textBox312.Height = 0.14F;
            this.textBox312.Left = 1.415F;
            this.textBox312.Name = "textBox312";
            this.textBox312.OutputFormat = resources.GetString("textBox312.OutputFormat");
            this.textBox312.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox312.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox312.SummaryGroup = "groupHeaderDocumento";
            this.textBox312.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox312.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox312.Text = null;
            this.textBox312.Top = 0.415F;
            this.textBox312.Visible = false;
            this.textBox312.Width = 0.813F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // groupHeaderTrabajador
            // 
            this.groupHeaderTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox122,
                        this.textBox113,
                        this.textBox127,
                        this.textBox128});
            this.groupHeaderTrabajador.Height = 0.14F;
            this.groupHeaderTrabajador.Name = "groupHeaderTrabajador";
            this.groupHeaderTrabajador.Visible = false;
            // 
            // textBox122
            // 
            this.textBox122.DataField = "VentaTrabajadorClave";
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 0.854F;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = null;
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.443F;
            // 
            // textBox113
            // 
            this.textBox113.DataField = "VentaTrabajadorNombre";
            this.textBox113.Height = 0.14F;
            this.textBox113.Left = 1.362F;
            this.textBox113.Name = "textBox113";
            this.textBox113.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox113.Text = null;
            this.textBox113.Top = 0F;
            this.textBox113.Width = 6.98F;
            // 
            // textBox127
            // 
            this.textBox127.DataField = "SucursalClave";
            this.textBox127.Height = 0.14F;
            this.textBox127.Left = 0.29F;
            this.textBox127.Name = "textBox127";
            this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
            this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox127.Text = null;
            this.textBox127.Top = 0F;
            this.textBox127.Width = 0.24F;
            // 
            // textBox128
            // 
            this.textBox128.DataField = "EmpresaClave";
            this.textBox128.Height = 0.14F;
            this.textBox128.Left = 0F;
            this.textBox128.MultiLine = false;
            this.textBox128.Name = "textBox128";
            this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
            this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox128.Text = null;
            this.textBox128.Top = 0F;
            this.textBox128.Width = 0.28F;
            // 
            // groupFooterTrabajador
            // 
            this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox42,
                        this.txtTraIVA,
                        this.lblTraIVA,
                        this.txtTraIEPS,
                        this.txtTraISRRet,
                        this.lblTraIEPS,
                        this.lblTraISRRet,
                        this.txtTraIVARet,
                        this.lblTraIVARet,
                        this.textBox85,
                        this.lblTraTotalGlobal,
                        this.txtTraTotalGlobal,
                        this.txtRegistrosTra,
                        this.txtSubTotalGlobalTra,
                        this.lblTraDescGlobal,
                        this.txtTraDescGlobal,
                        this.textBox60,
                        this.lblTraExento,
                        this.txtTraExento,
                        this.txtTraTasa0,
                        this.txtTraGravado,
                        this.lblTraIEPSesp,
                        this.txtTraIEPSesp,
                        this.textBox72,
                        this.txtComprobantesTra,
                        this.txtCantidadTra,
                        this.lblTraTasa0,
                        this.lblTraGravadoIVA,
                        this.textBox28,
                        this.textBox13,
                        this.textBox14,
                        this.textBox63,
                        this.textBox64,
                        this.textBox66,
                        this.textBox68,
                        this.textBox293,
                        this.textBox294});
            this.groupFooterTrabajador.Height = 1.164F;
            this.groupFooterTrabajador.Name = "groupFooterTrabajador";
            this.groupFooterTrabajador.Visible = false;
            this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.8290001F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox42.Text = "Total Trabajador.";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.087F;
            // 
            // txtTraIVA
            // 
            this.txtTraIVA.CanShrink = true;
            this.txtTraIVA.Height = 0.14F;
            this.txtTraIVA.Left = 6.66F;
            this.txtTraIVA.Name = "txtTraIVA";
            this.txtTraIVA.OutputFormat = resources.GetString("txtTraIVA.OutputFormat");
            this.txtTraIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIVA.Text = null;
            this.txtTraIVA.Top = 0.434F;
            this.txtTraIVA.Width = 0.851F;
            // 
            // lblTraIVA
            // 
            this.lblTraIVA.CanShrink = true;
            this.lblTraIVA.Height = 0.14F;
            this.lblTraIVA.Left = 2.258F;
            this.lblTraIVA.Name = "lblTraIVA";
            this.lblTraIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIVA.Text = "I.V.A.:";
            this.lblTraIVA.Top = 0.434F;
            this.lblTraIVA.Width = 2.516F;
            // 
            // txtTraIEPS
            // 
            this.txtTraIEPS.CanShrink = true;
            this.txtTraIEPS.Height = 0.14F;
            this.txtTraIEPS.Left = 6.66F;
            this.txtTraIEPS.Name = "txtTraIEPS";
            this.txtTraIEPS.OutputFormat = resources.GetString("txtTraIEPS.OutputFormat");
            this.txtTraIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIEPS.Text = null;
            this.txtTraIEPS.Top = 0.29F;
            this.txtTraIEPS.Width = 0.851F;
            // 
            // txtTraISRRet
            // 
            this.txtTraISRRet.CanShrink = true;
            this.txtTraISRRet.Height = 0.14F;
            this.txtTraISRRet.Left = 6.66F;
            this.txtTraISRRet.Name = "txtTraISRRet";
            this.txtTraISRRet.OutputFormat = resources.GetString("txtTraISRRet.OutputFormat");
            this.txtTraISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraISRRet.Text = null;
            this.txtTraISRRet.Top = 0.582F;
            this.txtTraISRRet.Width = 0.851F;
            // 
            // lblTraIEPS
            // 
            this.lblTraIEPS.CanShrink = true;
            this.lblTraIEPS.Height = 0.14F;
            this.lblTraIEPS.Left = 2.258F;
            this.lblTraIEPS.Name = "lblTraIEPS";
            this.lblTraIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIEPS.Text = "I.E.P.S.:";
            this.lblTraIEPS.Top = 0.29F;
            this.lblTraIEPS.Width = 2.516F;
            // 
            // lblTraISRRet
            // 
            this.lblTraISRRet.CanShrink = true;
            this.lblTraISRRet.Height = 0.14F;
            this.lblTraISRRet.Left = 2.258F;
            this.lblTraISRRet.Name = "lblTraISRRet";
            this.lblTraISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraISRRet.Text = "ISR Retenido:";
            this.lblTraISRRet.Top = 0.582F;
            this.lblTraISRRet.Width = 2.516F;
            // 
            // txtTraIVARet
            // 
            this.txtTraIVARet.CanShrink = true;
            this.txtTraIVARet.Height = 0.14F;
            this.txtTraIVARet.Left = 6.66F;
            this.txtTraIVARet.Name = "txtTraIVARet";
            this.txtTraIVARet.OutputFormat = resources.GetString("txtTraIVARet.OutputFormat");
            this.txtTraIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraIVARet.Text = null;
            this.txtTraIVARet.Top = 0.724F;
            this.txtTraIVARet.Width = 0.851F;
            // 
            // lblTraIVARet
            // 
            this.lblTraIVARet.CanShrink = true;
            this.lblTraIVARet.Height = 0.14F;
            this.lblTraIVARet.Left = 2.258F;
            this.lblTraIVARet.Name = "lblTraIVARet";
            this.lblTraIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblTraIVARet.Text = "IVA Retenido:";
            this.lblTraIVARet.Top = 0.724F;
            this.lblTraIVARet.Width = 2.516F;
            // 
            // textBox85
            // 
            this.textBox85.CanShrink = true;
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 3.163F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox85.Text = "Renglones:";
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.6080002F;
            // 
            // lblTraTotalGlobal
            // 
            this.lblTraTotalGlobal.CanShrink = true;
            this.lblTraTotalGlobal.Height = 0.14F;
            this.lblTraTotalGlobal.Left = 2.258F;
            this.lblTraTotalGlobal.Name = "lblTraTotalGlobal";
            this.lblTraTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraTotalGlobal.Text = "Total:";
            this.lblTraTotalGlobal.Top = 0.874F;
            this.lblTraTotalGlobal.Width = 2.516F;
            // 
            // txtTraTotalGlobal
            // 
            this.txtTraTotalGlobal.CanShrink = true;
            this.txtTraTotalGlobal.DataField = "VentadetalleTotal";
            this.txtTraTotalGlobal.Height = 0.14F;
            this.txtTraTotalGlobal.Left = 6.49F;
            this.txtTraTotalGlobal.Name = "txtTraTotalGlobal";
            this.txtTraTotalGlobal.OutputFormat = resources.GetString("txtTraTotalGlobal.OutputFormat");
            this.txtTraTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraTotalGlobal.SummaryGroup = "groupHeaderTrabajador";
            this.txtTraTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTraTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTraTotalGlobal.Text = null;
            this.txtTraTotalGlobal.Top = 0.874F;
            this.txtTraTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosTra
            // 
            this.txtRegistrosTra.CanShrink = true;
            this.txtRegistrosTra.DataField = "IdDetalle";
            this.txtRegistrosTra.DistinctField = "IdDetalle";
            this.txtRegistrosTra.Height = 0.14F;
            this.txtRegistrosTra.Left = 3.787F;
            this.txtRegistrosTra.Name = "txtRegistrosTra";
            this.txtRegistrosTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtRegistrosTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtRegistrosTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosTra.Text = null;
            this.txtRegistrosTra.Top = 0F;
            this.txtRegistrosTra.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalTra
            // 
            this.txtSubTotalGlobalTra.CanShrink = true;
            this.txtSubTotalGlobalTra.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalTra.Height = 0.14F;
            this.txtSubTotalGlobalTra.Left = 6.49F;
            this.txtSubTotalGlobalTra.Name = "txtSubTotalGlobalTra";
            this.txtSubTotalGlobalTra.OutputFormat = resources.GetString("txtSubTotalGlobalTra.OutputFormat");
            this.txtSubTotalGlobalTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtSubTotalGlobalTra.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalTra.Text = null;
            this.txtSubTotalGlobalTra.Top = 0F;
            this.txtSubTotalGlobalTra.Width = 1.018F;
            // 
            // lblTraDescGlobal
            // 
            this.lblTraDescGlobal.CanShrink = true;
            this.lblTraDescGlobal.Height = 0.14F;
            this.lblTraDescGlobal.Left = 2.258F;
            this.lblTraDescGlobal.Name = "lblTraDescGlobal";
            this.lblTraDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTraDescGlobal.Text = "Descuento Global:";
            this.lblTraDescGlobal.Top = 0.143F;
            this.lblTraDescGlobal.Width = 2.516F;
            // 
            // txtTraDescGlobal
            // 
            this.txtTraDescGlobal.CanShrink = true;
            this.txtTraDescGlobal.Height = 0.14F;
            this.txtTraDescGlobal.Left = 6.66F;
            this.txtTraDescGlobal.Name = "txtTraDescGlobal";
            this.txtTraDescGlobal.OutputFormat = resources.GetString("txtTraDescGlobal.OutputFormat");
            this.txtTraDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtTraDescGlobal.Text = null;
            this.txtTraDescGlobal.Top = 0.143F;
            this.txtTraDescGlobal.Width = 0.851F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 4.215988F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.textBox60.Text = "Subtotal:";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.553F;
            // 
            // lblTraExento
            // 
            this.lblTraExento.CanShrink = true;
            this.lblTraExento.Height = 0.14F;
            this.lblTraExento.Left = 0F;
            this.lblTraExento.Name = "lblTraExento";
            this.lblTraExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraExento.Text = "Subtotal Exento IVA:";
            this.lblTraExento.Top = 1.024F;
            this.lblTraExento.Visible = false;
            this.lblTraExento.Width = 1.198F;
            // 
            // txtTraExento
            // 
            this.txtTraExento.CanShrink = true;
            this.txtTraExento.Height = 0.14F;
            this.txtTraExento.Left = 1.206F;
            this.txtTraExento.Name = "txtTraExento";
            this.txtTraExento.OutputFormat = resources.GetString("txtTraExento.OutputFormat");
            this.txtTraExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraExento.Text = null;
            this.txtTraExento.Top = 1.024F;
            this.txtTraExento.Width = 1.02F;
            // 
            // txtTraTasa0
            // 
            this.txtTraTasa0.CanShrink = true;
            this.txtTraTasa0.Height = 0.14F;
            this.txtTraTasa0.Left = 3.443F;
            this.txtTraTasa0.Name = "txtTraTasa0";
            this.txtTraTasa0.OutputFormat = resources.GetString("txtTraTasa0.OutputFormat");
            this.txtTraTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraTasa0.Text = null;
            this.txtTraTasa0.Top = 1.024F;
            this.txtTraTasa0.Width = 1.02F;
            // 
            // txtTraGravado
            // 
            this.txtTraGravado.CanShrink = true;
            this.txtTraGravado.Height = 0.14F;
            this.txtTraGravado.Left = 5.781F;
            this.txtTraGravado.Name = "txtTraGravado";
            this.txtTraGravado.OutputFormat = resources.GetString("txtTraGravado.OutputFormat");
            this.txtTraGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTraGravado.Text = null;
            this.txtTraGravado.Top = 1.024F;
            this.txtTraGravado.Width = 1.02F;
            // 
            // lblTraIEPSesp
            // 
            this.lblTraIEPSesp.CanShrink = true;
            this.lblTraIEPSesp.Height = 0.14F;
            this.lblTraIEPSesp.Left = 6.834F;
            this.lblTraIEPSesp.Name = "lblTraIEPSesp";
            this.lblTraIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraIEPSesp.Text = "IEPS:";
            this.lblTraIEPSesp.Top = 1.024F;
            this.lblTraIEPSesp.Visible = false;
            this.lblTraIEPSesp.Width = 0.32F;
            // 
            // txtTraIEPSesp
            // 
            this.txtTraIEPSesp.CanShrink = true;
            this.txtTraIEPSesp.Height = 0.14F;
            this.txtTraIEPSesp.Left = 7.169F;
            this.txtTraIEPSesp.Name = "txtTraIEPSesp";
            this.txtTraIEPSesp.OutputFormat = resources.GetString("txtTraIEPSesp.OutputFormat");
            this.txtTraIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtTraIEPSesp.Text = null;
            this.txtTraIEPSesp.Top = 1.024F;
            this.txtTraIEPSesp.Visible = false;
            this.txtTraIEPSesp.Width = 1.02F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 1.951F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox72.Text = "Comprobantes:";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.797F;
            // 
            // txtComprobantesTra
            // 
            this.txtComprobantesTra.CanShrink = true;
            this.txtComprobantesTra.DataField = "IdVenta";
            this.txtComprobantesTra.DistinctField = "IdVenta";
            this.txtComprobantesTra.Height = 0.14F;
            this.txtComprobantesTra.Left = 2.774F;
            this.txtComprobantesTra.Name = "txtComprobantesTra";
            this.txtComprobantesTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtComprobantesTra.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtComprobantesTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesTra.Text = null;
            this.txtComprobantesTra.Top = 0F;
            this.txtComprobantesTra.Width = 0.373F;
            // 
            // txtCantidadTra
            // 
            this.txtCantidadTra.CanShrink = true;
            this.txtCantidadTra.DataField = "VentaDetalleCantidad1";
            this.txtCantidadTra.Height = 0.14F;
            this.txtCantidadTra.Left = 4.875F;
            this.txtCantidadTra.MultiLine = false;
            this.txtCantidadTra.Name = "txtCantidadTra";
            this.txtCantidadTra.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtCantidadTra.SummaryGroup = "groupHeaderTrabajador";
            this.txtCantidadTra.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadTra.Text = "123456789012";
            this.txtCantidadTra.Top = 0F;
            this.txtCantidadTra.Width = 0.728F;
            // 
            // lblTraTasa0
            // 
            this.lblTraTasa0.CanShrink = true;
            this.lblTraTasa0.Height = 0.14F;
            this.lblTraTasa0.Left = 2.258F;
            this.lblTraTasa0.Name = "lblTraTasa0";
            this.lblTraTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblTraTasa0.Top = 1.024F;
            this.lblTraTasa0.Visible = false;
            this.lblTraTasa0.Width = 1.17F;
            // 
            // lblTraGravadoIVA
            // 
            this.lblTraGravadoIVA.CanShrink = true;
            this.lblTraGravadoIVA.Height = 0.14F;
            this.lblTraGravadoIVA.Left = 4.525F;
            this.lblTraGravadoIVA.Name = "lblTraGravadoIVA";
            this.lblTraGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblTraGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblTraGravadoIVA.Top = 1.024F;
            this.lblTraGravadoIVA.Visible = false;
            this.lblTraGravadoIVA.Width = 1.253F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.525001F;
            this.textBox28.Name = "textBox28";
        }
    }
}
