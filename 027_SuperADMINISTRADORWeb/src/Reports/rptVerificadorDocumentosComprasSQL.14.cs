/*
 * Lays out the hidden document and buyer footers, whose boxes subtotal fields per group header.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosComprasSQL));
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
            this.textBox59});
            this.groupFooterDocumento.Height = 1.164F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Visible = false;
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 0.829F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-s" +
                "et: 1";
            this.textBox353.Text = "Total Comprobante.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.147F;
            // 
            // txtDocIVA
            // 
            this.txtDocIVA.CanShrink = true;
            this.txtDocIVA.Height = 0.14F;
            this.txtDocIVA.Left = 6.66F;
            this.txtDocIVA.Name = "txtDocIVA";
            this.txtDocIVA.OutputFormat = resources.GetString("txtDocIVA.OutputFormat");
            this.txtDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDocIVA.SummaryGroup = "groupHeaderDocumento";
            this.txtDocIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocIVA.Text = null;
            this.txtDocIVA.Top = 0.434F;
            this.txtDocIVA.Width = 0.851F;
            // 
            // lblDocIVA
            // 
            this.lblDocIVA.CanShrink = true;
            this.lblDocIVA.Height = 0.14F;
            this.lblDocIVA.Left = 3.401F;
            this.lblDocIVA.Name = "lblDocIVA";
            this.lblDocIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblDocIVA.Text = "I.V.A.:";
            this.lblDocIVA.Top = 0.434F;
            this.lblDocIVA.Width = 1.376F;
            // 
            // txtDocIEPS
            // 
            this.txtDocIEPS.CanShrink = true;
            this.txtDocIEPS.Height = 0.14F;
            this.txtDocIEPS.Left = 6.66F;
            this.txtDocIEPS.Name = "txtDocIEPS";
            this.txtDocIEPS.OutputFormat = resources.GetString("txtDocIEPS.OutputFormat");
            this.txtDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDocIEPS.Text = null;
            this.txtDocIEPS.Top = 0.29F;
            this.txtDocIEPS.Width = 0.851F;
            // 
            // txtDocISRRet
            // 
            this.txtDocISRRet.CanShrink = true;
            this.txtDocISRRet.Height = 0.14F;
            this.txtDocISRRet.Left = 6.66F;
            this.txtDocISRRet.Name = "txtDocISRRet";
            this.txtDocISRRet.OutputFormat = resources.GetString("txtDocISRRet.OutputFormat");
            this.txtDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDocISRRet.Text = null;
            this.txtDocISRRet.Top = 0.582F;
            this.txtDocISRRet.Width = 0.851F;
            // 
            // lblDocIEPS
            // 
            this.lblDocIEPS.CanShrink = true;
            this.lblDocIEPS.Height = 0.14F;
            this.lblDocIEPS.Left = 3.401F;
            this.lblDocIEPS.Name = "lblDocIEPS";
            this.lblDocIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblDocIEPS.Text = "I.E.P.S.:";
            this.lblDocIEPS.Top = 0.29F;
            this.lblDocIEPS.Width = 1.376F;
            // 
            // lblDocISRRet
            // 
            this.lblDocISRRet.CanShrink = true;
            this.lblDocISRRet.Height = 0.14F;
            this.lblDocISRRet.Left = 3.401F;
            this.lblDocISRRet.Name = "lblDocISRRet";
            this.lblDocISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblDocISRRet.Text = "ISR Retenido:";
            this.lblDocISRRet.Top = 0.582F;
            this.lblDocISRRet.Width = 1.376F;
            // 
            // txtDocIVARet
            // 
            this.txtDocIVARet.CanShrink = true;
            this.txtDocIVARet.Height = 0.14F;
            this.txtDocIVARet.Left = 6.66F;
            this.txtDocIVARet.Name = "txtDocIVARet";
            this.txtDocIVARet.OutputFormat = resources.GetString("txtDocIVARet.OutputFormat");
            this.txtDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtDocIVARet.Text = null;
            this.txtDocIVARet.Top = 0.724F;
            this.txtDocIVARet.Width = 0.851F;
            // 
            // lblDocIVARet
            // 
            this.lblDocIVARet.CanShrink = true;
            this.lblDocIVARet.Height = 0.14F;
            this.lblDocIVARet.Left = 3.401F;
            this.lblDocIVARet.Name = "lblDocIVARet";
            this.lblDocIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblDocIVARet.Text = "IVA Retenido:";
            this.lblDocIVARet.Top = 0.724F;
            this.lblDocIVARet.Width = 1.376F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 3.173F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.628F;
            // 
            // lblDocTotalGlobal
            // 
            this.lblDocTotalGlobal.CanShrink = true;
            this.lblDocTotalGlobal.Height = 0.14F;
            this.lblDocTotalGlobal.Left = 3.397F;
            this.lblDocTotalGlobal.Name = "lblDocTotalGlobal";
            this.lblDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblDocTotalGlobal.Text = "Total:";
            this.lblDocTotalGlobal.Top = 0.8740001F;
            this.lblDocTotalGlobal.Width = 1.376F;
            // 
            // txtDocTotalGlobal
            // 
            this.txtDocTotalGlobal.CanShrink = true;
            this.txtDocTotalGlobal.Height = 0.14F;
            this.txtDocTotalGlobal.Left = 6.49F;
            this.txtDocTotalGlobal.Name = "txtDocTotalGlobal";
            this.txtDocTotalGlobal.OutputFormat = resources.GetString("txtDocTotalGlobal.OutputFormat");
            this.txtDocTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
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
            this.txtRegistrosDoc.Left = 3.827F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.3760003F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.571F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.213F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.278F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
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
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.263F;
            // 
            // txtSubTotalGlobalDoc
            // 
            this.txtSubTotalGlobalDoc.CanShrink = true;
            this.txtSubTotalGlobalDoc.Height = 0.14F;
            this.txtSubTotalGlobalDoc.Left = 6.49F;
            this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
            this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
            this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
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
            this.lblDocDescGlobal.Left = 3.401F;
            this.lblDocDescGlobal.Name = "lblDocDescGlobal";
            this.lblDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblDocDescGlobal.Text = "Descuento Global:";
            this.lblDocDescGlobal.Top = 0.143F;
            this.lblDocDescGlobal.Width = 1.376F;
            // 
            // txtDocDescGlobal
            // 
            this.txtDocDescGlobal.CanShrink = true;
            this.txtDocDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtDocDescGlobal.Height = 0.14F;
            this.txtDocDescGlobal.Left = 6.66F;
            this.txtDocDescGlobal.Name = "txtDocDescGlobal";
            this.txtDocDescGlobal.OutputFormat = resources.GetString("txtDocDescGlobal.OutputFormat");
            this.txtDocDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocDescGlobal.SummaryGroup = "groupHeaderDocumento";
            this.txtDocDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocDescGlobal.Text = null;
            this.txtDocDescGlobal.Top = 0.143F;
            this.txtDocDescGlobal.Width = 0.851F;
            // 
            // textBox121
            // 
            this.textBox121.CanShrink = true;
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 4.216F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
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
            this.lblDocExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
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
            this.txtDocTasa0.Left = 3.397F;
            this.txtDocTasa0.Name = "txtDocTasa0";
            this.txtDocTasa0.OutputFormat = resources.GetString("txtDocTasa0.OutputFormat");
            this.txtDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtDocTasa0.Text = null;
            this.txtDocTasa0.Top = 1.024F;
            this.txtDocTasa0.Width = 1.09F;
            // 
            // txtDocGravado
            // 
            this.txtDocGravado.CanShrink = true;
            this.txtDocGravado.Height = 0.14F;
            this.txtDocGravado.Left = 5.781F;
            this.txtDocGravado.Name = "txtDocGravado";
            this.txtDocGravado.OutputFormat = resources.GetString("txtDocGravado.OutputFormat");
            this.txtDocGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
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
            this.lblDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblDocIEPSesp.Text = "IEPS:";
            this.lblDocIEPSesp.Top = 1.024F;
            this.lblDocIEPSesp.Visible = false;
            this.lblDocIEPSesp.Width = 0.31F;
            // 
            // txtDocIEPSesp
            // 
            this.txtDocIEPSesp.CanShrink = true;
            this.txtDocIEPSesp.Height = 0.14F;
            this.txtDocIEPSesp.Left = 7.169F;
            this.txtDocIEPSesp.Name = "txtDocIEPSesp";
            this.txtDocIEPSesp.OutputFormat = resources.GetString("txtDocIEPSesp.OutputFormat");
            this.txtDocIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtDocIEPSesp.Text = null;
            this.txtDocIEPSesp.Top = 1.024F;
            this.txtDocIEPSesp.Visible = false;
            this.txtDocIEPSesp.Width = 1.02F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.001F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.869F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdCompra";
            this.txtComprobantesDoc.DistinctField = "IdCompra";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.884F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.2730001F;
            // 
            // txtCantidadDoc
            // 
            this.txtCantidadDoc.CanShrink = true;
            this.txtCantidadDoc.DataField = "CompraDetalleCantidad1";
            this.txtCantidadDoc.Height = 0.14F;
            this.txtCantidadDoc.Left = 4.875F;
            this.txtCantidadDoc.MultiLine = false;
            this.txtCantidadDoc.Name = "txtCantidadDoc";
            this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
            this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadDoc.Text = "123456789012";
            this.txtCantidadDoc.Top = 0F;
            this.txtCantidadDoc.Width = 0.728F;
            // 
            // lblDocTasa0
            // 
            this.lblDocTasa0.CanShrink = true;
            this.lblDocTasa0.Height = 0.14F;
            this.lblDocTasa0.Left = 2.258F;
            this.lblDocTasa0.Name = "lblDocTasa0";
            this.lblDocTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblDocTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblDocTasa0.Top = 1.024F;
            this.lblDocTasa0.Visible = false;
            this.lblDocTasa0.Width = 1.12F;
            // 
            // lblDocGravadoIVA
            // 
            this.lblDocGravadoIVA.CanShrink = true;
            this.lblDocGravadoIVA.Height = 0.14F;
            this.lblDocGravadoIVA.Left = 4.524999F;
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
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.525001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.08300035F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = ".";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.525001F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.143F;
            this.textBox13.Width = 0.08300035F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = ".";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 7.525001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0.29F;
            this.textBox14.Width = 0.08300035F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.525001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.434F;
            this.textBox15.Width = 0.08300035F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = ".";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.525001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.582F;
            this.textBox16.Width = 0.08300035F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.DataField = ".";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.525001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.724F;
            this.textBox17.Width = 0.08300035F;
            // 
            // textBox18
            // 
            this.textBox18.CanGrow = false;
            this.textBox18.DataField = ".";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.525001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0.874F;
            this.textBox18.Width = 0.08300035F;
            // 
            // textBox53
            // 
            this.textBox53.CanShrink = true;
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 1.366F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 0";
            this.textBox53.Text = "Total Kilos:";
            this.textBox53.Top = 0.294F;
            this.textBox53.Width = 0.6580001F;
            // 
            // textBox59
            // 
            this.textBox59.CanShrink = true;
            this.textBox59.DataField = "TotalKilos";
            this.textBox59.Height = 0.13F;
            this.textBox59.Left = 2.041F;
            this.textBox59.MultiLine = false;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
                "tical-align: middle; ddo-char-set: 1";
            this.textBox59.SummaryGroup = "groupHeaderDocumento";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = "123456789012";
            this.textBox59.Top = 0.294F;
            this.textBox59.Width = 0.788F;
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
            // groupHeaderComprador
            // 
            this.groupHeaderComprador.Height = 0F;
            this.groupHeaderComprador.Name = "groupHeaderComprador";
            this.groupHeaderComprador.Visible = false;
            // 
            // groupFooterComprador
            // 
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
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.829F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox42.Text = "Total Comprador.";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 1.127F;
            // 
            // txtComIVA
            // 
            this.txtComIVA.CanShrink = true;
            this.txtComIVA.Height = 0.14F;
            this.txtComIVA.Left = 6.66F;
            this.txtComIVA.Name = "txtComIVA";
            this.txtComIVA.OutputFormat = resources.GetString("txtComIVA.OutputFormat");
            this.txtComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtComIVA.SummaryGroup = "groupHeaderComprador";
            this.txtComIVA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComIVA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComIVA.Text = null;
            this.txtComIVA.Top = 0.434F;
            this.txtComIVA.Width = 0.851F;
            // 
            // lblComIVA
            // 
            this.lblComIVA.CanShrink = true;
            this.lblComIVA.Height = 0.14F;
            this.lblComIVA.Left = 3.401F;
            this.lblComIVA.Name = "lblComIVA";
            this.lblComIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblComIVA.Text = "I.V.A.:";
            this.lblComIVA.Top = 0.434F;
            this.lblComIVA.Width = 1.376F;
            // 
            // txtComIEPS
            // 
            this.txtComIEPS.CanShrink = true;
            this.txtComIEPS.Height = 0.14F;
            this.txtComIEPS.Left = 6.66F;
            this.txtComIEPS.Name = "txtComIEPS";
            this.txtComIEPS.OutputFormat = resources.GetString("txtComIEPS.OutputFormat");
            this.txtComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtComIEPS.Text = null;
            this.txtComIEPS.Top = 0.29F;
            this.txtComIEPS.Width = 0.851F;
            // 
            // txtComISRRet
            // 
            this.txtComISRRet.CanShrink = true;
            this.txtComISRRet.Height = 0.14F;
            this.txtComISRRet.Left = 6.66F;
            this.txtComISRRet.Name = "txtComISRRet";
            this.txtComISRRet.OutputFormat = resources.GetString("txtComISRRet.OutputFormat");
            this.txtComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtComISRRet.Text = null;
            this.txtComISRRet.Top = 0.582F;
            this.txtComISRRet.Width = 0.851F;
            // 
            // lblComIEPS
            // 
            this.lblComIEPS.CanShrink = true;
            this.lblComIEPS.Height = 0.14F;
            this.lblComIEPS.Left = 3.401F;
            this.lblComIEPS.Name = "lblComIEPS";
            this.lblComIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblComIEPS.Text = "I.E.P.S.:";
            this.lblComIEPS.Top = 0.29F;
            this.lblComIEPS.Width = 1.376F;
            // 
            // lblComISRRet
            // 
            this.lblComISRRet.CanShrink = true;
            this.lblComISRRet.Height = 0.14F;
            this.lblComISRRet.Left = 3.401F;
            this.lblComISRRet.Name = "lblComISRRet";
            this.lblComISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblComISRRet.Text = "ISR Retenido:";
            this.lblComISRRet.Top = 0.582F;
            this.lblComISRRet.Width = 1.376F;
            // 
            // txtComIVARet
            // 
            this.txtComIVARet.CanShrink = true;
            this.txtComIVARet.Height = 0.14F;
            this.txtComIVARet.Left = 6.66F;
            this.txtComIVARet.Name = "txtComIVARet";
            this.txtComIVARet.OutputFormat = resources.GetString("txtComIVARet.OutputFormat");
            this.txtComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtComIVARet.Text = null;
            this.txtComIVARet.Top = 0.724F;
            this.txtComIVARet.Width = 0.851F;
            // 
            // lblComIVARet
            // 
            this.lblComIVARet.CanShrink = true;
            this.lblComIVARet.Height = 0.14F;
            this.lblComIVARet.Left = 3.401F;
            this.lblComIVARet.Name = "lblComIVARet";
            this.lblComIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblComIVARet.Text = "IVA Retenido:";
            this.lblComIVARet.Top = 0.724F;
            this.lblComIVARet.Width = 1.376F;
            // 
            // textBox85
            // 
            this.textBox85.CanShrink = true;
            this.textBox85.Height = 0.14F;
            this.textBox85.Left = 3.163F;
            this.textBox85.Name = "textBox85";
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox85.Text = "Renglones:";
            this.textBox85.Top = 0F;
            this.textBox85.Width = 0.628F;
            // 
            // lblComTotalGlobal
            // 
            this.lblComTotalGlobal.CanShrink = true;
            this.lblComTotalGlobal.Height = 0.14F;
            this.lblComTotalGlobal.Left = 3.401F;
            this.lblComTotalGlobal.Name = "lblComTotalGlobal";
            this.lblComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblComTotalGlobal.Text = "Total:";
            this.lblComTotalGlobal.Top = 0.874F;
            this.lblComTotalGlobal.Width = 1.376F;
            // 
            // txtComTotalGlobal
            // 
            this.txtComTotalGlobal.CanShrink = true;
            this.txtComTotalGlobal.DataField = "TotalProrra";
            this.txtComTotalGlobal.Height = 0.14F;
            this.txtComTotalGlobal.Left = 6.49F;
            this.txtComTotalGlobal.Name = "txtComTotalGlobal";
            this.txtComTotalGlobal.OutputFormat = resources.GetString("txtComTotalGlobal.OutputFormat");
            this.txtComTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComTotalGlobal.SummaryGroup = "groupHeaderComprador";
            this.txtComTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComTotalGlobal.Text = null;
            this.txtComTotalGlobal.Top = 0.874F;
            this.txtComTotalGlobal.Width = 1.018F;
            // 
            // txtRegistrosCom
            // 
            this.txtRegistrosCom.CanShrink = true;
            this.txtRegistrosCom.DataField = "IdDetalle";
            this.txtRegistrosCom.DistinctField = "IdDetalle";
            this.txtRegistrosCom.Height = 0.14F;
            this.txtRegistrosCom.Left = 3.817F;
            this.txtRegistrosCom.Name = "txtRegistrosCom";
            this.txtRegistrosCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosCom.SummaryGroup = "groupHeaderComprador";
            this.txtRegistrosCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosCom.Text = null;
            this.txtRegistrosCom.Top = 0F;
            this.txtRegistrosCom.Width = 0.386F;
            // 
            // txtSubTotalGlobalCom
            // 
            this.txtSubTotalGlobalCom.CanShrink = true;
            this.txtSubTotalGlobalCom.DataField = "SubtotalProrra";
            this.txtSubTotalGlobalCom.Height = 0.14F;
            this.txtSubTotalGlobalCom.Left = 6.49F;
            this.txtSubTotalGlobalCom.Name = "txtSubTotalGlobalCom";
            this.txtSubTotalGlobalCom.OutputFormat = resources.GetString("txtSubTotalGlobalCom.OutputFormat");
            this.txtSubTotalGlobalCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalCom.SummaryGroup = "groupHeaderComprador";
            this.txtSubTotalGlobalCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalCom.Text = null;
            this.txtSubTotalGlobalCom.Top = 0F;
            this.txtSubTotalGlobalCom.Width = 1.018F;
            // 
            // lblComDescGlobal
            // 
            this.lblComDescGlobal.CanShrink = true;
            this.lblComDescGlobal.Height = 0.14F;
            this.lblComDescGlobal.Left = 3.401F;
            this.lblComDescGlobal.Name = "lblComDescGlobal";
            this.lblComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblComDescGlobal.Text = "Descuento Global:";
            this.lblComDescGlobal.Top = 0.143F;
            this.lblComDescGlobal.Width = 1.376F;
            // 
            // txtComDescGlobal
            // 
            this.txtComDescGlobal.CanShrink = true;
            this.txtComDescGlobal.DataField = "DescuentoGlobalPorImporte";
            this.txtComDescGlobal.Height = 0.14F;
            this.txtComDescGlobal.Left = 6.66F;
            this.txtComDescGlobal.Name = "txtComDescGlobal";
            this.txtComDescGlobal.OutputFormat = resources.GetString("txtComDescGlobal.OutputFormat");
            this.txtComDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComDescGlobal.SummaryGroup = "groupHeaderComprador";
            this.txtComDescGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComDescGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComDescGlobal.Text = null;
            this.txtComDescGlobal.Top = 0.143F;
            this.txtComDescGlobal.Width = 0.851F;
            // 
            // textBox60
            // 
            this.textBox60.CanShrink = true;
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 4.216F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox60.Text = "Subtotal:";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.553F;
            // 
            // lblComExento
            // 
            this.lblComExento.CanShrink = true;
            this.lblComExento.Height = 0.14F;
            this.lblComExento.Left = 0F;
            this.lblComExento.Name = "lblComExento";
            this.lblComExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblComExento.Text = "Subtotal Exento IVA:";
            this.lblComExento.Top = 1.024F;
            this.lblComExento.Visible = false;
            this.lblComExento.Width = 1.188F;
            // 
            // txtComExento
            // 
            this.txtComExento.CanShrink = true;
            this.txtComExento.Height = 0.14F;
            this.txtComExento.Left = 1.206F;
            this.txtComExento.Name = "txtComExento";
            this.txtComExento.OutputFormat = resources.GetString("txtComExento.OutputFormat");
            this.txtComExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComExento.Text = null;
            this.txtComExento.Top = 1.024F;
            this.txtComExento.Width = 1.02F;
            // 
            // txtComTasa0
            // 
            this.txtComTasa0.CanShrink = true;
            this.txtComTasa0.Height = 0.14F;
            this.txtComTasa0.Left = 3.397F;
            this.txtComTasa0.Name = "txtComTasa0";
            this.txtComTasa0.OutputFormat = resources.GetString("txtComTasa0.OutputFormat");
            this.txtComTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComTasa0.Text = null;
            this.txtComTasa0.Top = 1.024F;
            this.txtComTasa0.Width = 1.09F;
            // 
            // txtComGravado
            // 
            this.txtComGravado.CanShrink = true;
            this.txtComGravado.Height = 0.14F;
            this.txtComGravado.Left = 5.781F;
            this.txtComGravado.Name = "txtComGravado";
            this.txtComGravado.OutputFormat = resources.GetString("txtComGravado.OutputFormat");
            this.txtComGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComGravado.Text = null;
            this.txtComGravado.Top = 1.024F;
            this.txtComGravado.Width = 1.02F;
            // 
            // lblComIEPSesp
            // 
            this.lblComIEPSesp.CanShrink = true;
            this.lblComIEPSesp.Height = 0.14F;
            this.lblComIEPSesp.Left = 6.834F;
            this.lblComIEPSesp.Name = "lblComIEPSesp";
            this.lblComIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblComIEPSesp.Text = "IEPS:";
            this.lblComIEPSesp.Top = 1.024F;
            this.lblComIEPSesp.Visible = false;
            this.lblComIEPSesp.Width = 0.31F;
            // 
            // txtComIEPSesp
            // 
            this.txtComIEPSesp.CanShrink = true;
            this.txtComIEPSesp.Height = 0.14F;
            this.txtComIEPSesp.Left = 7.169F;
            this.txtComIEPSesp.Name = "txtComIEPSesp";
            this.txtComIEPSesp.OutputFormat = resources.GetString("txtComIEPSesp.OutputFormat");
            this.txtComIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtComIEPSesp.Text = null;
            this.txtComIEPSesp.Top = 1.024F;
            this.txtComIEPSesp.Visible = false;
            this.txtComIEPSesp.Width = 1.02F;
            // 
            // textBox72
            // 
            this.textBox72.CanShrink = true;
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 1.981F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox72.Text = "Comprobantes:";
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.869F;
            // 
            // txtComprobantesCom
            // 
            this.txtComprobantesCom.CanShrink = true;
            this.txtComprobantesCom.DataField = "IdCompra";
            this.txtComprobantesCom.DistinctField = "IdCompra";
            this.txtComprobantesCom.Height = 0.14F;
            this.txtComprobantesCom.Left = 2.874F;
            this.txtComprobantesCom.Name = "txtComprobantesCom";
            this.txtComprobantesCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesCom.SummaryGroup = "groupHeaderComprador";
            this.txtComprobantesCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesCom.Text = null;
            this.txtComprobantesCom.Top = 0F;
            this.txtComprobantesCom.Width = 0.2730001F;
            // 
            // txtCantidadCom
            // 
            this.txtCantidadCom.CanShrink = true;
            this.txtCantidadCom.DataField = "CompraDetalleCantidad1";
            this.txtCantidadCom.Height = 0.14F;
            this.txtCantidadCom.Left = 4.875F;
            this.txtCantidadCom.MultiLine = false;
            this.txtCantidadCom.Name = "txtCantidadCom";
            this.txtCantidadCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadCom.SummaryGroup = "groupHeaderComprador";
            this.txtCantidadCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadCom.Text = "123456789012";
            this.txtCantidadCom.Top = 0F;
            this.txtCantidadCom.Width = 0.728F;
            // 
            // lblComTasa0
            // 
            this.lblComTasa0.CanShrink = true;
            this.lblComTasa0.Height = 0.14F;
            this.lblComTasa0.Left = 2.258F;
            this.lblComTasa0.Name = "lblComTasa0";
            this.lblComTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblComTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblComTasa0.Top = 1.024F;
            this.lblComTasa0.Visible = false;
            this.lblComTasa0.Width = 1.12F;
            // 
            // lblComGravadoIVA
            // 
            this.lblComGravadoIVA.CanShrink = true;
            this.lblComGravadoIVA.Height = 0.14F;
            this.lblComGravadoIVA.Left = 4.524999F;
            this.lblComGravadoIVA.Name = "lblComGravadoIVA";
            this.lblComGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblComGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblComGravadoIVA.Top = 1.024F;
            this.lblComGravadoIVA.Visible = false;
            this.lblComGravadoIVA.Width = 1.243F;
            // 
            // textBox28
            // 
            this.textBox28.CanGrow = false;
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 7.525001F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.08300035F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.DataField = ".";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.525001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.143F;
            this.textBox29.Width = 0.08300035F;
            // 
            // textBox30
            // 
            this.textBox30.CanGrow = false;
            this.textBox30.DataField = ".";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.525001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.29F;
            this.textBox30.Width = 0.08300035F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.DataField = ".";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 7.525001F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0.434F;
            this.textBox31.Width = 0.08300035F;
            // 
            // textBox32
            // 
            this.textBox32.CanGrow = false;
            this.textBox32.DataField = ".";
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 7.525001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox32.Text = null;
        }
	}
}
