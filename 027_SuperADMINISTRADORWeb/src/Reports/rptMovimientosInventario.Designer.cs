namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptMovimientosInventario.
    /// </summary>
    partial class rptMovimientosInventario
    {
        

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventario));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaInventario = new DataDynamics.ActiveReports.TextBox();
			this.txtArtiServClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArtiServNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtPoliza = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCosto = new DataDynamics.ActiveReports.TextBox();
			this.txtCostoUnitario = new DataDynamics.ActiveReports.TextBox();
			this.txtSegundaCantida = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteAbono = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCargo = new DataDynamics.ActiveReports.TextBox();
			this.txtCargoAbono = new DataDynamics.ActiveReports.TextBox();
			this.txtPolizaTipo = new DataDynamics.ActiveReports.TextBox();
			this.txtPolizaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoNumero = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.txtReferencia = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticuloAbono = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalArticuloAbono = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticuloCargo = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalArticuloCargo = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.lblCuenta = new DataDynamics.ActiveReports.Label();
			this.txtHeaderCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreCuentaH = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalCta = new DataDynamics.ActiveReports.Label();
			this.lblTotalCtaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCtaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.lblHeaderArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderArticuloClave = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderArticuloNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalArticuloNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticuloNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalArticulo = new DataDynamics.ActiveReports.Label();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticuloCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticuloCantidadSalida = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.Label();
			this.txtClaveEmpresaH = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreEmpresaH = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalEmp = new DataDynamics.ActiveReports.Label();
			this.txtTotalEmpAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalEmpCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalEmpAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalAbonos = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooterResumen = new DataDynamics.ActiveReports.ReportFooter();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.txtRFCta = new DataDynamics.ActiveReports.TextBox();
			this.txtRFImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtRFNombre = new DataDynamics.ActiveReports.TextBox();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.label23 = new DataDynamics.ActiveReports.Label();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.label14 = new DataDynamics.ActiveReports.Label();
			this.label17 = new DataDynamics.ActiveReports.Label();
			this.txtClaveConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreConcepto = new DataDynamics.ActiveReports.TextBox();
			this.label18 = new DataDynamics.ActiveReports.Label();
			this.txtInporteConcepto = new DataDynamics.ActiveReports.TextBox();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.txtEntradaSalidasCuenta = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCargo = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalAbono = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.label22 = new DataDynamics.ActiveReports.Label();
			this.label25 = new DataDynamics.ActiveReports.Label();
			this.label26 = new DataDynamics.ActiveReports.Label();
			this.label27 = new DataDynamics.ActiveReports.Label();
			this.label28 = new DataDynamics.ActiveReports.Label();
			this.label29 = new DataDynamics.ActiveReports.Label();
			this.label30 = new DataDynamics.ActiveReports.Label();
			this.label31 = new DataDynamics.ActiveReports.Label();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalGeneral = new DataDynamics.ActiveReports.Label();
			this.txtTotalNumeroAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalNumeroCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.lblSucursal = new DataDynamics.ActiveReports.Label();
			this.txtClaveSucursalH = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreSucursalH = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalSuc = new DataDynamics.ActiveReports.Label();
			this.lblTotalSucCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalSucAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.lblHeaderFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderFecha = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalFecha = new DataDynamics.ActiveReports.Label();
			this.lblTotalFechaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalFechaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderPoliza = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.lblHeaderPoliza = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderPolizaCancelada = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderPoliza = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterPoliza = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalPoliza = new DataDynamics.ActiveReports.Label();
			this.lblTotalPolizaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalPolizaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.txtObservaciones = new DataDynamics.ActiveReports.TextBox();
			this.lblObservaciones = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.txtTotalPolizaCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderConcepto = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderConceptoNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderConceptoClave = new DataDynamics.ActiveReports.TextBox();
			this.lblHeaderConcepto = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterConcepto = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalConcepto = new DataDynamics.ActiveReports.Label();
			this.lblTotalConceptoCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalConceptoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderDocumento = new DataDynamics.ActiveReports.TextBox();
			this.lblHeaderDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
			this.lblTotalDocumentoCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalDocumentoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderLineas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderLineaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderLinea = new DataDynamics.ActiveReports.TextBox();
			this.lblHeaderLinea = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterLineas = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalLineasSubLineas = new DataDynamics.ActiveReports.Label();
			this.txtTotalLineasSubLineasAbonos = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineasSubLineasCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineasSubLineasNumeroAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineasSubLineasCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalLineasSubLineasAbonos = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineasSubLineasCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineasSubLineasNumeroCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalLineasSubLineasCargos = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
			this.lblHeaderCategoria = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderCategoriaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderCategoriaClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalCategoria = new DataDynamics.ActiveReports.Label();
			this.lblTotalCategoriaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCategoriaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCategoriaCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderOrigenDestino = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderOrigenDestNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderOrigenDestClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreActividadOD = new DataDynamics.ActiveReports.TextBox();
			this.lblActividadOD = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveActividadOD = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterOrigenDestino = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalOrigenDest = new DataDynamics.ActiveReports.Label();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalOrigenDestCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			this.txtHectareasDestino = new DataDynamics.ActiveReports.TextBox();
			this.lblHectareas = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoxHectarea = new DataDynamics.ActiveReports.TextBox();
			this.txtDestinoCostoPorHectarea = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderActividad = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderActividadNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.txtHeaderActividadClave = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterActividad = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalActividad = new DataDynamics.ActiveReports.Label();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.textBox59 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActividadNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActividadNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.textBox63 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActividadCantidadEntradas = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActividadCantidadSalidas = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtiServClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtiServNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSegundaCantida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaTipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPolizaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoNumero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReferencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalArticuloAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalArticuloCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCantidadSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInporteConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntradaSalidasCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalNumeroAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalNumeroCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPolizaCancelada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderConceptoNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderConceptoClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderLineaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalLineasSubLineas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasNumeroAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalLineasSubLineasAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineasSubLineasNumeroCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalLineasSubLineasCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHeaderCategoria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCategoriaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderCategoriaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoriaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoriaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoriaCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderOrigenDestNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderOrigenDestClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreActividadOD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblActividadOD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveActividadOD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalOrigenDest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalOrigenDestCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHectareasDestino)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHectareas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoxHectarea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDestinoCostoPorHectarea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderActividadNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderActividadClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalActividad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActividadNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActividadNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActividadCantidadEntradas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActividadCantidadSalidas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtCuentaInventario,
            this.txtArtiServClave,
            this.txtArtiServNombre,
            this.txtPoliza,
            this.txtFecha,
            this.txtConcepto,
            this.txtDocumento,
            this.txtCantidad,
            this.txtImporteCosto,
            this.txtCostoUnitario,
            this.txtSegundaCantida,
            this.txtImporteAbono,
            this.txtImporteCargo,
            this.txtCargoAbono,
            this.txtPolizaTipo,
            this.txtPolizaClave,
            this.txtDocumentoNumero,
            this.txtDocumentoSerie,
            this.textBox5,
            this.txtReferencia,
            this.textBox48,
            this.textBox39,
            this.textBox42});
			this.detail.Height = 0.13F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.CanGrow = false;
			this.txtEmpresa.DataField = "EmpresaClave";
			this.txtEmpresa.Height = 0.13F;
			this.txtEmpresa.Left = 0F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
			this.txtEmpresa.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 0.27F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.CanGrow = false;
			this.txtSucursal.DataField = "SucursalClave";
			this.txtSucursal.Height = 0.13F;
			this.txtSucursal.Left = 0.29F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
			this.txtSucursal.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.txtSucursal.Text = "\r\n";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.27F;
			// 
			// txtCuentaInventario
			// 
			this.txtCuentaInventario.CanGrow = false;
			this.txtCuentaInventario.DataField = "CuenClave";
			this.txtCuentaInventario.Height = 0.13F;
			this.txtCuentaInventario.Left = 0.59F;
			this.txtCuentaInventario.Name = "txtCuentaInventario";
			this.txtCuentaInventario.OutputFormat = resources.GetString("txtCuentaInventario.OutputFormat");
			this.txtCuentaInventario.Style = "font-family: Arial; font-size: 7pt; text-align: center; ddo-char-set: 1";
			this.txtCuentaInventario.Text = "\r\n0001";
			this.txtCuentaInventario.Top = 0F;
			this.txtCuentaInventario.Width = 0.3F;
			// 
			// txtArtiServClave
			// 
			this.txtArtiServClave.DataField = "ArtSerClave";
			this.txtArtiServClave.Height = 0.13F;
			this.txtArtiServClave.Left = 0.9670001F;
			this.txtArtiServClave.Name = "txtArtiServClave";
			this.txtArtiServClave.OutputFormat = resources.GetString("txtArtiServClave.OutputFormat");
			this.txtArtiServClave.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtArtiServClave.Text = "\r\n";
			this.txtArtiServClave.Top = 0F;
			this.txtArtiServClave.Width = 0.92F;
			// 
			// txtArtiServNombre
			// 
			this.txtArtiServNombre.DataField = "=((ArtSerNombre.Length > 57) ? ArtSerNombre.Substring(0,57)  :  ArtSerNombre )";
			this.txtArtiServNombre.Height = 0.13F;
			this.txtArtiServNombre.Left = 1.969F;
			this.txtArtiServNombre.MultiLine = false;
			this.txtArtiServNombre.Name = "txtArtiServNombre";
			this.txtArtiServNombre.OutputFormat = resources.GetString("txtArtiServNombre.OutputFormat");
			this.txtArtiServNombre.Style = "font-family: Arial; font-size: 7pt; white-space: nowrap; ddo-char-set: 1";
			this.txtArtiServNombre.Text = "\r\n";
			this.txtArtiServNombre.Top = 0F;
			this.txtArtiServNombre.Width = 2.493F;
			// 
			// txtPoliza
			// 
			this.txtPoliza.CanGrow = false;
			this.txtPoliza.Height = 0.13F;
			this.txtPoliza.Left = 5.405996F;
			this.txtPoliza.Name = "txtPoliza";
			this.txtPoliza.OutputFormat = resources.GetString("txtPoliza.OutputFormat");
			this.txtPoliza.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtPoliza.Text = "\r\n";
			this.txtPoliza.Top = 0F;
			this.txtPoliza.Width = 0.53F;
			// 
			// txtFecha
			// 
			this.txtFecha.CanGrow = false;
			this.txtFecha.DataField = "midFecha";
			this.txtFecha.Height = 0.13F;
			this.txtFecha.Left = 5.957996F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			this.txtFecha.Text = "\r\n";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.45F;
			// 
			// txtConcepto
			// 
			this.txtConcepto.CanGrow = false;
			this.txtConcepto.DataField = "ConcClave";
			this.txtConcepto.Height = 0.13F;
			this.txtConcepto.Left = 6.468F;
			this.txtConcepto.Name = "txtConcepto";
			this.txtConcepto.OutputFormat = resources.GetString("txtConcepto.OutputFormat");
			this.txtConcepto.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			this.txtConcepto.Text = "\r\n";
			this.txtConcepto.Top = 0F;
			this.txtConcepto.Width = 0.26F;
			// 
			// txtDocumento
			// 
			this.txtDocumento.CanGrow = false;
			this.txtDocumento.Height = 0.13F;
			this.txtDocumento.Left = 6.755F;
			this.txtDocumento.Name = "txtDocumento";
			this.txtDocumento.OutputFormat = resources.GetString("txtDocumento.OutputFormat");
			this.txtDocumento.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
			this.txtDocumento.Text = null;
			this.txtDocumento.Top = 0F;
			this.txtDocumento.Width = 0.928F;
			// 
			// txtCantidad
			// 
			this.txtCantidad.DataField = "Cantidad";
			this.txtCantidad.Height = 0.13F;
			this.txtCantidad.Left = 7.980999F;
			this.txtCantidad.Name = "txtCantidad";
			this.txtCantidad.OutputFormat = resources.GetString("txtCantidad.OutputFormat");
			this.txtCantidad.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtCantidad.Text = "\r\n";
			this.txtCantidad.Top = 1.490116E-08F;
			this.txtCantidad.Width = 0.57F;
			// 
			// txtImporteCosto
			// 
			this.txtImporteCosto.CanGrow = false;
			this.txtImporteCosto.DataField = "Importe";
			this.txtImporteCosto.Height = 0.13F;
			this.txtImporteCosto.Left = 9.426001F;
			this.txtImporteCosto.Name = "txtImporteCosto";
			this.txtImporteCosto.OutputFormat = resources.GetString("txtImporteCosto.OutputFormat");
			this.txtImporteCosto.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtImporteCosto.Text = "\r\n";
			this.txtImporteCosto.Top = 7.450581E-09F;
			this.txtImporteCosto.Width = 0.8930006F;
			// 
			// txtCostoUnitario
			// 
			this.txtCostoUnitario.CanGrow = false;
			this.txtCostoUnitario.DataField = "CostoUnitario";
			this.txtCostoUnitario.Height = 0.13F;
			this.txtCostoUnitario.Left = 8.601F;
			this.txtCostoUnitario.Name = "txtCostoUnitario";
			this.txtCostoUnitario.OutputFormat = resources.GetString("txtCostoUnitario.OutputFormat");
			this.txtCostoUnitario.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtCostoUnitario.Text = "\r\n";
			this.txtCostoUnitario.Top = 7.450581E-09F;
			this.txtCostoUnitario.Width = 0.8F;
			// 
			// txtSegundaCantida
			// 
			this.txtSegundaCantida.CanGrow = false;
			this.txtSegundaCantida.DataField = "CantidadDos";
			this.txtSegundaCantida.Height = 0.13F;
			this.txtSegundaCantida.Left = 10.319F;
			this.txtSegundaCantida.Name = "txtSegundaCantida";
			this.txtSegundaCantida.OutputFormat = resources.GetString("txtSegundaCantida.OutputFormat");
			this.txtSegundaCantida.Style = "font-family: Arial; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtSegundaCantida.Text = "\r\n";
			this.txtSegundaCantida.Top = 7.450581E-09F;
			this.txtSegundaCantida.Width = 0.4709997F;
			// 
			// txtImporteAbono
			// 
			this.txtImporteAbono.DataField = "ImporteAbono";
			this.txtImporteAbono.Height = 0.15F;
			this.txtImporteAbono.Left = 6.427001F;
			this.txtImporteAbono.Name = "txtImporteAbono";
			this.txtImporteAbono.OutputFormat = resources.GetString("txtImporteAbono.OutputFormat");
			this.txtImporteAbono.RightToLeft = true;
			this.txtImporteAbono.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.txtImporteAbono.Text = "\r\n";
			this.txtImporteAbono.Top = 0.365F;
			this.txtImporteAbono.Visible = false;
			this.txtImporteAbono.Width = 1.07F;
			// 
			// txtImporteCargo
			// 
			this.txtImporteCargo.DataField = "ImporteCargo";
			this.txtImporteCargo.Height = 0.15F;
			this.txtImporteCargo.Left = 6.427001F;
			this.txtImporteCargo.Name = "txtImporteCargo";
			this.txtImporteCargo.OutputFormat = resources.GetString("txtImporteCargo.OutputFormat");
			this.txtImporteCargo.RightToLeft = true;
			this.txtImporteCargo.Style = "font-family: Courier New; font-size: 7pt; ddo-char-set: 1";
			this.txtImporteCargo.Text = "\r\n";
			this.txtImporteCargo.Top = 0.2155F;
			this.txtImporteCargo.Visible = false;
			this.txtImporteCargo.Width = 1.07F;
			// 
			// txtCargoAbono
			// 
			this.txtCargoAbono.DataField = "CargoAbono";
			this.txtCargoAbono.Height = 0.15F;
			this.txtCargoAbono.Left = 6.427001F;
			this.txtCargoAbono.Name = "txtCargoAbono";
			this.txtCargoAbono.Style = "font-family: Courier New; font-size: 7pt; text-align: right; ddo-char-set: 1";
			this.txtCargoAbono.Text = "\r\n";
			this.txtCargoAbono.Top = 0.527F;
			this.txtCargoAbono.Visible = false;
			this.txtCargoAbono.Width = 1.07F;
			// 
			// txtPolizaTipo
			// 
			this.txtPolizaTipo.DataField = "TipoPolizaTipo";
			this.txtPolizaTipo.Height = 0.15F;
			this.txtPolizaTipo.Left = 3.132F;
			this.txtPolizaTipo.Name = "txtPolizaTipo";
			this.txtPolizaTipo.Style = "font-family: Courier New; font-size: 7pt; text-align: left; ddo-char-set: 1";
			this.txtPolizaTipo.Text = null;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
		}
    }
}
