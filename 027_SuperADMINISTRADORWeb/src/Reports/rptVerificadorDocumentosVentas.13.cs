/*
 * Lays out report controls and binds per-group subtotals and distinct counts.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    
    
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// OutputFormat strings are read from this report's resource file.
		/// </summary>
		private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.lblVenIVA.Left = 2.258F;
            this.lblVenIVA.Name = "lblVenIVA";
            this.lblVenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblVenIVA.Text = "I.V.A.:";
            this.lblVenIVA.Top = 0.434F;
            this.lblVenIVA.Width = 2.516F;
            this.txtVenIEPS.CanShrink = true;
            this.txtVenIEPS.Height = 0.14F;
            this.txtVenIEPS.Left = 6.66F;
            this.txtVenIEPS.Name = "txtVenIEPS";
            this.txtVenIEPS.OutputFormat = resources.GetString("txtVenIEPS.OutputFormat");
            this.txtVenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVenIEPS.Text = null;
            this.txtVenIEPS.Top = 0.29F;
            this.txtVenIEPS.Width = 0.851F;
            this.txtVenISRRet.CanShrink = true;
            this.txtVenISRRet.Height = 0.14F;
            this.txtVenISRRet.Left = 6.66F;
            this.txtVenISRRet.Name = "txtVenISRRet";
            this.txtVenISRRet.OutputFormat = resources.GetString("txtVenISRRet.OutputFormat");
            this.txtVenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVenISRRet.Text = null;
            this.txtVenISRRet.Top = 0.582F;
            this.txtVenISRRet.Width = 0.851F;
            this.lblVenIEPS.CanShrink = true;
            this.lblVenIEPS.Height = 0.14F;
            this.lblVenIEPS.Left = 2.258F;
            this.lblVenIEPS.Name = "lblVenIEPS";
            this.lblVenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblVenIEPS.Text = "I.E.P.S.:";
            this.lblVenIEPS.Top = 0.29F;
            this.lblVenIEPS.Width = 2.516F;
            this.lblVenISRRet.CanShrink = true;
            this.lblVenISRRet.Height = 0.14F;
            this.lblVenISRRet.Left = 2.258F;
            this.lblVenISRRet.Name = "lblVenISRRet";
            this.lblVenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblVenISRRet.Text = "ISR Retenido:";
            this.lblVenISRRet.Top = 0.582F;
            this.lblVenISRRet.Width = 2.516F;
            this.txtVenIVARet.CanShrink = true;
            this.txtVenIVARet.Height = 0.14F;
            this.txtVenIVARet.Left = 6.66F;
            this.txtVenIVARet.Name = "txtVenIVARet";
            this.txtVenIVARet.OutputFormat = resources.GetString("txtVenIVARet.OutputFormat");
            this.txtVenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtVenIVARet.Text = null;
            this.txtVenIVARet.Top = 0.724F;
            this.txtVenIVARet.Width = 0.851F;
            this.lblVenIVARet.CanShrink = true;
            this.lblVenIVARet.Height = 0.14F;
            this.lblVenIVARet.Left = 2.258F;
            this.lblVenIVARet.Name = "lblVenIVARet";
            this.lblVenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.lblVenIVARet.Text = "IVA Retenido:";
            this.lblVenIVARet.Top = 0.724F;
            this.lblVenIVARet.Width = 2.516F;
            this.textBox227.CanShrink = true;
            this.textBox227.Height = 0.14F;
            this.textBox227.Left = 3.163F;
            this.textBox227.Name = "textBox227";
            this.textBox227.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox227.Text = "Renglones:";
            this.textBox227.Top = 0F;
            this.textBox227.Width = 0.6080002F;
            this.lblVenTotalGlobal.CanShrink = true;
            this.lblVenTotalGlobal.Height = 0.14F;
            this.lblVenTotalGlobal.Left = 2.258F;
            this.lblVenTotalGlobal.Name = "lblVenTotalGlobal";
            this.lblVenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenTotalGlobal.Text = "Total:";
            this.lblVenTotalGlobal.Top = 0.874F;
            this.lblVenTotalGlobal.Width = 2.516F;
            this.txtVenTotalGlobal.CanShrink = true;
            this.txtVenTotalGlobal.DataField = "VentadetalleTotal";
            this.txtVenTotalGlobal.Height = 0.14F;
            this.txtVenTotalGlobal.Left = 6.49F;
            this.txtVenTotalGlobal.Name = "txtVenTotalGlobal";
            this.txtVenTotalGlobal.OutputFormat = resources.GetString("txtVenTotalGlobal.OutputFormat");
            this.txtVenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenTotalGlobal.SummaryGroup = "groupHeaderVendedor";
            this.txtVenTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVenTotalGlobal.Text = null;
            this.txtVenTotalGlobal.Top = 0.874F;
            this.txtVenTotalGlobal.Width = 1.018F;
            this.txtRegistrosVen.CanShrink = true;
            this.txtRegistrosVen.DataField = "IdDetalle";
            this.txtRegistrosVen.DistinctField = "IdDetalle";
            this.txtRegistrosVen.Height = 0.14F;
            this.txtRegistrosVen.Left = 3.787F;
            this.txtRegistrosVen.Name = "txtRegistrosVen";
            this.txtRegistrosVen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtRegistrosVen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosVen.SummaryGroup = "groupHeaderVendedor";
            this.txtRegistrosVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosVen.Text = null;
            this.txtRegistrosVen.Top = 0F;
            this.txtRegistrosVen.Width = 0.3860002F;
            this.txtSubTotalGlobalVen.CanShrink = true;
            this.txtSubTotalGlobalVen.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalVen.Height = 0.14F;
            this.txtSubTotalGlobalVen.Left = 6.49F;
            this.txtSubTotalGlobalVen.Name = "txtSubTotalGlobalVen";
            this.txtSubTotalGlobalVen.OutputFormat = resources.GetString("txtSubTotalGlobalVen.OutputFormat");
            this.txtSubTotalGlobalVen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSubTotalGlobalVen.SummaryGroup = "groupHeaderVendedor";
            this.txtSubTotalGlobalVen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalVen.Text = null;
            this.txtSubTotalGlobalVen.Top = 0F;
            this.txtSubTotalGlobalVen.Width = 1.018F;
            this.textBox70.CanShrink = true;
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 4.215988F;
            this.textBox70.Name = "textBox70";
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox70.Text = "Subtotal:";
            this.textBox70.Top = 0F;
            this.textBox70.Width = 0.553F;
            this.lblVenDescGlobal.CanShrink = true;
            this.lblVenDescGlobal.Height = 0.14F;
            this.lblVenDescGlobal.Left = 2.258F;
            this.lblVenDescGlobal.Name = "lblVenDescGlobal";
            this.lblVenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblVenDescGlobal.Text = "Descuento Global:";
            this.lblVenDescGlobal.Top = 0.143F;
            this.lblVenDescGlobal.Width = 2.516F;
            this.txtVenDescGlobal.CanShrink = true;
            this.txtVenDescGlobal.Height = 0.14F;
            this.txtVenDescGlobal.Left = 6.66F;
            this.txtVenDescGlobal.Name = "txtVenDescGlobal";
            this.txtVenDescGlobal.OutputFormat = resources.GetString("txtVenDescGlobal.OutputFormat");
            this.txtVenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenDescGlobal.Text = null;
            this.txtVenDescGlobal.Top = 0.143F;
            this.txtVenDescGlobal.Width = 0.851F;
            this.lblVenExento.CanShrink = true;
            this.lblVenExento.Height = 0.14F;
            this.lblVenExento.Left = 0F;
            this.lblVenExento.Name = "lblVenExento";
            this.lblVenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white-" +
                "space: inherit; ddo-char-set: 1";
            this.lblVenExento.Text = "Subtotal Exento IVA:";
            this.lblVenExento.Top = 1.024F;
            this.lblVenExento.Visible = false;
            this.lblVenExento.Width = 1.198F;
            this.txtVenExento.CanShrink = true;
            this.txtVenExento.Height = 0.14F;
            this.txtVenExento.Left = 1.206F;
            this.txtVenExento.Name = "txtVenExento";
            this.txtVenExento.OutputFormat = resources.GetString("txtVenExento.OutputFormat");
            this.txtVenExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVenExento.Text = null;
            this.txtVenExento.Top = 1.024F;
            this.txtVenExento.Width = 1.02F;
            this.txtVenTasa0.CanShrink = true;
            this.txtVenTasa0.Height = 0.14F;
            this.txtVenTasa0.Left = 3.443F;
            this.txtVenTasa0.Name = "txtVenTasa0";
            this.txtVenTasa0.OutputFormat = resources.GetString("txtVenTasa0.OutputFormat");
            this.txtVenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtVenTasa0.Text = null;
            this.txtVenTasa0.Top = 1.024F;
            this.txtVenTasa0.Width = 1.02F;
            this.txtVenGravado.CanShrink = true;
            this.txtVenGravado.Height = 0.14F;
            this.txtVenGravado.Left = 5.781F;
            this.txtVenGravado.Name = "txtVenGravado";
            this.txtVenGravado.OutputFormat = resources.GetString("txtVenGravado.OutputFormat");
            this.txtVenGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtVenGravado.Text = null;
            this.txtVenGravado.Top = 1.024F;
            this.txtVenGravado.Width = 1.02F;
            this.lblVenIEPSesp.CanShrink = true;
            this.lblVenIEPSesp.Height = 0.14F;
            this.lblVenIEPSesp.Left = 6.834F;
            this.lblVenIEPSesp.Name = "lblVenIEPSesp";
            this.lblVenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblVenIEPSesp.Text = "IEPS:";
            this.lblVenIEPSesp.Top = 1.024F;
            this.lblVenIEPSesp.Visible = false;
            this.lblVenIEPSesp.Width = 0.32F;
            this.txtVenIEPSesp.CanShrink = true;
            this.txtVenIEPSesp.Height = 0.14F;
            this.txtVenIEPSesp.Left = 7.169F;
            this.txtVenIEPSesp.Name = "txtVenIEPSesp";
            this.txtVenIEPSesp.OutputFormat = resources.GetString("txtVenIEPSesp.OutputFormat");
            this.txtVenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtVenIEPSesp.Text = null;
            this.txtVenIEPSesp.Top = 1.024F;
            this.txtVenIEPSesp.Visible = false;
            this.txtVenIEPSesp.Width = 1.02F;
            this.textBox81.CanShrink = true;
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 1.951F;
            this.textBox81.Name = "textBox81";
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox81.Text = "Comprobantes:";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.797F;
            this.txtComprobantesVen.CanShrink = true;
            this.txtComprobantesVen.DataField = "IdVenta";
            this.txtComprobantesVen.DistinctField = "IdVenta";
            this.txtComprobantesVen.Height = 0.14F;
            this.txtComprobantesVen.Left = 2.774F;
            this.txtComprobantesVen.Name = "txtComprobantesVen";
            this.txtComprobantesVen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesVen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesVen.SummaryGroup = "groupHeaderVendedor";
            this.txtComprobantesVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesVen.Text = null;
            this.txtComprobantesVen.Top = 0F;
            this.txtComprobantesVen.Width = 0.373F;
            this.txtCantidadVen.CanShrink = true;
            this.txtCantidadVen.DataField = "VentaDetalleCantidad1";
            this.txtCantidadVen.Height = 0.14F;
            this.txtCantidadVen.Left = 4.875F;
            this.txtCantidadVen.MultiLine = false;
            this.txtCantidadVen.Name = "txtCantidadVen";
            this.txtCantidadVen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadVen.SummaryGroup = "groupHeaderVendedor";
            this.txtCantidadVen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVen.Text = "123456789012";
            this.txtCantidadVen.Top = 0F;
            this.txtCantidadVen.Width = 0.728F;
            this.lblVenTasa0.CanShrink = true;
            this.lblVenTasa0.Height = 0.14F;
            this.lblVenTasa0.Left = 2.258F;
            this.lblVenTasa0.Name = "lblVenTasa0";
            this.lblVenTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblVenTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblVenTasa0.Top = 1.024F;
            this.lblVenTasa0.Visible = false;
            this.lblVenTasa0.Width = 1.17F;
            this.lblVenGravadoIVA.CanShrink = true;
            this.lblVenGravadoIVA.Height = 0.14F;
            this.lblVenGravadoIVA.Left = 4.525F;
            this.lblVenGravadoIVA.Name = "lblVenGravadoIVA";
            this.lblVenGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblVenGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblVenGravadoIVA.Top = 1.024F;
            this.lblVenGravadoIVA.Visible = false;
            this.lblVenGravadoIVA.Width = 1.253F;
            this.textBox39.DataField = ".";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 7.525001F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.03300017F;
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.525001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.434F;
            this.textBox15.Width = 0.03300017F;
            this.textBox16.DataField = ".";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.525001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.874F;
            this.textBox16.Width = 0.03300017F;
            this.textBox73.DataField = ".";
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 7.525001F;
            this.textBox73.Name = "textBox73";
            this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
            this.textBox73.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox73.Text = null;
            this.textBox73.Top = 0.143F;
            this.textBox73.Width = 0.03300017F;
            this.textBox75.DataField = ".";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 7.525001F;
            this.textBox75.Name = "textBox75";
            this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
            this.textBox75.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox75.Text = null;
            this.textBox75.Top = 0.29F;
            this.textBox75.Width = 0.03300017F;
            this.textBox76.DataField = ".";
            this.textBox76.Height = 0.14F;
            this.textBox76.Left = 7.525001F;
            this.textBox76.Name = "textBox76";
            this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
            this.textBox76.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox76.Text = null;
            this.textBox76.Top = 0.582F;
            this.textBox76.Width = 0.03300017F;
            this.textBox77.DataField = ".";
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 7.525001F;
            this.textBox77.Name = "textBox77";
            this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
            this.textBox77.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0.724F;
            this.textBox77.Width = 0.03300017F;
            this.textBox297.CanShrink = true;
            this.textBox297.DataField = "TotalKilosDetalle";
            this.textBox297.Height = 0.14F;
            this.textBox297.Left = 1.415F;
            this.textBox297.Name = "textBox297";
            this.textBox297.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox297.SummaryGroup = "groupHeaderVendedor";
            this.textBox297.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox297.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox297.Text = null;
            this.textBox297.Top = 0.202F;
            this.textBox297.Width = 0.813F;
            this.textBox298.CanShrink = true;
            this.textBox298.Height = 0.14F;
            this.textBox298.Left = 0.7440002F;
            this.textBox298.Name = "textBox298";
            this.textBox298.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox298.Text = "Total Kilos:";
            this.textBox298.Top = 0.202F;
            this.textBox298.Width = 0.6479999F;
            this.groupHeaderArticulo.Height = 0F;
            this.groupHeaderArticulo.Name = "groupHeaderArticulo";
            this.groupHeaderArticulo.Visible = false;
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
            this.textBox10,
            this.textBox11,
            this.textBox51,
            this.textBox53,
            this.textBox61,
            this.textBox62,
            this.textBox285,
            this.textBox286});
            this.groupFooterArticulo.Height = 1.164F;
            this.groupFooterArticulo.Name = "groupFooterArticulo";
            this.groupFooterArticulo.Visible = false;
            this.groupFooterArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
            this.textBox97.CanShrink = true;
            this.textBox97.Height = 0.14F;
            this.textBox97.Left = 0.8290001F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox97.Text = "Total Artículo.";
            this.textBox97.Top = 0F;
            this.textBox97.Width = 1.087F;
            this.txtArtIVA.CanShrink = true;
            this.txtArtIVA.Height = 0.14F;
            this.txtArtIVA.Left = 6.66F;
            this.txtArtIVA.Name = "txtArtIVA";
            this.txtArtIVA.OutputFormat = resources.GetString("txtArtIVA.OutputFormat");
            this.txtArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtArtIVA.Text = null;
            this.txtArtIVA.Top = 0.434F;
            this.txtArtIVA.Width = 0.851F;
            this.lblArtExento.CanShrink = true;
            this.lblArtExento.Height = 0.14F;
            this.lblArtExento.Left = 0F;
            this.lblArtExento.Name = "lblArtExento";
            this.lblArtExento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblArtExento.Text = "Subtotal Exento IVA:";
            this.lblArtExento.Top = 1.024F;
            this.lblArtExento.Visible = false;
            this.lblArtExento.Width = 1.198F;
            this.lblArtIVA.CanShrink = true;
            this.lblArtIVA.Height = 0.14F;
            this.lblArtIVA.Left = 2.258F;
            this.lblArtIVA.Name = "lblArtIVA";
            this.lblArtIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblArtIVA.Text = "I.V.A.:";
            this.lblArtIVA.Top = 0.434F;
            this.lblArtIVA.Width = 2.516F;
            this.txtArtIEPS.CanShrink = true;
            this.txtArtIEPS.Height = 0.14F;
            this.txtArtIEPS.Left = 6.66F;
            this.txtArtIEPS.Name = "txtArtIEPS";
            this.txtArtIEPS.OutputFormat = resources.GetString("txtArtIEPS.OutputFormat");
            this.txtArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtArtIEPS.Text = null;
            this.txtArtIEPS.Top = 0.29F;
            this.txtArtIEPS.Width = 0.851F;
            this.txtArtISRRet.CanShrink = true;
            this.txtArtISRRet.Height = 0.14F;
            this.txtArtISRRet.Left = 6.66F;
            this.txtArtISRRet.Name = "txtArtISRRet";
            this.txtArtISRRet.OutputFormat = resources.GetString("txtArtISRRet.OutputFormat");
            this.txtArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtArtISRRet.Text = null;
            this.txtArtISRRet.Top = 0.582F;
            this.txtArtISRRet.Width = 0.851F;
            this.lblArtIEPS.CanShrink = true;
            this.lblArtIEPS.Height = 0.14F;
            this.lblArtIEPS.Left = 2.258F;
            this.lblArtIEPS.Name = "lblArtIEPS";
            this.lblArtIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblArtIEPS.Text = "I.E.P.S.:";
            this.lblArtIEPS.Top = 0.29F;
            this.lblArtIEPS.Width = 2.516F;
            this.lblArtISRRet.CanShrink = true;
            this.lblArtISRRet.Height = 0.14F;
            this.lblArtISRRet.Left = 2.258F;
            this.lblArtISRRet.Name = "lblArtISRRet";
            this.lblArtISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblArtISRRet.Text = "ISR Retenido:";
            this.lblArtISRRet.Top = 0.582F;
            this.lblArtISRRet.Width = 2.516F;
            this.txtArtIVARet.CanShrink = true;
            this.txtArtIVARet.Height = 0.14F;
            this.txtArtIVARet.Left = 6.66F;
            this.txtArtIVARet.Name = "txtArtIVARet";
            this.txtArtIVARet.OutputFormat = resources.GetString("txtArtIVARet.OutputFormat");
            this.txtArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtArtIVARet.Text = null;
            this.txtArtIVARet.Top = 0.724F;
            this.txtArtIVARet.Width = 0.851F;
            this.lblArtIVARet.CanShrink = true;
            this.lblArtIVARet.Height = 0.14F;
            this.lblArtIVARet.Left = 2.258F;
            this.lblArtIVARet.Name = "lblArtIVARet";
            this.lblArtIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblArtIVARet.Text = "IVA Retenido:";
            this.lblArtIVARet.Top = 0.724F;
            this.lblArtIVARet.Width = 2.516F;
            this.textBox146.CanShrink = true;
            this.textBox146.Height = 0.14F;
            this.textBox146.Left = 3.163F;
            this.textBox146.Name = "textBox146";
            this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox146.Text = "Renglones:";
            this.textBox146.Top = 0F;
            this.textBox146.Width = 0.6080002F;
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
            this.txtArtTasa0.CanShrink = true;
            this.txtArtTasa0.Height = 0.14F;
            this.txtArtTasa0.Left = 3.443F;
            this.txtArtTasa0.Name = "txtArtTasa0";
            this.txtArtTasa0.OutputFormat = resources.GetString("txtArtTasa0.OutputFormat");
            this.txtArtTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtArtTasa0.Text = null;
            this.txtArtTasa0.Top = 1.024F;
            this.txtArtTasa0.Width = 1.02F;
            this.lblTotalGlobalArt.CanShrink = true;
            this.lblTotalGlobalArt.Height = 0.14F;
            this.lblTotalGlobalArt.Left = 4.215988F;
            this.lblTotalGlobalArt.Name = "lblTotalGlobalArt";
            this.lblTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblTotalGlobalArt.Text = "SubTotal:";
            this.lblTotalGlobalArt.Top = 0F;
            this.lblTotalGlobalArt.Width = 0.553F;
            this.txtArtTotalGlobal.CanShrink = true;
            this.txtArtTotalGlobal.DataField = "VentadetalleTotal";
            this.txtArtTotalGlobal.Height = 0.14F;
            this.txtArtTotalGlobal.Left = 6.49F;
            this.txtArtTotalGlobal.Name = "txtArtTotalGlobal";
            this.txtArtTotalGlobal.OutputFormat = resources.GetString("txtArtTotalGlobal.OutputFormat");
            this.txtArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtTotalGlobal.SummaryGroup = "groupHeaderArticulo";
            this.txtArtTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtArtTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtArtTotalGlobal.Text = null;
            this.txtArtTotalGlobal.Top = 0.874F;
            this.txtArtTotalGlobal.Width = 1.018F;
            this.txtRegistrosArt.CanShrink = true;
            this.txtRegistrosArt.DataField = "IdDetalle";
            this.txtRegistrosArt.DistinctField = "IdDetalle";
            this.txtRegistrosArt.Height = 0.14F;
            this.txtRegistrosArt.Left = 3.787F;
            this.txtRegistrosArt.Name = "txtRegistrosArt";
            this.txtRegistrosArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
            this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosArt.Text = null;
            this.txtRegistrosArt.Top = 0F;
            this.txtRegistrosArt.Width = 0.3860002F;
            this.txtSubTotalGlobalArt.CanShrink = true;
            this.txtSubTotalGlobalArt.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalArt.Height = 0.14F;
            this.txtSubTotalGlobalArt.Left = 6.49F;
            this.txtSubTotalGlobalArt.Name = "txtSubTotalGlobalArt";
            this.txtSubTotalGlobalArt.OutputFormat = resources.GetString("txtSubTotalGlobalArt.OutputFormat");
            this.txtSubTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalArt.SummaryGroup = "groupHeaderArticulo";
            this.txtSubTotalGlobalArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalArt.Text = null;
            this.txtSubTotalGlobalArt.Top = 0F;
            this.txtSubTotalGlobalArt.Width = 1.018F;
            this.lblArtTotalGlobal.CanShrink = true;
            this.lblArtTotalGlobal.Height = 0.14F;
            this.lblArtTotalGlobal.Left = 2.258F;
            this.lblArtTotalGlobal.Name = "lblArtTotalGlobal";
            this.lblArtTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblArtTotalGlobal.Text = "Total:";
            this.lblArtTotalGlobal.Top = 0.874F;
            this.lblArtTotalGlobal.Width = 2.516F;
            this.lblArtDescGlobal.CanShrink = true;
            this.lblArtDescGlobal.Height = 0.14F;
            this.lblArtDescGlobal.Left = 2.258F;
            this.lblArtDescGlobal.Name = "lblArtDescGlobal";
            this.lblArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblArtDescGlobal.Text = "Descuento Global:";
            this.lblArtDescGlobal.Top = 0.143F;
            this.lblArtDescGlobal.Width = 2.516F;
            this.txtArtDescGlobal.CanShrink = true;
            this.txtArtDescGlobal.Height = 0.14F;
            this.txtArtDescGlobal.Left = 6.66F;
            this.txtArtDescGlobal.Name = "txtArtDescGlobal";
            this.txtArtDescGlobal.OutputFormat = resources.GetString("txtArtDescGlobal.OutputFormat");
            this.txtArtDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtArtDescGlobal.Text = null;
            this.txtArtDescGlobal.Top = 0.143F;
            this.txtArtDescGlobal.Width = 0.851F;
            this.txtArtGravado.CanShrink = true;
            this.txtArtGravado.Height = 0.14F;
            this.txtArtGravado.Left = 5.781F;
            this.txtArtGravado.Name = "txtArtGravado";
            this.txtArtGravado.OutputFormat = resources.GetString("txtArtGravado.OutputFormat");
            this.txtArtGravado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtArtGravado.Text = null;
            this.txtArtGravado.Top = 1.024F;
            this.txtArtGravado.Width = 1.02F;
            this.lblArtIEPSesp.CanShrink = true;
            this.lblArtIEPSesp.Height = 0.14F;
            this.lblArtIEPSesp.Left = 6.834F;
            this.lblArtIEPSesp.Name = "lblArtIEPSesp";
            this.lblArtIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblArtIEPSesp.Text = "IEPS:";
            this.lblArtIEPSesp.Top = 1.024F;
            this.lblArtIEPSesp.Visible = false;
            this.lblArtIEPSesp.Width = 0.32F;
            this.txtArtIEPSesp.CanShrink = true;
            this.txtArtIEPSesp.Height = 0.14F;
            this.txtArtIEPSesp.Left = 7.169F;
            this.txtArtIEPSesp.Name = "txtArtIEPSesp";
            this.txtArtIEPSesp.OutputFormat = resources.GetString("txtArtIEPSesp.OutputFormat");
            this.txtArtIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtArtIEPSesp.Text = null;
            this.txtArtIEPSesp.Top = 1.024F;
            this.txtArtIEPSesp.Visible = false;
            this.txtArtIEPSesp.Width = 1.02F;
            this.txtCantidadArt.CanShrink = true;
            this.txtCantidadArt.DataField = "VentaDetalleCantidad1";
            this.txtCantidadArt.Height = 0.14F;
            this.txtCantidadArt.Left = 4.875F;
            this.txtCantidadArt.MultiLine = false;
            this.txtCantidadArt.Name = "txtCantidadArt";
            this.txtCantidadArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadArt.SummaryGroup = "groupHeaderArticulo";
            this.txtCantidadArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadArt.Text = "123456789012";
            this.txtCantidadArt.Top = 0F;
            this.txtCantidadArt.Width = 0.728F;
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 1.951F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox67.Text = "Comprobantes:";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.797F;
            this.txtComprobantesArt.CanShrink = true;
            this.txtComprobantesArt.DataField = "IdVenta";
            this.txtComprobantesArt.DistinctField = "IdVenta";
            this.txtComprobantesArt.Height = 0.14F;
            this.txtComprobantesArt.Left = 2.774F;
            this.txtComprobantesArt.Name = "txtComprobantesArt";
            this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
            this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesArt.Text = null;
            this.txtComprobantesArt.Top = 0F;
            this.txtComprobantesArt.Width = 0.373F;
            this.lblArtTasa0.CanShrink = true;
            this.lblArtTasa0.Height = 0.14F;
            this.lblArtTasa0.Left = 2.258F;
            this.lblArtTasa0.Name = "lblArtTasa0";
            this.lblArtTasa0.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblArtTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblArtTasa0.Top = 1.024F;
            this.lblArtTasa0.Visible = false;
            this.lblArtTasa0.Width = 1.17F;
            this.lblArtGravadoIVA.CanShrink = true;
            this.lblArtGravadoIVA.Height = 0.14F;
            this.lblArtGravadoIVA.Left = 4.525F;
            this.lblArtGravadoIVA.Name = "lblArtGravadoIVA";
            this.lblArtGravadoIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.lblArtGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblArtGravadoIVA.Top = 1.024F;
            this.lblArtGravadoIVA.Visible = false;
            this.lblArtGravadoIVA.Width = 1.253F;
            this.textBox20.DataField = ".";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 7.525001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.03300017F;
            this.textBox10.DataField = ".";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 7.525001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.434F;
            this.textBox10.Width = 0.03300017F;
            this.textBox11.DataField = ".";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 7.525001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.874F;
            this.textBox11.Width = 0.03300017F;
            this.textBox51.DataField = ".";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 7.525001F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0.143F;
            this.textBox51.Width = 0.03300017F;
            this.textBox53.DataField = ".";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 7.525001F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0.29F;
            this.textBox53.Width = 0.03300017F;
            this.textBox61.DataField = ".";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 7.525001F;
            this.textBox61.Name = "textBox61";
            this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
            this.textBox61.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox61.Text = null;
            this.textBox61.Top = 0.582F;
            this.textBox61.Width = 0.03300017F;
            this.textBox62.DataField = ".";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 7.525001F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox62.Text = null;
            this.textBox62.Top = 0.724F;
            this.textBox62.Width = 0.03300017F;
            this.textBox285.CanShrink = true;
            this.textBox285.DataField = "TotalKilosDetalle";
            this.textBox285.Height = 0.14F;
            this.textBox285.Left = 1.415F;
            this.textBox285.Name = "textBox285";
            this.textBox285.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox285.SummaryGroup = "groupHeaderArticulo";
            this.textBox285.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox285.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox285.Text = null;
            this.textBox285.Top = 0.2F;
            this.textBox285.Width = 0.813F;
            this.textBox286.CanShrink = true;
            this.textBox286.Height = 0.14F;
            this.textBox286.Left = 0.7440001F;
            this.textBox286.Name = "textBox286";
            this.textBox286.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox286.Text = "Total Kilos:";
            this.textBox286.Top = 0.2F;
            this.textBox286.Width = 0.6479999F;
            this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderDocumento.Height = 0.14F;
            this.groupHeaderDocumento.Name = "groupHeaderDocumento";
            this.groupHeaderDocumento.Visible = false;
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.263F;
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.278F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.223F;
            this.txtSerie.DataField = "DocumentoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.571F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.243F;
            this.textBox52.DataField = "DocumentoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 1.019F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.322999F;
        }
    }
}
