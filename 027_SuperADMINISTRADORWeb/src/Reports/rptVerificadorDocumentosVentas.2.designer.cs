namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
    /// </summary>
    partial class rptVerificadorDocumentosVentas
    {
		#region ActiveReport Designer generated code
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox57.Text = "Vencimiento";
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.671F;
            this.textBox125.CanShrink = true;
            this.textBox125.Height = 0.15F;
            this.textBox125.Left = 3.949F;
            this.textBox125.Name = "textBox125";
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox125.Text = "%D";
            this.textBox125.Top = 0.15F;
            this.textBox125.Width = 0.306F;
            this.textBox196.CanShrink = true;
            this.textBox196.Height = 0.15F;
            this.textBox196.Left = 5.146F;
            this.textBox196.Name = "textBox196";
            this.textBox196.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox196.Text = "Orden Compra     -    Fecha";
            this.textBox196.Top = 0F;
            this.textBox196.Width = 1.394F;
            this.textBox280.CanShrink = true;
            this.textBox280.Height = 0.15F;
            this.textBox280.Left = 4.275F;
            this.textBox280.Name = "textBox280";
            this.textBox280.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.textBox280.Text = "cantidadKilos";
            this.textBox280.Top = 0.15F;
            this.textBox280.Width = 0.6539975F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.lblGenTotalGlobal,
            this.txtGenTotalGlobal,
            this.lblGenIVA,
            this.lblGenIEPS,
            this.lblGenISRRet,
            this.lblGenIVARet,
            this.txtGenIVA,
            this.txtGenIEPS,
            this.txtGenISRRet,
            this.txtGenIVARet,
            this.txtSubTotalGlobalGen,
            this.lblGenDescGlobal,
            this.txtGenDescGlobal,
            this.textBox158,
            this.lblGenExento,
            this.txtGenExento,
            this.txtGenTasa0,
            this.txtGenGravado,
            this.lblGenIEPSesp,
            this.txtGenIEPSesp,
            this.textBox98,
            this.txtComprobantesGen,
            this.txtCantidadGen,
            this.lblGenTasa0,
            this.lblGenGravadoIVA,
            this.textBox103,
            this.textBox29,
            this.textBox30,
            this.textBox106,
            this.textBox110,
            this.textBox111,
            this.textBox112,
            this.textBox309,
            this.textBox310,
            this.textBox317,
            this.textBox318});
            this.footerEncabezados.Height = 1.164F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.8290001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.087F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 3.163F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.6080002F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.14F;
            this.txtRegistrosGen.Left = 3.787F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.3860002F;
            // 
            // lblGenTotalGlobal
            // 
            this.lblGenTotalGlobal.CanShrink = true;
            this.lblGenTotalGlobal.Height = 0.14F;
            this.lblGenTotalGlobal.Left = 2.258F;
            this.lblGenTotalGlobal.Name = "lblGenTotalGlobal";
            this.lblGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenTotalGlobal.Text = "Total:";
            this.lblGenTotalGlobal.Top = 0.874F;
            this.lblGenTotalGlobal.Width = 2.516F;
            // 
            // txtGenTotalGlobal
            // 
            this.txtGenTotalGlobal.CanShrink = true;
            this.txtGenTotalGlobal.DataField = "VentadetalleTotal";
            this.txtGenTotalGlobal.Height = 0.14F;
            this.txtGenTotalGlobal.Left = 6.49F;
            this.txtGenTotalGlobal.Name = "txtGenTotalGlobal";
            this.txtGenTotalGlobal.OutputFormat = resources.GetString("txtGenTotalGlobal.OutputFormat");
            this.txtGenTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenTotalGlobal.SummaryGroup = "groupEncabezados";
            this.txtGenTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtGenTotalGlobal.Text = null;
            this.txtGenTotalGlobal.Top = 0.874F;
            this.txtGenTotalGlobal.Width = 1.018F;
            // 
            // lblGenIVA
            // 
            this.lblGenIVA.CanShrink = true;
            this.lblGenIVA.Height = 0.14F;
            this.lblGenIVA.Left = 2.258F;
            this.lblGenIVA.Name = "lblGenIVA";
            this.lblGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblGenIVA.Text = "I.V.A.:";
            this.lblGenIVA.Top = 0.434F;
            this.lblGenIVA.Width = 2.516F;
            // 
            // lblGenIEPS
            // 
            this.lblGenIEPS.CanShrink = true;
            this.lblGenIEPS.Height = 0.14F;
            this.lblGenIEPS.Left = 2.258F;
            this.lblGenIEPS.Name = "lblGenIEPS";
            this.lblGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblGenIEPS.Text = "I.E.P.S.:";
            this.lblGenIEPS.Top = 0.29F;
            this.lblGenIEPS.Width = 2.516F;
            // 
            // lblGenISRRet
            // 
            this.lblGenISRRet.CanShrink = true;
            this.lblGenISRRet.Height = 0.14F;
            this.lblGenISRRet.Left = 2.258F;
            this.lblGenISRRet.Name = "lblGenISRRet";
            this.lblGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenISRRet.Text = "ISR Retenido:";
            this.lblGenISRRet.Top = 0.582F;
            this.lblGenISRRet.Width = 2.516F;
            // 
            // lblGenIVARet
            // 
            this.lblGenIVARet.CanShrink = true;
            this.lblGenIVARet.Height = 0.14F;
            this.lblGenIVARet.Left = 2.258F;
            this.lblGenIVARet.Name = "lblGenIVARet";
            this.lblGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenIVARet.Text = "IVA Retenido:";
            this.lblGenIVARet.Top = 0.724F;
            this.lblGenIVARet.Width = 2.516F;
            // 
            // txtGenIVA
            // 
            this.txtGenIVA.CanShrink = true;
            this.txtGenIVA.Height = 0.14F;
            this.txtGenIVA.Left = 6.66F;
            this.txtGenIVA.Name = "txtGenIVA";
            this.txtGenIVA.OutputFormat = resources.GetString("txtGenIVA.OutputFormat");
            this.txtGenIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIVA.Text = null;
            this.txtGenIVA.Top = 0.434F;
            this.txtGenIVA.Width = 0.851F;
            // 
            // txtGenIEPS
            // 
            this.txtGenIEPS.CanShrink = true;
            this.txtGenIEPS.Height = 0.14F;
            this.txtGenIEPS.Left = 6.66F;
            this.txtGenIEPS.Name = "txtGenIEPS";
            this.txtGenIEPS.OutputFormat = resources.GetString("txtGenIEPS.OutputFormat");
            this.txtGenIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIEPS.Text = null;
            this.txtGenIEPS.Top = 0.29F;
            this.txtGenIEPS.Width = 0.851F;
            // 
            // txtGenISRRet
            // 
            this.txtGenISRRet.CanShrink = true;
            this.txtGenISRRet.Height = 0.14F;
            this.txtGenISRRet.Left = 6.66F;
            this.txtGenISRRet.Name = "txtGenISRRet";
            this.txtGenISRRet.OutputFormat = resources.GetString("txtGenISRRet.OutputFormat");
            this.txtGenISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenISRRet.Text = null;
            this.txtGenISRRet.Top = 0.582F;
            this.txtGenISRRet.Width = 0.851F;
            // 
            // txtGenIVARet
            // 
            this.txtGenIVARet.CanShrink = true;
            this.txtGenIVARet.Height = 0.14F;
            this.txtGenIVARet.Left = 6.66F;
            this.txtGenIVARet.Name = "txtGenIVARet";
            this.txtGenIVARet.OutputFormat = resources.GetString("txtGenIVARet.OutputFormat");
            this.txtGenIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtGenIVARet.Text = null;
            this.txtGenIVARet.Top = 0.724F;
            this.txtGenIVARet.Width = 0.851F;
            // 
            // txtSubTotalGlobalGen
            // 
            this.txtSubTotalGlobalGen.CanShrink = true;
            this.txtSubTotalGlobalGen.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalGen.Height = 0.14F;
            this.txtSubTotalGlobalGen.Left = 6.49F;
            this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
            this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
            this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
            this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalGen.Text = null;
            this.txtSubTotalGlobalGen.Top = 0F;
            this.txtSubTotalGlobalGen.Width = 1.018F;
            // 
            // lblGenDescGlobal
            // 
            this.lblGenDescGlobal.CanShrink = true;
            this.lblGenDescGlobal.Height = 0.14F;
            this.lblGenDescGlobal.Left = 2.258F;
            this.lblGenDescGlobal.Name = "lblGenDescGlobal";
            this.lblGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblGenDescGlobal.Text = "Descuento Global:";
            this.lblGenDescGlobal.Top = 0.143F;
            this.lblGenDescGlobal.Width = 2.516F;
            // 
            // txtGenDescGlobal
            // 
            this.txtGenDescGlobal.CanShrink = true;
            this.txtGenDescGlobal.Height = 0.14F;
            this.txtGenDescGlobal.Left = 6.66F;
            this.txtGenDescGlobal.Name = "txtGenDescGlobal";
            this.txtGenDescGlobal.OutputFormat = resources.GetString("txtGenDescGlobal.OutputFormat");
            this.txtGenDescGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtGenDescGlobal.Text = null;
            this.txtGenDescGlobal.Top = 0.143F;
            this.txtGenDescGlobal.Width = 0.851F;
            // 
            // textBox158
            // 
            this.textBox158.CanShrink = true;
            this.textBox158.Height = 0.14F;
            this.textBox158.Left = 4.215988F;
            this.textBox158.Name = "textBox158";
            this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox158.Text = "Subtotal:";
            this.textBox158.Top = 0F;
            this.textBox158.Width = 0.553F;
            // 
            // lblGenExento
            // 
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
            // 
            // txtGenExento
            // 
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
            // 
            // txtGenTasa0
            // 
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
            // 
            // txtGenGravado
            // 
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
            // 
            // lblGenIEPSesp
            // 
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
            // 
            // txtGenIEPSesp
            // 
            this.txtGenIEPSesp.CanShrink = true;
            this.txtGenIEPSesp.Height = 0.14F;
            this.txtGenIEPSesp.Left = 7.169F;
            this.txtGenIEPSesp.Name = "txtGenIEPSesp";
            this.txtGenIEPSesp.OutputFormat = resources.GetString("txtGenIEPSesp.OutputFormat");
            this.txtGenIEPSesp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtGenIEPSesp.Text = null;
            this.txtGenIEPSesp.Top = 1.024F;
            this.txtGenIEPSesp.Visible = false;
            this.txtGenIEPSesp.Width = 1.02F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 1.951F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox98.Text = "Comprobantes:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.797F;
            // 
            // txtComprobantesGen
            // 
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
            // 
            // txtCantidadGen
            // 
            this.txtCantidadGen.CanShrink = true;
            this.txtCantidadGen.DataField = "VentaDetalleCantidad1";
            this.txtCantidadGen.Height = 0.14F;
            this.txtCantidadGen.Left = 4.875F;
            this.txtCantidadGen.MultiLine = false;
            this.txtCantidadGen.Name = "txtCantidadGen";
            this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadGen.SummaryGroup = "groupEncabezados";
            this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadGen.Text = "123456789012";
            this.txtCantidadGen.Top = 0F;
            this.txtCantidadGen.Width = 0.728F;
            // 
            // lblGenTasa0
            // 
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
            // 
            // lblGenGravadoIVA
            // 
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
            // 
            // textBox103
            // 
            this.textBox103.DataField = ".";
            this.textBox103.Height = 0.14F;
            this.textBox103.Left = 7.525001F;
            this.textBox103.Name = "textBox103";
            this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
            this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Width = 0.03300017F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = ".";
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.525001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0.434F;
            this.textBox29.Width = 0.03300017F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = ".";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.525001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.874F;
            this.textBox30.Width = 0.03300017F;
            // 
            // textBox106
            // 
            this.textBox106.DataField = ".";
            this.textBox106.Height = 0.14F;
            this.textBox106.Left = 7.525001F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox106.Text = null;
            this.textBox106.Top = 0.143F;
            this.textBox106.Width = 0.03300017F;
            // 
            // textBox110
            // 
            this.textBox110.DataField = ".";
            this.textBox110.Height = 0.14F;
            this.textBox110.Left = 7.525001F;
            this.textBox110.Name = "textBox110";
            this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
            this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox110.Text = null;
            this.textBox110.Top = 0.29F;
            this.textBox110.Width = 0.03300017F;
            // 
            // textBox111
            // 
            this.textBox111.DataField = ".";
            this.textBox111.Height = 0.14F;
            this.textBox111.Left = 7.525001F;
            this.textBox111.Name = "textBox111";
            this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
            this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox111.Text = null;
            this.textBox111.Top = 0.582F;
            this.textBox111.Width = 0.03300017F;
            // 
            // textBox112
            // 
            this.textBox112.DataField = ".";
            this.textBox112.Height = 0.14F;
            this.textBox112.Left = 7.525001F;
            this.textBox112.Name = "textBox112";
            this.textBox112.OutputFormat = resources.GetString("textBox112.OutputFormat");
            this.textBox112.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; ddo-char-set: 1";
            this.textBox112.Text = null;
            this.textBox112.Top = 0.724F;
            this.textBox112.Width = 0.03300017F;
            // 
            // textBox309
            // 
            this.textBox309.CanShrink = true;
            this.textBox309.DataField = "TotalKilosDetalle";
            this.textBox309.Height = 0.14F;
            this.textBox309.Left = 1.415F;
            this.textBox309.Name = "textBox309";
            this.textBox309.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox309.SummaryGroup = "groupEncabezados";
            this.textBox309.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox309.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox309.Text = null;
            this.textBox309.Top = 0.202F;
            this.textBox309.Width = 0.813F;
            // 
            // textBox310
            // 
            this.textBox310.CanShrink = true;
            this.textBox310.Height = 0.14F;
            this.textBox310.Left = 0.7440002F;
            this.textBox310.Name = "textBox310";
            this.textBox310.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox310.Text = "Total Kilos:";
            this.textBox310.Top = 0.202F;
            this.textBox310.Width = 0.6479999F;
            // 
            // textBox317
            // 
            this.textBox317.CanShrink = true;
            this.textBox317.Height = 0.14F;
            this.textBox317.Left = 0.414F;
            this.textBox317.Name = "textBox317";
            this.textBox317.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
                "char-set: 0";
            this.textBox317.Text = "Precio Promedio:";
            this.textBox317.Top = 0.404F;
            this.textBox317.Visible = false;
            this.textBox317.Width = 0.978F;
            // 
            // textBox318
            // 
            this.textBox318.CanShrink = true;
            this.textBox318.DataField = "VentaDetallePrecioBase";
            this.textBox318.Height = 0.14F;
            this.textBox318.Left = 1.415F;
            this.textBox318.Name = "textBox318";
            this.textBox318.OutputFormat = resources.GetString("textBox318.OutputFormat");
            this.textBox318.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox318.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox318.SummaryGroup = "groupEncabezados";
            this.textBox318.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox318.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox318.Text = null;
            this.textBox318.Top = 0.404F;
            this.textBox318.Visible = false;
            this.textBox318.Width = 0.813F;
            // 
            // groupFactura
            // 
            this.groupFactura.CanShrink = true;
            this.groupFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtHora,
            this.txtSerieFolioEst,
            this.txtMoneda,
            this.txtTipoCambio,
            this.textBox1,
            this.txtCuentaInv,
            this.textBox58,
            this.textBox197,
            this.textBox198});
            this.groupFactura.DataField = "DocuSerieClave";
            this.groupFactura.Height = 0.3379166F;
            this.groupFactura.Name = "groupFactura";
            this.groupFactura.Format += new System.EventHandler(this.groupFactura_Format);
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanShrink = true;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 0.263F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanShrink = true;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.278F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtSucursal.Text = "123";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.223F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "DocumentoClave";
            this.txtNumeroDocumento.Height = 0.14F;
            this.txtNumeroDocumento.Left = 0.521F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.txtNumeroDocumento.Text = "123";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.243F;
            // 
            // txtFecha
            // 
            this.txtFecha.CanShrink = true;
            this.txtFecha.DataField = "VentaFecha";
            this.txtFecha.Height = 0.14F;
            this.txtFecha.Left = 1.536F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtFecha.Text = "121220";
            this.txtFecha.Top = 0F;
            this.txtFecha.Width = 0.4F;
            // 
            // txtClienteClave
            // 
            this.txtClienteClave.CanShrink = true;
            this.txtClienteClave.DataField = "VentaClienteClave";
            this.txtClienteClave.Height = 0.14F;
            this.txtClienteClave.Left = 2.29F;
            this.txtClienteClave.Name = "txtClienteClave";
            this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
            this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtClienteClave.Text = "12345678";
            this.txtClienteClave.Top = 0F;
            this.txtClienteClave.Width = 0.53F;
            // 
            // txtClienteNombre
            // 
            this.txtClienteNombre.CanShrink = true;
            this.txtClienteNombre.DataField = "VentaClienteNombre";
            this.txtClienteNombre.Height = 0.14F;
            this.txtClienteNombre.Left = 2.842F;
            this.txtClienteNombre.Name = "txtClienteNombre";
            this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtClienteNombre.Text = "123456789012345678901234567890123456";
            this.txtClienteNombre.Top = 0F;
            this.txtClienteNombre.Width = 2.274F;
            // 
            // txtHora
            // 
            this.txtHora.CanShrink = true;
            this.txtHora.DataField = "VentaHora";
            this.txtHora.Height = 0.14F;
            this.txtHora.Left = 1.95F;
            this.txtHora.Name = "txtHora";
            this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
            this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtHora.Text = "08:30";
            this.txtHora.Top = 0F;
            this.txtHora.Width = 0.31F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "= VentaSerie + VentaFolio + (VentaEstado==false? \"C\":\"\" )";
            this.txtSerieFolioEst.Height = 0.14F;
            this.txtSerieFolioEst.Left = 0.779F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
                "o-char-set: 1";
            this.txtSerieFolioEst.Text = "123456789012c";
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.729F;
            // 
            // txtMoneda
            // 
            this.txtMoneda.CanShrink = true;
            this.txtMoneda.DataField = "=VentaMonedaClave=\"1\"?\"\":VentaMonedaClave";
            this.txtMoneda.Height = 0.14F;
            this.txtMoneda.Left = 6.555F;
            this.txtMoneda.Name = "txtMoneda";
            this.txtMoneda.OutputFormat = resources.GetString("txtMoneda.OutputFormat");
            this.txtMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtMoneda.Text = "88";
            this.txtMoneda.Top = 0F;
            this.txtMoneda.Width = 0.145F;
            // 
            // txtTipoCambio
            // 
            this.txtTipoCambio.CanShrink = true;
            this.txtTipoCambio.DataField = "=VentaTipoCambio=0?\"\":VentaTipoCambio";
            this.txtTipoCambio.Height = 0.14F;
            this.txtTipoCambio.Left = 6.705F;
            this.txtTipoCambio.Name = "txtTipoCambio";
            this.txtTipoCambio.OutputFormat = resources.GetString("txtTipoCambio.OutputFormat");
            this.txtTipoCambio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.txtTipoCambio.Text = "12345678";
            this.txtTipoCambio.Top = 0F;
            this.txtTipoCambio.Width = 0.4700003F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = resources.GetString("textBox1.DataField");
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.142F;
            this.textBox1.Width = 8.099F;
            // 
            // textBox58
            // 
            this.textBox58.CanShrink = true;
            this.textBox58.DataField = "FormaPago";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 7.515F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox58.Text = "FormaPag";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.8270001F;
            // 
            // textBox197
            // 
            this.textBox197.CanShrink = true;
            this.textBox197.DataField = "OrdenCompraCliente";
            this.textBox197.Height = 0.14F;
            this.textBox197.Left = 5.146F;
            this.textBox197.Name = "textBox197";
            this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
            this.textBox197.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox197.Text = "1234567890123456";
            this.textBox197.Top = 0F;
            this.textBox197.Width = 0.9640003F;
            // 
            // textBox198
            // 
            this.textBox198.CanShrink = true;
            this.textBox198.DataField = "OrdenCompraFecha";
            this.textBox198.Height = 0.14F;
            this.textBox198.Left = 6.14F;
            this.textBox198.Name = "textBox198";
            this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
            this.textBox198.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.textBox198.Text = "121220";
            this.textBox198.Top = 0F;
            this.textBox198.Width = 0.4F;
            // 
            // groupFooterFactura
            // 
            this.groupFooterFactura.CanShrink = true;
            this.groupFooterFactura.Height = 0F;
            this.groupFooterFactura.Name = "groupFooterFactura";
            this.groupFooterFactura.Visible = false;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            // 
            // textBox54
            // 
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
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.17F;
            // 
            // footerSucursal
            // 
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
            this.textBox313,
            this.textBox314});
            this.footerSucursal.Height = 1.164F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Visible = false;
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 0.8290001F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.087F;
            // 
            // txtSucIVA
            // 
            this.txtSucIVA.CanShrink = true;
            this.txtSucIVA.Height = 0.14F;
            this.txtSucIVA.Left = 6.66F;
            this.txtSucIVA.Name = "txtSucIVA";
            this.txtSucIVA.OutputFormat = resources.GetString("txtSucIVA.OutputFormat");
            this.txtSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVA.Text = null;
            this.txtSucIVA.Top = 0.434F;
            this.txtSucIVA.Width = 0.851F;
            // 
            // lblSucIVA
            // 
            this.lblSucIVA.CanShrink = true;
            this.lblSucIVA.Height = 0.14F;
            this.lblSucIVA.Left = 2.258F;
            this.lblSucIVA.Name = "lblSucIVA";
            this.lblSucIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVA.Text = "I.V.A.:";
            this.lblSucIVA.Top = 0.434F;
            this.lblSucIVA.Width = 2.516F;
            // 
            // txtSucIEPS
            // 
            this.txtSucIEPS.CanShrink = true;
            this.txtSucIEPS.Height = 0.14F;
            this.txtSucIEPS.Left = 6.66F;
            this.txtSucIEPS.Name = "txtSucIEPS";
            this.txtSucIEPS.OutputFormat = resources.GetString("txtSucIEPS.OutputFormat");
            this.txtSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIEPS.Text = null;
            this.txtSucIEPS.Top = 0.29F;
            this.txtSucIEPS.Width = 0.851F;
            // 
            // txtSucISRRet
            // 
            this.txtSucISRRet.CanShrink = true;
            this.txtSucISRRet.Height = 0.14F;
            this.txtSucISRRet.Left = 6.66F;
            this.txtSucISRRet.Name = "txtSucISRRet";
            this.txtSucISRRet.OutputFormat = resources.GetString("txtSucISRRet.OutputFormat");
            this.txtSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucISRRet.Text = null;
            this.txtSucISRRet.Top = 0.582F;
            this.txtSucISRRet.Width = 0.851F;
            // 
            // lblSucIEPS
            // 
            this.lblSucIEPS.CanShrink = true;
            this.lblSucIEPS.Height = 0.14F;
            this.lblSucIEPS.Left = 2.258F;
            this.lblSucIEPS.Name = "lblSucIEPS";
            this.lblSucIEPS.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIEPS.Text = "I.E.P.S.:";
            this.lblSucIEPS.Top = 0.29F;
            this.lblSucIEPS.Width = 2.516F;
            // 
            // lblSucISRRet
            // 
            this.lblSucISRRet.CanShrink = true;
            this.lblSucISRRet.Height = 0.14F;
            this.lblSucISRRet.Left = 2.258F;
            this.lblSucISRRet.Name = "lblSucISRRet";
            this.lblSucISRRet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucISRRet.Text = "ISR Retenido:";
            this.lblSucISRRet.Top = 0.582F;
            this.lblSucISRRet.Width = 2.516F;
            // 
            // txtSucIVARet
            // 
            this.txtSucIVARet.CanShrink = true;
            this.txtSucIVARet.Height = 0.14F;
            this.txtSucIVARet.Left = 6.66F;
            this.txtSucIVARet.Name = "txtSucIVARet";
            this.txtSucIVARet.OutputFormat = resources.GetString("txtSucIVARet.OutputFormat");
            this.txtSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtSucIVARet.Text = null;
            this.txtSucIVARet.Top = 0.724F;
            this.txtSucIVARet.Width = 0.851F;
            // 
            // lblSucIVARet
            // 
            this.lblSucIVARet.CanShrink = true;
            this.lblSucIVARet.Height = 0.14F;
            this.lblSucIVARet.Left = 2.258F;
            this.lblSucIVARet.Name = "lblSucIVARet";
            this.lblSucIVARet.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblSucIVARet.Text = "IVA Retenido:";
            this.lblSucIVARet.Top = 0.724F;
            this.lblSucIVARet.Width = 2.516F;
            // 
            // textBox417
            // 
            this.textBox417.CanShrink = true;
            this.textBox417.Height = 0.14F;
            this.textBox417.Left = 3.163F;
            this.textBox417.Name = "textBox417";
            this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
                "char-set: 1";
            this.textBox417.Text = "Renglones:";
            this.textBox417.Top = 0F;
            this.textBox417.Width = 0.6080002F;
            // 
            // lblSucTotalGlobal
            // 
            this.lblSucTotalGlobal.CanShrink = true;
            this.lblSucTotalGlobal.Height = 0.14F;
            this.lblSucTotalGlobal.Left = 2.258F;
            this.lblSucTotalGlobal.Name = "lblSucTotalGlobal";
            this.lblSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.lblSucTotalGlobal.Text = "Total:";
            this.lblSucTotalGlobal.Top = 0.874F;
            this.lblSucTotalGlobal.Width = 2.516F;
            // 
            // txtRegistrosSuc
            // 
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
            // 
            // txtSucTotalGlobal
            // 
            this.txtSucTotalGlobal.CanShrink = true;
            this.txtSucTotalGlobal.DataField = "VentadetalleTotal";
            this.txtSucTotalGlobal.Height = 0.14F;
            this.txtSucTotalGlobal.Left = 6.49F;
            this.txtSucTotalGlobal.Name = "txtSucTotalGlobal";
            this.txtSucTotalGlobal.OutputFormat = resources.GetString("txtSucTotalGlobal.OutputFormat");
            this.txtSucTotalGlobal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSucTotalGlobal.SummaryGroup = "groupSucursal";
            this.txtSucTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucTotalGlobal.Text = null;
            this.txtSucTotalGlobal.Top = 0.874F;
            this.txtSucTotalGlobal.Width = 1.018F;
            // 
            // txtSubTotalGlobalSuc
            // 
            this.txtSubTotalGlobalSuc.CanShrink = true;
            this.txtSubTotalGlobalSuc.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalSuc.Height = 0.14F;
            this.txtSubTotalGlobalSuc.Left = 6.49F;
            this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
            this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
            this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
        }

        #endregion
    }
}
