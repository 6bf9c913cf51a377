namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptVerificadorDocumentosCompras.
	/// </summary>
	partial class rptVerificadorDocumentosCompras
	{
		private void InitializeComponentPart8()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosCompras));
			// 
			// textBox163
			// 
			this.textBox163.Height = 0.14F;
			this.textBox163.Left = 6.834F;
			this.textBox163.Name = "textBox163";
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox163.Text = "IEPS:";
			this.textBox163.Top = 1.024F;
			this.textBox163.Visible = false;
			this.textBox163.Width = 0.31F;
			// 
			// textBox164
			// 
			this.textBox164.CanShrink = true;
			this.textBox164.Height = 0.14F;
			this.textBox164.Left = 7.169F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox164.Text = null;
			this.textBox164.Top = 1.024F;
			this.textBox164.Visible = false;
			this.textBox164.Width = 1.02F;
			// 
			// textBox165
			// 
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "Sucursal.Clave";
			this.textBox165.Height = 0.14F;
			this.textBox165.Left = 0.278F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.223F;
			// 
			// textBox166
			// 
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "Empresa.Clave";
			this.textBox166.Height = 0.14F;
			this.textBox166.Left = 0F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox166.Text = "123";
			this.textBox166.Top = 0F;
			this.textBox166.Width = 0.263F;
			// 
			// textBox167
			// 
			this.textBox167.CanShrink = true;
			this.textBox167.Height = 0.14F;
			this.textBox167.Left = 2.001F;
			this.textBox167.Name = "textBox167";
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox167.Text = "Comprobantes:";
			this.textBox167.Top = 0F;
			this.textBox167.Width = 0.869F;
			// 
			// textBox168
			// 
			this.textBox168.CanShrink = true;
			this.textBox168.DataField = "IdCompra";
			this.textBox168.DistinctField = "IdCompra";
			this.textBox168.Height = 0.14F;
			this.textBox168.Left = 2.874F;
			this.textBox168.Name = "textBox168";
			this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox168.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox168.SummaryGroup = "groupVehiculo";
			this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox168.Text = null;
			this.textBox168.Top = 0F;
			this.textBox168.Width = 0.2730001F;
			// 
			// textBox169
			// 
			this.textBox169.CanShrink = true;
			this.textBox169.DataField = "CompraDetalleCantidad1";
			this.textBox169.Height = 0.14F;
			this.textBox169.Left = 5.139F;
			this.textBox169.MultiLine = false;
			this.textBox169.Name = "textBox169";
			this.textBox169.OutputFormat = resources.GetString("textBox169.OutputFormat");
			this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox169.SummaryGroup = "groupVehiculo";
			this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox169.Text = "123456789012";
			this.textBox169.Top = 0F;
			this.textBox169.Width = 0.6989998F;
			// 
			// textBox170
			// 
			this.textBox170.CanShrink = true;
			this.textBox170.Height = 0.14F;
			this.textBox170.Left = 2.258F;
			this.textBox170.Name = "textBox170";
			this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox170.Text = "Subtotal Tasa 0 IVA:";
			this.textBox170.Top = 1.024F;
			this.textBox170.Visible = false;
			this.textBox170.Width = 1.12F;
			// 
			// textBox171
			// 
			this.textBox171.CanShrink = true;
			this.textBox171.Height = 0.14F;
			this.textBox171.Left = 4.503F;
			this.textBox171.Name = "textBox171";
			this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox171.Text = "Subtotal Gravado IVA:";
			this.textBox171.Top = 1.024F;
			this.textBox171.Visible = false;
			this.textBox171.Width = 1.335F;
			// 
			// textBox172
			// 
			this.textBox172.CanGrow = false;
			this.textBox172.DataField = ".";
			this.textBox172.Height = 0.14F;
			this.textBox172.Left = 7.958F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
			this.textBox172.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox172.Text = null;
			this.textBox172.Top = 0F;
			this.textBox172.Width = 0.08300035F;
			// 
			// textBox173
			// 
			this.textBox173.CanGrow = false;
			this.textBox173.DataField = ".";
			this.textBox173.Height = 0.14F;
			this.textBox173.Left = 7.958F;
			this.textBox173.Name = "textBox173";
			this.textBox173.OutputFormat = resources.GetString("textBox173.OutputFormat");
			this.textBox173.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox173.Text = null;
			this.textBox173.Top = 0.143F;
			this.textBox173.Width = 0.08300035F;
			// 
			// textBox174
			// 
			this.textBox174.CanGrow = false;
			this.textBox174.DataField = ".";
			this.textBox174.Height = 0.14F;
			this.textBox174.Left = 7.958F;
			this.textBox174.Name = "textBox174";
			this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
			this.textBox174.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox174.Text = null;
			this.textBox174.Top = 0.29F;
			this.textBox174.Width = 0.08300035F;
			// 
			// textBox175
			// 
			this.textBox175.CanGrow = false;
			this.textBox175.DataField = ".";
			this.textBox175.Height = 0.14F;
			this.textBox175.Left = 7.958F;
			this.textBox175.Name = "textBox175";
			this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
			this.textBox175.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox175.Text = null;
			this.textBox175.Top = 0.434F;
			this.textBox175.Width = 0.08300035F;
			// 
			// textBox176
			// 
			this.textBox176.CanGrow = false;
			this.textBox176.DataField = ".";
			this.textBox176.Height = 0.14F;
			this.textBox176.Left = 7.958F;
			this.textBox176.Name = "textBox176";
			this.textBox176.OutputFormat = resources.GetString("textBox176.OutputFormat");
			this.textBox176.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox176.Text = null;
			this.textBox176.Top = 0.582F;
			this.textBox176.Width = 0.08300035F;
			// 
			// textBox177
			// 
			this.textBox177.CanGrow = false;
			this.textBox177.DataField = ".";
			this.textBox177.Height = 0.14F;
			this.textBox177.Left = 7.958F;
			this.textBox177.Name = "textBox177";
			this.textBox177.OutputFormat = resources.GetString("textBox177.OutputFormat");
			this.textBox177.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox177.Text = null;
			this.textBox177.Top = 0.724F;
			this.textBox177.Width = 0.08300035F;
			// 
			// textBox178
			// 
			this.textBox178.CanGrow = false;
			this.textBox178.DataField = ".";
			this.textBox178.Height = 0.14F;
			this.textBox178.Left = 7.958F;
			this.textBox178.Name = "textBox178";
			this.textBox178.OutputFormat = resources.GetString("textBox178.OutputFormat");
			this.textBox178.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox178.Text = null;
			this.textBox178.Top = 0.8740001F;
			this.textBox178.Width = 0.08300035F;
			// 
			// textBox179
			// 
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "TotalKilos";
			this.textBox179.Height = 0.13F;
			this.textBox179.Left = 2.001F;
			this.textBox179.MultiLine = false;
			this.textBox179.Name = "textBox179";
			this.textBox179.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ve" +
    "rtical-align: middle; ddo-char-set: 1";
			this.textBox179.SummaryGroup = "groupVehiculo";
			this.textBox179.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox179.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox179.Text = "123456789012";
			this.textBox179.Top = 0.304F;
			this.textBox179.Width = 0.869F;
			// 
			// textBox180
			// 
			this.textBox180.CanShrink = true;
			this.textBox180.Height = 0.14F;
			this.textBox180.Left = 1.318F;
			this.textBox180.Name = "textBox180";
			this.textBox180.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox180.Text = "Total Kilos:";
			this.textBox180.Top = 0.304F;
			this.textBox180.Width = 0.6580001F;
			// 
			// rptVerificadorDocumentosCompras
			// 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.2F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupVehiculo);
            this.Sections.Add(this.groupHeaderFecha);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderComprador);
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
            this.Sections.Add(this.groupFooterComprador);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterFecha);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData +=new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox187)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox185)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox186)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtheader1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox184)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox312)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox311)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComIEPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComISRRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComIVARet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComTotalGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComDescGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComExento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComGravado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComIEPSesp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComTasa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComGravadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox141)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox142)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox143)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox144)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox147)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox153)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox154)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox157)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox159)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox160)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox161)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox162)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox165)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox172)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox174)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox175)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox176)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox177)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox178)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox179)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#region ActiveReport Designer generated code

        DataDynamics.ActiveReports.TextBox textBox163;
        DataDynamics.ActiveReports.TextBox textBox164;
        DataDynamics.ActiveReports.TextBox textBox165;
        DataDynamics.ActiveReports.TextBox textBox166;
        DataDynamics.ActiveReports.TextBox textBox167;
        DataDynamics.ActiveReports.TextBox textBox168;
        DataDynamics.ActiveReports.TextBox textBox169;
        DataDynamics.ActiveReports.TextBox textBox170;
        DataDynamics.ActiveReports.TextBox textBox171;
        DataDynamics.ActiveReports.TextBox textBox172;
        DataDynamics.ActiveReports.TextBox textBox173;
        DataDynamics.ActiveReports.TextBox textBox174;
        DataDynamics.ActiveReports.TextBox textBox175;
        DataDynamics.ActiveReports.TextBox textBox176;
        DataDynamics.ActiveReports.TextBox textBox177;
        DataDynamics.ActiveReports.TextBox textBox178;
		DataDynamics.ActiveReports.TextBox textBox179;
		DataDynamics.ActiveReports.TextBox textBox180;
		#endregion
	}
}
