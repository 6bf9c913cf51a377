namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport {
        private void InitializeComponentPart7() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
            this.txtRegistrosFol.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtRegistrosFol.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtRegistrosFol.Text = null;
            this.txtRegistrosFol.Top = 0F;
            this.txtRegistrosFol.Width = 0.3860002F;
            // 
            // txtSubTotalGlobalFol
            // 
            this.txtSubTotalGlobalFol.CanShrink = true;
            this.txtSubTotalGlobalFol.DataField = "VentadetalleSubtotal";
            this.txtSubTotalGlobalFol.Height = 0.12F;
            this.txtSubTotalGlobalFol.Left = 6.466F;
            this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
            this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
            this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
            this.txtSubTotalGlobalFol.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtSubTotalGlobalFol.Text = null;
            this.txtSubTotalGlobalFol.Top = 0F;
            this.txtSubTotalGlobalFol.Width = 1.02F;
            // 
            // lblFolDescGlobal
            // 
            this.lblFolDescGlobal.CanShrink = true;
            this.lblFolDescGlobal.Height = 0.12F;
            this.lblFolDescGlobal.Left = 3.447F;
            this.lblFolDescGlobal.Name = "lblFolDescGlobal";
            this.lblFolDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.lblFolDescGlobal.Text = "Descuento Global:";
            this.lblFolDescGlobal.Top = 0.117F;
            this.lblFolDescGlobal.Width = 1.326F;
            // 
            // txtFolDescGlobal
            // 
            this.txtFolDescGlobal.CanShrink = true;
            this.txtFolDescGlobal.Height = 0.12F;
            this.txtFolDescGlobal.Left = 6.614002F;
            this.txtFolDescGlobal.Name = "txtFolDescGlobal";
            this.txtFolDescGlobal.OutputFormat = resources.GetString("txtFolDescGlobal.OutputFormat");
            this.txtFolDescGlobal.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolDescGlobal.Text = null;
            this.txtFolDescGlobal.Top = 0.11F;
            this.txtFolDescGlobal.Width = 0.8740001F;
            // 
            // textBox139
            // 
            this.textBox139.CanShrink = true;
            this.textBox139.Height = 0.12F;
            this.textBox139.Left = 4.215988F;
            this.textBox139.Name = "textBox139";
            this.textBox139.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.textBox139.Text = "Subtotal:";
            this.textBox139.Top = 0F;
            this.textBox139.Width = 0.553F;
            // 
            // lblFolExento
            // 
            this.lblFolExento.CanShrink = true;
            this.lblFolExento.Height = 0.12F;
            this.lblFolExento.Left = 0F;
            this.lblFolExento.Name = "lblFolExento";
            this.lblFolExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.lblFolExento.Text = "Subtotal Exento IVA:";
            this.lblFolExento.Top = 0.8060001F;
            this.lblFolExento.Visible = false;
            this.lblFolExento.Width = 1.198F;
            // 
            // txtFolExento
            // 
            this.txtFolExento.CanShrink = true;
            this.txtFolExento.Height = 0.12F;
            this.txtFolExento.Left = 1.206F;
            this.txtFolExento.Name = "txtFolExento";
            this.txtFolExento.OutputFormat = resources.GetString("txtFolExento.OutputFormat");
            this.txtFolExento.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolExento.Text = "12345678901234567";
            this.txtFolExento.Top = 0.8040001F;
            this.txtFolExento.Visible = false;
            this.txtFolExento.Width = 1.02F;
            // 
            // txtFolTasa0
            // 
            this.txtFolTasa0.CanShrink = true;
            this.txtFolTasa0.Height = 0.12F;
            this.txtFolTasa0.Left = 3.466F;
            this.txtFolTasa0.Name = "txtFolTasa0";
            this.txtFolTasa0.OutputFormat = resources.GetString("txtFolTasa0.OutputFormat");
            this.txtFolTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolTasa0.Text = null;
            this.txtFolTasa0.Top = 0.8040001F;
            this.txtFolTasa0.Visible = false;
            this.txtFolTasa0.Width = 1.02F;
            // 
            // txtFolGravado
            // 
            this.txtFolGravado.CanShrink = true;
            this.txtFolGravado.Height = 0.12F;
            this.txtFolGravado.Left = 5.781F;
            this.txtFolGravado.Name = "txtFolGravado";
            this.txtFolGravado.OutputFormat = resources.GetString("txtFolGravado.OutputFormat");
            this.txtFolGravado.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolGravado.Text = null;
            this.txtFolGravado.Top = 0.8040001F;
            this.txtFolGravado.Visible = false;
            this.txtFolGravado.Width = 1.02F;
            // 
            // lblFolIEPSesp
            // 
            this.lblFolIEPSesp.CanShrink = true;
            this.lblFolIEPSesp.Height = 0.12F;
            this.lblFolIEPSesp.Left = 6.834F;
            this.lblFolIEPSesp.Name = "lblFolIEPSesp";
            this.lblFolIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolIEPSesp.Text = "IEPS:";
            this.lblFolIEPSesp.Top = 0.8040001F;
            this.lblFolIEPSesp.Visible = false;
            this.lblFolIEPSesp.Width = 0.32F;
            // 
            // txtFolIEPSesp
            // 
            this.txtFolIEPSesp.CanShrink = true;
            this.txtFolIEPSesp.Height = 0.12F;
            this.txtFolIEPSesp.Left = 7.169F;
            this.txtFolIEPSesp.Name = "txtFolIEPSesp";
            this.txtFolIEPSesp.OutputFormat = resources.GetString("txtFolIEPSesp.OutputFormat");
            this.txtFolIEPSesp.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtFolIEPSesp.Text = null;
            this.txtFolIEPSesp.Top = 0.8060001F;
            this.txtFolIEPSesp.Visible = false;
            this.txtFolIEPSesp.Width = 1.02F;
            // 
            // textBox148
            // 
            this.textBox148.CanShrink = true;
            this.textBox148.DataField = "Empresa.Clave";
            this.textBox148.Height = 0.12F;
            this.textBox148.Left = 0F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox148.Text = "123";
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.233F;
            // 
            // txtCantidadFol
            // 
            this.txtCantidadFol.CanShrink = true;
            this.txtCantidadFol.DataField = "VentaDetalleCantidad1";
            this.txtCantidadFol.Height = 0.12F;
            this.txtCantidadFol.Left = 4.875F;
            this.txtCantidadFol.MultiLine = false;
            this.txtCantidadFol.Name = "txtCantidadFol";
            this.txtCantidadFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
            this.txtCantidadFol.SummaryRunning = ((DataDynamics.ActiveReports.SummaryRunning)(DataDynamics.ActiveReports.SummaryRunning.Group));
            this.txtCantidadFol.SummaryType = ((DataDynamics.ActiveReports.SummaryType)(DataDynamics.ActiveReports.SummaryType.SubTotal));
            this.txtCantidadFol.Text = "123456789012";
            this.txtCantidadFol.Top = 0F;
            this.txtCantidadFol.Width = 0.728F;
            // 
            // lblFolTasa0
            // 
            this.lblFolTasa0.CanShrink = true;
            this.lblFolTasa0.Height = 0.12F;
            this.lblFolTasa0.Left = 2.258F;
            this.lblFolTasa0.Name = "lblFolTasa0";
            this.lblFolTasa0.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolTasa0.Text = "Subtotal Tasa 0 IVA:";
            this.lblFolTasa0.Top = 0.8040001F;
            this.lblFolTasa0.Visible = false;
            this.lblFolTasa0.Width = 1.2F;
            // 
            // lblFolGravadoIVA
            // 
            this.lblFolGravadoIVA.CanShrink = true;
            this.lblFolGravadoIVA.Height = 0.12F;
            this.lblFolGravadoIVA.Left = 4.525002F;
            this.lblFolGravadoIVA.Name = "lblFolGravadoIVA";
            this.lblFolGravadoIVA.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.lblFolGravadoIVA.Text = "Subtotal Gravado IVA:";
            this.lblFolGravadoIVA.Top = 0.8040001F;
            this.lblFolGravadoIVA.Visible = false;
            this.lblFolGravadoIVA.Width = 1.253F;
            // 
            // txtTotVendedorFol
            // 
            this.txtTotVendedorFol.CanShrink = true;
            this.txtTotVendedorFol.Height = 0.12F;
            this.txtTotVendedorFol.Left = 7.645F;
            this.txtTotVendedorFol.MultiLine = false;
            this.txtTotVendedorFol.Name = "txtTotVendedorFol";
            this.txtTotVendedorFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotVendedorFol.Text = null;
            this.txtTotVendedorFol.Top = 0F;
            this.txtTotVendedorFol.Width = 1.059001F;
            // 
            // txtTotTrabajadorFol
            // 
            this.txtTotTrabajadorFol.CanShrink = true;
            this.txtTotTrabajadorFol.Height = 0.12F;
            this.txtTotTrabajadorFol.Left = 8.975F;
            this.txtTotTrabajadorFol.MultiLine = false;
            this.txtTotTrabajadorFol.Name = "txtTotTrabajadorFol";
            this.txtTotTrabajadorFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtTotTrabajadorFol.Text = null;
            this.txtTotTrabajadorFol.Top = 0F;
            this.txtTotTrabajadorFol.Width = 1.095F;
            // 
            // txtPorcVendedorFol
            // 
            this.txtPorcVendedorFol.CanShrink = true;
            this.txtPorcVendedorFol.Height = 0.12F;
            this.txtPorcVendedorFol.Left = 8.704F;
            this.txtPorcVendedorFol.MultiLine = false;
            this.txtPorcVendedorFol.Name = "txtPorcVendedorFol";
            this.txtPorcVendedorFol.OutputFormat = resources.GetString("txtPorcVendedorFol.OutputFormat");
            this.txtPorcVendedorFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcVendedorFol.Text = null;
            this.txtPorcVendedorFol.Top = 0F;
            this.txtPorcVendedorFol.Width = 0.27F;
            // 
            // txtPorcTrabajadorFol
            // 
            this.txtPorcTrabajadorFol.CanShrink = true;
            this.txtPorcTrabajadorFol.Height = 0.12F;
            this.txtPorcTrabajadorFol.Left = 10.07F;
            this.txtPorcTrabajadorFol.MultiLine = false;
            this.txtPorcTrabajadorFol.Name = "txtPorcTrabajadorFol";
            this.txtPorcTrabajadorFol.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtPorcTrabajadorFol.Text = null;
            this.txtPorcTrabajadorFol.Top = 0F;
            this.txtPorcTrabajadorFol.Width = 0.27F;
            // 
            // groupHeaderSerie
            // 
            this.groupHeaderSerie.Height = 0F;
            this.groupHeaderSerie.Name = "groupHeaderSerie";
            // 
            // groupFooterSerie
            // 
            this.groupFooterSerie.Height = 0F;
            this.groupFooterSerie.Name = "groupFooterSerie";
            // 
            // rptVerificadorDocumentosVentasComision
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 11.628F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderVendedor);
            this.Sections.Add(this.groupHeaderTrabajador);
            this.Sections.Add(this.groupHeaderArticulo);
            this.Sections.Add(this.groupHeaderDocumento);
            this.Sections.Add(this.groupHeaderSerie);
            this.Sections.Add(this.groupHeaderFolio);
            this.Sections.Add(this.groupFactura);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterFactura);
            this.Sections.Add(this.groupFooterFolio);
            this.Sections.Add(this.groupFooterSerie);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterArticulo);
            this.Sections.Add(this.groupFooterTrabajador);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
                        "-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorPorcDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorPorcDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtListaPrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbllistaPrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClaseInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGenIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGenGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorFec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCliIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCliGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox227)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVenIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVenGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGlobalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArtGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTraGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorTra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotVendedorFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotTrabajadorFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcVendedorFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcTrabajadorFol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
