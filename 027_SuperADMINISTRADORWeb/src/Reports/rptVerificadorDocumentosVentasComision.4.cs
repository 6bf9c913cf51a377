/*
 * Lays out the hidden date, client and seller group footers, whose totals reset per group.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Summary fields name the zero-height hidden group headers as their SummaryGroup.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
            this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEmp.Text = "123456789012";
            this.txtCantidadEmp.Top = 0F;
            this.txtCantidadEmp.Width = 0.728F;
            // 
            // lblEmpTasa0
            // 
            this.lblEmpTasa0.CanShrink = true;
            this.lblEmpTasa0.Height = 0.12F;
            this.lblEmpTasa0.Left = 2.258F;
            this.lblEmpTasa0.Name = "lblEmpTasa0";
            this.lblEmpTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.lblEmpTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblEmpTasa0.Top = 0.804F;
            this.lblEmpTasa0.Visible = false;
            this.lblEmpTasa0.Width = 1.2F;
            // 
            // lblEmpGravadoIVA
            // 
            this.lblEmpGravadoIVA.CanShrink = true;
            this.lblEmpGravadoIVA.Height = 0.12F;
            this.lblEmpGravadoIVA.Left = 4.525F;
            this.lblEmpGravadoIVA.Name = "lblEmpGravadoIVA";
            this.lblEmpGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.lblEmpGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblEmpGravadoIVA.Top = 0.804F;
            this.lblEmpGravadoIVA.Visible = false;
            this.lblEmpGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorEmp
            // 
            this.txtTotVendedorEmp.CanShrink = true;
            this.txtTotVendedorEmp.Height = 0.12F;
            this.txtTotVendedorEmp.Left = 7.645F;
            this.txtTotVendedorEmp.MultiLine = false;
            this.txtTotVendedorEmp.Name = "txtTotVendedorEmp";
            this.txtTotVendedorEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotVendedorEmp.Text = null;
            this.txtTotVendedorEmp.Top = 0F;
            this.txtTotVendedorEmp.Width = 1.059001F;
            // 
            // txtTotTrabajadorEmp
            // 
            this.txtTotTrabajadorEmp.CanShrink = true;
            this.txtTotTrabajadorEmp.Height = 0.12F;
            this.txtTotTrabajadorEmp.Left = 8.975F;
            this.txtTotTrabajadorEmp.MultiLine = false;
            this.txtTotTrabajadorEmp.Name = "txtTotTrabajadorEmp";
            this.txtTotTrabajadorEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtTotTrabajadorEmp.Text = null;
            this.txtTotTrabajadorEmp.Top = 9.313226E-10F;
            this.txtTotTrabajadorEmp.Width = 1.095F;
            // 
            // txtPorcVendedorEmp
            // 
            this.txtPorcVendedorEmp.CanShrink = true;
            this.txtPorcVendedorEmp.Height = 0.12F;
            this.txtPorcVendedorEmp.Left = 8.704F;
            this.txtPorcVendedorEmp.MultiLine = false;
            this.txtPorcVendedorEmp.Name = "txtPorcVendedorEmp";
            this.txtPorcVendedorEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPorcVendedorEmp.Text = null;
            this.txtPorcVendedorEmp.Top = 0F;
            this.txtPorcVendedorEmp.Width = 0.27F;
            // 
            // txtPorcTrabajadorEmp
            // 
            this.txtPorcTrabajadorEmp.CanShrink = true;
            this.txtPorcTrabajadorEmp.Height = 0.12F;
            this.txtPorcTrabajadorEmp.Left = 10.07F;
            this.txtPorcTrabajadorEmp.MultiLine = false;
            this.txtPorcTrabajadorEmp.Name = "txtPorcTrabajadorEmp";
            this.txtPorcTrabajadorEmp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtPorcTrabajadorEmp.Text = null;
            this.txtPorcTrabajadorEmp.Top = 0F;
            this.txtPorcTrabajadorEmp.Width = 0.27F;
            // 
            // groupHeaderFecha
            // 
            this.groupHeaderFecha.Height = 0F;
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
            this.txtTotVendedorFec,
            this.txtTotTrabajadorFec,
            this.txtPorcVendedorFec,
            this.txtPorcTrabajadorFec});
            this.groupFooterFecha.Height = 1.0125F;
            this.groupFooterFecha.Name = "groupFooterFecha";
            this.groupFooterFecha.Visible = false;
            this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
            // 
            // textBox74
            // 
            this.textBox74.CanShrink = true;
            this.textBox74.Height = 0.12F;
            this.textBox74.Left = 0.759F;
            this.textBox74.Name = "textBox74";
            this.textBox74.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox74.Text = "Total Fecha.";
            this.textBox74.Top = 0F;
            this.textBox74.Width = 1.087F;
            // 
            // txtFecIVA
            // 
            this.txtFecIVA.CanShrink = true;
            this.txtFecIVA.Height = 0.12F;
            this.txtFecIVA.Left = 6.637F;
            this.txtFecIVA.Name = "txtFecIVA";
            this.txtFecIVA.OutputFormat = resources.GetString("txtFecIVA.OutputFormat");
            this.txtFecIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFecIVA.Text = null;
            this.txtFecIVA.Top = 0.341F;
            this.txtFecIVA.Width = 0.874F;
            // 
            // lblFecIVA
            // 
            this.lblFecIVA.CanShrink = true;
            this.lblFecIVA.Height = 0.12F;
            this.lblFecIVA.Left = 3.452F;
            this.lblFecIVA.Name = "lblFecIVA";
            this.lblFecIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFecIVA.Text = "I.V.A.:";
            this.lblFecIVA.Top = 0.344F;
            this.lblFecIVA.Width = 1.326F;
            // 
            // txtFecIEPS
            // 
            this.txtFecIEPS.CanShrink = true;
            this.txtFecIEPS.Height = 0.12F;
            this.txtFecIEPS.Left = 6.637F;
            this.txtFecIEPS.Name = "txtFecIEPS";
            this.txtFecIEPS.OutputFormat = resources.GetString("txtFecIEPS.OutputFormat");
            this.txtFecIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFecIEPS.Text = null;
            this.txtFecIEPS.Top = 0.234F;
            this.txtFecIEPS.Width = 0.874F;
            // 
            // txtFecISRRet
            // 
            this.txtFecISRRet.CanShrink = true;
            this.txtFecISRRet.Height = 0.12F;
            this.txtFecISRRet.Left = 6.637F;
            this.txtFecISRRet.Name = "txtFecISRRet";
            this.txtFecISRRet.OutputFormat = resources.GetString("txtFecISRRet.OutputFormat");
            this.txtFecISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFecISRRet.Text = null;
            this.txtFecISRRet.Top = 0.46F;
            this.txtFecISRRet.Width = 0.874F;
            // 
            // lblFecIEPS
            // 
            this.lblFecIEPS.CanShrink = true;
            this.lblFecIEPS.Height = 0.12F;
            this.lblFecIEPS.Left = 3.452F;
            this.lblFecIEPS.Name = "lblFecIEPS";
            this.lblFecIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFecIEPS.Text = "I.E.P.S.:";
            this.lblFecIEPS.Top = 0.226F;
            this.lblFecIEPS.Width = 1.326F;
            // 
            // lblFecISRRet
            // 
            this.lblFecISRRet.CanShrink = true;
            this.lblFecISRRet.Height = 0.12F;
            this.lblFecISRRet.Left = 3.452F;
            this.lblFecISRRet.Name = "lblFecISRRet";
            this.lblFecISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFecISRRet.Text = "ISR Retenido:";
            this.lblFecISRRet.Top = 0.4559999F;
            this.lblFecISRRet.Width = 1.326F;
            // 
            // txtFecIVARet
            // 
            this.txtFecIVARet.CanShrink = true;
            this.txtFecIVARet.Height = 0.12F;
            this.txtFecIVARet.Left = 6.638F;
            this.txtFecIVARet.Name = "txtFecIVARet";
            this.txtFecIVARet.OutputFormat = resources.GetString("txtFecIVARet.OutputFormat");
            this.txtFecIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFecIVARet.Text = null;
            this.txtFecIVARet.Top = 0.573F;
            this.txtFecIVARet.Width = 0.874F;
            // 
            // lblFecIVARet
            // 
            this.lblFecIVARet.CanShrink = true;
            this.lblFecIVARet.Height = 0.12F;
            this.lblFecIVARet.Left = 3.452F;
            this.lblFecIVARet.Name = "lblFecIVARet";
            this.lblFecIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFecIVARet.Text = "IVA Retenido:";
            this.lblFecIVARet.Top = 0.578F;
            this.lblFecIVARet.Width = 1.326F;
            // 
            // textBox108
            // 
            this.textBox108.CanShrink = true;
            this.textBox108.Height = 0.12F;
            this.textBox108.Left = 3.043F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox108.Text = "Renglones:";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 0.618F;
            // 
            // lblFecTotalGlobal
            // 
            this.lblFecTotalGlobal.CanShrink = true;
            this.lblFecTotalGlobal.Height = 0.12F;
            this.lblFecTotalGlobal.Left = 3.452F;
            this.lblFecTotalGlobal.Name = "lblFecTotalGlobal";
            this.lblFecTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFecTotalGlobal.Text = "Total:";
            this.lblFecTotalGlobal.Top = 0.6900001F;
            this.lblFecTotalGlobal.Width = 1.326F;
            // 
            // txtRegistrosFec
            // 
            this.txtRegistrosFec.CanShrink = true;
            this.txtRegistrosFec.DataField = "IdDetalle";
            this.txtRegistrosFec.DistinctField = "IdDetalle";
            this.txtRegistrosFec.Height = 0.12F;
            this.txtRegistrosFec.Left = 3.667F;
            this.txtRegistrosFec.Name = "txtRegistrosFec";
            this.txtRegistrosFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
            this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosFec.Text = null;
            this.txtRegistrosFec.Top = 0F;
            this.txtRegistrosFec.Width = 0.3860002F;
            // 
            // txtFecTotalGlobal
            // 
            this.txtFecTotalGlobal.CanShrink = true;
            this.txtFecTotalGlobal.DataField = "VentadetalleTotal";
            this.txtFecTotalGlobal.Height = 0.12F;
            this.txtFecTotalGlobal.Left = 6.471002F;
            this.txtFecTotalGlobal.Name = "txtFecTotalGlobal";
            this.txtFecTotalGlobal.OutputFormat = resources.GetString("txtFecTotalGlobal.OutputFormat");
            this.txtFecTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecTotalGlobal.SummaryGroup = "groupHeaderFecha";
            this.txtFecTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtFecTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtFecTotalGlobal.Text = null;
            this.txtFecTotalGlobal.Top = 0.6860002F;
            this.txtFecTotalGlobal.Width = 1.04F;
            // 
            // txtSubTotalGlobalFec
            // 
            this.txtSubTotalGlobalFec.CanShrink = true;
            this.txtSubTotalGlobalFec.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalFec.Height = 0.12F;
            this.txtSubTotalGlobalFec.Left = 6.464F;
            this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
            this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
            this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
            this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalFec.Text = null;
            this.txtSubTotalGlobalFec.Top = 2.980232E-08F;
            this.txtSubTotalGlobalFec.Width = 1.04F;
            // 
            // lblFecDescGlobal
            // 
            this.lblFecDescGlobal.CanShrink = true;
            this.lblFecDescGlobal.Height = 0.12F;
            this.lblFecDescGlobal.Left = 3.446001F;
            this.lblFecDescGlobal.Name = "lblFecDescGlobal";
            this.lblFecDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblFecDescGlobal.Text = "Descuento Global:";
            this.lblFecDescGlobal.Top = 0.11F;
            this.lblFecDescGlobal.Width = 1.326F;
            // 
            // txtFecDescGlobal
            // 
            this.txtFecDescGlobal.CanShrink = true;
            this.txtFecDescGlobal.Height = 0.12F;
            this.txtFecDescGlobal.Left = 6.632001F;
            this.txtFecDescGlobal.Name = "txtFecDescGlobal";
            this.txtFecDescGlobal.OutputFormat = resources.GetString("txtFecDescGlobal.OutputFormat");
            this.txtFecDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtFecDescGlobal.Text = null;
            this.txtFecDescGlobal.Top = 0.113F;
            this.txtFecDescGlobal.Width = 0.874F;
            // 
            // textBox107
            // 
            this.textBox107.CanShrink = true;
            this.textBox107.Height = 0.12F;
            this.textBox107.Left = 4.216F;
            this.textBox107.Name = "textBox107";
            this.textBox107.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox107.Text = "Subtotal:";
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.553F;
            // 
            // lblFecExento
            // 
            this.lblFecExento.CanShrink = true;
            this.lblFecExento.Height = 0.12F;
            this.lblFecExento.Left = 0F;
            this.lblFecExento.Name = "lblFecExento";
            this.lblFecExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecExento.Text = "Subtotal Exento IVA:";
            this.lblFecExento.Top = 0.8060001F;
            this.lblFecExento.Visible = false;
            this.lblFecExento.Width = 1.198F;
            // 
            // txtFecExento
            // 
            this.txtFecExento.CanShrink = true;
            this.txtFecExento.Height = 0.12F;
            this.txtFecExento.Left = 1.206F;
            this.txtFecExento.Name = "txtFecExento";
            this.txtFecExento.OutputFormat = resources.GetString("txtFecExento.OutputFormat");
            this.txtFecExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecExento.Text = null;
            this.txtFecExento.Top = 0.807F;
            this.txtFecExento.Width = 1.02F;
            // 
            // txtFecTasa0
            // 
            this.txtFecTasa0.CanShrink = true;
            this.txtFecTasa0.Height = 0.12F;
            this.txtFecTasa0.Left = 3.466F;
            this.txtFecTasa0.Name = "txtFecTasa0";
            this.txtFecTasa0.OutputFormat = resources.GetString("txtFecTasa0.OutputFormat");
            this.txtFecTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecTasa0.Text = null;
            this.txtFecTasa0.Top = 0.804F;
            this.txtFecTasa0.Width = 1.02F;
            // 
            // txtFecGravado
            // 
            this.txtFecGravado.CanShrink = true;
            this.txtFecGravado.Height = 0.12F;
            this.txtFecGravado.Left = 5.781F;
            this.txtFecGravado.Name = "txtFecGravado";
            this.txtFecGravado.OutputFormat = resources.GetString("txtFecGravado.OutputFormat");
            this.txtFecGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecGravado.Text = null;
            this.txtFecGravado.Top = 0.804F;
            this.txtFecGravado.Width = 1.02F;
            // 
            // lblFecIEPSesp
            // 
            this.lblFecIEPSesp.CanShrink = true;
            this.lblFecIEPSesp.Height = 0.12F;
            this.lblFecIEPSesp.Left = 6.834F;
            this.lblFecIEPSesp.Name = "lblFecIEPSesp";
            this.lblFecIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecIEPSesp.Text = "IEPS:";
            this.lblFecIEPSesp.Top = 0.804F;
            this.lblFecIEPSesp.Visible = false;
            this.lblFecIEPSesp.Width = 0.32F;
            // 
            // txtFecIEPSesp
            // 
            this.txtFecIEPSesp.CanShrink = true;
            this.txtFecIEPSesp.Height = 0.12F;
            this.txtFecIEPSesp.Left = 7.169F;
            this.txtFecIEPSesp.Name = "txtFecIEPSesp";
            this.txtFecIEPSesp.OutputFormat = resources.GetString("txtFecIEPSesp.OutputFormat");
            this.txtFecIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtFecIEPSesp.Text = null;
            this.txtFecIEPSesp.Top = 0.8060001F;
            this.txtFecIEPSesp.Visible = false;
            this.txtFecIEPSesp.Width = 1.02F;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.Height = 0.12F;
            this.textBox65.Left = 1.841F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox65.Text = "Comprobantes:";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.8159999F;
            // 
            // txtComprobantesFec
            // 
            this.txtComprobantesFec.CanShrink = true;
            this.txtComprobantesFec.DataField = "IdVenta";
            this.txtComprobantesFec.DistinctField = "IdVenta";
            this.txtComprobantesFec.Height = 0.12F;
            this.txtComprobantesFec.Left = 2.644013F;
            this.txtComprobantesFec.Name = "txtComprobantesFec";
            this.txtComprobantesFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
            this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesFec.Text = null;
            this.txtComprobantesFec.Top = 0F;
            this.txtComprobantesFec.Width = 0.403F;
            // 
            // txtCantidadFec
            // 
            this.txtCantidadFec.CanShrink = true;
            this.txtCantidadFec.DataField = "VentaDetalleCantidad1";
            this.txtCantidadFec.Height = 0.12F;
            this.txtCantidadFec.Left = 4.875F;
            this.txtCantidadFec.MultiLine = false;
            this.txtCantidadFec.Name = "txtCantidadFec";
            this.txtCantidadFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
            this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadFec.Text = "123456789012";
            this.txtCantidadFec.Top = 0F;
            this.txtCantidadFec.Width = 0.728F;
            // 
            // lblFecTasa0
            // 
            this.lblFecTasa0.CanShrink = true;
            this.lblFecTasa0.Height = 0.12F;
            this.lblFecTasa0.Left = 2.258F;
            this.lblFecTasa0.Name = "lblFecTasa0";
            this.lblFecTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblFecTasa0.Top = 0.804F;
            this.lblFecTasa0.Visible = false;
            this.lblFecTasa0.Width = 1.2F;
            // 
            // lblFecGravadoIVA
            // 
            this.lblFecGravadoIVA.CanShrink = true;
            this.lblFecGravadoIVA.Height = 0.12F;
            this.lblFecGravadoIVA.Left = 4.525F;
            this.lblFecGravadoIVA.Name = "lblFecGravadoIVA";
            this.lblFecGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFecGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblFecGravadoIVA.Top = 0.804F;
            this.lblFecGravadoIVA.Visible = false;
            this.lblFecGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorFec
            // 
            this.txtTotVendedorFec.CanShrink = true;
            this.txtTotVendedorFec.Height = 0.12F;
            this.txtTotVendedorFec.Left = 7.645F;
            this.txtTotVendedorFec.MultiLine = false;
            this.txtTotVendedorFec.Name = "txtTotVendedorFec";
            this.txtTotVendedorFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotVendedorFec.Text = null;
            this.txtTotVendedorFec.Top = 0F;
            this.txtTotVendedorFec.Width = 1.059001F;
            // 
            // txtTotTrabajadorFec
            // 
            this.txtTotTrabajadorFec.CanShrink = true;
            this.txtTotTrabajadorFec.Height = 0.12F;
            this.txtTotTrabajadorFec.Left = 8.975F;
            this.txtTotTrabajadorFec.MultiLine = false;
            this.txtTotTrabajadorFec.Name = "txtTotTrabajadorFec";
            this.txtTotTrabajadorFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotTrabajadorFec.Text = null;
            this.txtTotTrabajadorFec.Top = 0F;
            this.txtTotTrabajadorFec.Width = 1.095F;
            // 
            // txtPorcVendedorFec
            // 
            this.txtPorcVendedorFec.CanShrink = true;
            this.txtPorcVendedorFec.Height = 0.12F;
            this.txtPorcVendedorFec.Left = 8.704F;
            this.txtPorcVendedorFec.MultiLine = false;
            this.txtPorcVendedorFec.Name = "txtPorcVendedorFec";
            this.txtPorcVendedorFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcVendedorFec.Text = null;
            this.txtPorcVendedorFec.Top = 0F;
            this.txtPorcVendedorFec.Width = 0.27F;
            // 
            // txtPorcTrabajadorFec
            // 
            this.txtPorcTrabajadorFec.CanShrink = true;
            this.txtPorcTrabajadorFec.Height = 0.12F;
            this.txtPorcTrabajadorFec.Left = 10.07F;
            this.txtPorcTrabajadorFec.MultiLine = false;
            this.txtPorcTrabajadorFec.Name = "txtPorcTrabajadorFec";
            this.txtPorcTrabajadorFec.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcTrabajadorFec.Text = null;
            this.txtPorcTrabajadorFec.Top = 0F;
            this.txtPorcTrabajadorFec.Width = 0.27F;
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
            this.txtTotVendedorCli,
            this.txtTotTrabajadorCli,
            this.txtPorcVendedorCli,
            this.txtPorcTrabajadorCli});
            this.groupFooterCliente.Height = 1.127083F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox109
            // 
            this.textBox109.CanShrink = true;
            this.textBox109.Height = 0.12F;
            this.textBox109.Left = 0.759F;
            this.textBox109.Name = "textBox109";
            this.textBox109.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox109.Text = "Total Cliente.";
            this.textBox109.Top = 0F;
            this.textBox109.Width = 1.087F;
            // 
            // txtCliIVA
            // 
            this.txtCliIVA.CanShrink = true;
            this.txtCliIVA.Height = 0.12F;
            this.txtCliIVA.Left = 6.634F;
            this.txtCliIVA.Name = "txtCliIVA";
            this.txtCliIVA.OutputFormat = resources.GetString("txtCliIVA.OutputFormat");
            this.txtCliIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliIVA.Text = null;
            this.txtCliIVA.Top = 0.343F;
            this.txtCliIVA.Width = 0.8739985F;
            // 
            // lblCliIVA
            // 
            this.lblCliIVA.CanShrink = true;
            this.lblCliIVA.Height = 0.12F;
            this.lblCliIVA.Left = 3.448F;
            this.lblCliIVA.Name = "lblCliIVA";
            this.lblCliIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliIVA.Text = "I.V.A.:";
            this.lblCliIVA.Top = 0.343F;
            this.lblCliIVA.Width = 1.326F;
            // 
            // txtCliIEPS
            // 
            this.txtCliIEPS.CanShrink = true;
            this.txtCliIEPS.Height = 0.12F;
            this.txtCliIEPS.Left = 6.634F;
            this.txtCliIEPS.Name = "txtCliIEPS";
            this.txtCliIEPS.OutputFormat = resources.GetString("txtCliIEPS.OutputFormat");
            this.txtCliIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliIEPS.Text = null;
            this.txtCliIEPS.Top = 0.233F;
            this.txtCliIEPS.Width = 0.8739985F;
            // 
            // txtCliISRRet
            // 
            this.txtCliISRRet.CanShrink = true;
            this.txtCliISRRet.Height = 0.12F;
            this.txtCliISRRet.Left = 6.634F;
            this.txtCliISRRet.Name = "txtCliISRRet";
            this.txtCliISRRet.OutputFormat = resources.GetString("txtCliISRRet.OutputFormat");
            this.txtCliISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliISRRet.Text = null;
            this.txtCliISRRet.Top = 0.455F;
            this.txtCliISRRet.Width = 0.8739985F;
            // 
            // lblCliIEPS
            // 
            this.lblCliIEPS.CanShrink = true;
            this.lblCliIEPS.Height = 0.12F;
            this.lblCliIEPS.Left = 3.452F;
            this.lblCliIEPS.Name = "lblCliIEPS";
            this.lblCliIEPS.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliIEPS.Text = "I.E.P.S.:";
            this.lblCliIEPS.Top = 0.227F;
            this.lblCliIEPS.Width = 1.326F;
            // 
            // lblCliISRRet
            // 
            this.lblCliISRRet.CanShrink = true;
            this.lblCliISRRet.Height = 0.12F;
            this.lblCliISRRet.Left = 3.451F;
            this.lblCliISRRet.Name = "lblCliISRRet";
            this.lblCliISRRet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliISRRet.Text = "ISR Retenido:";
            this.lblCliISRRet.Top = 0.455F;
            this.lblCliISRRet.Width = 1.326F;
            // 
            // txtCliIVARet
            // 
            this.txtCliIVARet.CanShrink = true;
            this.txtCliIVARet.Height = 0.12F;
            this.txtCliIVARet.Left = 6.635F;
            this.txtCliIVARet.Name = "txtCliIVARet";
            this.txtCliIVARet.OutputFormat = resources.GetString("txtCliIVARet.OutputFormat");
            this.txtCliIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliIVARet.Text = null;
            this.txtCliIVARet.Top = 0.577F;
            this.txtCliIVARet.Width = 0.8739985F;
            // 
            // lblCliIVARet
            // 
            this.lblCliIVARet.CanShrink = true;
            this.lblCliIVARet.Height = 0.12F;
            this.lblCliIVARet.Left = 3.451001F;
            this.lblCliIVARet.Name = "lblCliIVARet";
            this.lblCliIVARet.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliIVARet.Text = "IVA Retenido:";
            this.lblCliIVARet.Top = 0.5769999F;
            this.lblCliIVARet.Width = 1.326F;
            // 
            // textBox189
            // 
            this.textBox189.CanShrink = true;
            this.textBox189.Height = 0.12F;
            this.textBox189.Left = 3.043F;
            this.textBox189.Name = "textBox189";
            this.textBox189.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox189.Text = "Renglones:";
            this.textBox189.Top = 0F;
            this.textBox189.Width = 0.618F;
            // 
            // lblCliTotalGlobal
            // 
            this.lblCliTotalGlobal.CanShrink = true;
            this.lblCliTotalGlobal.Height = 0.12F;
            this.lblCliTotalGlobal.Left = 3.452F;
            this.lblCliTotalGlobal.Name = "lblCliTotalGlobal";
            this.lblCliTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliTotalGlobal.Text = "Total:";
            this.lblCliTotalGlobal.Top = 0.685F;
            this.lblCliTotalGlobal.Width = 1.326F;
            // 
            // txtCliTotalGlobal
            // 
            this.txtCliTotalGlobal.CanShrink = true;
            this.txtCliTotalGlobal.DataField = "VentadetalleTotal";
            this.txtCliTotalGlobal.Height = 0.12F;
            this.txtCliTotalGlobal.Left = 6.472F;
            this.txtCliTotalGlobal.Name = "txtCliTotalGlobal";
            this.txtCliTotalGlobal.OutputFormat = resources.GetString("txtCliTotalGlobal.OutputFormat");
            this.txtCliTotalGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtCliTotalGlobal.SummaryGroup = "groupHeaderCliente";
            this.txtCliTotalGlobal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCliTotalGlobal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCliTotalGlobal.Text = null;
            this.txtCliTotalGlobal.Top = 0.6850001F;
            this.txtCliTotalGlobal.Width = 1.040999F;
            // 
            // txtRegistrosCli
            // 
            this.txtRegistrosCli.CanShrink = true;
            this.txtRegistrosCli.DataField = "IdDetalle";
            this.txtRegistrosCli.DistinctField = "IdDetalle";
            this.txtRegistrosCli.Height = 0.12F;
            this.txtRegistrosCli.Left = 3.667F;
            this.txtRegistrosCli.Name = "txtRegistrosCli";
            this.txtRegistrosCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosCli.SummaryGroup = "groupHeaderCliente";
            this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosCli.Text = null;
            this.txtRegistrosCli.Top = 0F;
            this.txtRegistrosCli.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalCli
            // 
            this.txtSubTotalGlobalCli.CanShrink = true;
            this.txtSubTotalGlobalCli.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalCli.Height = 0.12F;
            this.txtSubTotalGlobalCli.Left = 6.463999F;
            this.txtSubTotalGlobalCli.Name = "txtSubTotalGlobalCli";
            this.txtSubTotalGlobalCli.OutputFormat = resources.GetString("txtSubTotalGlobalCli.OutputFormat");
            this.txtSubTotalGlobalCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtSubTotalGlobalCli.SummaryGroup = "groupHeaderCliente";
            this.txtSubTotalGlobalCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSubTotalGlobalCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubTotalGlobalCli.Text = null;
            this.txtSubTotalGlobalCli.Top = 2.980232E-08F;
            this.txtSubTotalGlobalCli.Width = 1.040999F;
            // 
            // lblCliDescGlobal
            // 
            this.lblCliDescGlobal.CanShrink = true;
            this.lblCliDescGlobal.Height = 0.12F;
            this.lblCliDescGlobal.Left = 3.448F;
            this.lblCliDescGlobal.Name = "lblCliDescGlobal";
            this.lblCliDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.lblCliDescGlobal.Text = "Descuento Global:";
            this.lblCliDescGlobal.Top = 0.11F;
            this.lblCliDescGlobal.Width = 1.326F;
            // 
            // txtCliDescGlobal
            // 
            this.txtCliDescGlobal.CanShrink = true;
            this.txtCliDescGlobal.Height = 0.12F;
            this.txtCliDescGlobal.Left = 6.636999F;
            this.txtCliDescGlobal.Name = "txtCliDescGlobal";
            this.txtCliDescGlobal.OutputFormat = resources.GetString("txtCliDescGlobal.OutputFormat");
            this.txtCliDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo" +
                "-char-set: 1";
            this.txtCliDescGlobal.Text = null;
            this.txtCliDescGlobal.Top = 0.11F;
            this.txtCliDescGlobal.Width = 0.8739985F;
            // 
            // textBox87
            // 
            this.textBox87.CanShrink = true;
            this.textBox87.Height = 0.12F;
            this.textBox87.Left = 4.216F;
            this.textBox87.Name = "textBox87";
            this.textBox87.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox87.Text = "Subtotal:";
            this.textBox87.Top = 0F;
            this.textBox87.Width = 0.553F;
            // 
            // lblCliExento
            // 
            this.lblCliExento.CanShrink = true;
            this.lblCliExento.Height = 0.12F;
            this.lblCliExento.Left = 0F;
            this.lblCliExento.Name = "lblCliExento";
            this.lblCliExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblCliExento.Text = "Subtotal Exento IVA:";
            this.lblCliExento.Top = 0.8060001F;
            this.lblCliExento.Visible = false;
            this.lblCliExento.Width = 1.198F;
            // 
            // txtCliExento
            // 
            this.txtCliExento.CanShrink = true;
            this.txtCliExento.Height = 0.12F;
            this.txtCliExento.Left = 1.206F;
            this.txtCliExento.Name = "txtCliExento";
            this.txtCliExento.OutputFormat = resources.GetString("txtCliExento.OutputFormat");
            this.txtCliExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliExento.Text = null;
            this.txtCliExento.Top = 0.807F;
            this.txtCliExento.Width = 1.02F;
            // 
            // txtCliTasa0
            // 
            this.txtCliTasa0.CanShrink = true;
            this.txtCliTasa0.Height = 0.12F;
            this.txtCliTasa0.Left = 3.466F;
            this.txtCliTasa0.Name = "txtCliTasa0";
            this.txtCliTasa0.OutputFormat = resources.GetString("txtCliTasa0.OutputFormat");
            this.txtCliTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliTasa0.Text = null;
            this.txtCliTasa0.Top = 0.804F;
            this.txtCliTasa0.Width = 1.02F;
            // 
            // txtCliGravado
            // 
            this.txtCliGravado.CanShrink = true;
            this.txtCliGravado.Height = 0.12F;
            this.txtCliGravado.Left = 5.781F;
            this.txtCliGravado.Name = "txtCliGravado";
            this.txtCliGravado.OutputFormat = resources.GetString("txtCliGravado.OutputFormat");
            this.txtCliGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliGravado.Text = null;
            this.txtCliGravado.Top = 0.804F;
            this.txtCliGravado.Width = 1.02F;
            // 
            // lblCliIEPSesp
            // 
            this.lblCliIEPSesp.CanShrink = true;
            this.lblCliIEPSesp.Height = 0.12F;
            this.lblCliIEPSesp.Left = 6.834F;
            this.lblCliIEPSesp.Name = "lblCliIEPSesp";
            this.lblCliIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblCliIEPSesp.Text = "IEPS:";
            this.lblCliIEPSesp.Top = 0.804F;
            this.lblCliIEPSesp.Width = 0.32F;
            // 
            // txtCliIEPSesp
            // 
            this.txtCliIEPSesp.CanShrink = true;
            this.txtCliIEPSesp.Height = 0.12F;
            this.txtCliIEPSesp.Left = 7.169F;
            this.txtCliIEPSesp.Name = "txtCliIEPSesp";
            this.txtCliIEPSesp.OutputFormat = resources.GetString("txtCliIEPSesp.OutputFormat");
            this.txtCliIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCliIEPSesp.Text = null;
            this.txtCliIEPSesp.Top = 0.8060001F;
            this.txtCliIEPSesp.Width = 1.02F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.12F;
            this.textBox83.Left = 1.841F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox83.Text = "Comprobantes:";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 0.7869999F;
            // 
            // txtComprobantesCli
            // 
            this.txtComprobantesCli.CanShrink = true;
            this.txtComprobantesCli.DataField = "IdVenta";
            this.txtComprobantesCli.DistinctField = "IdVenta";
            this.txtComprobantesCli.Height = 0.12F;
            this.txtComprobantesCli.Left = 2.644F;
            this.txtComprobantesCli.Name = "txtComprobantesCli";
            this.txtComprobantesCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
            this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesCli.Text = null;
            this.txtComprobantesCli.Top = 0F;
            this.txtComprobantesCli.Width = 0.403F;
            // 
            // txtCantidadCli
            // 
            this.txtCantidadCli.CanShrink = true;
            this.txtCantidadCli.DataField = "VentaDetalleCantidad1";
            this.txtCantidadCli.Height = 0.12F;
            this.txtCantidadCli.Left = 4.875F;
            this.txtCantidadCli.MultiLine = false;
            this.txtCantidadCli.Name = "txtCantidadCli";
            this.txtCantidadCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadCli.SummaryGroup = "groupHeaderCliente";
            this.txtCantidadCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadCli.Text = "123456789012";
            this.txtCantidadCli.Top = 0F;
            this.txtCantidadCli.Width = 0.728F;
            // 
            // lblCliTasa0
            // 
            this.lblCliTasa0.CanShrink = true;
            this.lblCliTasa0.Height = 0.12F;
            this.lblCliTasa0.Left = 2.258F;
            this.lblCliTasa0.Name = "lblCliTasa0";
            this.lblCliTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblCliTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblCliTasa0.Top = 0.804F;
            this.lblCliTasa0.Visible = false;
            this.lblCliTasa0.Width = 1.2F;
            // 
            // lblCliGravadoIVA
            // 
            this.lblCliGravadoIVA.CanShrink = true;
            this.lblCliGravadoIVA.Height = 0.12F;
            this.lblCliGravadoIVA.Left = 4.525F;
            this.lblCliGravadoIVA.Name = "lblCliGravadoIVA";
            this.lblCliGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblCliGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblCliGravadoIVA.Top = 0.804F;
            this.lblCliGravadoIVA.Visible = false;
            this.lblCliGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorCli
            // 
            this.txtTotVendedorCli.CanShrink = true;
            this.txtTotVendedorCli.Height = 0.12F;
            this.txtTotVendedorCli.Left = 7.645F;
            this.txtTotVendedorCli.MultiLine = false;
            this.txtTotVendedorCli.Name = "txtTotVendedorCli";
            this.txtTotVendedorCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotVendedorCli.Text = null;
            this.txtTotVendedorCli.Top = 0F;
            this.txtTotVendedorCli.Width = 1.059001F;
            // 
            // txtTotTrabajadorCli
            // 
            this.txtTotTrabajadorCli.CanShrink = true;
            this.txtTotTrabajadorCli.Height = 0.12F;
            this.txtTotTrabajadorCli.Left = 8.975F;
            this.txtTotTrabajadorCli.MultiLine = false;
            this.txtTotTrabajadorCli.Name = "txtTotTrabajadorCli";
            this.txtTotTrabajadorCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotTrabajadorCli.Text = null;
            this.txtTotTrabajadorCli.Top = 0F;
            this.txtTotTrabajadorCli.Width = 1.095F;
            // 
            // txtPorcVendedorCli
            // 
            this.txtPorcVendedorCli.CanShrink = true;
            this.txtPorcVendedorCli.Height = 0.12F;
            this.txtPorcVendedorCli.Left = 8.704F;
            this.txtPorcVendedorCli.MultiLine = false;
            this.txtPorcVendedorCli.Name = "txtPorcVendedorCli";
            this.txtPorcVendedorCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcVendedorCli.Text = null;
            this.txtPorcVendedorCli.Top = 0F;
            this.txtPorcVendedorCli.Width = 0.27F;
            // 
            // txtPorcTrabajadorCli
            // 
            this.txtPorcTrabajadorCli.CanShrink = true;
            this.txtPorcTrabajadorCli.Height = 0.12F;
            this.txtPorcTrabajadorCli.Left = 10.07F;
            this.txtPorcTrabajadorCli.MultiLine = false;
            this.txtPorcTrabajadorCli.Name = "txtPorcTrabajadorCli";
            this.txtPorcTrabajadorCli.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcTrabajadorCli.Text = null;
            this.txtPorcTrabajadorCli.Top = 0F;
            this.txtPorcTrabajadorCli.Width = 0.27F;
            // 
            // groupHeaderVendedor
            // 
            this.groupHeaderVendedor.Height = 0F;
            this.groupHeaderVendedor.Name = "groupHeaderVendedor";
            this.groupHeaderVendedor.Visible = false;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox201,
            this.txtVenIVA,
            this.lblVenIVA,
            this.txtVenIEPS,
            this.txtVenISRRet,
            this.lblVenIEPS,
            this.lblVenISRRet,
            this.txtVenIVARet,
            this.lblVenIVARet,
            this.textBox227,
            this.lblVenTotalGlobal,
            this.txtVenTotalGlobal,
            this.txtRegistrosVen,
            this.txtSubTotalGlobalVen,
            this.textBox70,
            this.lblVenDescGlobal,
            this.txtVenDescGlobal,
            this.lblVenExento,
            this.txtVenExento,
            this.txtVenTasa0,
            this.txtVenGravado,
            this.lblVenIEPSesp,
            this.txtVenIEPSesp,
            this.textBox81,
            this.txtComprobantesVen,
            this.txtCantidadVen,
            this.lblVenTasa0,
            this.lblVenGravadoIVA,
            this.txtTotVendedorVen,
            this.txtTotTrabajadorVen,
            this.txtPorcVendedorVen,
            this.txtPorcTrabajadorVen});
            this.groupFooterVendedor.Height = 0.98125F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            // 
            // textBox201
            // 
            this.textBox201.CanShrink = true;
            this.textBox201.Height = 0.12F;
            this.textBox201.Left = 0.7590001F;
            this.textBox201.Name = "textBox201";
        }
    }
}
