/*
 * Lays out a report of order lines grouped by company, branch, series, folio and purchase account,
 * with per-group counts and subtotals.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    public partial class rptOrdenesCompraPendientesdeSurtir : ActiveReport {
        /// <summary>
        /// Wires section Format, FetchData and DataInitialize handlers; footers use distinct counts
        /// of IdDetalle and IdCompra.
        /// </summary>
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptOrdenesCompraPendientesdeSurtir));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtArtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtArtCantidad1 = new DataDynamics.ActiveReports.TextBox();
			this.txtArtPrecioBase = new DataDynamics.ActiveReports.TextBox();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtIdDetalle = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOcu = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOcuAnt = new DataDynamics.ActiveReports.TextBox();
			this.txtContadorReg = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArticulo = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArtDescrip = new DataDynamics.ActiveReports.TextBox();
			this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
			this.lblPrecioBase = new DataDynamics.ActiveReports.TextBox();
			this.lblTotImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox158 = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.groupFactura = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHora = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterFactura = new DataDynamics.ActiveReports.GroupFooter();
			this.lblEtiquetaTotales = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox391 = new DataDynamics.ActiveReports.TextBox();
			this.textBox417 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox133 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox429 = new DataDynamics.ActiveReports.TextBox();
			this.textBox455 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox145 = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFec = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox107 = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesFec = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosProv = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalProv = new DataDynamics.ActiveReports.TextBox();
			this.textBox87 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadProv = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox97 = new DataDynamics.ActiveReports.TextBox();
			this.textBox146 = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalGlobalArt = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosArt = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalArt = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadArt = new DataDynamics.ActiveReports.TextBox();
			this.textBox67 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesArt = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox353 = new DataDynamics.ActiveReports.TextBox();
			this.textBox379 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderFolio = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFolio = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox130 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFol = new DataDynamics.ActiveReports.TextBox();
			this.txtSubTotalGlobalFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox139 = new DataDynamics.ActiveReports.TextBox();
			this.textBox148 = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidadFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSerie = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSerie = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderCuentaCompras = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuentaCompras = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIdDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOcu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOcuAnt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContadorReg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEtiquetaTotales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalGlobalArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArtClave,
            this.txtArtNombre,
            this.txtArtCantidad1,
            this.txtArtPrecioBase,
            this.txtImporte,
            this.txtIdDetalle,
            this.txtTotalOcu,
            this.txtTotalOcuAnt,
            this.txtContadorReg,
            this.textBox22,
            this.textBox6,
            this.textBox9});
			this.detail.Height = 0.1565F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtArtClave
			// 
			this.txtArtClave.CanShrink = true;
			this.txtArtClave.DataField = "ArticuloClave";
			this.txtArtClave.Height = 0.125F;
			this.txtArtClave.Left = 0.015F;
			this.txtArtClave.Name = "txtArtClave";
			this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
			this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtClave.Text = "05001001031";
			this.txtArtClave.Top = 0F;
			this.txtArtClave.Width = 0.858F;
			// 
			// txtArtNombre
			// 
			this.txtArtNombre.CanShrink = true;
			this.txtArtNombre.DataField = "ArticuloNombre";
			this.txtArtNombre.Height = 0.125F;
			this.txtArtNombre.Left = 0.8880001F;
			this.txtArtNombre.MultiLine = false;
			this.txtArtNombre.Name = "txtArtNombre";
			this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtNombre.Text = "1234567890123456789012345678901234567890";
			this.txtArtNombre.Top = 0F;
			this.txtArtNombre.Width = 2.921F;
			// 
			// txtArtCantidad1
			// 
			this.txtArtCantidad1.CanShrink = true;
			this.txtArtCantidad1.DataField = "=Cantidad+\" \"+UnidadMedida";
			this.txtArtCantidad1.Height = 0.125F;
			this.txtArtCantidad1.Left = 3.833F;
			this.txtArtCantidad1.MultiLine = false;
			this.txtArtCantidad1.Name = "txtArtCantidad1";
			this.txtArtCantidad1.OutputFormat = resources.GetString("txtArtCantidad1.OutputFormat");
			this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtCantidad1.Text = "123456789012";
			this.txtArtCantidad1.Top = 0F;
			this.txtArtCantidad1.Width = 0.8099998F;
			// 
			// txtArtPrecioBase
			// 
			this.txtArtPrecioBase.CanShrink = true;
			this.txtArtPrecioBase.DataField = "Precio";
			this.txtArtPrecioBase.Height = 0.125F;
			this.txtArtPrecioBase.Left = 5.563F;
			this.txtArtPrecioBase.Name = "txtArtPrecioBase";
			this.txtArtPrecioBase.OutputFormat = resources.GetString("txtArtPrecioBase.OutputFormat");
			this.txtArtPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtPrecioBase.Text = "1234567890";
			this.txtArtPrecioBase.Top = 0F;
			this.txtArtPrecioBase.Width = 0.74F;
			// 
			// txtImporte
			// 
			this.txtImporte.CanShrink = true;
			this.txtImporte.DataField = "Subtotal";
			this.txtImporte.Height = 0.125F;
			this.txtImporte.Left = 7.233F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtImporte.Text = "123456789012345";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 1.09F;
			// 
			// txtIdDetalle
			// 
			this.txtIdDetalle.Height = 0F;
			this.txtIdDetalle.Left = 0.356F;
			this.txtIdDetalle.Name = "txtIdDetalle";
			this.txtIdDetalle.Text = null;
			this.txtIdDetalle.Top = 0.469F;
			this.txtIdDetalle.Visible = false;
			this.txtIdDetalle.Width = 1F;
			// 
			// txtTotalOcu
			// 
			this.txtTotalOcu.Height = 0F;
			this.txtTotalOcu.Left = 1.356F;
			this.txtTotalOcu.Name = "txtTotalOcu";
			this.txtTotalOcu.Text = null;
			this.txtTotalOcu.Top = 0.469F;
			this.txtTotalOcu.Visible = false;
			this.txtTotalOcu.Width = 1F;
			// 
			// txtTotalOcuAnt
			// 
			this.txtTotalOcuAnt.Height = 0F;
			this.txtTotalOcuAnt.Left = 2.127F;
			this.txtTotalOcuAnt.Name = "txtTotalOcuAnt";
			this.txtTotalOcuAnt.Text = null;
			this.txtTotalOcuAnt.Top = 0.469F;
			this.txtTotalOcuAnt.Visible = false;
			this.txtTotalOcuAnt.Width = 1F;
			// 
			// txtContadorReg
			// 
			this.txtContadorReg.Height = 0F;
			this.txtContadorReg.Left = 2.127F;
			this.txtContadorReg.Name = "txtContadorReg";
			this.txtContadorReg.Text = null;
			this.txtContadorReg.Top = 0.5315F;
			this.txtContadorReg.Visible = false;
			this.txtContadorReg.Width = 1F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 6.323F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.textBox22.Text = "123456789012";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.89F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.125F;
			this.textBox6.Left = 4.663F;
			this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.textBox6.Text = "123456789012";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.88F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = ".";
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 8.314F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.08300035F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0.01041666F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblTitArticulo,
            this.lblTitArtDescrip,
            this.lblCantidad,
            this.lblPrecioBase,
            this.lblTotImporte,
            this.textBox2,
            this.textBox46,
            this.textBox1,
            this.textBox23,
            this.textBox7,
            this.textBox20,
            this.textBox21,
            this.textBox43});
			this.groupEncabezados.Height = 0.3425F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// lblEmpresa
			// 
			this.lblEmpresa.CanShrink = true;
			this.lblEmpresa.Height = 0.14F;
			this.lblEmpresa.Left = 0F;
			this.lblEmpresa.Name = "lblEmpresa";
			this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblEmpresa.Text = "Emp";
			this.lblEmpresa.Top = 0F;
			this.lblEmpresa.Width = 0.26F;
			// 
			// lblSucursal
			// 
			this.lblSucursal.CanShrink = true;
			this.lblSucursal.Height = 0.14F;
			this.lblSucursal.Left = 0.288F;
			this.lblSucursal.Name = "lblSucursal";
			this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblSucursal.Text = "Suc";
			this.lblSucursal.Top = 0F;
			this.lblSucursal.Width = 0.22F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.CanShrink = true;
			this.lblDocumento.Height = 0.14F;
			this.lblDocumento.Left = 0.541F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TCo";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.24F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.52F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4300001F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 2.33F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Proveedor";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.5420001F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.14F;
			this.lblClienteNombre.Left = 3.127F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "N o m b r e";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.742F;
			// 
			// lblTitArticulo
			// 
			this.lblTitArticulo.CanShrink = true;
			this.lblTitArticulo.Height = 0.14F;
			this.lblTitArticulo.Left = 0.24F;
			this.lblTitArticulo.Name = "lblTitArticulo";
			this.lblTitArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblTitArticulo.Text = "Artículo";
			this.lblTitArticulo.Top = 0.15F;
			this.lblTitArticulo.Width = 0.499F;
			// 
			// lblTitArtDescrip
			// 
			this.lblTitArtDescrip.CanShrink = true;
			this.lblTitArtDescrip.Height = 0.14F;
			this.lblTitArtDescrip.Left = 0.9020001F;
			this.lblTitArtDescrip.Name = "lblTitArtDescrip";
			this.lblTitArtDescrip.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblTitArtDescrip.Text = "Descripción";
			this.lblTitArtDescrip.Top = 0.15F;
			this.lblTitArtDescrip.Width = 2.256F;
			// 
			// lblCantidad
			// 
			this.lblCantidad.CanShrink = true;
			this.lblCantidad.Height = 0.14F;
			this.lblCantidad.Left = 3.793F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblCantidad.Text = "Cantidad UM";
			this.lblCantidad.Top = 0.15F;
			this.lblCantidad.Width = 0.8800006F;
			// 
			// lblPrecioBase
			// 
			this.lblPrecioBase.CanShrink = true;
			this.lblPrecioBase.Height = 0.14F;
			this.lblPrecioBase.Left = 5.603F;
			this.lblPrecioBase.Name = "lblPrecioBase";
			this.lblPrecioBase.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblPrecioBase.Text = "Precio ";
			this.lblPrecioBase.Top = 0.15F;
			this.lblPrecioBase.Width = 0.7000004F;
			// 
			// lblTotImporte
			// 
			this.lblTotImporte.CanShrink = true;
			this.lblTotImporte.Height = 0.14F;
			this.lblTotImporte.Left = 7.783F;
			this.lblTotImporte.Name = "lblTotImporte";
			this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblTotImporte.Text = "Importe";
			this.lblTotImporte.Top = 0.15F;
			this.lblTotImporte.Width = 0.5439999F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.9020001F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "SerieFolio";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.5860001F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 1.98F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = "Hora";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.3150001F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 6.373F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "CantPendUM";
			this.textBox1.Top = 0.15F;
			this.textBox1.Width = 0.872F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 7.332F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox23.Text = "Estado ";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.6510001F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 4.702F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox7.Text = "Cantidad Surt.";
			this.textBox7.Top = 0.15F;
			this.textBox7.Width = 0.8800007F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 6.258F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = "Aplicada en las E.C.";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 1.057F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 5.462F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Comp. Orig.";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.7860005F;
			// 
			// footerEncabezados
			// 
			this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtSubTotalGlobalGen,
            this.textBox158,
            this.textBox98,
            this.txtComprobantesGen,
            this.txtCantidadGen,
            this.textBox16});
			this.footerEncabezados.Height = 0.14F;
			this.footerEncabezados.Name = "footerEncabezados";
			this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.904F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox8.Text = "Total General.";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.9800001F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 2.77F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox37.Text = "Renglones:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.67F;
			// 
			// txtRegistrosGen
			// 
			this.txtRegistrosGen.CanShrink = true;
			this.txtRegistrosGen.DataField = "IdDetalle";
			this.txtRegistrosGen.DistinctField = "IdDetalle";
			this.txtRegistrosGen.Height = 0.12F;
			this.txtRegistrosGen.Left = 3.457F;
			this.txtRegistrosGen.Name = "txtRegistrosGen";
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
			this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosGen.Text = null;
			this.txtRegistrosGen.Top = 0F;
			this.txtRegistrosGen.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalGen
			// 
			this.txtSubTotalGlobalGen.CanShrink = true;
			this.txtSubTotalGlobalGen.DataField = "Subtotal";
			this.txtSubTotalGlobalGen.Height = 0.14F;
			this.txtSubTotalGlobalGen.Left = 7.233F;
			this.txtSubTotalGlobalGen.Name = "txtSubTotalGlobalGen";
			this.txtSubTotalGlobalGen.OutputFormat = resources.GetString("txtSubTotalGlobalGen.OutputFormat");
			this.txtSubTotalGlobalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtSubTotalGlobalGen.SummaryGroup = "groupEncabezados";
			this.txtSubTotalGlobalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalGen.Text = null;
			this.txtSubTotalGlobalGen.Top = 0F;
			this.txtSubTotalGlobalGen.Width = 1.09F;
			// 
			// textBox158
			// 
			this.textBox158.CanShrink = true;
			this.textBox158.Height = 0.14F;
			this.textBox158.Left = 6.595F;
			this.textBox158.Name = "textBox158";
			this.textBox158.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox158.Text = "Subtotal:";
			this.textBox158.Top = 0F;
			this.textBox158.Width = 0.6F;
			// 
			// textBox98
			// 
			this.textBox98.CanShrink = true;
			this.textBox98.Height = 0.14F;
			this.textBox98.Left = 1.931F;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox98.Text = "Comp.:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.4450002F;
			// 
			// txtComprobantesGen
			// 
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCompra";
			this.txtComprobantesGen.DistinctField = "IdCompra";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.404F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.3230001F;
			// 
			// txtCantidadGen
			// 
			this.txtCantidadGen.CanShrink = true;
			this.txtCantidadGen.DataField = "Cantidad";
			this.txtCantidadGen.Height = 0.14F;
			this.txtCantidadGen.Left = 3.833F;
			this.txtCantidadGen.MultiLine = false;
			this.txtCantidadGen.Name = "txtCantidadGen";
			this.txtCantidadGen.OutputFormat = resources.GetString("txtCantidadGen.OutputFormat");
			this.txtCantidadGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtCantidadGen.SummaryGroup = "groupEncabezados";
			this.txtCantidadGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadGen.Text = "123456789012";
			this.txtCantidadGen.Top = 0F;
			this.txtCantidadGen.Width = 0.8099998F;
			// 
			// textBox16
			// 
			this.textBox16.DataField = ".";
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 8.314F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.08300035F;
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
            this.textBox26,
            this.textBox17,
            this.textBox18,
            this.textBox44});
			this.groupFactura.Height = 0.2625F;
			this.groupFactura.Name = "groupFactura";
			this.groupFactura.Format += new System.EventHandler(this.groupFactura_Format);
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.CanShrink = true;
			this.txtEmpresa.DataField = "EmpresaClave";
			this.txtEmpresa.Height = 0.125F;
			this.txtEmpresa.Left = 0F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.txtEmpresa.Text = "123";
			this.txtEmpresa.Top = 0.128F;
			this.txtEmpresa.Width = 0.26F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.CanShrink = true;
			this.txtSucursal.DataField = "SucursalClave";
			this.txtSucursal.Height = 0.125F;
			this.txtSucursal.Left = 0.288F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.txtSucursal.Text = "123";
			this.txtSucursal.Top = 0.128F;
			this.txtSucursal.Width = 0.22F;
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "TipoComprobanteClave";
			this.txtNumeroDocumento.Height = 0.125F;
			this.txtNumeroDocumento.Left = 0.591F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.txtNumeroDocumento.Text = "12";
			this.txtNumeroDocumento.Top = 0.128F;
			this.txtNumeroDocumento.Width = 0.24F;
			// 
			// txtFecha
			// 
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "FechaEmision";
			this.txtFecha.Height = 0.125F;
			this.txtFecha.Left = 1.52F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.txtFecha.Text = "121220";
			this.txtFecha.Top = 0.128F;
			this.txtFecha.Width = 0.4300001F;
			// 
			// txtClienteClave
			// 
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "ProveedorClave";
			this.txtClienteClave.Height = 0.125F;
			this.txtClienteClave.Left = 2.33F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtClienteClave.Text = "1234567";
			this.txtClienteClave.Top = 0.128F;
			this.txtClienteClave.Width = 0.5570002F;
			// 
			// txtClienteNombre
			// 
			this.txtClienteNombre.CanShrink = true;
			this.txtClienteNombre.DataField = "ProveedorNombre";
			this.txtClienteNombre.Height = 0.125F;
			this.txtClienteNombre.Left = 2.96F;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtClienteNombre.Text = "123456789012345678901234567890123456789012345678901234567890";
			this.txtClienteNombre.Top = 0.128F;
			this.txtClienteNombre.Width = 2.482F;
			// 
			// txtHora
			// 
			this.txtHora.CanShrink = true;
			this.txtHora.DataField = "HoraEmision";
			this.txtHora.Height = 0.125F;
			this.txtHora.Left = 1.98F;
			this.txtHora.Name = "txtHora";
			this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
			this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtHora.Text = "08:30";
			this.txtHora.Top = 0.128F;
			this.txtHora.Width = 0.3150001F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "= Serie + Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.125F;
			this.txtSerieFolioEst.Left = 0.9020001F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.txtSerieFolioEst.Text = "1234567890c";
			this.txtSerieFolioEst.Top = 0.128F;
			this.txtSerieFolioEst.Width = 0.5860001F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.DataField = "EstatusNombre";
			this.textBox26.Height = 0.125F;
			this.textBox26.Left = 7.332F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox26.Text = "Sin Surtir";
			this.textBox26.Top = 0.128F;
			this.textBox26.Width = 0.6510006F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "AplicadaEnEC";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 6.258F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox17.Text = "123456789012345678901234567890123456789012345678901234567890";
			this.textBox17.Top = 0.128F;
			this.textBox17.Width = 1.057F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.DataField = "SerieFolioOrigen";
			this.textBox18.Height = 0.125F;
			this.textBox18.Left = 5.462F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox18.Text = "123456789012";
			this.textBox18.Top = 0.127F;
			this.textBox18.Width = 0.7860005F;
			// 
			// groupFooterFactura
			// 
			this.groupFooterFactura.CanShrink = true;
			this.groupFooterFactura.Height = 0F;
			this.groupFooterFactura.Name = "groupFooterFactura";
			this.groupFooterFactura.Visible = false;
			// 
			// lblEtiquetaTotales
			// 
			this.lblEtiquetaTotales.CanShrink = true;
			this.lblEtiquetaTotales.Height = 0.14F;
			this.lblEtiquetaTotales.Left = 0.904F;
			this.lblEtiquetaTotales.Name = "lblEtiquetaTotales";
			this.lblEtiquetaTotales.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblEtiquetaTotales.Text = "Total Folio.";
			this.lblEtiquetaTotales.Top = 0F;
			this.lblEtiquetaTotales.Visible = false;
			this.lblEtiquetaTotales.Width = 0.9800001F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "TipoComprobanteClave";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.591F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox3.Text = "12";
			this.textBox3.Top = 0F;
			this.textBox3.Visible = false;
			this.textBox3.Width = 0.24F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "SucursalClave";
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0.278F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox4.Text = "123";
			this.textBox4.Top = 0F;
			this.textBox4.Visible = false;
			this.textBox4.Width = 0.22F;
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
			this.groupSucursal.Height = 0.1383333F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Visible = false;
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 5.960464E-08F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox54.Text = "123";
			this.textBox54.Top = 0F;
			this.textBox54.Width = 0.26F;
			// 
			// txtHeaderSucursal
			// 
			this.txtHeaderSucursal.DataField = "SucursalClave";
			this.txtHeaderSucursal.Height = 0.14F;
			this.txtHeaderSucursal.Left = 0.288F;
			this.txtHeaderSucursal.Name = "txtHeaderSucursal";
			this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderSucursal.Text = "123";
			this.txtHeaderSucursal.Top = 0F;
			this.txtHeaderSucursal.Width = 0.22F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "SucursalNombre";
			this.textBox41.Height = 0.12F;
			this.textBox41.Left = 0.904F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 7.423001F;
			// 
			// footerSucursal
			// 
			this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox417,
            this.txtRegistrosSuc,
            this.txtSubTotalGlobalSuc,
            this.textBox133,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.txtCantidadSuc,
            this.textBox14});
			this.footerSucursal.Height = 0.14F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Visible = false;
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			// 
			// textBox391
			// 
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 0.904F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = 0F;
			this.textBox391.Width = 0.9800001F;
			// 
			// textBox417
			// 
			this.textBox417.CanShrink = true;
			this.textBox417.Height = 0.14F;
			this.textBox417.Left = 2.77F;
			this.textBox417.Name = "textBox417";
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox417.Text = "Renglones:";
			this.textBox417.Top = 0F;
			this.textBox417.Width = 0.67F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = 0.12F;
			this.txtRegistrosSuc.Left = 3.457F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalSuc
			// 
			this.txtSubTotalGlobalSuc.CanShrink = true;
			this.txtSubTotalGlobalSuc.DataField = "Subtotal";
			this.txtSubTotalGlobalSuc.Height = 0.14F;
			this.txtSubTotalGlobalSuc.Left = 7.233F;
			this.txtSubTotalGlobalSuc.Name = "txtSubTotalGlobalSuc";
			this.txtSubTotalGlobalSuc.OutputFormat = resources.GetString("txtSubTotalGlobalSuc.OutputFormat");
			this.txtSubTotalGlobalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalSuc.SummaryGroup = "groupSucursal";
			this.txtSubTotalGlobalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalSuc.Text = null;
			this.txtSubTotalGlobalSuc.Top = 0F;
			this.txtSubTotalGlobalSuc.Width = 1.09F;
			// 
			// textBox133
			// 
			this.textBox133.CanShrink = true;
			this.textBox133.Height = 0.14F;
			this.textBox133.Left = 6.595F;
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox133.Text = "Subtotal:";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.6F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Sucursal.Clave";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 0.278F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.22F;
			// 
			// textBox50
			// 
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.26F;
			// 
			// textBox93
			// 
			this.textBox93.CanShrink = true;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 1.931F;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox93.Text = "Comp.:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.4450002F;
			// 
			// txtComprobantesSuc
			// 
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdCompra";
			this.txtComprobantesSuc.DistinctField = "IdCompra";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.404F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.3230001F;
			// 
			// txtCantidadSuc
			// 
			this.txtCantidadSuc.CanShrink = true;
			this.txtCantidadSuc.DataField = "Cantidad";
			this.txtCantidadSuc.Height = 0.14F;
			this.txtCantidadSuc.Left = 3.833F;
			this.txtCantidadSuc.MultiLine = false;
			this.txtCantidadSuc.Name = "txtCantidadSuc";
			this.txtCantidadSuc.OutputFormat = resources.GetString("txtCantidadSuc.OutputFormat");
			this.txtCantidadSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadSuc.SummaryGroup = "groupSucursal";
			this.txtCantidadSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadSuc.Text = "123456789012";
			this.txtCantidadSuc.Top = 0F;
			this.txtCantidadSuc.Width = 0.8099998F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = ".";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 8.314F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.08300035F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.23F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 5.960464E-08F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0.096F;
			this.txtHeaderEmpresa.Width = 0.26F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = 0.12F;
			this.textBox40.Left = 0.904F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0.096F;
			this.textBox40.Width = 7.419F;
			// 
			// footerEmpresa
			// 
			this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.txtSubTotalGlobalEmp,
            this.textBox145,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.txtCantidadEmp,
            this.textBox15});
			this.footerEmpresa.Height = 0.14F;
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Visible = false;
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			// 
			// textBox429
			// 
			this.textBox429.CanShrink = true;
			this.textBox429.Height = 0.14F;
			this.textBox429.Left = 0.904F;
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = 0F;
			this.textBox429.Width = 0.9800001F;
			// 
			// textBox455
			// 
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 2.77F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox455.Text = "Renglones:";
			this.textBox455.Top = 0F;
			this.textBox455.Width = 0.67F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.12F;
			this.txtRegistrosEmp.Left = 3.457F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalEmp
			// 
			this.txtSubTotalGlobalEmp.CanShrink = true;
			this.txtSubTotalGlobalEmp.DataField = "Subtotal";
			this.txtSubTotalGlobalEmp.Height = 0.14F;
			this.txtSubTotalGlobalEmp.Left = 7.233F;
			this.txtSubTotalGlobalEmp.Name = "txtSubTotalGlobalEmp";
			this.txtSubTotalGlobalEmp.OutputFormat = resources.GetString("txtSubTotalGlobalEmp.OutputFormat");
			this.txtSubTotalGlobalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalEmp.SummaryGroup = "groupEmpresa";
			this.txtSubTotalGlobalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalEmp.Text = null;
			this.txtSubTotalGlobalEmp.Top = 0F;
			this.txtSubTotalGlobalEmp.Width = 1.09F;
			// 
			// textBox145
			// 
			this.textBox145.CanShrink = true;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 6.595F;
			this.textBox145.Name = "textBox145";
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox145.Text = "Subtotal:";
			this.textBox145.Top = 0F;
			this.textBox145.Width = 0.6F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.DataField = "Empresa.Clave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.26F;
			// 
			// textBox95
			// 
			this.textBox95.CanShrink = true;
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 1.931F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox95.Text = "Comp.:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.4450002F;
			// 
			// txtComprobantesEmp
			// 
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdCompra";
			this.txtComprobantesEmp.DistinctField = "IdCompra";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.404F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.3230001F;
			// 
			// txtCantidadEmp
			// 
			this.txtCantidadEmp.CanShrink = true;
			this.txtCantidadEmp.DataField = "Cantidad";
			this.txtCantidadEmp.Height = 0.14F;
			this.txtCantidadEmp.Left = 3.833F;
			this.txtCantidadEmp.MultiLine = false;
			this.txtCantidadEmp.Name = "txtCantidadEmp";
			this.txtCantidadEmp.OutputFormat = resources.GetString("txtCantidadEmp.OutputFormat");
			this.txtCantidadEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadEmp.SummaryGroup = "groupEmpresa";
			this.txtCantidadEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadEmp.Text = "123456789012";
			this.txtCantidadEmp.Top = 0F;
			this.txtCantidadEmp.Width = 0.8099998F;
			// 
			// textBox15
			// 
			this.textBox15.DataField = ".";
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 8.314F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.08300035F;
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
            this.textBox108,
            this.txtRegistrosFec,
            this.txtSubTotalGlobalFec,
            this.textBox107,
            this.textBox65,
            this.txtComprobantesFec,
            this.txtCantidadFec,
            this.textBox13});
			this.groupFooterFecha.Height = 0.14F;
			this.groupFooterFecha.Name = "groupFooterFecha";
			this.groupFooterFecha.Visible = false;
			this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
			// 
			// textBox74
			// 
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 0.904F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox74.Text = "Total Fecha.";
			this.textBox74.Top = 0F;
			this.textBox74.Width = 0.9800001F;
			// 
			// textBox108
			// 
			this.textBox108.CanShrink = true;
			this.textBox108.Height = 0.14F;
			this.textBox108.Left = 2.77F;
			this.textBox108.Name = "textBox108";
			this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox108.Text = "Renglones:";
			this.textBox108.Top = 0F;
			this.textBox108.Width = 0.67F;
			// 
			// txtRegistrosFec
			// 
			this.txtRegistrosFec.CanShrink = true;
			this.txtRegistrosFec.DataField = "IdDetalle";
			this.txtRegistrosFec.DistinctField = "IdDetalle";
			this.txtRegistrosFec.Height = 0.12F;
			this.txtRegistrosFec.Left = 3.457F;
			this.txtRegistrosFec.Name = "txtRegistrosFec";
			this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
			this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosFec.Text = null;
			this.txtRegistrosFec.Top = 0F;
			this.txtRegistrosFec.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalFec
			// 
			this.txtSubTotalGlobalFec.CanShrink = true;
			this.txtSubTotalGlobalFec.DataField = "Subtotal";
			this.txtSubTotalGlobalFec.Height = 0.14F;
			this.txtSubTotalGlobalFec.Left = 7.233F;
			this.txtSubTotalGlobalFec.Name = "txtSubTotalGlobalFec";
			this.txtSubTotalGlobalFec.OutputFormat = resources.GetString("txtSubTotalGlobalFec.OutputFormat");
			this.txtSubTotalGlobalFec.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalFec.SummaryGroup = "groupHeaderFecha";
			this.txtSubTotalGlobalFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalFec.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalFec.Text = null;
			this.txtSubTotalGlobalFec.Top = 0F;
			this.txtSubTotalGlobalFec.Width = 1.09F;
			// 
			// textBox107
			// 
			this.textBox107.CanShrink = true;
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 6.595F;
			this.textBox107.Name = "textBox107";
			this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox107.Text = "Subtotal:";
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.6F;
			// 
			// textBox65
			// 
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 1.931F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox65.Text = "Comp.:";
			this.textBox65.Top = 0F;
			this.textBox65.Width = 0.4450002F;
			// 
			// txtComprobantesFec
			// 
			this.txtComprobantesFec.CanShrink = true;
			this.txtComprobantesFec.DataField = "IdCompra";
			this.txtComprobantesFec.DistinctField = "IdCompra";
			this.txtComprobantesFec.Height = 0.14F;
			this.txtComprobantesFec.Left = 2.404F;
			this.txtComprobantesFec.Name = "txtComprobantesFec";
			this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
			this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesFec.Text = null;
			this.txtComprobantesFec.Top = 0F;
			this.txtComprobantesFec.Width = 0.3230001F;
			// 
			// txtCantidadFec
			// 
			this.txtCantidadFec.CanShrink = true;
			this.txtCantidadFec.DataField = "Cantidad";
			this.txtCantidadFec.Height = 0.14F;
			this.txtCantidadFec.Left = 3.833F;
			this.txtCantidadFec.MultiLine = false;
			this.txtCantidadFec.Name = "txtCantidadFec";
			this.txtCantidadFec.OutputFormat = resources.GetString("txtCantidadFec.OutputFormat");
			this.txtCantidadFec.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadFec.SummaryGroup = "groupHeaderFecha";
			this.txtCantidadFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFec.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadFec.Text = "123456789012";
			this.txtCantidadFec.Top = 0F;
			this.txtCantidadFec.Width = 0.8099998F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = ".";
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 8.314F;
			this.textBox13.Name = "textBox13";
			this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.08300035F;
			// 
			// groupHeaderProveedor
			// 
			this.groupHeaderProveedor.Height = 0F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			this.groupHeaderProveedor.Visible = false;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox189,
            this.txtRegistrosProv,
            this.txtSubTotalGlobalProv,
            this.textBox87,
            this.textBox83,
            this.txtComprobantesCli,
            this.txtCantidadProv,
            this.textBox12});
			this.groupFooterProveedor.Height = 0.14F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Visible = false;
			this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterCliente_Format);
			// 
			// textBox109
			// 
			this.textBox109.CanShrink = true;
			this.textBox109.Height = 0.14F;
			this.textBox109.Left = 0.904F;
			this.textBox109.Name = "textBox109";
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox109.Text = "Total Prov.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 0.9800001F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 2.77F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.67F;
			// 
			// txtRegistrosProv
			// 
			this.txtRegistrosProv.CanShrink = true;
			this.txtRegistrosProv.DataField = "IdDetalle";
			this.txtRegistrosProv.DistinctField = "IdDetalle";
			this.txtRegistrosProv.Height = 0.12F;
			this.txtRegistrosProv.Left = 3.457F;
			this.txtRegistrosProv.Name = "txtRegistrosProv";
			this.txtRegistrosProv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosProv.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosProv.SummaryGroup = "groupHeaderProveedor";
			this.txtRegistrosProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosProv.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosProv.Text = null;
			this.txtRegistrosProv.Top = 0F;
			this.txtRegistrosProv.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalProv
			// 
			this.txtSubTotalGlobalProv.CanShrink = true;
			this.txtSubTotalGlobalProv.DataField = "Subtotal";
			this.txtSubTotalGlobalProv.Height = 0.14F;
			this.txtSubTotalGlobalProv.Left = 7.233F;
			this.txtSubTotalGlobalProv.Name = "txtSubTotalGlobalProv";
			this.txtSubTotalGlobalProv.OutputFormat = resources.GetString("txtSubTotalGlobalProv.OutputFormat");
			this.txtSubTotalGlobalProv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalProv.SummaryGroup = "groupHeaderProveedor";
			this.txtSubTotalGlobalProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalProv.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalProv.Text = null;
			this.txtSubTotalGlobalProv.Top = 0F;
			this.txtSubTotalGlobalProv.Width = 1.09F;
			// 
			// textBox87
			// 
			this.textBox87.CanShrink = true;
			this.textBox87.Height = 0.14F;
			this.textBox87.Left = 6.595F;
			this.textBox87.Name = "textBox87";
			this.textBox87.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox87.Text = "Subtotal:";
			this.textBox87.Top = 0F;
			this.textBox87.Width = 0.6F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 1.931F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox83.Text = "Comp.:";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.4450002F;
			// 
			// txtComprobantesCli
			// 
			this.txtComprobantesCli.CanShrink = true;
			this.txtComprobantesCli.DataField = "IdCompra";
			this.txtComprobantesCli.DistinctField = "IdCompra";
			this.txtComprobantesCli.Height = 0.14F;
			this.txtComprobantesCli.Left = 2.404F;
			this.txtComprobantesCli.Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderProveedor";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.3230001F;
			// 
			// txtCantidadProv
			// 
			this.txtCantidadProv.CanShrink = true;
			this.txtCantidadProv.DataField = "Cantidad";
			this.txtCantidadProv.Height = 0.14F;
			this.txtCantidadProv.Left = 3.833F;
			this.txtCantidadProv.MultiLine = false;
			this.txtCantidadProv.Name = "txtCantidadProv";
			this.txtCantidadProv.OutputFormat = resources.GetString("txtCantidadProv.OutputFormat");
			this.txtCantidadProv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadProv.SummaryGroup = "groupHeaderProveedor";
			this.txtCantidadProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadProv.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadProv.Text = "123456789012";
			this.txtCantidadProv.Top = 0F;
			this.txtCantidadProv.Width = 0.8099998F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = ".";
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 8.314F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.08300035F;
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
            this.textBox146,
            this.lblTotalGlobalArt,
            this.txtRegistrosArt,
            this.txtSubTotalGlobalArt,
            this.txtCantidadArt,
            this.textBox67,
            this.txtComprobantesArt,
            this.textBox11});
			this.groupFooterArticulo.Height = 0.14F;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			this.groupFooterArticulo.Visible = false;
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupHeaderArticulo_Format);
			// 
			// textBox97
			// 
			this.textBox97.CanShrink = true;
			this.textBox97.Height = 0.14F;
			this.textBox97.Left = 0.904F;
			this.textBox97.Name = "textBox97";
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox97.Text = "Total Artículo.";
			this.textBox97.Top = 0F;
			this.textBox97.Width = 0.9800001F;
			// 
			// textBox146
			// 
			this.textBox146.CanShrink = true;
			this.textBox146.Height = 0.14F;
			this.textBox146.Left = 2.77F;
			this.textBox146.Name = "textBox146";
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox146.Text = "Renglones:";
			this.textBox146.Top = 0F;
			this.textBox146.Width = 0.67F;
			// 
			// lblTotalGlobalArt
			// 
			this.lblTotalGlobalArt.CanShrink = true;
			this.lblTotalGlobalArt.Height = 0.14F;
			this.lblTotalGlobalArt.Left = 6.595F;
			this.lblTotalGlobalArt.Name = "lblTotalGlobalArt";
			this.lblTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblTotalGlobalArt.Text = "Subtotal:";
			this.lblTotalGlobalArt.Top = 0F;
			this.lblTotalGlobalArt.Width = 0.6F;
			// 
			// txtRegistrosArt
			// 
			this.txtRegistrosArt.CanShrink = true;
			this.txtRegistrosArt.DataField = "IdDetalle";
			this.txtRegistrosArt.DistinctField = "IdDetalle";
			this.txtRegistrosArt.Height = 0.14F;
			this.txtRegistrosArt.Left = 3.457F;
			this.txtRegistrosArt.Name = "txtRegistrosArt";
			this.txtRegistrosArt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
			this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosArt.Text = null;
			this.txtRegistrosArt.Top = 0F;
			this.txtRegistrosArt.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalArt
			// 
			this.txtSubTotalGlobalArt.CanShrink = true;
			this.txtSubTotalGlobalArt.DataField = "Subtotal";
			this.txtSubTotalGlobalArt.Height = 0.14F;
			this.txtSubTotalGlobalArt.Left = 7.233F;
			this.txtSubTotalGlobalArt.Name = "txtSubTotalGlobalArt";
			this.txtSubTotalGlobalArt.OutputFormat = resources.GetString("txtSubTotalGlobalArt.OutputFormat");
			this.txtSubTotalGlobalArt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalArt.SummaryGroup = "groupHeaderArticulo";
			this.txtSubTotalGlobalArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalArt.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalArt.Text = null;
			this.txtSubTotalGlobalArt.Top = 0F;
			this.txtSubTotalGlobalArt.Width = 1.09F;
			// 
			// txtCantidadArt
			// 
			this.txtCantidadArt.CanShrink = true;
			this.txtCantidadArt.DataField = "Cantidad";
			this.txtCantidadArt.Height = 0.14F;
			this.txtCantidadArt.Left = 3.833F;
			this.txtCantidadArt.MultiLine = false;
			this.txtCantidadArt.Name = "txtCantidadArt";
			this.txtCantidadArt.OutputFormat = resources.GetString("txtCantidadArt.OutputFormat");
			this.txtCantidadArt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadArt.SummaryGroup = "groupHeaderArticulo";
			this.txtCantidadArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadArt.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadArt.Text = "123456789012";
			this.txtCantidadArt.Top = 0F;
			this.txtCantidadArt.Width = 0.8099998F;
			// 
			// textBox67
			// 
			this.textBox67.CanShrink = true;
			this.textBox67.Height = 0.14F;
			this.textBox67.Left = 1.931F;
			this.textBox67.Name = "textBox67";
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox67.Text = "Comp.:";
			this.textBox67.Top = 0F;
			this.textBox67.Width = 0.4450002F;
			// 
			// txtComprobantesArt
			// 
			this.txtComprobantesArt.CanShrink = true;
			this.txtComprobantesArt.DataField = "IdDetalle";
			this.txtComprobantesArt.DistinctField = "IdCompra";
			this.txtComprobantesArt.Height = 0.14F;
			this.txtComprobantesArt.Left = 2.404F;
			this.txtComprobantesArt.Name = "txtComprobantesArt";
			this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
			this.txtComprobantesArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesArt.Text = null;
			this.txtComprobantesArt.Top = 0F;
			this.txtComprobantesArt.Width = 0.3230001F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = ".";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 8.314F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.08300035F;
			// 
			// groupHeaderDocumento
			// 
			this.groupHeaderDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
			this.groupHeaderDocumento.Height = 0.141F;
			this.groupHeaderDocumento.Name = "groupHeaderDocumento";
			this.groupHeaderDocumento.Visible = false;
			// 
			// textBox56
			// 
			this.textBox56.DataField = "EmpresaClave";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 0F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox56.Text = null;
			this.textBox56.Top = 0F;
			this.textBox56.Width = 0.26F;
			// 
			// textBox55
			// 
			this.textBox55.DataField = "SucursalClave";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.288F;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.22F;
			// 
			// txtSerie
			// 
			this.txtSerie.DataField = "TipoComprobanteClave";
			this.txtSerie.Height = 0.14F;
			this.txtSerie.Left = 0.591F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.24F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "TipoComprobanteNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 0.9020001F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.425001F;
			// 
			// groupFooterDocumento
			// 
			this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox379,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtSubTotalGlobalDoc,
            this.textBox121,
            this.textBox89,
            this.txtComprobantesDoc,
            this.txtCantidadDoc,
            this.textBox10});
			this.groupFooterDocumento.Height = 0.14F;
			this.groupFooterDocumento.Name = "groupFooterDocumento";
			this.groupFooterDocumento.Visible = false;
			this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
			// 
			// textBox353
			// 
			this.textBox353.CanShrink = true;
			this.textBox353.Height = 0.14F;
			this.textBox353.Left = 0.904F;
			this.textBox353.Name = "textBox353";
			this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox353.Text = "Total Comp.\r\n";
			this.textBox353.Top = 0F;
			this.textBox353.Width = 0.9800001F;
			// 
			// textBox379
			// 
			this.textBox379.CanShrink = true;
			this.textBox379.Height = 0.14F;
			this.textBox379.Left = 2.77F;
			this.textBox379.Name = "textBox379";
			this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox379.Text = "Renglones:";
			this.textBox379.Top = 0F;
			this.textBox379.Width = 0.67F;
			// 
			// txtRegistrosDoc
			// 
			this.txtRegistrosDoc.CanShrink = true;
			this.txtRegistrosDoc.DataField = "IdDetalle";
			this.txtRegistrosDoc.DistinctField = "IdDetalle";
			this.txtRegistrosDoc.Height = 0.14F;
			this.txtRegistrosDoc.Left = 3.457F;
			this.txtRegistrosDoc.Name = "txtRegistrosDoc";
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosDoc.Text = null;
			this.txtRegistrosDoc.Top = 0F;
			this.txtRegistrosDoc.Width = 0.3360003F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.DataField = "DocuClave";
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 0.591F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox34.Text = "12";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.24F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.DataField = "Sucursal.Clave";
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 0.278F;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox35.Text = "123";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.22F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.DataField = "Empresa.Clave";
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox36.Text = "123";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.26F;
			// 
			// txtSubTotalGlobalDoc
			// 
			this.txtSubTotalGlobalDoc.CanShrink = true;
			this.txtSubTotalGlobalDoc.DataField = "Subtotal";
			this.txtSubTotalGlobalDoc.Height = 0.14F;
			this.txtSubTotalGlobalDoc.Left = 7.233F;
			this.txtSubTotalGlobalDoc.Name = "txtSubTotalGlobalDoc";
			this.txtSubTotalGlobalDoc.OutputFormat = resources.GetString("txtSubTotalGlobalDoc.OutputFormat");
			this.txtSubTotalGlobalDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtSubTotalGlobalDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtSubTotalGlobalDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalDoc.Text = null;
			this.txtSubTotalGlobalDoc.Top = 0F;
			this.txtSubTotalGlobalDoc.Width = 1.09F;
			// 
			// textBox121
			// 
			this.textBox121.CanShrink = true;
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 6.595F;
			this.textBox121.Name = "textBox121";
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox121.Text = "Subtotal:";
			this.textBox121.Top = 0F;
			this.textBox121.Width = 0.6F;
			// 
			// textBox89
			// 
			this.textBox89.CanShrink = true;
			this.textBox89.Height = 0.14F;
			this.textBox89.Left = 1.931F;
			this.textBox89.Name = "textBox89";
			this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox89.Text = "Comp.:";
			this.textBox89.Top = 0F;
			this.textBox89.Width = 0.4450002F;
			// 
			// txtComprobantesDoc
			// 
			this.txtComprobantesDoc.CanShrink = true;
			this.txtComprobantesDoc.DataField = "IdCompra";
			this.txtComprobantesDoc.DistinctField = "IdCompra";
			this.txtComprobantesDoc.Height = 0.14F;
			this.txtComprobantesDoc.Left = 2.404F;
			this.txtComprobantesDoc.Name = "txtComprobantesDoc";
			this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtComprobantesDoc.Text = null;
			this.txtComprobantesDoc.Top = 0F;
			this.txtComprobantesDoc.Width = 0.3230001F;
			// 
			// txtCantidadDoc
			// 
			this.txtCantidadDoc.CanShrink = true;
			this.txtCantidadDoc.DataField = "Cantidad";
			this.txtCantidadDoc.Height = 0.14F;
			this.txtCantidadDoc.Left = 3.833F;
			this.txtCantidadDoc.MultiLine = false;
			this.txtCantidadDoc.Name = "txtCantidadDoc";
			this.txtCantidadDoc.OutputFormat = resources.GetString("txtCantidadDoc.OutputFormat");
			this.txtCantidadDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtCantidadDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadDoc.Text = "123456789012";
			this.txtCantidadDoc.Top = 0F;
			this.txtCantidadDoc.Width = 0.8099998F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = ".";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 8.314F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.08300035F;
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Height = 0.02083333F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// groupHeaderFolio
			// 
			this.groupHeaderFolio.DataField = "Folio";
			this.groupHeaderFolio.Height = 0F;
			this.groupHeaderFolio.Name = "groupHeaderFolio";
			// 
			// groupFooterFolio
			// 
			this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.txtRegistrosFol,
            this.txtSubTotalGlobalFol,
            this.textBox139,
            this.textBox148,
            this.txtCantidadFol,
            this.textBox3,
            this.lblEtiquetaTotales,
            this.textBox4,
            this.textBox19});
			this.groupFooterFolio.Height = 0.14F;
			this.groupFooterFolio.Name = "groupFooterFolio";
			this.groupFooterFolio.Visible = false;
			this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
			// 
			// textBox130
			// 
			this.textBox130.CanShrink = true;
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 2.77F;
			this.textBox130.Name = "textBox130";
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox130.Text = "Renglones:";
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.67F;
			// 
			// txtRegistrosFol
			// 
			this.txtRegistrosFol.CanShrink = true;
			this.txtRegistrosFol.DataField = "IdDetalle";
			this.txtRegistrosFol.DistinctField = "IdDetalle";
			this.txtRegistrosFol.Height = 0.14F;
			this.txtRegistrosFol.Left = 3.457F;
			this.txtRegistrosFol.Name = "txtRegistrosFol";
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0F;
			this.txtRegistrosFol.Width = 0.3360003F;
			// 
			// txtSubTotalGlobalFol
			// 
			this.txtSubTotalGlobalFol.CanShrink = true;
			this.txtSubTotalGlobalFol.DataField = "Subtotal";
			this.txtSubTotalGlobalFol.Height = 0.14F;
			this.txtSubTotalGlobalFol.Left = 7.233F;
			this.txtSubTotalGlobalFol.Name = "txtSubTotalGlobalFol";
			this.txtSubTotalGlobalFol.OutputFormat = resources.GetString("txtSubTotalGlobalFol.OutputFormat");
			this.txtSubTotalGlobalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtSubTotalGlobalFol.SummaryGroup = "groupHeaderFolio";
			this.txtSubTotalGlobalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtSubTotalGlobalFol.Text = null;
			this.txtSubTotalGlobalFol.Top = 0F;
			this.txtSubTotalGlobalFol.Width = 1.09F;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.Height = 0.14F;
			this.textBox139.Left = 6.595F;
			this.textBox139.Name = "textBox139";
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox139.Text = "Subtotal:";
			this.textBox139.Top = 0F;
			this.textBox139.Width = 0.6F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "Empresa.Clave";
			this.textBox148.Height = 0.14F;
			this.textBox148.Left = 0F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox148.Text = "123";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.26F;
			// 
			// txtCantidadFol
			// 
			this.txtCantidadFol.CanShrink = true;
			this.txtCantidadFol.DataField = "Cantidad";
			this.txtCantidadFol.Height = 0.14F;
			this.txtCantidadFol.Left = 3.833F;
			this.txtCantidadFol.MultiLine = false;
			this.txtCantidadFol.Name = "txtCantidadFol";
			this.txtCantidadFol.OutputFormat = resources.GetString("txtCantidadFol.OutputFormat");
			this.txtCantidadFol.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCantidadFol.SummaryGroup = "groupHeaderFolio";
			this.txtCantidadFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtCantidadFol.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtCantidadFol.Text = "123456789012";
			this.txtCantidadFol.Top = 0F;
			this.txtCantidadFol.Width = 0.8099998F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = ".";
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 8.314F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.08300035F;
			// 
			// groupHeaderSerie
			// 
			this.groupHeaderSerie.DataField = "Serie";
			this.groupHeaderSerie.Height = 0F;
			this.groupHeaderSerie.Name = "groupHeaderSerie";
			// 
			// groupFooterSerie
			// 
			this.groupFooterSerie.Height = 0F;
			this.groupFooterSerie.Name = "groupFooterSerie";
			// 
			// groupHeaderCuentaCompras
			// 
			this.groupHeaderCuentaCompras.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.textBox25});
			this.groupHeaderCuentaCompras.DataField = "CtaComClave";
			this.groupHeaderCuentaCompras.Height = 0.12F;
			this.groupHeaderCuentaCompras.Name = "groupHeaderCuentaCompras";
			this.groupHeaderCuentaCompras.Visible = false;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "CtaComNombre";
			this.textBox24.Height = 0.12F;
			this.textBox24.Left = 0.591F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 7.732F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "CtaComClave";
			this.textBox25.Height = 0.12F;
			this.textBox25.Left = -3.552714E-15F;
			this.textBox25.MultiLine = false;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.508F;
			// 
			// groupFooterCuentaCompras
			// 
			this.groupFooterCuentaCompras.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox38,
            this.textBox39,
            this.textBox42});
			this.groupFooterCuentaCompras.Height = 0.25F;
			this.groupFooterCuentaCompras.Name = "groupFooterCuentaCompras";
			this.groupFooterCuentaCompras.Visible = false;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 1.931F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox27.Text = "Comp.:";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.4450002F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 0.831F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox28.Text = "Total Cta. Compras";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 1.053F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 2.77F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox29.Text = "Renglones:";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.67F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.14F;
			this.textBox30.Left = 6.595F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox30.Text = "Subtotal:";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.6000001F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "IdDetalle";
			this.textBox31.DistinctField = "IdDetalle";
			this.textBox31.Height = 0.14F;
			this.textBox31.Left = 3.457F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox31.SummaryGroup = "groupHeaderCuentaCompras";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.3360003F;
			// 
			// textBox32
			// 
			this.textBox32.CanShrink = true;
			this.textBox32.DataField = "Subtotal";
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 7.233F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox32.SummaryGroup = "groupHeaderCuentaCompras";
			this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.09F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "Cantidad";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 3.833F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox33.SummaryGroup = "groupHeaderCuentaCompras";
			this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox33.Text = "123456789012";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.81F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.DataField = "IdDetalle";
			this.textBox38.DistinctField = "IdCompra";
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 2.404F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox38.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox38.SummaryGroup = "groupHeaderCuentaCompras";
			this.textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox38.Text = null;
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.3230001F;
			// 
			// textBox39
			// 
			this.textBox39.DataField = ".";
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 8.314F;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox39.Text = null;
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.08300035F;
			// 
			// textBox42
			// 
			this.textBox42.DataField = "CtaComClave";
			this.textBox42.Height = 0.14F;
			this.textBox42.Left = -3.552714E-15F;
			this.textBox42.MultiLine = false;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox42.Text = null;
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.508F;
			// 
			// textBox43
			// 
			this.textBox43.CanShrink = true;
			this.textBox43.Height = 0.14F;
			this.textBox43.Left = 8.002001F;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox43.Text = "Ref";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.3249999F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.DataField = "Referencia";
			this.textBox44.Height = 0.125F;
			this.textBox44.Left = 8.002001F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox44.Text = "*";
			this.textBox44.Top = 0.127F;
			this.textBox44.Width = 0.3249994F;
			// 
			// rptOrdenesCompraPendientesdeSurtir
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.56375F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupEncabezados);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupHeaderFecha);
			this.Sections.Add(this.groupHeaderProveedor);
			this.Sections.Add(this.groupHeaderCuentaCompras);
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
			this.Sections.Add(this.groupFooterCuentaCompras);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.groupFooterFecha);
			this.Sections.Add(this.footerSucursal);
			this.Sections.Add(this.footerEmpresa);
			this.Sections.Add(this.footerEncabezados);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                    "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                    "lic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtPrecioBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIdDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOcu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOcuAnt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContadorReg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEtiquetaTotales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalGlobalArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox379)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubTotalGlobalFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidadFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
