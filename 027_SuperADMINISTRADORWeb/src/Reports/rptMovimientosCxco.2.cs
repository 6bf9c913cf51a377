/*
 * Builds the report layout: one detail row per movement, nested group footers subtotalling
 * ImporteCargo and ImporteAbono, and a report footer with grand totals, a count and subreports.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosCxco : DataDynamics.ActiveReports.ActiveReport
    {
        #region ActiveReports Designer generated code






        /// <summary>
        /// Footers are added in reverse order of their headers to keep the nesting, and each
        /// SummaryGroup string must match a header's Name.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosCxco));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
			this.txtCliente = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtFPago = new DataDynamics.ActiveReports.TextBox();
			this.txtCargoAbono = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtAfecta = new DataDynamics.ActiveReports.TextBox();
			this.txtDocumentoOrigina = new DataDynamics.ActiveReports.TextBox();
			this.txtMotivoCancelacion = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalCta = new DataDynamics.ActiveReports.Label();
			this.lblTotalCtaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCtaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCtaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalEmp = new DataDynamics.ActiveReports.Label();
			this.lblTotalEmpCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalEmpAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmp = new DataDynamics.ActiveReports.Label();
			this.lblSuc = new DataDynamics.ActiveReports.Label();
			this.lblCta = new DataDynamics.ActiveReports.Label();
			this.lblCliente = new DataDynamics.ActiveReports.Label();
			this.lblNombre = new DataDynamics.ActiveReports.Label();
			this.lblFecha = new DataDynamics.ActiveReports.Label();
			this.lblCon = new DataDynamics.ActiveReports.Label();
			this.lblDocumento = new DataDynamics.ActiveReports.Label();
			this.lblImporte = new DataDynamics.ActiveReports.Label();
			this.lblFpago = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.reportHeaderResumen = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooterResumen = new DataDynamics.ActiveReports.ReportFooter();
			this.lblTotalGeneral = new DataDynamics.ActiveReports.Label();
			this.txtTotalGeneralCargo = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGeneralAbono = new DataDynamics.ActiveReports.TextBox();
			this.subRptResumenCuentas = new DataDynamics.ActiveReports.SubReport();
			this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.subRptResumenConceptos = new DataDynamics.ActiveReports.SubReport();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.subReportPagos = new DataDynamics.ActiveReports.SubReport();
			this.subRptAcumulados = new DataDynamics.ActiveReports.SubReport();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.txtChequera = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteChequera = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderPoliza = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterPoliza = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalPoliza = new DataDynamics.ActiveReports.Label();
			this.lblTotalPolizaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalPolizaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalPolizaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFecha = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFecha = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalFecha = new DataDynamics.ActiveReports.Label();
			this.lblTotalFechaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalFechaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFechaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalSuc = new DataDynamics.ActiveReports.Label();
			this.lblTotalSucCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalSucAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalCliente = new DataDynamics.ActiveReports.Label();
			this.lblTotalClienteCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalClienteAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalClienteNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderDoctoAfecta = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterDoctoAfecta = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalDoctoAfecta = new DataDynamics.ActiveReports.Label();
			this.lblTotalDoctoAfectaCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalDoctoAfectaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDoctoAfectaAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDoctoAfectaCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDoctoAfectaNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDoctoAfectaNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderConcepto = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterConcepto = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalConcepto = new DataDynamics.ActiveReports.Label();
			this.lblTotalConceptoCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalConceptoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalConceptoNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
			this.lblTotalDocumentoCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalDocumentoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalDocumentoNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderFPago = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFPago = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalFPago = new DataDynamics.ActiveReports.Label();
			this.lblTotalFPagoCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalFPagoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFPagoAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFPagoCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFPagoNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFPagoNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEspacioEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEspacioEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderCobrador = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterCobrador = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalCobrador = new DataDynamics.ActiveReports.Label();
			this.lblTotalCobradorCargos = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCobradorAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCobradorAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCobradorCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCobradorNumAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCobradorNumCargos = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoOrigina)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMotivoCancelacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFpago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChequera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteChequera)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPoliza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalClienteCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalClienteAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfectaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfectaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPagoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPagoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobrador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobradorCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobradorAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorNumAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorNumCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresa,
            this.txtSucursal,
            this.txtCuenta,
            this.txtCliente,
            this.txtNombre,
            this.txtFecha,
            this.txtConcepto,
            this.txtDocumento,
            this.txtImporte,
            this.txtFPago,
            this.txtCargoAbono,
            this.textBox12,
            this.txtAfecta,
            this.txtDocumentoOrigina,
            this.txtMotivoCancelacion});
			this.detail.Height = 0.14F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaClave";
			this.txtEmpresa.Height = 0.13F;
			this.txtEmpresa.Left = 0F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: middle; d" +
    "do-char-set: 0";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 0.26F;
			// 
			// txtSucursal
			// 
			this.txtSucursal.DataField = "SucursalClave";
			this.txtSucursal.Height = 0.13F;
			this.txtSucursal.Left = 0.27F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: middle; d" +
    "do-char-set: 0";
			this.txtSucursal.Text = "\r\n";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.251F;
			// 
			// txtCuenta
			// 
			this.txtCuenta.DataField = "CuentaClave";
			this.txtCuenta.Height = 0.13F;
			this.txtCuenta.Left = 0.53F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.OutputFormat = resources.GetString("txtCuenta.OutputFormat");
			this.txtCuenta.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: middle; d" +
    "do-char-set: 0";
			this.txtCuenta.Text = "1234";
			this.txtCuenta.Top = 0F;
			this.txtCuenta.Width = 0.29F;
			// 
			// txtCliente
			// 
			this.txtCliente.DataField = "ClienteClave";
			this.txtCliente.Height = 0.13F;
			this.txtCliente.Left = 0.8340001F;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.OutputFormat = resources.GetString("txtCliente.OutputFormat");
			this.txtCliente.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtCliente.Text = "1234567";
			this.txtCliente.Top = 0F;
			this.txtCliente.Width = 0.4649999F;
			// 
			// txtNombre
			// 
			this.txtNombre.CanGrow = false;
			this.txtNombre.DataField = "ClienteNombre";
			this.txtNombre.Height = 0.13F;
			this.txtNombre.Left = 1.319F;
			this.txtNombre.MultiLine = false;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Arial; font-size: 8pt; vertical-align: top; white-space: nowrap; dd" +
    "o-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0F;
			this.txtNombre.Width = 1.572F;
			// 
			// txtFecha
			// 
			this.txtFecha.DataField = "Fecha";
			this.txtFecha.Height = 0.13F;
			this.txtFecha.Left = 2.918F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; vertical-align: middle; ddo-char-set: 1";
			this.txtFecha.Text = "12/07/2017";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.586F;
			// 
			// txtConcepto
			// 
			this.txtConcepto.DataField = "ConcClave";
			this.txtConcepto.Height = 0.13F;
			this.txtConcepto.Left = 3.778F;
			this.txtConcepto.Name = "txtConcepto";
			this.txtConcepto.OutputFormat = resources.GetString("txtConcepto.OutputFormat");
			this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtConcepto.Text = "123\r\n";
			this.txtConcepto.Top = 0F;
			this.txtConcepto.Width = 0.2340002F;
			// 
			// txtDocumento
			// 
			this.txtDocumento.Height = 0.125F;
			this.txtDocumento.Left = 4.032F;
			this.txtDocumento.Name = "txtDocumento";
			this.txtDocumento.Style = "font-family: Arial; font-size: 8pt; text-align: right; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtDocumento.Text = null;
			this.txtDocumento.Top = 0F;
			this.txtDocumento.Width = 0.73F;
			// 
			// txtImporte
			// 
			this.txtImporte.DataField = "= (ImporteCargo+ImporteAbono)";
			this.txtImporte.Height = 0.13F;
			this.txtImporte.Left = 6.346F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; text-align: right; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtImporte.Text = "\r\n";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 0.7220001F;
			// 
			// txtFPago
			// 
			this.txtFPago.DataField = "FormaPago";
			this.txtFPago.Height = 0.13F;
			this.txtFPago.Left = 7.079F;
			this.txtFPago.Name = "txtFPago";
			this.txtFPago.Style = "font-family: Arial; font-size: 8pt; text-align: left; vertical-align: middle; wh" +
    "ite-space: nowrap; ddo-char-set: 1";
			this.txtFPago.Text = null;
			this.txtFPago.Top = 0F;
			this.txtFPago.Width = 0.9990001F;
			// 
			// txtCargoAbono
			// 
			this.txtCargoAbono.DataField = "CargoAbono";
			this.txtCargoAbono.Height = 0.13F;
			this.txtCargoAbono.Left = 3.524F;
			this.txtCargoAbono.Name = "txtCargoAbono";
			this.txtCargoAbono.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtCargoAbono.Text = "\r\n";
			this.txtCargoAbono.Top = 0F;
			this.txtCargoAbono.Width = 0.236F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.13F;
			this.textBox12.Left = 8.114F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = ".";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.03399897F;
			// 
			// txtAfecta
			// 
			this.txtAfecta.Height = 0.13F;
			this.txtAfecta.Left = 5.562F;
			this.txtAfecta.Name = "txtAfecta";
			this.txtAfecta.OutputFormat = resources.GetString("txtAfecta.OutputFormat");
			this.txtAfecta.Style = "font-family: Arial; font-size: 8pt; text-align: right; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtAfecta.Text = "\r\n";
			this.txtAfecta.Top = 0F;
			this.txtAfecta.Width = 0.7600003F;
			// 
			// txtDocumentoOrigina
			// 
			this.txtDocumentoOrigina.Height = 0.13F;
			this.txtDocumentoOrigina.Left = 4.782F;
			this.txtDocumentoOrigina.Name = "txtDocumentoOrigina";
			this.txtDocumentoOrigina.OutputFormat = resources.GetString("txtDocumentoOrigina.OutputFormat");
			this.txtDocumentoOrigina.Style = "font-family: Arial; font-size: 8pt; text-align: right; vertical-align: middle; d" +
    "do-char-set: 1";
			this.txtDocumentoOrigina.Text = "\r\n";
			this.txtDocumentoOrigina.Top = 0F;
			this.txtDocumentoOrigina.Width = 0.7600003F;
			// 
			// txtMotivoCancelacion
			// 
			this.txtMotivoCancelacion.CanGrow = false;
			this.txtMotivoCancelacion.DataField = "ObservacionesCancelacion";
			this.txtMotivoCancelacion.Height = 0.13F;
			this.txtMotivoCancelacion.Left = 0.27F;
			this.txtMotivoCancelacion.Name = "txtMotivoCancelacion";
			this.txtMotivoCancelacion.MultiLine = false;
			this.txtMotivoCancelacion.Style = "font-family: Arial; font-size: 8pt; vertical-align: top; white-space: nowrap; dd" +
    "o-char-set: 1";
			this.txtMotivoCancelacion.Text = null;
			this.txtMotivoCancelacion.Top = 0.15F;
			this.txtMotivoCancelacion.Width = 7.808F;
			// 
			// groupHeaderCuenta
			// 
			this.groupHeaderCuenta.Height = 0F;
			this.groupHeaderCuenta.Name = "groupHeaderCuenta";
			this.groupHeaderCuenta.Visible = false;
			// 
			// groupFooterCuenta
			// 
			this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCta,
            this.lblTotalCtaCargos,
            this.lblTotalCtaAbonos,
            this.txtTotalCtaAbonos,
            this.txtTotalCtaCargos,
            this.txtTotalCtaNumAbonos,
            this.txtTotalCtaNumCargos,
            this.textBox21,
            this.textBox28});
			this.groupFooterCuenta.Height = 0.30125F;
			this.groupFooterCuenta.Name = "groupFooterCuenta";
			this.groupFooterCuenta.Visible = false;
			this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
			// 
			// lblTotalCta
			// 
			this.lblTotalCta.Height = 0.13F;
			this.lblTotalCta.HyperLink = null;
			this.lblTotalCta.Left = 0F;
			this.lblTotalCta.MultiLine = false;
			this.lblTotalCta.Name = "lblTotalCta";
			this.lblTotalCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.lblTotalCta.Text = "Total Cuenta: ";
			this.lblTotalCta.Top = 0F;
			this.lblTotalCta.Width = 1.299F;
			// 
			// lblTotalCtaCargos
			// 
			this.lblTotalCtaCargos.Height = 0.13F;
			this.lblTotalCtaCargos.Left = 4.779F;
			this.lblTotalCtaCargos.Name = "lblTotalCtaCargos";
			this.lblTotalCtaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalCtaCargos.Text = "Cargos:\r\n";
			this.lblTotalCtaCargos.Top = 0F;
			this.lblTotalCtaCargos.Width = 0.76F;
			// 
			// lblTotalCtaAbonos
			// 
			this.lblTotalCtaAbonos.Height = 0.13F;
			this.lblTotalCtaAbonos.Left = 4.779F;
			this.lblTotalCtaAbonos.Name = "lblTotalCtaAbonos";
			this.lblTotalCtaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalCtaAbonos.Text = "Abonos:\r\n";
			this.lblTotalCtaAbonos.Top = 0.15F;
			this.lblTotalCtaAbonos.Width = 0.76F;
			// 
			// txtTotalCtaAbonos
			// 
			this.txtTotalCtaAbonos.DataField = "ImporteAbono";
			this.txtTotalCtaAbonos.Height = 0.13F;
			this.txtTotalCtaAbonos.Left = 6.349F;
			this.txtTotalCtaAbonos.Name = "txtTotalCtaAbonos";
			this.txtTotalCtaAbonos.OutputFormat = resources.GetString("txtTotalCtaAbonos.OutputFormat");
			this.txtTotalCtaAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCtaAbonos.SummaryGroup = "groupHeaderCuenta";
			this.txtTotalCtaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCtaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCtaAbonos.Text = null;
			this.txtTotalCtaAbonos.Top = 0.15F;
			this.txtTotalCtaAbonos.Width = 0.7219994F;
			// 
			// txtTotalCtaCargos
			// 
			this.txtTotalCtaCargos.DataField = "ImporteCargo";
			this.txtTotalCtaCargos.Height = 0.13F;
			this.txtTotalCtaCargos.Left = 6.349F;
			this.txtTotalCtaCargos.Name = "txtTotalCtaCargos";
			this.txtTotalCtaCargos.OutputFormat = resources.GetString("txtTotalCtaCargos.OutputFormat");
			this.txtTotalCtaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCtaCargos.SummaryGroup = "groupHeaderCuenta";
			this.txtTotalCtaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCtaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCtaCargos.Text = null;
			this.txtTotalCtaCargos.Top = 0F;
			this.txtTotalCtaCargos.Width = 0.7219994F;
			// 
			// txtTotalCtaNumAbonos
			// 
			this.txtTotalCtaNumAbonos.Height = 0.13F;
			this.txtTotalCtaNumAbonos.Left = 5.562003F;
			this.txtTotalCtaNumAbonos.Name = "txtTotalCtaNumAbonos";
			this.txtTotalCtaNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCtaNumAbonos.Text = null;
			this.txtTotalCtaNumAbonos.Top = 0.15F;
			this.txtTotalCtaNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalCtaNumCargos
			// 
			this.txtTotalCtaNumCargos.Height = 0.13F;
			this.txtTotalCtaNumCargos.Left = 5.562F;
			this.txtTotalCtaNumCargos.Name = "txtTotalCtaNumCargos";
			this.txtTotalCtaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCtaNumCargos.Text = null;
			this.txtTotalCtaNumCargos.Top = 0F;
			this.txtTotalCtaNumCargos.Width = 0.7600003F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.13F;
			this.textBox21.Left = 8.114001F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.03399992F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.13F;
			this.textBox28.Left = 8.114F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox28.Text = ".";
			this.textBox28.Top = 0.15F;
			this.textBox28.Width = 0.03399992F;
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Height = 0F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			this.groupHeaderEmpresa.Visible = false;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalEmp,
            this.lblTotalEmpCargos,
            this.lblTotalEmpAbonos,
            this.txtTotalEmpAbonos,
            this.txtTotalEmpCargos,
            this.txtTotalEmpNumAbonos,
            this.txtTotalEmpNumCargos,
            this.textBox23,
            this.textBox30});
			this.groupFooterEmpresa.Height = 0.30125F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Visible = false;
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			// 
			// lblTotalEmp
			// 
			this.lblTotalEmp.Height = 0.13F;
			this.lblTotalEmp.HyperLink = null;
			this.lblTotalEmp.Left = 0F;
			this.lblTotalEmp.MultiLine = false;
			this.lblTotalEmp.Name = "lblTotalEmp";
			this.lblTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; vertic" +
    "al-align: middle; ddo-char-set: 1";
			this.lblTotalEmp.Text = "Total Empresa:";
			this.lblTotalEmp.Top = 0F;
			this.lblTotalEmp.Width = 1.299F;
			// 
			// lblTotalEmpCargos
			// 
			this.lblTotalEmpCargos.Height = 0.13F;
			this.lblTotalEmpCargos.Left = 4.779F;
			this.lblTotalEmpCargos.Name = "lblTotalEmpCargos";
			this.lblTotalEmpCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalEmpCargos.Text = "Cargos:\r\n";
			this.lblTotalEmpCargos.Top = 0F;
			this.lblTotalEmpCargos.Width = 0.76F;
			// 
			// lblTotalEmpAbonos
			// 
			this.lblTotalEmpAbonos.Height = 0.13F;
			this.lblTotalEmpAbonos.Left = 4.779F;
			this.lblTotalEmpAbonos.Name = "lblTotalEmpAbonos";
			this.lblTotalEmpAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalEmpAbonos.Text = "Abonos:\r\n";
			this.lblTotalEmpAbonos.Top = 0.15F;
			this.lblTotalEmpAbonos.Width = 0.76F;
			// 
			// txtTotalEmpAbonos
			// 
			this.txtTotalEmpAbonos.DataField = "ImporteAbono";
			this.txtTotalEmpAbonos.Height = 0.13F;
			this.txtTotalEmpAbonos.Left = 6.345999F;
			this.txtTotalEmpAbonos.Name = "txtTotalEmpAbonos";
			this.txtTotalEmpAbonos.OutputFormat = resources.GetString("txtTotalEmpAbonos.OutputFormat");
			this.txtTotalEmpAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalEmpAbonos.SummaryGroup = "groupHeaderEmpresa";
			this.txtTotalEmpAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpAbonos.Text = null;
			this.txtTotalEmpAbonos.Top = 0.15F;
			this.txtTotalEmpAbonos.Width = 0.7220005F;
			// 
			// txtTotalEmpCargos
			// 
			this.txtTotalEmpCargos.DataField = "ImporteCargo";
			this.txtTotalEmpCargos.Height = 0.13F;
			this.txtTotalEmpCargos.Left = 6.345999F;
			this.txtTotalEmpCargos.Name = "txtTotalEmpCargos";
			this.txtTotalEmpCargos.OutputFormat = resources.GetString("txtTotalEmpCargos.OutputFormat");
			this.txtTotalEmpCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalEmpCargos.SummaryGroup = "groupHeaderEmpresa";
			this.txtTotalEmpCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpCargos.Text = null;
			this.txtTotalEmpCargos.Top = 0F;
			this.txtTotalEmpCargos.Width = 0.7220005F;
			// 
			// txtTotalEmpNumAbonos
			// 
			this.txtTotalEmpNumAbonos.Height = 0.13F;
			this.txtTotalEmpNumAbonos.Left = 5.562F;
			this.txtTotalEmpNumAbonos.Name = "txtTotalEmpNumAbonos";
			this.txtTotalEmpNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalEmpNumAbonos.Text = null;
			this.txtTotalEmpNumAbonos.Top = 0.15F;
			this.txtTotalEmpNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalEmpNumCargos
			// 
			this.txtTotalEmpNumCargos.Height = 0.13F;
			this.txtTotalEmpNumCargos.Left = 5.562F;
			this.txtTotalEmpNumCargos.Name = "txtTotalEmpNumCargos";
			this.txtTotalEmpNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalEmpNumCargos.Text = null;
			this.txtTotalEmpNumCargos.Top = 0F;
			this.txtTotalEmpNumCargos.Width = 0.7600003F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.13F;
			this.textBox23.Left = 8.111F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox23.Text = ".";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.03699923F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.13F;
			this.textBox30.Left = 8.111F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox30.Text = ".";
			this.textBox30.Top = 0.15F;
			this.textBox30.Width = 0.03699923F;
			// 
			// groupHeaderEncabezados
			// 
			this.groupHeaderEncabezados.CanGrow = false;
			this.groupHeaderEncabezados.CanShrink = true;
			this.groupHeaderEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmp,
            this.lblSuc,
            this.lblCta,
            this.lblCliente,
            this.lblNombre,
            this.lblFecha,
            this.lblCon,
            this.lblDocumento,
            this.lblImporte,
            this.lblFpago,
            this.label1,
            this.textBox39,
            this.label6,
            this.label7});
			this.groupHeaderEncabezados.Height = 0.1874167F;
			this.groupHeaderEncabezados.Name = "groupHeaderEncabezados";
			this.groupHeaderEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// lblEmp
			// 
			this.lblEmp.Height = 0.151F;
			this.lblEmp.HyperLink = null;
			this.lblEmp.Left = 0F;
			this.lblEmp.Name = "lblEmp";
			this.lblEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblEmp.Text = "Emp";
			this.lblEmp.Top = 0F;
			this.lblEmp.Width = 0.26F;
			// 
			// lblSuc
			// 
			this.lblSuc.Height = 0.151F;
			this.lblSuc.HyperLink = null;
			this.lblSuc.Left = 0.27F;
			this.lblSuc.Name = "lblSuc";
			this.lblSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblSuc.Text = "Suc";
			this.lblSuc.Top = 0F;
			this.lblSuc.Width = 0.251F;
			// 
			// lblCta
			// 
			this.lblCta.Height = 0.151F;
			this.lblCta.HyperLink = null;
			this.lblCta.Left = 0.53F;
			this.lblCta.Name = "lblCta";
			this.lblCta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblCta.Text = "Cta.";
			this.lblCta.Top = 0F;
			this.lblCta.Width = 0.29F;
			// 
			// lblCliente
			// 
			this.lblCliente.Height = 0.151F;
			this.lblCliente.HyperLink = null;
			this.lblCliente.Left = 0.8340001F;
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblCliente.Text = "Cliente";
			this.lblCliente.Top = 0F;
			this.lblCliente.Width = 0.4649999F;
			// 
			// lblNombre
			// 
			this.lblNombre.Height = 0.151F;
			this.lblNombre.HyperLink = null;
			this.lblNombre.Left = 1.319F;
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underl" +
    "ine; ddo-char-set: 1";
			this.lblNombre.Text = "Nombre";
			this.lblNombre.Top = 0F;
			this.lblNombre.Width = 1.572F;
			// 
			// lblFecha
			// 
			this.lblFecha.Height = 0.151F;
			this.lblFecha.HyperLink = null;
			this.lblFecha.Left = 2.918F;
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: underl" +
    "ine; ddo-char-set: 1";
			this.lblFecha.Text = "Fecha";
			this.lblFecha.Top = 0F;
			this.lblFecha.Width = 0.586F;
			// 
			// lblCon
			// 
			this.lblCon.Height = 0.151F;
			this.lblCon.HyperLink = null;
			this.lblCon.Left = 3.778F;
			this.lblCon.Name = "lblCon";
			this.lblCon.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblCon.Text = "Con";
			this.lblCon.Top = 0F;
			this.lblCon.Width = 0.2340002F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.Height = 0.151F;
			this.lblDocumento.HyperLink = null;
			this.lblDocumento.Left = 4.032F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "Comprob.";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.7300001F;
			// 
			// lblImporte
			// 
			this.lblImporte.Height = 0.151F;
			this.lblImporte.HyperLink = null;
			this.lblImporte.Left = 6.346F;
			this.lblImporte.Name = "lblImporte";
			this.lblImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblImporte.Text = "Importe";
			this.lblImporte.Top = 0F;
			this.lblImporte.Width = 0.7220001F;
			// 
			// lblFpago
			// 
			this.lblFpago.Height = 0.151F;
			this.lblFpago.HyperLink = null;
			this.lblFpago.Left = 7.079F;
			this.lblFpago.Name = "lblFpago";
			this.lblFpago.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblFpago.Text = "Núm Operación";
			this.lblFpago.Top = 0F;
			this.lblFpago.Width = 0.9990001F;
			// 
			// label1
			// 
			this.label1.Height = 0.151F;
			this.label1.HyperLink = null;
			this.label1.Left = 3.524F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.label1.Text = "Tipo";
			this.label1.Top = 0F;
			this.label1.Width = 0.236F;
			// 
			// textBox39
			// 
			this.textBox39.CanShrink = true;
			this.textBox39.Height = 0.151F;
			this.textBox39.Left = 8.114F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox39.Text = ".";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.03399897F;
			// 
			// label6
			// 
			this.label6.Height = 0.151F;
			this.label6.HyperLink = null;
			this.label6.Left = 5.562F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.label6.Text = "ComAfecta";
			this.label6.Top = 0F;
			this.label6.Width = 0.7600003F;
			// 
			// label7
			// 
			this.label7.Height = 0.151F;
			this.label7.HyperLink = null;
			this.label7.Left = 4.782F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.label7.Text = "ComOrigina";
			this.label7.Top = 0.003F;
			this.label7.Width = 0.7600003F;
			// 
			// groupFooterEncabezados
			// 
			this.groupFooterEncabezados.Height = 0F;
			this.groupFooterEncabezados.Name = "groupFooterEncabezados";
			// 
			// reportHeaderResumen
			// 
			this.reportHeaderResumen.Height = 3.72529E-08F;
			this.reportHeaderResumen.Name = "reportHeaderResumen";
			this.reportHeaderResumen.NewPage = DataDynamics.ActiveReports.NewPage.Before;
			// 
			// reportFooterResumen
			// 
			this.reportFooterResumen.CanShrink = true;
			this.reportFooterResumen.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtTotalGeneralCargo,
            this.txtTotalGeneralAbono,
            this.subRptResumenCuentas,
            this.txtTotalRegistros,
            this.label21,
            this.subRptResumenConceptos,
            this.label2,
            this.label3,
            this.textBox24,
            this.label4,
            this.label5,
            this.subReportPagos,
            this.subRptAcumulados,
            this.label8,
            this.txtChequera,
            this.txtImporteChequera,
            this.textBox40});
			this.reportFooterResumen.Height = 3.239666F;
			this.reportFooterResumen.Name = "reportFooterResumen";
			this.reportFooterResumen.Format += new System.EventHandler(this.reportFooterResumen_Format);
			// 
			// lblTotalGeneral
			// 
			this.lblTotalGeneral.Height = 0.15F;
			this.lblTotalGeneral.HyperLink = null;
			this.lblTotalGeneral.Left = 4.446F;
			this.lblTotalGeneral.Name = "lblTotalGeneral";
			this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
			this.lblTotalGeneral.Text = "Total General:";
			this.lblTotalGeneral.Top = 0.262F;
			this.lblTotalGeneral.Width = 0.9489999F;
			// 
			// txtTotalGeneralCargo
			// 
			this.txtTotalGeneralCargo.DataField = "ImporteCargo";
			this.txtTotalGeneralCargo.Height = 0.15F;
			this.txtTotalGeneralCargo.Left = 5.419F;
			this.txtTotalGeneralCargo.Name = "txtTotalGeneralCargo";
			this.txtTotalGeneralCargo.OutputFormat = resources.GetString("txtTotalGeneralCargo.OutputFormat");
			this.txtTotalGeneralCargo.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 0";
			this.txtTotalGeneralCargo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalGeneralCargo.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralCargo.Text = null;
			this.txtTotalGeneralCargo.Top = 0.262F;
			this.txtTotalGeneralCargo.Width = 0.9030008F;
			// 
			// txtTotalGeneralAbono
			// 
			this.txtTotalGeneralAbono.DataField = "ImporteAbono";
			this.txtTotalGeneralAbono.Height = 0.15F;
			this.txtTotalGeneralAbono.Left = 6.346F;
			this.txtTotalGeneralAbono.Name = "txtTotalGeneralAbono";
			this.txtTotalGeneralAbono.OutputFormat = resources.GetString("txtTotalGeneralAbono.OutputFormat");
			this.txtTotalGeneralAbono.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 0";
			this.txtTotalGeneralAbono.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalGeneralAbono.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalGeneralAbono.Text = null;
			this.txtTotalGeneralAbono.Top = 0.262F;
			this.txtTotalGeneralAbono.Width = 0.7220001F;
			// 
			// subRptResumenCuentas
			// 
			this.subRptResumenCuentas.CanShrink = false;
			this.subRptResumenCuentas.CloseBorder = false;
			this.subRptResumenCuentas.Height = 0.7709999F;
			this.subRptResumenCuentas.Left = 0F;
			this.subRptResumenCuentas.Name = "subRptResumenCuentas";
			this.subRptResumenCuentas.Report = null;
			this.subRptResumenCuentas.ReportName = "";
			this.subRptResumenCuentas.Top = 0.5309995F;
			this.subRptResumenCuentas.Width = 8.148001F;
			// 
			// txtTotalRegistros
			// 
			this.txtTotalRegistros.DataField = "mcClave";
			this.txtTotalRegistros.Height = 0.15F;
			this.txtTotalRegistros.Left = 1.067F;
			this.txtTotalRegistros.Name = "txtTotalRegistros";
			this.txtTotalRegistros.RightToLeft = true;
			this.txtTotalRegistros.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtTotalRegistros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtTotalRegistros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalRegistros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtTotalRegistros.Text = null;
			this.txtTotalRegistros.Top = 2.724997F;
			this.txtTotalRegistros.Width = 0.7110001F;
			// 
			// label21
			// 
			this.label21.Height = 0.15F;
			this.label21.HyperLink = null;
			this.label21.Left = 0F;
			this.label21.MultiLine = false;
			this.label21.Name = "label21";
			this.label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label21.Text = "No. Movimientos :";
			this.label21.Top = 2.724997F;
			this.label21.Width = 1.038F;
			// 
			// subRptResumenConceptos
			// 
			this.subRptResumenConceptos.CanShrink = false;
			this.subRptResumenConceptos.CloseBorder = false;
			this.subRptResumenConceptos.Height = 0.771F;
			this.subRptResumenConceptos.Left = 0F;
			this.subRptResumenConceptos.Name = "subRptResumenConceptos";
			this.subRptResumenConceptos.Report = null;
			this.subRptResumenConceptos.ReportName = "";
			this.subRptResumenConceptos.Top = 1.354F;
			this.subRptResumenConceptos.Width = 8.148001F;
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 3.873F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 0";
			this.label2.Text = "Formulado por";
			this.label2.Top = 2.724997F;
			this.label2.Width = 0.9050004F;
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 6.155001F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 0";
			this.label3.Text = "Autorizado por";
			this.label3.Top = 2.724997F;
			this.label3.Width = 0.8929994F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 8.114F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = ".";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.03399992F;
			// 
			// label4
			// 
			this.label4.Height = 0.1225001F;
			this.label4.HyperLink = null;
			this.label4.Left = 3.375F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; vertical-align: top; dd" +
    "o-char-set: 1";
			this.label4.Text = "________________________________________________";
			this.label4.Top = 2.584997F;
			this.label4.Width = 1.95F;
			// 
			// label5
			// 
			this.label5.Height = 0.1225001F;
			this.label5.HyperLink = null;
			this.label5.Left = 5.547F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Arial; font-size: 5pt; font-weight: normal; vertical-align: top; dd" +
    "o-char-set: 1";
			this.label5.Text = "________________________________________________";
			this.label5.Top = 2.584997F;
			this.label5.Width = 1.95F;
			// 
			// subReportPagos
			// 
			this.subReportPagos.CloseBorder = false;
			this.subReportPagos.Height = 0.1750002F;
			this.subReportPagos.Left = 0F;
			this.subReportPagos.Name = "subReportPagos";
			this.subReportPagos.Report = null;
			this.subReportPagos.ReportName = "";
			this.subReportPagos.Top = 2.145998F;
			this.subReportPagos.Visible = false;
			this.subReportPagos.Width = 8.148F;
			// 
			// subRptAcumulados
			// 
			this.subRptAcumulados.CloseBorder = false;
			this.subRptAcumulados.Height = 0.1750002F;
			this.subRptAcumulados.Left = 4.052F;
			this.subRptAcumulados.Name = "subRptAcumulados";
			this.subRptAcumulados.Report = null;
			this.subRptAcumulados.ReportName = "";
			this.subRptAcumulados.Top = 2.383997F;
			this.subRptAcumulados.Visible = false;
			this.subRptAcumulados.Width = 4.096F;
			// 
			// label8
			// 
			this.label8.Height = 0.15F;
			this.label8.HyperLink = null;
			this.label8.Left = 4.446F;
			this.label8.Name = "label8";
			this.label8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 0";
			this.label8.Text = "Total Chequeras:";
			this.label8.Top = 0F;
			this.label8.Width = 0.9489999F;
			// 
			// txtChequera
			// 
			this.txtChequera.Height = 0.15F;
			this.txtChequera.Left = 5.419F;
			this.txtChequera.Name = "txtChequera";
			this.txtChequera.OutputFormat = resources.GetString("txtChequera.OutputFormat");
			this.txtChequera.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 0";
			this.txtChequera.Text = null;
			this.txtChequera.Top = 0F;
			this.txtChequera.Width = 0.9030006F;
			// 
			// txtImporteChequera
			// 
			this.txtImporteChequera.Height = 0.15F;
			this.txtImporteChequera.Left = 6.346F;
			this.txtImporteChequera.Name = "txtImporteChequera";
			this.txtImporteChequera.OutputFormat = resources.GetString("txtImporteChequera.OutputFormat");
			this.txtImporteChequera.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 0";
			this.txtImporteChequera.Text = null;
			this.txtImporteChequera.Top = 0F;
			this.txtImporteChequera.Width = 0.7220001F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.Height = 0.15F;
			this.textBox40.Left = 8.114F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox40.Text = ".";
			this.textBox40.Top = 0.262F;
			this.textBox40.Width = 0.03399992F;
			// 
			// groupHeaderPoliza
			// 
			this.groupHeaderPoliza.Height = 0F;
			this.groupHeaderPoliza.Name = "groupHeaderPoliza";
			this.groupHeaderPoliza.Visible = false;
			// 
			// groupFooterPoliza
			// 
			this.groupFooterPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalPoliza,
            this.lblTotalPolizaCargos,
            this.lblTotalPolizaAbonos,
            this.txtTotalPolizaAbonos,
            this.txtTotalPolizaCargos,
            this.txtTotalPolizaNumAbonos,
            this.txtTotalPolizaNumCargos,
            this.textBox18,
            this.textBox25});
			this.groupFooterPoliza.Height = 0.30125F;
			this.groupFooterPoliza.Name = "groupFooterPoliza";
			this.groupFooterPoliza.Visible = false;
			this.groupFooterPoliza.Format += new System.EventHandler(this.groupFooterPoliza_Format);
			// 
			// lblTotalPoliza
			// 
			this.lblTotalPoliza.Height = 0.13F;
			this.lblTotalPoliza.HyperLink = null;
			this.lblTotalPoliza.Left = 0F;
			this.lblTotalPoliza.MultiLine = false;
			this.lblTotalPoliza.Name = "lblTotalPoliza";
			this.lblTotalPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalPoliza.Text = "Total Póliza:";
			this.lblTotalPoliza.Top = 0F;
			this.lblTotalPoliza.Width = 1.299F;
			// 
			// lblTotalPolizaCargos
			// 
			this.lblTotalPolizaCargos.Height = 0.13F;
			this.lblTotalPolizaCargos.Left = 4.779F;
			this.lblTotalPolizaCargos.Name = "lblTotalPolizaCargos";
			this.lblTotalPolizaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalPolizaCargos.Text = "Cargos:\r\n";
			this.lblTotalPolizaCargos.Top = 0F;
			this.lblTotalPolizaCargos.Width = 0.76F;
			// 
			// lblTotalPolizaAbonos
			// 
			this.lblTotalPolizaAbonos.Height = 0.13F;
			this.lblTotalPolizaAbonos.Left = 4.779F;
			this.lblTotalPolizaAbonos.Name = "lblTotalPolizaAbonos";
			this.lblTotalPolizaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalPolizaAbonos.Text = "Abonos:\r\n";
			this.lblTotalPolizaAbonos.Top = 0.15F;
			this.lblTotalPolizaAbonos.Width = 0.76F;
			// 
			// txtTotalPolizaAbonos
			// 
			this.txtTotalPolizaAbonos.DataField = "ImporteAbono";
			this.txtTotalPolizaAbonos.Height = 0.13F;
			this.txtTotalPolizaAbonos.Left = 6.349F;
			this.txtTotalPolizaAbonos.Name = "txtTotalPolizaAbonos";
			this.txtTotalPolizaAbonos.OutputFormat = resources.GetString("txtTotalPolizaAbonos.OutputFormat");
			this.txtTotalPolizaAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalPolizaAbonos.SummaryGroup = "groupHeaderPoliza";
			this.txtTotalPolizaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalPolizaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalPolizaAbonos.Text = null;
			this.txtTotalPolizaAbonos.Top = 0.15F;
			this.txtTotalPolizaAbonos.Width = 0.7219994F;
			// 
			// txtTotalPolizaCargos
			// 
			this.txtTotalPolizaCargos.DataField = "ImporteCargo";
			this.txtTotalPolizaCargos.Height = 0.13F;
			this.txtTotalPolizaCargos.Left = 6.349F;
			this.txtTotalPolizaCargos.Name = "txtTotalPolizaCargos";
			this.txtTotalPolizaCargos.OutputFormat = resources.GetString("txtTotalPolizaCargos.OutputFormat");
			this.txtTotalPolizaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalPolizaCargos.SummaryGroup = "groupHeaderPoliza";
			this.txtTotalPolizaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalPolizaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalPolizaCargos.Text = null;
			this.txtTotalPolizaCargos.Top = 0F;
			this.txtTotalPolizaCargos.Width = 0.7219994F;
			// 
			// txtTotalPolizaNumAbonos
			// 
			this.txtTotalPolizaNumAbonos.Height = 0.13F;
			this.txtTotalPolizaNumAbonos.Left = 5.562F;
			this.txtTotalPolizaNumAbonos.Name = "txtTotalPolizaNumAbonos";
			this.txtTotalPolizaNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalPolizaNumAbonos.Text = null;
			this.txtTotalPolizaNumAbonos.Top = 0.15F;
			this.txtTotalPolizaNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalPolizaNumCargos
			// 
			this.txtTotalPolizaNumCargos.Height = 0.13F;
			this.txtTotalPolizaNumCargos.Left = 5.565F;
			this.txtTotalPolizaNumCargos.Name = "txtTotalPolizaNumCargos";
			this.txtTotalPolizaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalPolizaNumCargos.Text = null;
			this.txtTotalPolizaNumCargos.Top = 0F;
			this.txtTotalPolizaNumCargos.Width = 0.7570006F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.13F;
			this.textBox18.Left = 8.114F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.03399992F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.13F;
			this.textBox25.Left = 8.114F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox25.Text = ".";
			this.textBox25.Top = 0.15F;
			this.textBox25.Width = 0.03399992F;
			// 
			// groupHeaderFecha
			// 
			this.groupHeaderFecha.CanShrink = true;
			this.groupHeaderFecha.Height = 0F;
			this.groupHeaderFecha.Name = "groupHeaderFecha";
			this.groupHeaderFecha.Visible = false;
			// 
			// groupFooterFecha
			// 
			this.groupFooterFecha.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalFecha,
            this.lblTotalFechaCargos,
            this.lblTotalFechaAbonos,
            this.txtTotalFechaAbonos,
            this.txtTotalFechaCargos,
            this.txtTotalFechaNumAbonos,
            this.txtTotalFechaNumCargos,
            this.textBox19,
            this.textBox26});
			this.groupFooterFecha.Height = 0.2908333F;
			this.groupFooterFecha.Name = "groupFooterFecha";
			this.groupFooterFecha.Visible = false;
			this.groupFooterFecha.Format += new System.EventHandler(this.groupFooterFecha_Format);
			// 
			// lblTotalFecha
			// 
			this.lblTotalFecha.Height = 0.13F;
			this.lblTotalFecha.HyperLink = null;
			this.lblTotalFecha.Left = 0F;
			this.lblTotalFecha.MultiLine = false;
			this.lblTotalFecha.Name = "lblTotalFecha";
			this.lblTotalFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalFecha.Text = "Total Fecha: ";
			this.lblTotalFecha.Top = 0F;
			this.lblTotalFecha.Width = 1.299F;
			// 
			// lblTotalFechaCargos
			// 
			this.lblTotalFechaCargos.Height = 0.13F;
			this.lblTotalFechaCargos.Left = 4.779F;
			this.lblTotalFechaCargos.Name = "lblTotalFechaCargos";
			this.lblTotalFechaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalFechaCargos.Text = "Cargos:\r\n";
			this.lblTotalFechaCargos.Top = 0F;
			this.lblTotalFechaCargos.Width = 0.76F;
			// 
			// lblTotalFechaAbonos
			// 
			this.lblTotalFechaAbonos.Height = 0.13F;
			this.lblTotalFechaAbonos.Left = 4.779F;
			this.lblTotalFechaAbonos.Name = "lblTotalFechaAbonos";
			this.lblTotalFechaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalFechaAbonos.Text = "Abonos:\r\n";
			this.lblTotalFechaAbonos.Top = 0.15F;
			this.lblTotalFechaAbonos.Width = 0.76F;
			// 
			// txtTotalFechaAbonos
			// 
			this.txtTotalFechaAbonos.DataField = "ImporteAbono";
			this.txtTotalFechaAbonos.Height = 0.13F;
			this.txtTotalFechaAbonos.Left = 6.349F;
			this.txtTotalFechaAbonos.Name = "txtTotalFechaAbonos";
			this.txtTotalFechaAbonos.OutputFormat = resources.GetString("txtTotalFechaAbonos.OutputFormat");
			this.txtTotalFechaAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFechaAbonos.SummaryGroup = "groupHeaderFecha";
			this.txtTotalFechaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalFechaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalFechaAbonos.Text = null;
			this.txtTotalFechaAbonos.Top = 0.15F;
			this.txtTotalFechaAbonos.Width = 0.7219994F;
			// 
			// txtTotalFechaCargos
			// 
			this.txtTotalFechaCargos.DataField = "ImporteCargo";
			this.txtTotalFechaCargos.Height = 0.13F;
			this.txtTotalFechaCargos.Left = 6.349F;
			this.txtTotalFechaCargos.Name = "txtTotalFechaCargos";
			this.txtTotalFechaCargos.OutputFormat = resources.GetString("txtTotalFechaCargos.OutputFormat");
			this.txtTotalFechaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFechaCargos.SummaryGroup = "groupHeaderFecha";
			this.txtTotalFechaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalFechaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalFechaCargos.Text = null;
			this.txtTotalFechaCargos.Top = 0F;
			this.txtTotalFechaCargos.Width = 0.7219994F;
			// 
			// txtTotalFechaNumAbonos
			// 
			this.txtTotalFechaNumAbonos.Height = 0.13F;
			this.txtTotalFechaNumAbonos.Left = 5.562003F;
			this.txtTotalFechaNumAbonos.Name = "txtTotalFechaNumAbonos";
			this.txtTotalFechaNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFechaNumAbonos.Text = null;
			this.txtTotalFechaNumAbonos.Top = 0.15F;
			this.txtTotalFechaNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalFechaNumCargos
			// 
			this.txtTotalFechaNumCargos.Height = 0.13F;
			this.txtTotalFechaNumCargos.Left = 5.562F;
			this.txtTotalFechaNumCargos.Name = "txtTotalFechaNumCargos";
			this.txtTotalFechaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFechaNumCargos.Text = null;
			this.txtTotalFechaNumCargos.Top = 0F;
			this.txtTotalFechaNumCargos.Width = 0.7600003F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.13F;
			this.textBox19.Left = 8.114F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = ".";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.03399992F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.13F;
			this.textBox26.Left = 8.114F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox26.Text = ".";
			this.textBox26.Top = 0.15F;
			this.textBox26.Width = 0.03399992F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Height = 0F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			this.groupHeaderSucursal.Visible = false;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSuc,
            this.lblTotalSucCargos,
            this.lblTotalSucAbonos,
            this.txtTotalSucAbonos,
            this.txtTotalSucCargos,
            this.txtTotalSucNumAbonos,
            this.txtTotalSucNumCargos,
            this.textBox22,
            this.textBox29});
			this.groupFooterSucursal.Height = 0.3212501F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Visible = false;
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			// 
			// lblTotalSuc
			// 
			this.lblTotalSuc.Height = 0.13F;
			this.lblTotalSuc.HyperLink = null;
			this.lblTotalSuc.Left = 0F;
			this.lblTotalSuc.MultiLine = false;
			this.lblTotalSuc.Name = "lblTotalSuc";
			this.lblTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalSuc.Text = "Total Sucursal:";
			this.lblTotalSuc.Top = 0F;
			this.lblTotalSuc.Width = 1.299F;
			// 
			// lblTotalSucCargos
			// 
			this.lblTotalSucCargos.Height = 0.13F;
			this.lblTotalSucCargos.Left = 4.782F;
			this.lblTotalSucCargos.Name = "lblTotalSucCargos";
			this.lblTotalSucCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalSucCargos.Text = "Cargos:\r\n";
			this.lblTotalSucCargos.Top = 0F;
			this.lblTotalSucCargos.Width = 0.76F;
			// 
			// lblTotalSucAbonos
			// 
			this.lblTotalSucAbonos.Height = 0.13F;
			this.lblTotalSucAbonos.Left = 4.782F;
			this.lblTotalSucAbonos.Name = "lblTotalSucAbonos";
			this.lblTotalSucAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.lblTotalSucAbonos.Text = "Abonos:\r\n";
			this.lblTotalSucAbonos.Top = 0.15F;
			this.lblTotalSucAbonos.Width = 0.76F;
			// 
			// txtTotalSucAbonos
			// 
			this.txtTotalSucAbonos.DataField = "ImporteAbono";
			this.txtTotalSucAbonos.Height = 0.13F;
			this.txtTotalSucAbonos.Left = 6.349F;
			this.txtTotalSucAbonos.Name = "txtTotalSucAbonos";
			this.txtTotalSucAbonos.OutputFormat = resources.GetString("txtTotalSucAbonos.OutputFormat");
			this.txtTotalSucAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalSucAbonos.SummaryGroup = "groupHeaderSucursal";
			this.txtTotalSucAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucAbonos.Text = null;
			this.txtTotalSucAbonos.Top = 0.15F;
			this.txtTotalSucAbonos.Width = 0.7220005F;
			// 
			// txtTotalSucCargos
			// 
			this.txtTotalSucCargos.DataField = "ImporteCargo";
			this.txtTotalSucCargos.Height = 0.13F;
			this.txtTotalSucCargos.Left = 6.349001F;
			this.txtTotalSucCargos.Name = "txtTotalSucCargos";
			this.txtTotalSucCargos.OutputFormat = resources.GetString("txtTotalSucCargos.OutputFormat");
			this.txtTotalSucCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalSucCargos.SummaryGroup = "groupHeaderSucursal";
			this.txtTotalSucCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucCargos.Text = null;
			this.txtTotalSucCargos.Top = 0F;
			this.txtTotalSucCargos.Width = 0.7219994F;
			// 
			// txtTotalSucNumAbonos
			// 
			this.txtTotalSucNumAbonos.Height = 0.13F;
			this.txtTotalSucNumAbonos.Left = 5.565F;
			this.txtTotalSucNumAbonos.Name = "txtTotalSucNumAbonos";
			this.txtTotalSucNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalSucNumAbonos.Text = null;
			this.txtTotalSucNumAbonos.Top = 0.15F;
			this.txtTotalSucNumAbonos.Width = 0.7570005F;
			// 
			// txtTotalSucNumCargos
			// 
			this.txtTotalSucNumCargos.Height = 0.13F;
			this.txtTotalSucNumCargos.Left = 5.565F;
			this.txtTotalSucNumCargos.Name = "txtTotalSucNumCargos";
			this.txtTotalSucNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalSucNumCargos.Text = null;
			this.txtTotalSucNumCargos.Top = 0F;
			this.txtTotalSucNumCargos.Width = 0.7570006F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.13F;
			this.textBox22.Left = 8.114F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = ".";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.03699923F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.1496063F;
			this.textBox29.Left = 8.114002F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox29.Text = ".";
			this.textBox29.Top = 0.15F;
			this.textBox29.Width = 0.03699923F;
			// 
			// groupHeaderCliente
			// 
			this.groupHeaderCliente.CanShrink = true;
			this.groupHeaderCliente.Height = 0F;
			this.groupHeaderCliente.Name = "groupHeaderCliente";
			this.groupHeaderCliente.Visible = false;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCliente,
            this.lblTotalClienteCargos,
            this.lblTotalClienteAbonos,
            this.txtTotalClienteAbonos,
            this.txtTotalClienteCargos,
            this.txtTotalClienteNumAbonos,
            this.txtTotalClienteNumCargos,
            this.textBox20,
            this.textBox27});
			this.groupFooterCliente.Height = 0.3116667F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Visible = false;
			this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
			// 
			// lblTotalCliente
			// 
			this.lblTotalCliente.Height = 0.13F;
			this.lblTotalCliente.HyperLink = null;
			this.lblTotalCliente.Left = 0F;
			this.lblTotalCliente.MultiLine = false;
			this.lblTotalCliente.Name = "lblTotalCliente";
			this.lblTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalCliente.Text = "Total Cliente: ";
			this.lblTotalCliente.Top = 0F;
			this.lblTotalCliente.Width = 1.299F;
			// 
			// lblTotalClienteCargos
			// 
			this.lblTotalClienteCargos.Height = 0.13F;
			this.lblTotalClienteCargos.Left = 4.779F;
			this.lblTotalClienteCargos.Name = "lblTotalClienteCargos";
			this.lblTotalClienteCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalClienteCargos.Text = "Cargos:\r\n";
			this.lblTotalClienteCargos.Top = 0F;
			this.lblTotalClienteCargos.Width = 0.76F;
			// 
			// lblTotalClienteAbonos
			// 
			this.lblTotalClienteAbonos.Height = 0.13F;
			this.lblTotalClienteAbonos.Left = 4.779F;
			this.lblTotalClienteAbonos.Name = "lblTotalClienteAbonos";
			this.lblTotalClienteAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalClienteAbonos.Text = "Abonos:\r\n";
			this.lblTotalClienteAbonos.Top = 0.15F;
			this.lblTotalClienteAbonos.Width = 0.76F;
			// 
			// txtTotalClienteAbonos
			// 
			this.txtTotalClienteAbonos.DataField = "ImporteAbono";
			this.txtTotalClienteAbonos.Height = 0.13F;
			this.txtTotalClienteAbonos.Left = 6.349F;
			this.txtTotalClienteAbonos.Name = "txtTotalClienteAbonos";
			this.txtTotalClienteAbonos.OutputFormat = resources.GetString("txtTotalClienteAbonos.OutputFormat");
			this.txtTotalClienteAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalClienteAbonos.SummaryGroup = "groupHeaderCliente";
			this.txtTotalClienteAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalClienteAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalClienteAbonos.Text = null;
			this.txtTotalClienteAbonos.Top = 0.15F;
			this.txtTotalClienteAbonos.Width = 0.7219994F;
			// 
			// txtTotalClienteCargos
			// 
			this.txtTotalClienteCargos.DataField = "ImporteCargo";
			this.txtTotalClienteCargos.Height = 0.13F;
			this.txtTotalClienteCargos.Left = 6.349F;
			this.txtTotalClienteCargos.Name = "txtTotalClienteCargos";
			this.txtTotalClienteCargos.OutputFormat = resources.GetString("txtTotalClienteCargos.OutputFormat");
			this.txtTotalClienteCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalClienteCargos.SummaryGroup = "groupHeaderCliente";
			this.txtTotalClienteCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalClienteCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalClienteCargos.Text = null;
			this.txtTotalClienteCargos.Top = 0F;
			this.txtTotalClienteCargos.Width = 0.7219994F;
			// 
			// txtTotalClienteNumAbonos
			// 
			this.txtTotalClienteNumAbonos.Height = 0.13F;
			this.txtTotalClienteNumAbonos.Left = 5.562003F;
			this.txtTotalClienteNumAbonos.Name = "txtTotalClienteNumAbonos";
			this.txtTotalClienteNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalClienteNumAbonos.Text = null;
			this.txtTotalClienteNumAbonos.Top = 0.15F;
			this.txtTotalClienteNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalClienteNumCargos
			// 
			this.txtTotalClienteNumCargos.Height = 0.13F;
			this.txtTotalClienteNumCargos.Left = 5.562F;
			this.txtTotalClienteNumCargos.Name = "txtTotalClienteNumCargos";
			this.txtTotalClienteNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalClienteNumCargos.Text = null;
			this.txtTotalClienteNumCargos.Top = 0F;
			this.txtTotalClienteNumCargos.Width = 0.7600003F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.13F;
			this.textBox20.Left = 8.114F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = ".";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.03399992F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.13F;
			this.textBox27.Left = 8.114001F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox27.Text = ".";
			this.textBox27.Top = 0.15F;
			this.textBox27.Width = 0.03399992F;
			// 
			// groupHeaderDoctoAfecta
			// 
			this.groupHeaderDoctoAfecta.CanShrink = true;
			this.groupHeaderDoctoAfecta.Height = 0F;
			this.groupHeaderDoctoAfecta.Name = "groupHeaderDoctoAfecta";
			this.groupHeaderDoctoAfecta.Visible = false;
			// 
			// groupFooterDoctoAfecta
			// 
			this.groupFooterDoctoAfecta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDoctoAfecta,
            this.lblTotalDoctoAfectaCargos,
            this.lblTotalDoctoAfectaAbonos,
            this.txtTotalDoctoAfectaAbonos,
            this.txtTotalDoctoAfectaCargos,
            this.txtTotalDoctoAfectaNumAbonos,
            this.txtTotalDoctoAfectaNumCargos,
            this.textBox6,
            this.textBox17,
            this.textBox5});
			this.groupFooterDoctoAfecta.Height = 0.3220834F;
			this.groupFooterDoctoAfecta.Name = "groupFooterDoctoAfecta";
			this.groupFooterDoctoAfecta.Visible = false;
			this.groupFooterDoctoAfecta.Format += new System.EventHandler(this.groupFooterDoctoAfecta_Format);
			// 
			// lblTotalDoctoAfecta
			// 
			this.lblTotalDoctoAfecta.Height = 0.13F;
			this.lblTotalDoctoAfecta.HyperLink = null;
			this.lblTotalDoctoAfecta.Left = 0F;
			this.lblTotalDoctoAfecta.MultiLine = false;
			this.lblTotalDoctoAfecta.Name = "lblTotalDoctoAfecta";
			this.lblTotalDoctoAfecta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalDoctoAfecta.Text = "Total Docto. Afecta: ";
			this.lblTotalDoctoAfecta.Top = 0F;
			this.lblTotalDoctoAfecta.Width = 1.299F;
			// 
			// lblTotalDoctoAfectaCargos
			// 
			this.lblTotalDoctoAfectaCargos.Height = 0.13F;
			this.lblTotalDoctoAfectaCargos.Left = 4.779F;
			this.lblTotalDoctoAfectaCargos.Name = "lblTotalDoctoAfectaCargos";
			this.lblTotalDoctoAfectaCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalDoctoAfectaCargos.Text = "Cargos:\r\n";
			this.lblTotalDoctoAfectaCargos.Top = 0F;
			this.lblTotalDoctoAfectaCargos.Width = 0.76F;
			// 
			// lblTotalDoctoAfectaAbonos
			// 
			this.lblTotalDoctoAfectaAbonos.Height = 0.13F;
			this.lblTotalDoctoAfectaAbonos.Left = 4.779F;
			this.lblTotalDoctoAfectaAbonos.Name = "lblTotalDoctoAfectaAbonos";
			this.lblTotalDoctoAfectaAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalDoctoAfectaAbonos.Text = "Abonos:\r\n";
			this.lblTotalDoctoAfectaAbonos.Top = 0.15F;
			this.lblTotalDoctoAfectaAbonos.Width = 0.76F;
			// 
			// txtTotalDoctoAfectaAbonos
			// 
			this.txtTotalDoctoAfectaAbonos.DataField = "ImporteAbono";
			this.txtTotalDoctoAfectaAbonos.Height = 0.13F;
			this.txtTotalDoctoAfectaAbonos.Left = 6.349F;
			this.txtTotalDoctoAfectaAbonos.Name = "txtTotalDoctoAfectaAbonos";
			this.txtTotalDoctoAfectaAbonos.OutputFormat = resources.GetString("txtTotalDoctoAfectaAbonos.OutputFormat");
			this.txtTotalDoctoAfectaAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDoctoAfectaAbonos.SummaryGroup = "groupHeaderDoctoAfecta";
			this.txtTotalDoctoAfectaAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDoctoAfectaAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDoctoAfectaAbonos.Text = null;
			this.txtTotalDoctoAfectaAbonos.Top = 0.15F;
			this.txtTotalDoctoAfectaAbonos.Width = 0.7219994F;
			// 
			// txtTotalDoctoAfectaCargos
			// 
			this.txtTotalDoctoAfectaCargos.DataField = "ImporteCargo";
			this.txtTotalDoctoAfectaCargos.Height = 0.13F;
			this.txtTotalDoctoAfectaCargos.Left = 6.349F;
			this.txtTotalDoctoAfectaCargos.Name = "txtTotalDoctoAfectaCargos";
			this.txtTotalDoctoAfectaCargos.OutputFormat = resources.GetString("txtTotalDoctoAfectaCargos.OutputFormat");
			this.txtTotalDoctoAfectaCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDoctoAfectaCargos.SummaryGroup = "groupHeaderDoctoAfecta";
			this.txtTotalDoctoAfectaCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDoctoAfectaCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDoctoAfectaCargos.Text = null;
			this.txtTotalDoctoAfectaCargos.Top = 0F;
			this.txtTotalDoctoAfectaCargos.Width = 0.7219994F;
			// 
			// txtTotalDoctoAfectaNumAbonos
			// 
			this.txtTotalDoctoAfectaNumAbonos.Height = 0.13F;
			this.txtTotalDoctoAfectaNumAbonos.Left = 5.562F;
			this.txtTotalDoctoAfectaNumAbonos.Name = "txtTotalDoctoAfectaNumAbonos";
			this.txtTotalDoctoAfectaNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDoctoAfectaNumAbonos.Text = null;
			this.txtTotalDoctoAfectaNumAbonos.Top = 0.15F;
			this.txtTotalDoctoAfectaNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalDoctoAfectaNumCargos
			// 
			this.txtTotalDoctoAfectaNumCargos.Height = 0.13F;
			this.txtTotalDoctoAfectaNumCargos.Left = 5.562F;
			this.txtTotalDoctoAfectaNumCargos.Name = "txtTotalDoctoAfectaNumCargos";
			this.txtTotalDoctoAfectaNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtTotalDoctoAfectaNumCargos.Text = null;
			this.txtTotalDoctoAfectaNumCargos.Top = 0F;
			this.txtTotalDoctoAfectaNumCargos.Width = 0.7600002F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.13F;
			this.textBox6.Left = 5.562F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.7600003F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.Height = 0.13F;
			this.textBox17.Left = 8.114F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = ".";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.03399992F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.13F;
			this.textBox5.Left = 8.114F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = ".";
			this.textBox5.Top = 0.15F;
			this.textBox5.Width = 0.03399992F;
			// 
			// groupHeaderConcepto
			// 
			this.groupHeaderConcepto.CanShrink = true;
			this.groupHeaderConcepto.Height = 0F;
			this.groupHeaderConcepto.Name = "groupHeaderConcepto";
			this.groupHeaderConcepto.Visible = false;
			// 
			// groupFooterConcepto
			// 
			this.groupFooterConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalConcepto,
            this.lblTotalConceptoCargos,
            this.lblTotalConceptoAbonos,
            this.txtTotalConceptoAbonos,
            this.txtTotalConceptoCargos,
            this.txtTotalConceptoNumAbonos,
            this.txtTotalConceptoNumCargos,
            this.textBox9,
            this.textBox10,
            this.textBox16,
            this.textBox4});
			this.groupFooterConcepto.Height = 0.3125F;
			this.groupFooterConcepto.Name = "groupFooterConcepto";
			this.groupFooterConcepto.Visible = false;
			this.groupFooterConcepto.Format += new System.EventHandler(this.groupFooterConcepto_Format);
			// 
			// lblTotalConcepto
			// 
			this.lblTotalConcepto.Height = 0.13F;
			this.lblTotalConcepto.HyperLink = null;
			this.lblTotalConcepto.Left = 0F;
			this.lblTotalConcepto.MultiLine = false;
			this.lblTotalConcepto.Name = "lblTotalConcepto";
			this.lblTotalConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalConcepto.Text = "Total Concepto: ";
			this.lblTotalConcepto.Top = 0F;
			this.lblTotalConcepto.Width = 1.299F;
			// 
			// lblTotalConceptoCargos
			// 
			this.lblTotalConceptoCargos.Height = 0.13F;
			this.lblTotalConceptoCargos.Left = 4.779F;
			this.lblTotalConceptoCargos.Name = "lblTotalConceptoCargos";
			this.lblTotalConceptoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalConceptoCargos.Text = "Cargos:\r\n";
			this.lblTotalConceptoCargos.Top = 0F;
			this.lblTotalConceptoCargos.Width = 0.76F;
			// 
			// lblTotalConceptoAbonos
			// 
			this.lblTotalConceptoAbonos.Height = 0.13F;
			this.lblTotalConceptoAbonos.Left = 4.779F;
			this.lblTotalConceptoAbonos.Name = "lblTotalConceptoAbonos";
			this.lblTotalConceptoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalConceptoAbonos.Text = "Abonos:\r\n";
			this.lblTotalConceptoAbonos.Top = 0.15F;
			this.lblTotalConceptoAbonos.Width = 0.76F;
			// 
			// txtTotalConceptoAbonos
			// 
			this.txtTotalConceptoAbonos.DataField = "ImporteAbono";
			this.txtTotalConceptoAbonos.Height = 0.13F;
			this.txtTotalConceptoAbonos.Left = 6.349F;
			this.txtTotalConceptoAbonos.Name = "txtTotalConceptoAbonos";
			this.txtTotalConceptoAbonos.OutputFormat = resources.GetString("txtTotalConceptoAbonos.OutputFormat");
			this.txtTotalConceptoAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalConceptoAbonos.SummaryGroup = "groupHeaderConcepto";
			this.txtTotalConceptoAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalConceptoAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalConceptoAbonos.Text = null;
			this.txtTotalConceptoAbonos.Top = 0.15F;
			this.txtTotalConceptoAbonos.Width = 0.7219994F;
			// 
			// txtTotalConceptoCargos
			// 
			this.txtTotalConceptoCargos.DataField = "ImporteCargo";
			this.txtTotalConceptoCargos.Height = 0.13F;
			this.txtTotalConceptoCargos.Left = 6.349F;
			this.txtTotalConceptoCargos.Name = "txtTotalConceptoCargos";
			this.txtTotalConceptoCargos.OutputFormat = resources.GetString("txtTotalConceptoCargos.OutputFormat");
			this.txtTotalConceptoCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalConceptoCargos.SummaryGroup = "groupHeaderConcepto";
			this.txtTotalConceptoCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalConceptoCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalConceptoCargos.Text = null;
			this.txtTotalConceptoCargos.Top = 0F;
			this.txtTotalConceptoCargos.Width = 0.7219994F;
			// 
			// txtTotalConceptoNumAbonos
			// 
			this.txtTotalConceptoNumAbonos.Height = 0.13F;
			this.txtTotalConceptoNumAbonos.Left = 5.562F;
			this.txtTotalConceptoNumAbonos.Name = "txtTotalConceptoNumAbonos";
			this.txtTotalConceptoNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalConceptoNumAbonos.Text = null;
			this.txtTotalConceptoNumAbonos.Top = 0.15F;
			this.txtTotalConceptoNumAbonos.Width = 0.7600002F;
			// 
			// txtTotalConceptoNumCargos
			// 
			this.txtTotalConceptoNumCargos.Height = 0.13F;
			this.txtTotalConceptoNumCargos.Left = 5.562F;
			this.txtTotalConceptoNumCargos.Name = "txtTotalConceptoNumCargos";
			this.txtTotalConceptoNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalConceptoNumCargos.Text = null;
			this.txtTotalConceptoNumCargos.Top = 0F;
			this.txtTotalConceptoNumCargos.Width = 0.7600002F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.13F;
			this.textBox9.Left = 5.562F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.7600003F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.13F;
			this.textBox10.Left = 5.562F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.15F;
			this.textBox10.Width = 0.7600003F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.13F;
			this.textBox16.Left = 8.114F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.03399992F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.13F;
			this.textBox4.Left = 8.114F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = ".";
			this.textBox4.Top = 0.15F;
			this.textBox4.Width = 0.03399992F;
			// 
			// groupHeaderDocumento
			// 
			this.groupHeaderDocumento.CanShrink = true;
			this.groupHeaderDocumento.Height = 0F;
			this.groupHeaderDocumento.Name = "groupHeaderDocumento";
			this.groupHeaderDocumento.Visible = false;
			// 
			// groupFooterDocumento
			// 
			this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.lblTotalDocumentoCargos,
            this.lblTotalDocumentoAbonos,
            this.txtTotalDocumentoAbonos,
            this.txtTotalDocumentoCargos,
            this.txtTotalDocumentoNumAbonos,
            this.txtTotalDocumentoNumCargos,
            this.textBox7,
            this.textBox8,
            this.textBox15,
            this.textBox3});
			this.groupFooterDocumento.Height = 0.2904167F;
			this.groupFooterDocumento.Name = "groupFooterDocumento";
			this.groupFooterDocumento.Visible = false;
			this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
			// 
			// lblTotalDocumento
			// 
			this.lblTotalDocumento.Height = 0.13F;
			this.lblTotalDocumento.HyperLink = null;
			this.lblTotalDocumento.Left = 0F;
			this.lblTotalDocumento.MultiLine = false;
			this.lblTotalDocumento.Name = "lblTotalDocumento";
			this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalDocumento.Text = "Total Documento: ";
			this.lblTotalDocumento.Top = 0F;
			this.lblTotalDocumento.Width = 1.299F;
			// 
			// lblTotalDocumentoCargos
			// 
			this.lblTotalDocumentoCargos.Height = 0.13F;
			this.lblTotalDocumentoCargos.Left = 4.779F;
			this.lblTotalDocumentoCargos.Name = "lblTotalDocumentoCargos";
			this.lblTotalDocumentoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalDocumentoCargos.Text = "Cargos:\r\n";
			this.lblTotalDocumentoCargos.Top = 0F;
			this.lblTotalDocumentoCargos.Width = 0.7629998F;
			// 
			// lblTotalDocumentoAbonos
			// 
			this.lblTotalDocumentoAbonos.Height = 0.13F;
			this.lblTotalDocumentoAbonos.Left = 4.779F;
			this.lblTotalDocumentoAbonos.Name = "lblTotalDocumentoAbonos";
			this.lblTotalDocumentoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalDocumentoAbonos.Text = "Abonos:\r\n";
			this.lblTotalDocumentoAbonos.Top = 0.15F;
			this.lblTotalDocumentoAbonos.Width = 0.7629998F;
			// 
			// txtTotalDocumentoAbonos
			// 
			this.txtTotalDocumentoAbonos.DataField = "ImporteAbono";
			this.txtTotalDocumentoAbonos.Height = 0.13F;
			this.txtTotalDocumentoAbonos.Left = 6.349F;
			this.txtTotalDocumentoAbonos.Name = "txtTotalDocumentoAbonos";
			this.txtTotalDocumentoAbonos.OutputFormat = resources.GetString("txtTotalDocumentoAbonos.OutputFormat");
			this.txtTotalDocumentoAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDocumentoAbonos.SummaryGroup = "groupHeaderDocumento";
			this.txtTotalDocumentoAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDocumentoAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDocumentoAbonos.Text = null;
			this.txtTotalDocumentoAbonos.Top = 0.15F;
			this.txtTotalDocumentoAbonos.Width = 0.7219994F;
			// 
			// txtTotalDocumentoCargos
			// 
			this.txtTotalDocumentoCargos.DataField = "ImporteCargo";
			this.txtTotalDocumentoCargos.Height = 0.13F;
			this.txtTotalDocumentoCargos.Left = 6.349F;
			this.txtTotalDocumentoCargos.Name = "txtTotalDocumentoCargos";
			this.txtTotalDocumentoCargos.OutputFormat = resources.GetString("txtTotalDocumentoCargos.OutputFormat");
			this.txtTotalDocumentoCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDocumentoCargos.SummaryGroup = "groupHeaderDocumento";
			this.txtTotalDocumentoCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalDocumentoCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalDocumentoCargos.Text = null;
			this.txtTotalDocumentoCargos.Top = 0F;
			this.txtTotalDocumentoCargos.Width = 0.7219994F;
			// 
			// txtTotalDocumentoNumAbonos
			// 
			this.txtTotalDocumentoNumAbonos.Height = 0.13F;
			this.txtTotalDocumentoNumAbonos.Left = 5.562001F;
			this.txtTotalDocumentoNumAbonos.Name = "txtTotalDocumentoNumAbonos";
			this.txtTotalDocumentoNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDocumentoNumAbonos.Text = null;
			this.txtTotalDocumentoNumAbonos.Top = 0.15F;
			this.txtTotalDocumentoNumAbonos.Width = 0.7600008F;
			// 
			// txtTotalDocumentoNumCargos
			// 
			this.txtTotalDocumentoNumCargos.Height = 0.13F;
			this.txtTotalDocumentoNumCargos.Left = 5.565F;
			this.txtTotalDocumentoNumCargos.Name = "txtTotalDocumentoNumCargos";
			this.txtTotalDocumentoNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalDocumentoNumCargos.Text = null;
			this.txtTotalDocumentoNumCargos.Top = 0F;
			this.txtTotalDocumentoNumCargos.Width = 0.7570004F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.13F;
			this.textBox7.Left = 5.562F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.7600003F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.13F;
			this.textBox8.Left = 5.565F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox8.Text = null;
			this.textBox8.Top = 0.15F;
			this.textBox8.Width = 0.7570006F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.13F;
			this.textBox15.Left = 8.114001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = ".";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.03399992F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.13F;
			this.textBox3.Left = 8.114F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = ".";
			this.textBox3.Top = 0.15F;
			this.textBox3.Width = 0.03399992F;
			// 
			// groupHeaderFPago
			// 
			this.groupHeaderFPago.CanShrink = true;
			this.groupHeaderFPago.Height = 0F;
			this.groupHeaderFPago.Name = "groupHeaderFPago";
			this.groupHeaderFPago.Visible = false;
			// 
			// groupFooterFPago
			// 
			this.groupFooterFPago.CanShrink = true;
			this.groupFooterFPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalFPago,
            this.lblTotalFPagoCargos,
            this.lblTotalFPagoAbonos,
            this.txtTotalFPagoAbonos,
            this.txtTotalFPagoCargos,
            this.txtTotalFPagoNumAbonos,
            this.txtTotalFPagoNumCargos,
            this.textBox13,
            this.textBox14,
            this.textBox2});
			this.groupFooterFPago.Height = 0.3124999F;
			this.groupFooterFPago.Name = "groupFooterFPago";
			this.groupFooterFPago.Visible = false;
			this.groupFooterFPago.Format += new System.EventHandler(this.groupFooterFPago_Format);
			// 
			// lblTotalFPago
			// 
			this.lblTotalFPago.Height = 0.13F;
			this.lblTotalFPago.HyperLink = null;
			this.lblTotalFPago.Left = 0F;
			this.lblTotalFPago.MultiLine = false;
			this.lblTotalFPago.Name = "lblTotalFPago";
			this.lblTotalFPago.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalFPago.Text = "Total Forma de Pago: ";
			this.lblTotalFPago.Top = 0F;
			this.lblTotalFPago.Width = 1.299F;
			// 
			// lblTotalFPagoCargos
			// 
			this.lblTotalFPagoCargos.Height = 0.13F;
			this.lblTotalFPagoCargos.Left = 4.782F;
			this.lblTotalFPagoCargos.Name = "lblTotalFPagoCargos";
			this.lblTotalFPagoCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalFPagoCargos.Text = "Cargos:\r\n";
			this.lblTotalFPagoCargos.Top = 0F;
			this.lblTotalFPagoCargos.Width = 0.76F;
			// 
			// lblTotalFPagoAbonos
			// 
			this.lblTotalFPagoAbonos.Height = 0.13F;
			this.lblTotalFPagoAbonos.Left = 4.782F;
			this.lblTotalFPagoAbonos.Name = "lblTotalFPagoAbonos";
			this.lblTotalFPagoAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalFPagoAbonos.Text = "Abonos:\r\n";
			this.lblTotalFPagoAbonos.Top = 0.15F;
			this.lblTotalFPagoAbonos.Width = 0.76F;
			// 
			// txtTotalFPagoAbonos
			// 
			this.txtTotalFPagoAbonos.DataField = "ImporteAbono";
			this.txtTotalFPagoAbonos.Height = 0.13F;
			this.txtTotalFPagoAbonos.Left = 6.346F;
			this.txtTotalFPagoAbonos.Name = "txtTotalFPagoAbonos";
			this.txtTotalFPagoAbonos.OutputFormat = resources.GetString("txtTotalFPagoAbonos.OutputFormat");
			this.txtTotalFPagoAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFPagoAbonos.SummaryGroup = "groupHeaderFPago";
			this.txtTotalFPagoAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalFPagoAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalFPagoAbonos.Text = null;
			this.txtTotalFPagoAbonos.Top = 0.15F;
			this.txtTotalFPagoAbonos.Width = 0.7220003F;
			// 
			// txtTotalFPagoCargos
			// 
			this.txtTotalFPagoCargos.DataField = "ImporteCargo";
			this.txtTotalFPagoCargos.Height = 0.13F;
			this.txtTotalFPagoCargos.Left = 6.346F;
			this.txtTotalFPagoCargos.Name = "txtTotalFPagoCargos";
			this.txtTotalFPagoCargos.OutputFormat = resources.GetString("txtTotalFPagoCargos.OutputFormat");
			this.txtTotalFPagoCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFPagoCargos.SummaryGroup = "groupHeaderFPago";
			this.txtTotalFPagoCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalFPagoCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalFPagoCargos.Text = null;
			this.txtTotalFPagoCargos.Top = 0F;
			this.txtTotalFPagoCargos.Width = 0.7220003F;
			// 
			// txtTotalFPagoNumAbonos
			// 
			this.txtTotalFPagoNumAbonos.Height = 0.13F;
			this.txtTotalFPagoNumAbonos.Left = 5.562F;
			this.txtTotalFPagoNumAbonos.Name = "txtTotalFPagoNumAbonos";
			this.txtTotalFPagoNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFPagoNumAbonos.Text = null;
			this.txtTotalFPagoNumAbonos.Top = 0.15F;
			this.txtTotalFPagoNumAbonos.Width = 0.7600003F;
			// 
			// txtTotalFPagoNumCargos
			// 
			this.txtTotalFPagoNumCargos.Height = 0.13F;
			this.txtTotalFPagoNumCargos.Left = 5.562F;
			this.txtTotalFPagoNumCargos.Name = "txtTotalFPagoNumCargos";
			this.txtTotalFPagoNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalFPagoNumCargos.Text = null;
			this.txtTotalFPagoNumCargos.Top = 0F;
			this.txtTotalFPagoNumCargos.Width = 0.7600003F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = ".";
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.0439992F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.13F;
			this.textBox14.Left = 8.114F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = ".";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.03399992F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.13F;
			this.textBox2.Left = 8.114001F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = ".";
			this.textBox2.Top = 0.15F;
			this.textBox2.Width = 0.03399992F;
			// 
			// groupHeaderEspacioEmpresa
			// 
			this.groupHeaderEspacioEmpresa.DataField = "EmpresaClave";
			this.groupHeaderEspacioEmpresa.Height = 0F;
			this.groupHeaderEspacioEmpresa.Name = "groupHeaderEspacioEmpresa";
			// 
			// groupFooterEspacioEmpresa
			// 
			this.groupFooterEspacioEmpresa.Height = 0F;
			this.groupFooterEspacioEmpresa.Name = "groupFooterEspacioEmpresa";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox11,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox34});
			this.groupHeader1.Height = 0.17425F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// textBox1
			// 
			this.textBox1.DataField = "ConcNombre";
			this.textBox1.Height = 0.13F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; dd" +
    "o-char-set: 1";
			this.textBox1.Text = "\r\n";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 5.539F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.13F;
			this.textBox11.Left = 8.114F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = ".";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.03399897F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "ImporteCargo";
			this.textBox31.Height = 0.13F;
			this.textBox31.Left = 6.07F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox31.SummaryGroup = "groupHeaderCobrador";
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Visible = false;
			this.textBox31.Width = 0.7219993F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "ImporteAbono";
			this.textBox32.Height = 0.13F;
			this.textBox32.Left = 7.356F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.textBox32.SummaryGroup = "groupHeaderCobrador";
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0F;
			this.textBox32.Visible = false;
			this.textBox32.Width = 0.7219993F;
			// 
			// textBox33
			// 
			this.textBox33.Height = 0.13F;
			this.textBox33.Left = 5.609F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.textBox33.Text = "Cargos:\r\n";
			this.textBox33.Top = 0F;
			this.textBox33.Visible = false;
			this.textBox33.Width = 0.45F;
			// 
			// textBox34
			// 
			this.textBox34.Height = 0.13F;
			this.textBox34.Left = 6.885F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 0";
			this.textBox34.Text = "Abonos:\r\n";
			this.textBox34.Top = 0F;
			this.textBox34.Visible = false;
			this.textBox34.Width = 0.4509997F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Visible = false;
			// 
			// groupHeaderCobrador
			// 
			this.groupHeaderCobrador.Height = 0.01041667F;
			this.groupHeaderCobrador.Name = "groupHeaderCobrador";
			// 
			// groupFooterCobrador
			// 
			this.groupFooterCobrador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCobrador,
            this.lblTotalCobradorCargos,
            this.lblTotalCobradorAbonos,
            this.txtTotalCobradorAbonos,
            this.txtTotalCobradorCargos,
            this.txtTotalCobradorNumAbonos,
            this.txtTotalCobradorNumCargos,
            this.textBox37,
            this.textBox38});
			this.groupFooterCobrador.Height = 0.3335F;
			this.groupFooterCobrador.Name = "groupFooterCobrador";
			this.groupFooterCobrador.Format += new System.EventHandler(this.groupFooterCobrador_Format);
			// 
			// lblTotalCobrador
			// 
			this.lblTotalCobrador.Height = 0.13F;
			this.lblTotalCobrador.HyperLink = null;
			this.lblTotalCobrador.Left = 0F;
			this.lblTotalCobrador.MultiLine = false;
			this.lblTotalCobrador.Name = "lblTotalCobrador";
			this.lblTotalCobrador.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; verti" +
    "cal-align: middle; ddo-char-set: 1";
			this.lblTotalCobrador.Text = "Total Cobrador: ";
			this.lblTotalCobrador.Top = 0F;
			this.lblTotalCobrador.Width = 1.299F;
			// 
			// lblTotalCobradorCargos
			// 
			this.lblTotalCobradorCargos.Height = 0.13F;
			this.lblTotalCobradorCargos.Left = 4.779F;
			this.lblTotalCobradorCargos.Name = "lblTotalCobradorCargos";
			this.lblTotalCobradorCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalCobradorCargos.Text = "Cargos:\r\n";
			this.lblTotalCobradorCargos.Top = 0F;
			this.lblTotalCobradorCargos.Width = 0.76F;
			// 
			// lblTotalCobradorAbonos
			// 
			this.lblTotalCobradorAbonos.Height = 0.13F;
			this.lblTotalCobradorAbonos.Left = 4.779F;
			this.lblTotalCobradorAbonos.Name = "lblTotalCobradorAbonos";
			this.lblTotalCobradorAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 0";
			this.lblTotalCobradorAbonos.Text = "Abonos:\r\n";
			this.lblTotalCobradorAbonos.Top = 0.15F;
			this.lblTotalCobradorAbonos.Width = 0.76F;
			// 
			// txtTotalCobradorAbonos
			// 
			this.txtTotalCobradorAbonos.DataField = "ImporteAbono";
			this.txtTotalCobradorAbonos.Height = 0.13F;
			this.txtTotalCobradorAbonos.Left = 6.349F;
			this.txtTotalCobradorAbonos.Name = "txtTotalCobradorAbonos";
			this.txtTotalCobradorAbonos.OutputFormat = resources.GetString("txtTotalCobradorAbonos.OutputFormat");
			this.txtTotalCobradorAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCobradorAbonos.SummaryGroup = "groupHeaderCobrador";
			this.txtTotalCobradorAbonos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCobradorAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCobradorAbonos.Text = null;
			this.txtTotalCobradorAbonos.Top = 0.15F;
			this.txtTotalCobradorAbonos.Width = 0.7219993F;
			// 
			// txtTotalCobradorCargos
			// 
			this.txtTotalCobradorCargos.DataField = "ImporteCargo";
			this.txtTotalCobradorCargos.Height = 0.13F;
			this.txtTotalCobradorCargos.Left = 6.349F;
			this.txtTotalCobradorCargos.Name = "txtTotalCobradorCargos";
			this.txtTotalCobradorCargos.OutputFormat = resources.GetString("txtTotalCobradorCargos.OutputFormat");
			this.txtTotalCobradorCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCobradorCargos.SummaryGroup = "groupHeaderCobrador";
			this.txtTotalCobradorCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCobradorCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCobradorCargos.Text = null;
			this.txtTotalCobradorCargos.Top = 0F;
			this.txtTotalCobradorCargos.Width = 0.7219993F;
			// 
			// txtTotalCobradorNumAbonos
			// 
			this.txtTotalCobradorNumAbonos.Height = 0.13F;
			this.txtTotalCobradorNumAbonos.Left = 5.562004F;
			this.txtTotalCobradorNumAbonos.Name = "txtTotalCobradorNumAbonos";
			this.txtTotalCobradorNumAbonos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCobradorNumAbonos.Text = null;
			this.txtTotalCobradorNumAbonos.Top = 0.15F;
			this.txtTotalCobradorNumAbonos.Width = 0.76F;
			// 
			// txtTotalCobradorNumCargos
			// 
			this.txtTotalCobradorNumCargos.Height = 0.13F;
			this.txtTotalCobradorNumCargos.Left = 5.562F;
			this.txtTotalCobradorNumCargos.Name = "txtTotalCobradorNumCargos";
			this.txtTotalCobradorNumCargos.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 0";
			this.txtTotalCobradorNumCargos.Text = null;
			this.txtTotalCobradorNumCargos.Top = 0F;
			this.txtTotalCobradorNumCargos.Width = 0.76F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.13F;
			this.textBox37.Left = 8.114F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox37.Text = ".";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.03399992F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.13F;
			this.textBox38.Left = 8.114F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox38.Text = ".";
			this.textBox38.Top = 0.15F;
			this.textBox38.Width = 0.03399992F;
			// 
			// rptMovimientosCxco
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.268333F;
			this.Sections.Add(this.reportHeaderResumen);
			this.Sections.Add(this.groupHeaderEncabezados);
			this.Sections.Add(this.groupHeaderEspacioEmpresa);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.groupHeaderCuenta);
			this.Sections.Add(this.groupHeaderCobrador);
			this.Sections.Add(this.groupHeaderCliente);
			this.Sections.Add(this.groupHeaderFecha);
			this.Sections.Add(this.groupHeaderPoliza);
			this.Sections.Add(this.groupHeaderDoctoAfecta);
			this.Sections.Add(this.groupHeaderConcepto);
			this.Sections.Add(this.groupHeaderDocumento);
			this.Sections.Add(this.groupHeaderFPago);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooterFPago);
			this.Sections.Add(this.groupFooterDocumento);
			this.Sections.Add(this.groupFooterConcepto);
			this.Sections.Add(this.groupFooterDoctoAfecta);
			this.Sections.Add(this.groupFooterPoliza);
			this.Sections.Add(this.groupFooterFecha);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterCobrador);
			this.Sections.Add(this.groupFooterCuenta);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEspacioEmpresa);
			this.Sections.Add(this.groupFooterEncabezados);
			this.Sections.Add(this.reportFooterResumen);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
            "ize: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
            "alic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosCxco_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptMovimientosCxco_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentoOrigina)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMotivoCancelacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCtaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCtaNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFpago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralCargo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneralAbono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtChequera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteChequera)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPoliza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalPolizaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalPolizaNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFechaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFechaNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalSucAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalClienteCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalClienteAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfectaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDoctoAfectaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDoctoAfectaNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalConceptoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalConceptoNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentoNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPagoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalFPagoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFPagoNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobrador)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobradorCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCobradorAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorNumAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCobradorNumCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
