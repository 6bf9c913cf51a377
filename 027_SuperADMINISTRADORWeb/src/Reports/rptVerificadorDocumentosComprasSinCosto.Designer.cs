namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosComprasSinCosto.
    /// </summary>
    public partial class rptVerificadorDocumentosComprasSinCosto
    {
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosComprasSinCosto));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtArtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtArtCantidad1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.txtLetraImp = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaInv = new DataDynamics.ActiveReports.TextBox();
			this.txtListaPrecio = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lbllistaPrecio = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblClaseInv = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArticulo = new DataDynamics.ActiveReports.TextBox();
			this.lblTitArtDescrip = new DataDynamics.ActiveReports.TextBox();
			this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.lblMoneda = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox115 = new DataDynamics.ActiveReports.TextBox();
			this.textBox117 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox129 = new DataDynamics.ActiveReports.TextBox();
			this.textBox131 = new DataDynamics.ActiveReports.TextBox();
			this.groupFactura = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorClave = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHora = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
			this.txtMoneda = new DataDynamics.ActiveReports.TextBox();
			this.txtTipoCambio = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.txtheader1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox116 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterFactura = new DataDynamics.ActiveReports.GroupFooter();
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
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox125 = new DataDynamics.ActiveReports.TextBox();
			this.textBox126 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox429 = new DataDynamics.ActiveReports.TextBox();
			this.textBox455 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox127 = new DataDynamics.ActiveReports.TextBox();
			this.textBox128 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox74 = new DataDynamics.ActiveReports.TextBox();
			this.textBox108 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesFec = new DataDynamics.ActiveReports.TextBox();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.textBox124 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosCli = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox97 = new DataDynamics.ActiveReports.TextBox();
			this.textBox146 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosArt = new DataDynamics.ActiveReports.TextBox();
			this.textBox67 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesArt = new DataDynamics.ActiveReports.TextBox();
			this.textBox61 = new DataDynamics.ActiveReports.TextBox();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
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
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderComprador = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterComprador = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox85 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosCom = new DataDynamics.ActiveReports.TextBox();
			this.textBox72 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesCom = new DataDynamics.ActiveReports.TextBox();
			this.textBox81 = new DataDynamics.ActiveReports.TextBox();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFolio = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFolio = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox130 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox148 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSerie = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSerie = new DataDynamics.ActiveReports.GroupFooter();
			this.groupVehiculo = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox132 = new DataDynamics.ActiveReports.TextBox();
			this.textBox134 = new DataDynamics.ActiveReports.TextBox();
			this.textBox135 = new DataDynamics.ActiveReports.TextBox();
			this.textBox136 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox137 = new DataDynamics.ActiveReports.TextBox();
			this.textBox150 = new DataDynamics.ActiveReports.TextBox();
			this.textBox152 = new DataDynamics.ActiveReports.TextBox();
			this.textBox165 = new DataDynamics.ActiveReports.TextBox();
			this.textBox166 = new DataDynamics.ActiveReports.TextBox();
			this.textBox167 = new DataDynamics.ActiveReports.TextBox();
			this.textBox168 = new DataDynamics.ActiveReports.TextBox();
			this.textBox179 = new DataDynamics.ActiveReports.TextBox();
			this.textBox180 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtListaPrecio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbllistaPrecio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaseInv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTitArtDescrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoCambio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox136)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox152)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox165)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox179)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArtClave,
            this.txtArtNombre,
            this.txtArtCantidad1,
            this.textBox22,
            this.txtLetraImp,
            this.textBox19,
            this.textBox43});
			this.detail.Height = 0.1545834F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			this.detail.AfterPrint += new System.EventHandler(this.detail_AfterPrint);
			// 
			// txtArtClave
			// 
			this.txtArtClave.CanShrink = true;
			this.txtArtClave.DataField = "ArticuloClave";
			this.txtArtClave.Height = 0.13F;
			this.txtArtClave.Left = 0.4000001F;
			this.txtArtClave.Name = "txtArtClave";
			this.txtArtClave.OutputFormat = resources.GetString("txtArtClave.OutputFormat");
			this.txtArtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.txtArtClave.Text = "1234567890123";
			this.txtArtClave.Top = 0F;
			this.txtArtClave.Width = 0.897F;
			// 
			// txtArtNombre
			// 
			this.txtArtNombre.CanShrink = true;
			this.txtArtNombre.DataField = "ArticuloNombre";
			this.txtArtNombre.Height = 0.13F;
			this.txtArtNombre.Left = 1.37F;
			this.txtArtNombre.MultiLine = false;
			this.txtArtNombre.Name = "txtArtNombre";
			this.txtArtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.txtArtNombre.Text = "123456789012345678901234567890123456789012345";
			this.txtArtNombre.Top = 0F;
			this.txtArtNombre.Width = 2.654F;
			// 
			// txtArtCantidad1
			// 
			this.txtArtCantidad1.CanShrink = true;
			this.txtArtCantidad1.DataField = "=CompraDetalleCantidad1+\" \"+ComDetUnidadMedida1Nombre";
			this.txtArtCantidad1.Height = 0.13F;
			this.txtArtCantidad1.Left = 4.875F;
			this.txtArtCantidad1.MultiLine = false;
			this.txtArtCantidad1.Name = "txtArtCantidad1";
			this.txtArtCantidad1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.txtArtCantidad1.Text = "123456789012";
			this.txtArtCantidad1.Top = 0F;
			this.txtArtCantidad1.Width = 0.728F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = resources.GetString("textBox22.DataField");
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 0F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0.132F;
			this.textBox22.Width = 8.523001F;
			// 
			// txtLetraImp
			// 
			this.txtLetraImp.CanShrink = true;
			this.txtLetraImp.Height = 0.13F;
			this.txtLetraImp.Left = 7.54F;
			this.txtLetraImp.Name = "txtLetraImp";
			this.txtLetraImp.OutputFormat = resources.GetString("txtLetraImp.OutputFormat");
			this.txtLetraImp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.txtLetraImp.Text = "1";
			this.txtLetraImp.Top = 0F;
			this.txtLetraImp.Width = 0.078F;
			// 
			// textBox19
			// 
			this.textBox19.CanGrow = false;
			this.textBox19.DataField = ".";
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 7.628F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.083F;
			// 
			// textBox43
			// 
			this.textBox43.CanShrink = true;
			this.textBox43.DataField = "TotalKilos";
			this.textBox43.Height = 0.13F;
			this.textBox43.Left = 4.054F;
			this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.textBox43.Text = "123456789012";
			this.textBox43.Top = 0F;
			this.textBox43.Width = 0.7879999F;
			// 
			// txtCuentaInv
			// 
			this.txtCuentaInv.CanShrink = true;
			this.txtCuentaInv.DataField = "CuentaInvenClave";
			this.txtCuentaInv.Height = 0.14F;
			this.txtCuentaInv.Left = 7.185F;
			this.txtCuentaInv.Name = "txtCuentaInv";
			this.txtCuentaInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtCuentaInv.Text = "1234";
			this.txtCuentaInv.Top = 0F;
			this.txtCuentaInv.Width = 0.3400005F;
			// 
			// txtListaPrecio
			// 
			this.txtListaPrecio.CanShrink = true;
			this.txtListaPrecio.DataField = "ListaPrecioClave";
			this.txtListaPrecio.Height = 0.14F;
			this.txtListaPrecio.Left = 7.005F;
			this.txtListaPrecio.Name = "txtListaPrecio";
			this.txtListaPrecio.OutputFormat = resources.GetString("txtListaPrecio.OutputFormat");
			this.txtListaPrecio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtListaPrecio.Text = "12";
			this.txtListaPrecio.Top = 0F;
			this.txtListaPrecio.Width = 0.1680005F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupEncabezados
			// 
			this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.lbllistaPrecio,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblClaseInv,
            this.lblTitArticulo,
            this.lblTitArtDescrip,
            this.lblCantidad,
            this.textBox2,
            this.textBox46,
            this.lblMoneda,
            this.textBox57,
            this.textBox44,
            this.textBox115,
            this.textBox117,
            this.textBox39});
			this.groupEncabezados.Height = 0.3425F;
			this.groupEncabezados.Name = "groupEncabezados";
			this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEncabezados.Format += new System.EventHandler(this.groupEncabezados_Format);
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
			this.lblEmpresa.Width = 0.263F;
			// 
			// lblSucursal
			// 
			this.lblSucursal.CanShrink = true;
			this.lblSucursal.Height = 0.14F;
			this.lblSucursal.Left = 0.278F;
			this.lblSucursal.Name = "lblSucursal";
			this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblSucursal.Text = "Suc";
			this.lblSucursal.Top = 0F;
			this.lblSucursal.Width = 0.223F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.CanShrink = true;
			this.lblDocumento.Height = 0.14F;
			this.lblDocumento.Left = 0.531F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TCo";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.243F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.566F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4F;
			// 
			// lbllistaPrecio
			// 
			this.lbllistaPrecio.CanShrink = true;
			this.lbllistaPrecio.Height = 0.14F;
			this.lbllistaPrecio.Left = 7.005F;
			this.lbllistaPrecio.Name = "lbllistaPrecio";
			this.lbllistaPrecio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lbllistaPrecio.Text = "LP";
			this.lbllistaPrecio.Top = 0F;
			this.lbllistaPrecio.Width = 0.1680005F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 2.31F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Prov.";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.4000002F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.14F;
			this.lblClienteNombre.Left = 2.889F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "N o m b r e";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.742F;
			// 
			// lblClaseInv
			// 
			this.lblClaseInv.CanShrink = true;
			this.lblClaseInv.Height = 0.14F;
			this.lblClaseInv.Left = 7.185F;
			this.lblClaseInv.Name = "lblClaseInv";
			this.lblClaseInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblClaseInv.Text = "Invent";
			this.lblClaseInv.Top = 0F;
			this.lblClaseInv.Width = 0.3400005F;
			// 
			// lblTitArticulo
			// 
			this.lblTitArticulo.CanShrink = true;
			this.lblTitArticulo.Height = 0.14F;
			this.lblTitArticulo.Left = 0.8770001F;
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
			this.lblTitArtDescrip.Left = 1.716F;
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
			this.lblCantidad.Left = 4.875F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblCantidad.Text = "CantidadUM";
			this.lblCantidad.Top = 0.15F;
			this.lblCantidad.Width = 0.728F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.799F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "SerieFolio";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.729F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 1.98F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = "Hora";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.3100002F;
			// 
			// lblMoneda
			// 
			this.lblMoneda.CanShrink = true;
			this.lblMoneda.Height = 0.14F;
			this.lblMoneda.Left = 6.320001F;
			this.lblMoneda.Name = "lblMoneda";
			this.lblMoneda.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblMoneda.Text = "MonedaTC";
			this.lblMoneda.Top = 0F;
			this.lblMoneda.Width = 0.6600005F;
			// 
			// textBox57
			// 
			this.textBox57.CanShrink = true;
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 7.555F;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox57.Text = "Venci";
			this.textBox57.Top = 0F;
			this.textBox57.Width = 0.5910001F;
			// 
			// textBox44
			// 
			this.textBox44.CanShrink = true;
			this.textBox44.Height = 0.14F;
			this.textBox44.Left = 5.705F;
			this.textBox44.Name = "textBox44";
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox44.Text = "FactProv";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.58F;
			// 
			// textBox115
			// 
			this.textBox115.CanShrink = true;
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 4.946F;
			this.textBox115.Name = "textBox115";
			this.textBox115.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox115.Text = "SerieFolioOrig.";
			this.textBox115.Top = 0F;
			this.textBox115.Width = 0.7389998F;
			// 
			// textBox117
			// 
			this.textBox117.CanShrink = true;
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 4.763F;
			this.textBox117.Name = "textBox117";
			this.textBox117.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox117.Text = "TC";
			this.textBox117.Top = 0F;
			this.textBox117.Width = 0.1830001F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 4.054F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox39.Text = "Kilos";
			this.textBox39.Top = 0.15F;
			this.textBox39.Width = 0.7879999F;
			// 
			// footerEncabezados
			// 
			this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.textBox98,
            this.txtComprobantesGen,
            this.textBox129,
            this.textBox131});
			this.footerEncabezados.Height = 0.25F;
			this.footerEncabezados.Name = "footerEncabezados";
			this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 0.829F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox8.Text = "Total General.";
			this.textBox8.Top = 0F;
			this.textBox8.Width = 1.127F;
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
			this.textBox37.Width = 0.628F;
			// 
			// txtRegistrosGen
			// 
			this.txtRegistrosGen.CanShrink = true;
			this.txtRegistrosGen.DataField = "IdDetalle";
			this.txtRegistrosGen.DistinctField = "IdDetalle";
			this.txtRegistrosGen.Height = 0.14F;
			this.txtRegistrosGen.Left = 3.817F;
			this.txtRegistrosGen.Name = "txtRegistrosGen";
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
			this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosGen.Text = null;
			this.txtRegistrosGen.Top = 0F;
			this.txtRegistrosGen.Width = 0.386F;
			// 
			// textBox98
			// 
			this.textBox98.CanShrink = true;
			this.textBox98.Height = 0.14F;
			this.textBox98.Left = 1.981F;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox98.Text = "Comprobantes:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.869F;
			// 
			// txtComprobantesGen
			// 
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCompra";
			this.txtComprobantesGen.DistinctField = "IdCompra";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.874F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.2730001F;
			// 
			// textBox129
			// 
			this.textBox129.CanShrink = true;
			this.textBox129.DataField = "TotalKilos";
			this.textBox129.Height = 0.13F;
			this.textBox129.Left = 5.632F;
			this.textBox129.MultiLine = false;
			this.textBox129.Name = "textBox129";
			this.textBox129.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox129.SummaryGroup = "groupEncabezados";
			this.textBox129.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox129.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox129.Text = "123456789012";
			this.textBox129.Top = 0F;
			this.textBox129.Width = 0.788F;
			// 
			// textBox131
			// 
			this.textBox131.CanShrink = true;
			this.textBox131.Height = 0.14F;
			this.textBox131.Left = 4.957F;
			this.textBox131.Name = "textBox131";
			this.textBox131.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox131.Text = "Total Kilos:";
			this.textBox131.Top = 0F;
			this.textBox131.Width = 0.6580001F;
			// 
			// groupFactura
			// 
			this.groupFactura.CanShrink = true;
			this.groupFactura.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtNumeroDocumento,
            this.txtFecha,
            this.txtProveedorClave,
            this.txtProveedorNombre,
            this.txtHora,
            this.txtSerieFolioEst,
            this.txtMoneda,
            this.txtTipoCambio,
            this.textBox1,
            this.txtheader1,
            this.txtCuentaInv,
            this.txtListaPrecio,
            this.textBox58,
            this.textBox47,
            this.textBox116,
            this.textBox118});
			this.groupFactura.DataField = "DocuSerieClave";
			this.groupFactura.Height = 0.1515833F;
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
			this.txtNumeroDocumento.Left = 0.531F;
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
			this.txtFecha.DataField = "CompraFecha";
			this.txtFecha.Height = 0.14F;
			this.txtFecha.Left = 1.566F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtFecha.Text = "121220";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.4F;
			// 
			// txtProveedorClave
			// 
			this.txtProveedorClave.CanShrink = true;
			this.txtProveedorClave.DataField = "CompraProveedorClave";
			this.txtProveedorClave.Height = 0.14F;
			this.txtProveedorClave.Left = 2.31F;
			this.txtProveedorClave.Name = "txtProveedorClave";
			this.txtProveedorClave.OutputFormat = resources.GetString("txtProveedorClave.OutputFormat");
			this.txtProveedorClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
			this.txtProveedorClave.Text = "1234567";
			this.txtProveedorClave.Top = 0F;
			this.txtProveedorClave.Width = 0.4F;
			// 
			// txtProveedorNombre
			// 
			this.txtProveedorNombre.CanShrink = true;
			this.txtProveedorNombre.DataField = "CompraProveedorNombre";
			this.txtProveedorNombre.Height = 0.14F;
			this.txtProveedorNombre.Left = 2.727F;
			this.txtProveedorNombre.Name = "txtProveedorNombre";
			this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtProveedorNombre.Text = "123456789012345678901234567890123456789012";
			this.txtProveedorNombre.Top = 0F;
			this.txtProveedorNombre.Width = 2.012F;
			// 
			// txtHora
			// 
			this.txtHora.CanShrink = true;
			this.txtHora.DataField = "CompraHora";
			this.txtHora.Height = 0.14F;
			this.txtHora.Left = 1.981F;
			this.txtHora.Name = "txtHora";
			this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
			this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtHora.Text = "08:30";
			this.txtHora.Top = 0F;
			this.txtHora.Width = 0.3100002F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "= CompraSerie + CompraFolio + (CompraEstado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.14F;
			this.txtSerieFolioEst.Left = 0.799F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtSerieFolioEst.Text = "1234567890c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.729F;
			// 
			// txtMoneda
			// 
			this.txtMoneda.CanShrink = true;
			this.txtMoneda.DataField = "=CompraMonedaClave=\"1\"?\"\":CompraMonedaClave";
			this.txtMoneda.Height = 0.14F;
			this.txtMoneda.Left = 6.315001F;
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
			this.txtTipoCambio.DataField = "=CompraTipoCambio=0?\"\":CompraTipoCambio";
			this.txtTipoCambio.Height = 0.14F;
			this.txtTipoCambio.Left = 6.48F;
			this.txtTipoCambio.Name = "txtTipoCambio";
			this.txtTipoCambio.OutputFormat = resources.GetString("txtTipoCambio.OutputFormat");
			this.txtTipoCambio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtTipoCambio.Text = "12345678";
			this.txtTipoCambio.Top = 0F;
			this.txtTipoCambio.Width = 0.5F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = resources.GetString("textBox1.DataField");
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.142F;
			this.textBox1.Width = 8.099F;
			// 
			// txtheader1
			// 
			this.txtheader1.CanShrink = true;
			this.txtheader1.DataField = "=\"Documento: \" + DocumentoClave + \"  Serie: \" + CompraSerie + \" Folio: \" + Compr" +
    "aFolio  +  \" Estado: \" +  (CompraEstado==false? \"Cancelado\":\"\" )";
			this.txtheader1.Height = 0.14F;
			this.txtheader1.Left = 8.798F;
			this.txtheader1.MultiLine = false;
			this.txtheader1.Name = "txtheader1";
			this.txtheader1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtheader1.Text = "Cadena completa";
			this.txtheader1.Top = 0.272F;
			this.txtheader1.Visible = false;
			this.txtheader1.Width = 0.839F;
			// 
			// textBox58
			// 
			this.textBox58.CanShrink = true;
			this.textBox58.DataField = "FormaPago";
			this.textBox58.Height = 0.14F;
			this.textBox58.Left = 7.515F;
			this.textBox58.Name = "textBox58";
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox58.Text = "FormaPag";
			this.textBox58.Top = 0F;
			this.textBox58.Width = 0.671F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.DataField = "FacturaProveedor";
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 5.705F;
			this.textBox47.Name = "textBox47";
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox47.Text = "12345678";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.58F;
			// 
			// textBox116
			// 
			this.textBox116.CanShrink = true;
			this.textBox116.DataField = "= SerieDocumentoCopia + FolioDocumentoCopia ";
			this.textBox116.Height = 0.14F;
			this.textBox116.Left = 4.946F;
			this.textBox116.Name = "textBox116";
			this.textBox116.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox116.Text = "1234567890c";
			this.textBox116.Top = 0F;
			this.textBox116.Width = 0.7389998F;
			// 
			// textBox118
			// 
			this.textBox118.CanShrink = true;
			this.textBox118.DataField = "TipoComprobanteCompraCopia";
			this.textBox118.Height = 0.14F;
			this.textBox118.Left = 4.763F;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox118.Text = "12";
			this.textBox118.Top = 0F;
			this.textBox118.Width = 0.1830001F;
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
			this.groupSucursal.CanGrow = false;
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			this.groupSucursal.Visible = false;
			this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
			this.groupSucursal.BeforePrint += new System.EventHandler(this.groupSucursal_BeforePrint);
			this.groupSucursal.AfterPrint += new System.EventHandler(this.groupSucursal_AfterPrint);
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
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
			this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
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
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0F;
			this.textBox41.Width = 7.17F;
			// 
			// footerSucursal
			// 
			this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox417,
            this.txtRegistrosSuc,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.textBox125,
            this.textBox126});
			this.footerSucursal.Height = 0.25F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			// 
			// textBox391
			// 
			this.textBox391.CanShrink = true;
			this.textBox391.Height = 0.14F;
			this.textBox391.Left = 0.829F;
			this.textBox391.Name = "textBox391";
			this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox391.Text = "Total Sucursal.";
			this.textBox391.Top = 0F;
			this.textBox391.Width = 1.127F;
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
			this.textBox417.Width = 0.628F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "IdDetalle";
			this.txtRegistrosSuc.DistinctField = "IdDetalle";
			this.txtRegistrosSuc.Height = 0.14F;
			this.txtRegistrosSuc.Left = 3.817F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.386F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Sucursal.Clave";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 0.278F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox49.Text = "123";
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.223F;
			// 
			// textBox50
			// 
			this.textBox50.CanShrink = true;
			this.textBox50.DataField = "Empresa.Clave";
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.263F;
			// 
			// textBox93
			// 
			this.textBox93.CanShrink = true;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 1.981F;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox93.Text = "Comprobantes:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.869F;
			// 
			// txtComprobantesSuc
			// 
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdCompra";
			this.txtComprobantesSuc.DistinctField = "IdCompra";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.874F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.2730001F;
			// 
			// textBox125
			// 
			this.textBox125.CanShrink = true;
			this.textBox125.DataField = "TotalKilos";
			this.textBox125.Height = 0.13F;
			this.textBox125.Left = 5.632F;
			this.textBox125.MultiLine = false;
			this.textBox125.Name = "textBox125";
			this.textBox125.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox125.SummaryGroup = "groupSucursal";
			this.textBox125.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox125.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox125.Text = "123456789012";
			this.textBox125.Top = 0F;
			this.textBox125.Width = 0.788F;
			// 
			// textBox126
			// 
			this.textBox126.CanShrink = true;
			this.textBox126.Height = 0.14F;
			this.textBox126.Left = 4.957F;
			this.textBox126.Name = "textBox126";
			this.textBox126.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox126.Text = "Total Kilos:";
			this.textBox126.Top = 0F;
			this.textBox126.Width = 0.6580001F;
			// 
			// groupEmpresa
			// 
			this.groupEmpresa.CanGrow = false;
			this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			// 
			// txtHeaderEmpresa
			// 
			this.txtHeaderEmpresa.DataField = "EmpresaClave";
			this.txtHeaderEmpresa.Height = 0.14F;
			this.txtHeaderEmpresa.Left = 0F;
			this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.263F;
			// 
			// textBox40
			// 
			this.textBox40.DataField = "EmpresaNombre";
			this.textBox40.Height = 0.14F;
			this.textBox40.Left = 1.019F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 7.157F;
			// 
			// footerEmpresa
			// 
			this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.textBox127,
            this.textBox128});
			this.footerEmpresa.Height = 0.25F;
			this.footerEmpresa.Name = "footerEmpresa";
			this.footerEmpresa.Visible = false;
			this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
			// 
			// textBox429
			// 
			this.textBox429.CanShrink = true;
			this.textBox429.Height = 0.14F;
			this.textBox429.Left = 0.829F;
			this.textBox429.Name = "textBox429";
			this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox429.Text = "Total Empresa.";
			this.textBox429.Top = 0F;
			this.textBox429.Width = 1.127F;
			// 
			// textBox455
			// 
			this.textBox455.CanShrink = true;
			this.textBox455.Height = 0.14F;
			this.textBox455.Left = 3.163F;
			this.textBox455.Name = "textBox455";
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox455.Text = "Renglones:";
			this.textBox455.Top = 0F;
			this.textBox455.Width = 0.628F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "IdDetalle";
			this.txtRegistrosEmp.DistinctField = "IdDetalle";
			this.txtRegistrosEmp.Height = 0.14F;
			this.txtRegistrosEmp.Left = 3.817F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.386F;
			// 
			// textBox71
			// 
			this.textBox71.CanShrink = true;
			this.textBox71.DataField = "Empresa.Clave";
			this.textBox71.Height = 0.14F;
			this.textBox71.Left = 0F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox71.Text = "123";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.233F;
			// 
			// textBox95
			// 
			this.textBox95.CanShrink = true;
			this.textBox95.Height = 0.14F;
			this.textBox95.Left = 1.981F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox95.Text = "Comprobantes:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.869F;
			// 
			// txtComprobantesEmp
			// 
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdCompra";
			this.txtComprobantesEmp.DistinctField = "IdCompra";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.874F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.2730001F;
			// 
			// textBox127
			// 
			this.textBox127.CanShrink = true;
			this.textBox127.DataField = "TotalKilos";
			this.textBox127.Height = 0.13F;
			this.textBox127.Left = 5.632F;
			this.textBox127.MultiLine = false;
			this.textBox127.Name = "textBox127";
			this.textBox127.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox127.SummaryGroup = "groupEmpresa";
			this.textBox127.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox127.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox127.Text = "123456789012";
			this.textBox127.Top = 0F;
			this.textBox127.Width = 0.788F;
			// 
			// textBox128
			// 
			this.textBox128.CanShrink = true;
			this.textBox128.Height = 0.14F;
			this.textBox128.Left = 4.957F;
			this.textBox128.Name = "textBox128";
			this.textBox128.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox128.Text = "Total Kilos:";
			this.textBox128.Top = 0F;
			this.textBox128.Width = 0.6580001F;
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
            this.textBox65,
            this.txtComprobantesFec,
            this.textBox123,
            this.textBox124});
			this.groupFooterFecha.Height = 0.25F;
			this.groupFooterFecha.Name = "groupFooterFecha";
			this.groupFooterFecha.Visible = false;
			this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
			// 
			// textBox74
			// 
			this.textBox74.CanShrink = true;
			this.textBox74.Height = 0.14F;
			this.textBox74.Left = 0.829F;
			this.textBox74.Name = "textBox74";
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox74.Text = "Total Fecha.";
			this.textBox74.Top = 0F;
			this.textBox74.Width = 1.127F;
			// 
			// textBox108
			// 
			this.textBox108.CanShrink = true;
			this.textBox108.Height = 0.14F;
			this.textBox108.Left = 3.163F;
			this.textBox108.Name = "textBox108";
			this.textBox108.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox108.Text = "Renglones:";
			this.textBox108.Top = 0F;
			this.textBox108.Width = 0.628F;
			// 
			// txtRegistrosFec
			// 
			this.txtRegistrosFec.CanShrink = true;
			this.txtRegistrosFec.DataField = "IdDetalle";
			this.txtRegistrosFec.DistinctField = "IdDetalle";
			this.txtRegistrosFec.Height = 0.14F;
			this.txtRegistrosFec.Left = 3.817F;
			this.txtRegistrosFec.Name = "txtRegistrosFec";
			this.txtRegistrosFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFec.SummaryGroup = "groupHeaderFecha";
			this.txtRegistrosFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFec.Text = null;
			this.txtRegistrosFec.Top = 0F;
			this.txtRegistrosFec.Width = 0.386F;
			// 
			// textBox65
			// 
			this.textBox65.CanShrink = true;
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 1.981F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox65.Text = "Comprobantes:";
			this.textBox65.Top = 0F;
			this.textBox65.Width = 0.869F;
			// 
			// txtComprobantesFec
			// 
			this.txtComprobantesFec.CanShrink = true;
			this.txtComprobantesFec.DataField = "IdCompra";
			this.txtComprobantesFec.DistinctField = "IdCompra";
			this.txtComprobantesFec.Height = 0.14F;
			this.txtComprobantesFec.Left = 2.874F;
			this.txtComprobantesFec.Name = "txtComprobantesFec";
			this.txtComprobantesFec.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesFec.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesFec.SummaryGroup = "groupHeaderFecha";
			this.txtComprobantesFec.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesFec.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesFec.Text = null;
			this.txtComprobantesFec.Top = 0F;
			this.txtComprobantesFec.Width = 0.2730001F;
			// 
			// textBox123
			// 
			this.textBox123.CanShrink = true;
			this.textBox123.Height = 0.14F;
			this.textBox123.Left = 4.957F;
			this.textBox123.Name = "textBox123";
			this.textBox123.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox123.Text = "Total Kilos:";
			this.textBox123.Top = 0F;
			this.textBox123.Width = 0.6580001F;
			// 
			// textBox124
			// 
			this.textBox124.CanShrink = true;
			this.textBox124.DataField = "TotalKilos";
			this.textBox124.Height = 0.13F;
			this.textBox124.Left = 5.632001F;
			this.textBox124.MultiLine = false;
			this.textBox124.Name = "textBox124";
			this.textBox124.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox124.SummaryGroup = "groupHeaderFecha";
			this.textBox124.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox124.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox124.Text = "123456789012";
			this.textBox124.Top = 0F;
			this.textBox124.Width = 0.788F;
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
            this.textBox189,
            this.txtRegistrosCli,
            this.textBox83,
            this.txtComprobantesCli,
            this.textBox120,
            this.textBox122});
			this.groupFooterCliente.Height = 0.25F;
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
			this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox109.Text = "Total Proveedor.";
			this.textBox109.Top = 0F;
			this.textBox109.Width = 1.127F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.Height = 0.14F;
			this.textBox189.Left = 3.163F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.628F;
			// 
			// txtRegistrosCli
			// 
			this.txtRegistrosCli.CanShrink = true;
			this.txtRegistrosCli.DataField = "IdDetalle";
			this.txtRegistrosCli.DistinctField = "IdDetalle";
			this.txtRegistrosCli.Height = 0.14F;
			this.txtRegistrosCli.Left = 3.817F;
			this.txtRegistrosCli.Name = "txtRegistrosCli";
			this.txtRegistrosCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCli.SummaryGroup = "groupHeaderCliente";
			this.txtRegistrosCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCli.Text = null;
			this.txtRegistrosCli.Top = 0F;
			this.txtRegistrosCli.Width = 0.386F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 1.981F;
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
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.2730001F;
			// 
			// textBox120
			// 
			this.textBox120.CanShrink = true;
			this.textBox120.DataField = "TotalKilos";
			this.textBox120.Height = 0.13F;
			this.textBox120.Left = 5.632001F;
			this.textBox120.MultiLine = false;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox120.SummaryGroup = "groupHeaderCliente";
			this.textBox120.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox120.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox120.Text = "123456789012";
			this.textBox120.Top = 0F;
			this.textBox120.Width = 0.788F;
			// 
			// textBox122
			// 
			this.textBox122.CanShrink = true;
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 4.957F;
			this.textBox122.Name = "textBox122";
			this.textBox122.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox122.Text = "Total Kilos:";
			this.textBox122.Top = 0F;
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
            this.textBox146,
            this.txtRegistrosArt,
            this.textBox67,
            this.txtComprobantesArt,
            this.textBox61,
            this.textBox70});
			this.groupFooterArticulo.Height = 0.25F;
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
			this.textBox97.Width = 1.127F;
			// 
			// textBox146
			// 
			this.textBox146.CanShrink = true;
			this.textBox146.Height = 0.14F;
			this.textBox146.Left = 3.163F;
			this.textBox146.Name = "textBox146";
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox146.Text = "Renglones:";
			this.textBox146.Top = 0F;
			this.textBox146.Width = 0.628F;
			// 
			// txtRegistrosArt
			// 
			this.txtRegistrosArt.CanShrink = true;
			this.txtRegistrosArt.DataField = "IdDetalle";
			this.txtRegistrosArt.DistinctField = "IdDetalle";
			this.txtRegistrosArt.Height = 0.14F;
			this.txtRegistrosArt.Left = 3.817F;
			this.txtRegistrosArt.Name = "txtRegistrosArt";
			this.txtRegistrosArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosArt.SummaryGroup = "groupHeaderArticulo";
			this.txtRegistrosArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosArt.Text = null;
			this.txtRegistrosArt.Top = 0F;
			this.txtRegistrosArt.Width = 0.386F;
			// 
			// textBox67
			// 
			this.textBox67.CanShrink = true;
			this.textBox67.Height = 0.14F;
			this.textBox67.Left = 1.981F;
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
			this.txtComprobantesArt.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesArt.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesArt.SummaryGroup = "groupHeaderArticulo";
			this.txtComprobantesArt.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesArt.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesArt.Text = null;
			this.txtComprobantesArt.Top = 0F;
			this.txtComprobantesArt.Width = 0.2730001F;
			// 
			// textBox61
			// 
			this.textBox61.CanShrink = true;
			this.textBox61.Height = 0.14F;
			this.textBox61.Left = 4.957F;
			this.textBox61.Name = "textBox61";
			this.textBox61.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox61.Text = "Total Kilos:";
			this.textBox61.Top = 0F;
			this.textBox61.Width = 0.6580001F;
			// 
			// textBox70
			// 
			this.textBox70.CanShrink = true;
			this.textBox70.DataField = "TotalKilos";
			this.textBox70.Height = 0.13F;
			this.textBox70.Left = 5.632001F;
			this.textBox70.MultiLine = false;
			this.textBox70.Name = "textBox70";
			this.textBox70.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox70.SummaryGroup = "groupHeaderArticulo";
			this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox70.Text = "123456789012";
			this.textBox70.Top = 0F;
			this.textBox70.Width = 0.788F;
			// 
			// groupHeaderDocumento
			// 
			this.groupHeaderDocumento.CanGrow = false;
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
			this.textBox56.Width = 0.263F;
			// 
			// textBox55
			// 
			this.textBox55.DataField = "SucursalClave";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.278F;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox55.Text = null;
			this.textBox55.Top = 0F;
			this.textBox55.Width = 0.223F;
			// 
			// txtSerie
			// 
			this.txtSerie.DataField = "DocumentoClave";
			this.txtSerie.Height = 0.14F;
			this.txtSerie.Left = 0.571F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.243F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "DocumentoNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 1.019F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.157F;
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
            this.textBox89,
            this.txtComprobantesDoc,
            this.textBox53,
            this.textBox59});
			this.groupFooterDocumento.Height = 0.25F;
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
			this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox353.Text = "Total Comprobante.\r\n";
			this.textBox353.Top = 0F;
			this.textBox353.Width = 1.147F;
			// 
			// textBox379
			// 
			this.textBox379.CanShrink = true;
			this.textBox379.Height = 0.14F;
			this.textBox379.Left = 3.173F;
			this.textBox379.Name = "textBox379";
			this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox379.Text = "Renglones:";
			this.textBox379.Top = 0F;
			this.textBox379.Width = 0.628F;
			// 
			// txtRegistrosDoc
			// 
			this.txtRegistrosDoc.CanShrink = true;
			this.txtRegistrosDoc.DataField = "IdDetalle";
			this.txtRegistrosDoc.DistinctField = "IdDetalle";
			this.txtRegistrosDoc.Height = 0.14F;
			this.txtRegistrosDoc.Left = 3.827F;
			this.txtRegistrosDoc.Name = "txtRegistrosDoc";
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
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
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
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
			// textBox89
			// 
			this.textBox89.CanShrink = true;
			this.textBox89.Height = 0.14F;
			this.textBox89.Left = 2.001F;
			this.textBox89.Name = "textBox89";
			this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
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
			this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesDoc.SummaryGroup = "groupHeaderDocumento";
			this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesDoc.Text = null;
			this.txtComprobantesDoc.Top = 0F;
			this.txtComprobantesDoc.Width = 0.2730001F;
			// 
			// textBox53
			// 
			this.textBox53.CanShrink = true;
			this.textBox53.Height = 0.14F;
			this.textBox53.Left = 4.957F;
			this.textBox53.Name = "textBox53";
			this.textBox53.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox53.Text = "Total Kilos:";
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.6580001F;
			// 
			// textBox59
			// 
			this.textBox59.CanShrink = true;
			this.textBox59.DataField = "TotalKilos";
			this.textBox59.Height = 0.13F;
			this.textBox59.Left = 5.632F;
			this.textBox59.MultiLine = false;
			this.textBox59.Name = "textBox59";
			this.textBox59.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox59.SummaryGroup = "groupHeaderDocumento";
			this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox59.Text = "123456789012";
			this.textBox59.Top = 0F;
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
            this.textBox85,
            this.txtRegistrosCom,
            this.textBox72,
            this.txtComprobantesCom,
            this.textBox81,
            this.textBox119});
			this.groupFooterComprador.Height = 0.25F;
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
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox42.Text = "Total Comprador.";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 1.127F;
			// 
			// textBox85
			// 
			this.textBox85.CanShrink = true;
			this.textBox85.Height = 0.14F;
			this.textBox85.Left = 3.163F;
			this.textBox85.Name = "textBox85";
			this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox85.Text = "Renglones:";
			this.textBox85.Top = 0F;
			this.textBox85.Width = 0.628F;
			// 
			// txtRegistrosCom
			// 
			this.txtRegistrosCom.CanShrink = true;
			this.txtRegistrosCom.DataField = "IdDetalle";
			this.txtRegistrosCom.DistinctField = "IdDetalle";
			this.txtRegistrosCom.Height = 0.14F;
			this.txtRegistrosCom.Left = 3.817F;
			this.txtRegistrosCom.Name = "txtRegistrosCom";
			this.txtRegistrosCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosCom.SummaryGroup = "groupHeaderComprador";
			this.txtRegistrosCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosCom.Text = null;
			this.txtRegistrosCom.Top = 0F;
			this.txtRegistrosCom.Width = 0.386F;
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
			this.txtComprobantesCom.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtComprobantesCom.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCom.SummaryGroup = "groupHeaderComprador";
			this.txtComprobantesCom.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCom.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCom.Text = null;
			this.txtComprobantesCom.Top = 0F;
			this.txtComprobantesCom.Width = 0.2730001F;
			// 
			// textBox81
			// 
			this.textBox81.CanShrink = true;
			this.textBox81.DataField = "TotalKilos";
			this.textBox81.Height = 0.13F;
			this.textBox81.Left = 5.632F;
			this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox81.SummaryGroup = "groupHeaderComprador";
			this.textBox81.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox81.Text = "123456789012";
			this.textBox81.Top = 0F;
			this.textBox81.Width = 0.788F;
			// 
			// textBox119
			// 
			this.textBox119.CanShrink = true;
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 4.957F;
			this.textBox119.Name = "textBox119";
			this.textBox119.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox119.Text = "Total Kilos:";
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.6580001F;
			// 
			// groupHeaderFolio
			// 
			this.groupHeaderFolio.DataField = "VentaFolio";
			this.groupHeaderFolio.Height = 0F;
			this.groupHeaderFolio.Name = "groupHeaderFolio";
			// 
			// groupFooterFolio
			// 
			this.groupFooterFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox130,
            this.txtRegistrosFol,
            this.textBox148,
            this.textBox3,
            this.textBox48,
            this.textBox51});
			this.groupFooterFolio.Height = 0.25F;
			this.groupFooterFolio.Name = "groupFooterFolio";
			this.groupFooterFolio.Visible = false;
			this.groupFooterFolio.Format += new System.EventHandler(this.groupFooterFolio_Format);
			// 
			// textBox130
			// 
			this.textBox130.CanShrink = true;
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 3.173F;
			this.textBox130.Name = "textBox130";
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox130.Text = "Renglones:";
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.628F;
			// 
			// txtRegistrosFol
			// 
			this.txtRegistrosFol.CanShrink = true;
			this.txtRegistrosFol.DataField = "IdDetalle";
			this.txtRegistrosFol.DistinctField = "IdDetalle";
			this.txtRegistrosFol.Height = 0.14F;
			this.txtRegistrosFol.Left = 3.827F;
			this.txtRegistrosFol.Name = "txtRegistrosFol";
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0F;
			this.txtRegistrosFol.Width = 0.3760003F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "Empresa.Clave";
			this.textBox148.Height = 0.14F;
			this.textBox148.Left = 0F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox148.Text = "123";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.263F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.DataField = ".";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 7.525001F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
    "-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.08300035F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "TotalKilos";
			this.textBox48.Height = 0.13F;
			this.textBox48.Left = 2.041F;
			this.textBox48.MultiLine = false;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox48.SummaryGroup = "groupHeaderFolio";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = "123456789012";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.788F;
			// 
			// textBox51
			// 
			this.textBox51.CanShrink = true;
			this.textBox51.Height = 0.14F;
			this.textBox51.Left = 1.366F;
			this.textBox51.Name = "textBox51";
			this.textBox51.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox51.Text = "Total Kilos:";
			this.textBox51.Top = 0F;
			this.textBox51.Width = 0.648F;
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
			// groupVehiculo
			// 
			this.groupVehiculo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox132,
            this.textBox134,
            this.textBox135,
            this.textBox136});
			this.groupVehiculo.Height = 0.14F;
			this.groupVehiculo.Name = "groupVehiculo";
			this.groupVehiculo.Visible = false;
			// 
			// textBox132
			// 
			this.textBox132.DataField = "VehiculoNombre";
			this.textBox132.Height = 0.14F;
			this.textBox132.Left = 1.019F;
			this.textBox132.Name = "textBox132";
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox132.Text = null;
			this.textBox132.Top = 0F;
			this.textBox132.Width = 7.17F;
			// 
			// textBox134
			// 
			this.textBox134.DataField = "SucursalClave";
			this.textBox134.Height = 0.14F;
			this.textBox134.Left = 0.278F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.223F;
			// 
			// textBox135
			// 
			this.textBox135.DataField = "EmpresaClave";
			this.textBox135.Height = 0.14F;
			this.textBox135.Left = 0F;
			this.textBox135.MultiLine = false;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.263F;
			// 
			// textBox136
			// 
			this.textBox136.DataField = "VehiculoClave";
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 0.571F;
			this.textBox136.Name = "textBox136";
			this.textBox136.OutputFormat = resources.GetString("textBox136.OutputFormat");
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox136.Text = null;
			this.textBox136.Top = 0F;
			this.textBox136.Width = 0.243F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox137,
            this.textBox150,
            this.textBox152,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox168,
            this.textBox179,
            this.textBox180});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// textBox137
			// 
			this.textBox137.CanShrink = true;
			this.textBox137.Height = 0.14F;
			this.textBox137.Left = 0.829F;
			this.textBox137.Name = "textBox137";
			this.textBox137.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox137.Text = "Total Sucursal.";
			this.textBox137.Top = 0F;
			this.textBox137.Width = 1.127F;
			// 
			// textBox150
			// 
			this.textBox150.CanShrink = true;
			this.textBox150.Height = 0.14F;
			this.textBox150.Left = 3.163F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox150.Text = "Renglones:";
			this.textBox150.Top = 0F;
			this.textBox150.Width = 0.628F;
			// 
			// textBox152
			// 
			this.textBox152.CanShrink = true;
			this.textBox152.DataField = "IdDetalle";
			this.textBox152.DistinctField = "IdDetalle";
			this.textBox152.Height = 0.14F;
			this.textBox152.Left = 3.817F;
			this.textBox152.Name = "textBox152";
			this.textBox152.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox152.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox152.SummaryGroup = "groupVehiculo";
			this.textBox152.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox152.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox152.Text = null;
			this.textBox152.Top = 0F;
			this.textBox152.Width = 0.386F;
			// 
			// textBox165
			// 
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "Sucursal.Clave";
			this.textBox165.Height = 0.14F;
			this.textBox165.Left = 0.278F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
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
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox166.Text = "123";
			this.textBox166.Top = 0F;
			this.textBox166.Width = 0.263F;
			// 
			// textBox167
			// 
			this.textBox167.CanShrink = true;
			this.textBox167.Height = 0.14F;
			this.textBox167.Left = 1.981F;
			this.textBox167.Name = "textBox167";
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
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
			this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.textBox168.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox168.SummaryGroup = "groupVehiculo";
			this.textBox168.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox168.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox168.Text = null;
			this.textBox168.Top = 0F;
			this.textBox168.Width = 0.2730001F;
			// 
			// textBox179
			// 
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "TotalKilos";
			this.textBox179.Height = 0.13F;
			this.textBox179.Left = 5.632F;
			this.textBox179.MultiLine = false;
			this.textBox179.Name = "textBox179";
			this.textBox179.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; ver" +
    "tical-align: middle; ddo-char-set: 1";
			this.textBox179.SummaryGroup = "groupVehiculo";
			this.textBox179.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox179.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox179.Text = "123456789012";
			this.textBox179.Top = 0F;
			this.textBox179.Width = 0.788F;
			// 
			// textBox180
			// 
			this.textBox180.CanShrink = true;
			this.textBox180.Height = 0.14F;
			this.textBox180.Left = 4.957F;
			this.textBox180.Name = "textBox180";
			this.textBox180.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.textBox180.Text = "Total Kilos:";
			this.textBox180.Top = 0F;
			this.textBox180.Width = 0.6580001F;
			// 
			// rptVerificadorDocumentosComprasSinCosto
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtArtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtCantidad1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLetraImp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMoneda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesFec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesArt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox152)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox165)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox168)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox179)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
