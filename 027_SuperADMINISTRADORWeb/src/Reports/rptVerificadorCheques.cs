/*
 * Prints a cheque verification report with ActiveReports: one header line per cheque, its detail
 * lines, and subtotals of row count, distinct cheque count and amount at several grouping levels.
 * The three-argument constructor splits a pipe-separated option string into _parametros.
 * DataInitialize reads it to switch the empresa, sucursal, tipo de pago, proveedor and folio
 * groups on or off and to set their break fields. FetchData then walks the IList data source with
 * the _i cursor, setting per-row flags and colours that detail_Format uses. The footer Format
 * handlers hide any footer whose formatted total matches the total of a footer nested inside it.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptVerificadorCheques : DataDynamics.ActiveReports.ActiveReport
	{
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.GroupHeader groupFactura;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
        private DataDynamics.ActiveReports.TextBox lblCantidad;
        private DataDynamics.ActiveReports.TextBox lblTotImporte;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtProveedorClave;
        private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
        private DataDynamics.ActiveReports.TextBox txtHora;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
		private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTipoPago;
		private DataDynamics.ActiveReports.GroupFooter groupFooterTipoPago;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtheader1;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderChequera;
		private DataDynamics.ActiveReports.GroupFooter groupFooterChequera;
		private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox txtRegistrosFol;
        private DataDynamics.ActiveReports.TextBox txtTotalFol;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox textBox379;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox txtTotalTp;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox txtRegistrosProv;
        private DataDynamics.ActiveReports.TextBox txtTotalProv;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox textBox391;
        private DataDynamics.ActiveReports.TextBox textBox417;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtTotalSuc;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtTotalEmp;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtTotalGen;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        /// <summary>
        /// Option values split from the constructor string. Index 0 equal to "1" shows details and
        /// folio row counts. Index 2 picks extra groups: "1" for tipo pago plus folio, "p.Clave"
        /// for folio plus proveedor. Index 3 other than "ninguno" turns on the empresa and sucursal
        /// groups. For example, "1|x|p.Clave|ninguno" shows details with folio and proveedor groups
        /// and no empresa or sucursal groups.
        /// </summary>
        private string[] _parametros;
        private NHibernate.ISession db;

 
        /// <summary>
        /// Nothing of its own is released here; all disposal goes to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
        
        /// <summary>
        /// Builds every section and text box. The order of Sections.Add sets the nesting: headers
        /// go from empresa down to folio and the cheque header, then detail, then the footers in
        /// reverse. Each summary box names its group in SummaryGroup, so a total resets whenever
        /// that header's DataField changes. Boxes using DCount with a DistinctField count distinct
        /// IdDetalle values (Renglones) or IdCheque values (Comprobantes). Many groups start hidden
        /// and are turned on in DataInitialize.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorCheques));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
			this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
			this.lblTotImporte = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.groupFactura = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtFecha = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorClave = new DataDynamics.ActiveReports.TextBox();
			this.txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtHora = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
			this.txtheader1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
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
			this.txtTotalSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.textBox93 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox429 = new DataDynamics.ActiveReports.TextBox();
			this.textBox455 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox95 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
			this.textBox96 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox109 = new DataDynamics.ActiveReports.TextBox();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosProv = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalProv = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
			this.textBox62 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderTipoPago = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterTipoPago = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox353 = new DataDynamics.ActiveReports.TextBox();
			this.textBox379 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalTp = new DataDynamics.ActiveReports.TextBox();
			this.textBox89 = new DataDynamics.ActiveReports.TextBox();
			this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderFolio = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterFolio = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox130 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosFol = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalFol = new DataDynamics.ActiveReports.TextBox();
			this.textBox148 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderChequera = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterChequera = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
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
            this.txtImporte,
            this.textBox19,
            this.textBox7,
            this.textBox9,
            this.textBox10,
            this.textBox1,
            this.textBox11,
            this.textBox21,
            this.textBox22});
            this.detail.Height = 0.16F;
			this.detail.KeepTogether = true;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtImporte
			// 
			this.txtImporte.CanShrink = true;
			this.txtImporte.DataField = "DetalleTotal";
			this.txtImporte.Height = 0.13F;
			this.txtImporte.Left = 6.514F;
			this.txtImporte.Name = "txtImporte";
			this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
			this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; verti" +
				"cal-align: middle; ddo-char-set: 1";
			this.txtImporte.Text = "123456789012346";
			this.txtImporte.Top = 0F;
			this.txtImporte.Width = 0.9940003F;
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
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "EmpresaDetalleClave";
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 2.286F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox7.Text = "123";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.263F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "SucursalDetalleClave";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 2.594F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox9.Text = "123";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.223F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "= Serie + FolioDetalle";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 2.857F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox10.Text = "1234567890";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.729F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "FechaEmisionComp";
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 3.636F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox1.Text = "121220";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.4140002F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "FechaVence";
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 4.479011F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox11.Text = "121220";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.4140002F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.DataField = "Plazo";
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 4.106002F;
			this.textBox21.Name = "textBox21";
			this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.3249999F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = "FacturaProveedor";
			this.textBox22.Height = 0.14F;
			this.textBox22.Left = 4.945002F;
			this.textBox22.Name = "textBox22";
			this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.7280003F;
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
            this.lblClienteClave,
            this.lblClienteNombre,
            this.lblCantidad,
            this.lblTotImporte,
            this.textBox2,
            this.textBox46,
            this.textBox4,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox13,
            this.textBox18,
            this.textBox26,
            this.textBox27});
            this.groupEncabezados.Height = 0.4925F;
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
			this.lblDocumento.Left = 0.521F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TP";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.243F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 1.826F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.4F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.14F;
			this.lblClienteClave.Left = 2.584F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Benef.";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.4000002F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.14F;
			this.lblClienteNombre.Left = 2.997F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "N o m b r e";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 2.502F;
			// 
			// lblCantidad
			// 
			this.lblCantidad.CanShrink = true;
			this.lblCantidad.Height = 0.14F;
			this.lblCantidad.Left = 4.945F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lblCantidad.Text = "Factura Prov";
			this.lblCantidad.Top = 0.212F;
			this.lblCantidad.Width = 0.728F;
			// 
			// lblTotImporte
			// 
			this.lblTotImporte.CanShrink = true;
			this.lblTotImporte.Height = 0.14F;
			this.lblTotImporte.Left = 7.051F;
			this.lblTotImporte.Name = "lblTotImporte";
			this.lblTotImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.lblTotImporte.Text = "Importe";
			this.lblTotImporte.Top = 0.15F;
			this.lblTotImporte.Width = 0.46F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 0.789F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Chequera";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.5190001F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 2.24F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox46.Text = "Hora";
			this.textBox46.Top = 0F;
			this.textBox46.Width = 0.3100002F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 1.329F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Folio";
			this.textBox4.Top = 0.002F;
			this.textBox4.Width = 0.4689999F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 2.241F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = "Emp";
			this.textBox14.Top = 0.212F;
			this.textBox14.Width = 0.263F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 2.594F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = "Suc";
			this.textBox15.Top = 0.212F;
			this.textBox15.Width = 0.223F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.14F;
			this.textBox16.Left = 2.857F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = "SerieFolio";
			this.textBox16.Top = 0.212F;
			this.textBox16.Width = 0.729F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.Height = 0.14F;
			this.textBox17.Left = 3.636F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = "FechaE";
			this.textBox17.Top = 0.212F;
			this.textBox17.Width = 0.4140002F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 4.479011F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = "FechaV";
			this.textBox13.Top = 0.212F;
			this.textBox13.Width = 0.4140002F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 4.106002F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
				"-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = "Plazo";
			this.textBox18.Top = 0.212F;
			this.textBox18.Width = 0.3249999F;
			// 
			// footerEncabezados
			// 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtTotalGen,
            this.textBox98,
            this.txtComprobantesGen,
            this.textBox105});
            this.footerEncabezados.Height = 0.2016667F;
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
			// txtTotalGen
			// 
			this.txtTotalGen.CanShrink = true;
			this.txtTotalGen.DataField = "DetalleTotal";
			this.txtTotalGen.Height = 0.14F;
			this.txtTotalGen.Left = 6.49F;
			this.txtTotalGen.Name = "txtTotalGen";
			this.txtTotalGen.OutputFormat = resources.GetString("txtTotalGen.OutputFormat");
			this.txtTotalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalGen.SummaryGroup = "groupEncabezados";
			this.txtTotalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalGen.Text = null;
			this.txtTotalGen.Top = 0F;
			this.txtTotalGen.Width = 1.018F;
			// 
			// textBox98
			// 
			this.textBox98.CanShrink = true;
			this.textBox98.Height = 0.14F;
			this.textBox98.Left = 1.9810F;
			this.textBox98.Name = "textBox98";
			this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox98.Text = "Comprobantes:";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.869F;
			// 
			// txtComprobantesGen
			// 
			this.txtComprobantesGen.CanShrink = true;
			this.txtComprobantesGen.DataField = "IdCheque";
			this.txtComprobantesGen.DistinctField = "IdCheque";
			this.txtComprobantesGen.Height = 0.14F;
			this.txtComprobantesGen.Left = 2.874F;
			this.txtComprobantesGen.Name = "txtComprobantesGen";
			this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
			this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesGen.Text = null;
			this.txtComprobantesGen.Top = 0F;
			this.txtComprobantesGen.Width = 0.2730001F;
			// 
			// textBox105
			// 
			this.textBox105.CanGrow = false;
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.14F;
			this.textBox105.Left = 7.525001F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.08300035F;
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
            this.txtheader1,
            this.textBox6,
            this.textBox28,
            this.textBox29});
            this.groupFactura.DataField = "tpChequeraFolio";
            this.groupFactura.Height = 0.1786667F;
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
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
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
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.txtSucursal.Text = "123";
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 0.223F;
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "TipoPagoClave";
			this.txtNumeroDocumento.Height = 0.14F;
			this.txtNumeroDocumento.Left = 0.531F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.txtNumeroDocumento.Text = "123";
			this.txtNumeroDocumento.Top = 0F;
			this.txtNumeroDocumento.Width = 0.243F;
			// 
			// txtFecha
			// 
			this.txtFecha.CanShrink = true;
			this.txtFecha.DataField = "FechaEmision";
			this.txtFecha.Height = 0.14F;
			this.txtFecha.Left = 1.826F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.txtFecha.Text = "121220";
			this.txtFecha.Top = 0F;
			this.txtFecha.Width = 0.4F;
			// 
			// txtProveedorClave
			// 
			this.txtProveedorClave.CanShrink = true;
			this.txtProveedorClave.DataField = "ProveedorClave";
			this.txtProveedorClave.Height = 0.14F;
			this.txtProveedorClave.Left = 2.584F;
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
			this.txtProveedorNombre.DataField = "ProveedorNombre";
			this.txtProveedorNombre.Height = 0.14F;
			this.txtProveedorNombre.Left = 2.997F;
			this.txtProveedorNombre.Name = "txtProveedorNombre";
			this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtProveedorNombre.Text = "123456789012345678901234567890123456789012";
			this.txtProveedorNombre.Top = 0F;
			this.txtProveedorNombre.Width = 2.502F;
			// 
			// txtHora
			// 
			this.txtHora.CanShrink = true;
			this.txtHora.DataField = "HoraEmision";
			this.txtHora.Height = 0.14F;
			this.txtHora.Left = 2.241F;
			this.txtHora.Name = "txtHora";
			this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
			this.txtHora.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.txtHora.Text = "08:30";
			this.txtHora.Top = 0F;
			this.txtHora.Width = 0.3100002F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "= Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.14F;
			this.txtSerieFolioEst.Left = 1.329F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.txtSerieFolioEst.Text = "1234567890c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.4689999F;
			// 
			// txtheader1
			// 
			this.txtheader1.CanShrink = true;
			this.txtheader1.DataField = "=\"TipoPa: \" + TipoPagoClave + \"  Serie: \" + CompraSerie + \" Folio: \" + CompraFolio " +
				" +  \" Estado: \" +  (CompraEstado==false? \"Cancelado\":\"\" )";
			this.txtheader1.Height = 0.14F;
			this.txtheader1.Left = 8.798F;
			this.txtheader1.MultiLine = false;
			this.txtheader1.Name = "txtheader1";
			this.txtheader1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.txtheader1.Text = "Cadena completa";
			this.txtheader1.Top = 0.272F;
			this.txtheader1.Visible = false;
			this.txtheader1.Width = 0.839F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "ChequeraClave";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0.789F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
				"-char-set: 1";
			this.textBox6.Text = "1234567890c";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.5190001F;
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
			// 
			// textBox54
			// 
			this.textBox54.DataField = "EmpresaClave";
			this.textBox54.Height = 0.14F;
			this.textBox54.Left = 0F;
			this.textBox54.MultiLine = false;
			this.textBox54.Name = "textBox54";
			this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
			this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
            this.txtTotalSuc,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.textBox84});
            this.footerSucursal.Height = 0.1704167F;
			this.footerSucursal.Name = "footerSucursal";
			this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
			this.footerSucursal.BeforePrint += new System.EventHandler(this.footerSucursal_BeforePrint);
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
			this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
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
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.386F;
			// 
			// txtTotalSuc
			// 
			this.txtTotalSuc.CanShrink = true;
			this.txtTotalSuc.DataField = "DetalleTotal";
			this.txtTotalSuc.Height = 0.14F;
			this.txtTotalSuc.Left = 6.49F;
			this.txtTotalSuc.Name = "txtTotalSuc";
			this.txtTotalSuc.OutputFormat = resources.GetString("txtTotalSuc.OutputFormat");
			this.txtTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalSuc.SummaryGroup = "groupSucursal";
			this.txtTotalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSuc.Text = null;
			this.txtTotalSuc.Top = 0F;
			this.txtTotalSuc.Width = 1.018F;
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
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox50.Text = "123";
			this.textBox50.Top = 0F;
			this.textBox50.Width = 0.263F;
			// 
			// textBox93
			// 
			this.textBox93.CanShrink = true;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 1.9810F;
			this.textBox93.Name = "textBox93";
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox93.Text = "Comprobantes:";
			this.textBox93.Top = 0F;
			this.textBox93.Width = 0.869F;
			// 
			// txtComprobantesSuc
			// 
			this.txtComprobantesSuc.CanShrink = true;
			this.txtComprobantesSuc.DataField = "IdCheque";
			this.txtComprobantesSuc.DistinctField = "IdCheque";
			this.txtComprobantesSuc.Height = 0.14F;
			this.txtComprobantesSuc.Left = 2.874F;
			this.txtComprobantesSuc.Name = "txtComprobantesSuc";
			this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
			this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesSuc.Text = null;
			this.txtComprobantesSuc.Top = 0F;
			this.txtComprobantesSuc.Width = 0.2730001F;
			// 
			// textBox84
			// 
			this.textBox84.CanGrow = false;
			this.textBox84.DataField = ".";
			this.textBox84.Height = 0.14F;
			this.textBox84.Left = 7.525001F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox84.Text = null;
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.08300035F;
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
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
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
            this.txtTotalEmp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.textBox96});
            this.footerEmpresa.Height = 0.2329167F;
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
			this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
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
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.386F;
			// 
			// txtTotalEmp
			// 
			this.txtTotalEmp.CanShrink = true;
			this.txtTotalEmp.DataField = "DetalleTotal";
			this.txtTotalEmp.Height = 0.14F;
			this.txtTotalEmp.Left = 6.49F;
			this.txtTotalEmp.Name = "txtTotalEmp";
			this.txtTotalEmp.OutputFormat = resources.GetString("txtTotalEmp.OutputFormat");
			this.txtTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalEmp.SummaryGroup = "groupEmpresa";
			this.txtTotalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmp.Text = null;
			this.txtTotalEmp.Top = 0F;
			this.txtTotalEmp.Width = 1.018F;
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
			this.textBox95.Left = 1.9810F;
			this.textBox95.Name = "textBox95";
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox95.Text = "Comprobantes:";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.869F;
			// 
			// txtComprobantesEmp
			// 
			this.txtComprobantesEmp.CanShrink = true;
			this.txtComprobantesEmp.DataField = "IdCheque";
			this.txtComprobantesEmp.DistinctField = "IdCheque";
			this.txtComprobantesEmp.Height = 0.14F;
			this.txtComprobantesEmp.Left = 2.874F;
			this.txtComprobantesEmp.Name = "txtComprobantesEmp";
			this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
			this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesEmp.Text = null;
			this.txtComprobantesEmp.Top = 0F;
			this.txtComprobantesEmp.Width = 0.2730001F;
			// 
			// textBox96
			// 
			this.textBox96.CanGrow = false;
			this.textBox96.DataField = ".";
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 7.525001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox96.Text = null;
			this.textBox96.Top = 0F;
			this.textBox96.Width = 0.08300035F;
			// 
			// groupHeaderProveedor
			// 
            this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox23,
            this.textBox24,
            this.textBox25});
			this.groupHeaderProveedor.Height = 0.1666667F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			this.groupHeaderProveedor.Visible = false;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "EmpresaClave";
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 0F;
			this.textBox20.MultiLine = false;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
			this.textBox20.Text = null;
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.263F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "SucursalClave";
			this.textBox23.Height = 0.14F;
			this.textBox23.Left = 0.278F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.223F;
			// 
			// textBox24
			// 
			this.textBox24.DataField = "ProveedorClave";
			this.textBox24.Height = 0.14F;
			this.textBox24.Left = 0.571F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
				"har-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.243F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "ProveedorNombre";
			this.textBox25.Height = 0.14F;
			this.textBox25.Left = 1.019F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0F;
			this.textBox25.Width = 7.157F;
			// 
			// groupFooterProveedor
			// 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox189,
            this.txtRegistrosProv,
            this.txtTotalProv,
            this.textBox83,
            this.txtComprobantesCli,
            this.textBox62});
            this.groupFooterProveedor.Height = 0.19125F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			this.groupFooterProveedor.Visible = false;
			this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterProveedor_Format);
			this.groupFooterProveedor.BeforePrint += new System.EventHandler(this.groupFooterProveedor_BeforePrint);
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
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox189.Text = "Renglones:";
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.628F;
			// 
			// txtRegistrosProv
			// 
			this.txtRegistrosProv.CanShrink = true;
			this.txtRegistrosProv.DataField = "IdDetalle";
			this.txtRegistrosProv.DistinctField = "IdDetalle";
			this.txtRegistrosProv.Height = 0.14F;
			this.txtRegistrosProv.Left = 3.817F;
			this.txtRegistrosProv.Name = "txtRegistrosProv";
			this.txtRegistrosProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosProv.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosProv.SummaryGroup = "groupHeaderProveedor";
			this.txtRegistrosProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosProv.Text = null;
			this.txtRegistrosProv.Top = 0F;
			this.txtRegistrosProv.Width = 0.386F;
			// 
			// txtTotalProv
			// 
			this.txtTotalProv.CanShrink = true;
			this.txtTotalProv.DataField = "DetalleTotal";
			this.txtTotalProv.Height = 0.14F;
			this.txtTotalProv.Left = 6.49F;
			this.txtTotalProv.Name = "txtTotalProv";
			this.txtTotalProv.OutputFormat = resources.GetString("txtTotalProv.OutputFormat");
			this.txtTotalProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalProv.SummaryGroup = "groupHeaderProveedor";
			this.txtTotalProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalProv.Text = null;
			this.txtTotalProv.Top = 0F;
			this.txtTotalProv.Width = 1.018F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.Height = 0.14F;
			this.textBox83.Left = 1.9810F;
			this.textBox83.Name = "textBox83";
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
				"ar-set: 1";
			this.textBox83.Text = "Comprobantes:";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.869F;
			// 
			// txtComprobantesCli
			// 
			this.txtComprobantesCli.CanShrink = true;
			this.txtComprobantesCli.DataField = "IdCheque";
			this.txtComprobantesCli.DistinctField = "IdCheque";
			this.txtComprobantesCli.Height = 0.14F;
			this.txtComprobantesCli.Left = 2.874F;
			this.txtComprobantesCli.Name = "txtComprobantesCli";
			this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesCli.SummaryGroup = "groupHeaderProveedor";
			this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesCli.Text = null;
			this.txtComprobantesCli.Top = 0F;
			this.txtComprobantesCli.Width = 0.2730001F;
			// 
			// textBox62
			// 
			this.textBox62.CanGrow = false;
			this.textBox62.DataField = ".";
			this.textBox62.Height = 0.14F;
			this.textBox62.Left = 7.525001F;
			this.textBox62.Name = "textBox62";
			this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
			this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox62.Text = null;
			this.textBox62.Top = 0F;
			this.textBox62.Width = 0.08300035F;
			// 
			// groupHeaderTipoPago
			// 
			this.groupHeaderTipoPago.CanGrow = false;
            this.groupHeaderTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderTipoPago.DataField = "TipoPagoClave";
            this.groupHeaderTipoPago.Height = 0.141F;
			this.groupHeaderTipoPago.Name = "groupHeaderTipoPago";
			this.groupHeaderTipoPago.Visible = false;
			// 
			// textBox56
			// 
			this.textBox56.DataField = "EmpresaClave";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 0F;
			this.textBox56.MultiLine = false;
			this.textBox56.Name = "textBox56";
			this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
				"ar-set: 1";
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
			this.txtSerie.DataField = "TipoPagoClave";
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
			this.textBox52.DataField = "TipoPagoNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 1.019F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.157F;
			// 
			// groupFooterTipoPago
			// 
            this.groupFooterTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox379,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtTotalTp,
            this.textBox89,
            this.txtComprobantesDoc,
            this.textBox12});
            this.groupFooterTipoPago.Height = 0.1808333F;
			this.groupFooterTipoPago.Name = "groupFooterTipoPago";
			this.groupFooterTipoPago.Visible = false;
			this.groupFooterTipoPago.Format += new System.EventHandler(this.groupFooterTipoPago_Format);
			// 
			// textBox353
			// 
			this.textBox353.CanShrink = true;
			this.textBox353.Height = 0.14F;
			this.textBox353.Left = 0.829F;
			this.textBox353.Name = "textBox353";
			this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
				"r-set: 1";
			this.textBox353.Text = "Total Tipo Pago.\r\n";
			this.textBox353.Top = 0F;
			this.textBox353.Width = 1.147F;
			// 
			// textBox379
			// 
			this.textBox379.CanShrink = true;
			this.textBox379.Height = 0.14F;
			this.textBox379.Left = 3.173F;
			this.textBox379.Name = "textBox379";
			this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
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
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosDoc.SummaryGroup = "groupHeaderTipoPago";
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
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
				"char-set: 1";
			this.textBox36.Text = "123";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.263F;
			// 
			// txtTotalTp
			// 
			this.txtTotalTp.CanShrink = true;
			this.txtTotalTp.DataField = "DetalleTotal";
			this.txtTotalTp.Height = 0.14F;
			this.txtTotalTp.Left = 6.49F;
			this.txtTotalTp.Name = "txtTotalTp";
			this.txtTotalTp.OutputFormat = resources.GetString("txtTotalTp.OutputFormat");
			this.txtTotalTp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalTp.SummaryGroup = "groupHeaderTipoPago";
			this.txtTotalTp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalTp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalTp.Text = null;
			this.txtTotalTp.Top = 0F;
			this.txtTotalTp.Width = 1.018F;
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
			this.txtComprobantesDoc.DataField = "IdCheque";
			this.txtComprobantesDoc.DistinctField = "IdCheque";
			this.txtComprobantesDoc.Height = 0.14F;
			this.txtComprobantesDoc.Left = 2.884F;
			this.txtComprobantesDoc.Name = "txtComprobantesDoc";
			this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtComprobantesDoc.SummaryGroup = "groupHeaderTipoPago";
			this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtComprobantesDoc.Text = null;
			this.txtComprobantesDoc.Top = 0F;
			this.txtComprobantesDoc.Width = 0.2730001F;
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
            this.txtTotalFol,
            this.textBox148,
            this.textBox3});
            this.groupFooterFolio.Height = 0.19125F;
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
			this.txtRegistrosFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.txtRegistrosFol.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosFol.SummaryGroup = "groupHeaderFolio";
			this.txtRegistrosFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosFol.Text = null;
			this.txtRegistrosFol.Top = 0F;
			this.txtRegistrosFol.Width = 0.3760003F;
			// 
			// txtTotalFol
			// 
			this.txtTotalFol.CanShrink = true;
			this.txtTotalFol.DataField = "DetalleTotal";
			this.txtTotalFol.Height = 0.14F;
			this.txtTotalFol.Left = 6.49F;
			this.txtTotalFol.Name = "txtTotalFol";
			this.txtTotalFol.OutputFormat = resources.GetString("txtTotalFol.OutputFormat");
			this.txtTotalFol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
				"har-set: 1";
			this.txtTotalFol.SummaryGroup = "groupHeaderFolio";
			this.txtTotalFol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalFol.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalFol.Text = null;
			this.txtTotalFol.Top = 0F;
			this.txtTotalFol.Width = 1.018F;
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
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
				"t-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.08300035F;
			// 
			// groupHeaderChequera
			// 
			this.groupHeaderChequera.DataField = "ChequeraClave";
			this.groupHeaderChequera.Height = 0F;
			this.groupHeaderChequera.Name = "groupHeaderChequera";
			// 
			// groupFooterChequera
			// 
			this.groupFooterChequera.Height = 0F;
			this.groupFooterChequera.Name = "groupFooterChequera";
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 5.681F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox26.Text = "Importe cheque";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.801F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 6.707F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
				"decoration: underline; ddo-char-set: 1";
			this.textBox27.Text = "Seleccionado";
			this.textBox27.Top = 0.002F;
			this.textBox27.Width = 0.8009999F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.DataField = "ImporteCheque";
			this.textBox28.Height = 0.13F;
			this.textBox28.Left = 5.681F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vert" +
				"ical-align: middle; ddo-char-set: 1";
			this.textBox28.Text = "1234567890";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.801F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.DataField = "Seleccionado";
			this.textBox29.Height = 0.13F;
			this.textBox29.Left = 6.707F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; vert" +
				"ical-align: middle; ddo-char-set: 1";
			this.textBox29.Text = "1234567890";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.8009999F;
			// 
			// rptVerificadorCheques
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
			this.Sections.Add(this.groupHeaderProveedor);
			this.Sections.Add(this.groupHeaderTipoPago);
			this.Sections.Add(this.groupHeaderChequera);
			this.Sections.Add(this.groupHeaderFolio);
			this.Sections.Add(this.groupFactura);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterFactura);
			this.Sections.Add(this.groupFooterFolio);
			this.Sections.Add(this.groupFooterChequera);
			this.Sections.Add(this.groupFooterTipoPago);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.footerSucursal);
			this.Sections.Add(this.footerEmpresa);
			this.Sections.Add(this.footerEncabezados);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
						"font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
						"alic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtheader1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalFol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Adds one to each of the twelve counters in contArticulo.
        /// </summary>
        public void contadorArt()
        {
            for (int i = 0; i < 12; i++)
            {
                contArticulo[i] = contArticulo[i] + 1;
            }
        }

        /// <summary>
        /// Company passed by the caller; FetchData hides the empresa header for rows whose
        /// IdEmpresa equals it.
        /// </summary>
        int idEmpresa = 0;
        /// <summary>
        /// Set by FetchData for the current row (true when DetalleTotal is zero) and read by
        /// detail_Format.
        /// </summary>
        bool ocultarDetalle = false;
        int[] contArticulo = new int[12];
        /// <summary>
        /// Index of the next data-source item that FetchData inspects; it only moves forward.
        /// </summary>
        int _i = 0;
        /// <summary>
        /// Counts inspected rows; it rises in step with _i.
        /// </summary>
        int contador = 0;
        /// <summary>
        /// Runs this() first so the sections exist before fields are set. Later code reads indexes
        /// 0, 2 and 3 of the split string, so extraParametros needs at least four '|'-separated
        /// parts.
        /// </summary>
        public rptVerificadorCheques(System.String extraParametros, NHibernate.ISession db, int idEmpresa)
            : this()
        {
            this.db = db;
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }
        /// <summary>
        /// Builds only the layout; _parametros stays null, which DataInitialize cannot handle.
        /// </summary>
        public rptVerificadorCheques()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Runs before any data is fetched. A blank DataField on groupEmpresa and groupSucursal
        /// means those groups never break, so they behave as one group over all rows.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, System.EventArgs e)
        {
            if (_parametros[3] != "ninguno")
            {
                groupEmpresa.Visible = true;
                groupEmpresa.DataField = "EmpresaClave";
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                groupSucursal.DataField = "SucursalClave";
                footerSucursal.Visible = true;
            }
            else
            {
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
                
            }

            // Values other than "1" or "p.Clave" leave the tipo pago, proveedor and folio sections
            // as the designer set them, which is hidden.
            switch (_parametros[2].ToString().Trim())
            {
                case "1":
                    groupHeaderTipoPago.Visible = true;
                    groupHeaderTipoPago.DataField = "TipoPagoClave";
                    groupFooterTipoPago.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "Folio";
                    groupFooterFolio.Visible = true;
                    break;
                case "p.Clave":
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "Folio";
                    groupFooterFolio.Visible = true;
                    groupHeaderProveedor.Visible = true;
                    groupHeaderProveedor.DataField = "ProveedorClave";
                    groupFooterProveedor.Visible = true;
                    break;
            }

            // Sets the starting detail visibility from index 0; detail_Format assigns Visible
            // again for each row.
            if (_parametros[0] == "1")
            {
                detail.Visible = true;
            }else
            {
                detail.Visible = false;
            }
        }
        /// <summary>
        /// Uses the flag that FetchData set for the row just read. A row with a zero DetalleTotal
        /// is hidden, and any other row is shown.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            if (ocultarDetalle)
            {
                detail.Visible = false;
            }
            else
            {
                detail.Visible = true;
            }
        }

        /// <summary>
        /// Fires once per record. It never sets eArgs.EOF, so it only inspects the row at _i and
        /// advances; the bound list drives the end of data.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // DataSource must be an IList of RptVerificadorTesoreriaEnt, or this cast throws.
            // Count is read again on every call.
            var count = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.RptVerificadorTesoreriaEnt>)(object)((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource).Count;
             
            if (_i < count)
            {
                var compony = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.RptVerificadorTesoreriaEnt>)(object)((DataDynamics.ActiveReports.ActiveReport)(sender)).DataSource)[_i];

                // Rows from the caller's own company hide the empresa header. Other companies show
                // it again only when index 3 allows empresa grouping.
                if (idEmpresa == compony.IdEmpresa)
                {
                    groupEmpresa.Visible = false;
                }
                else
                {
                    if (_parametros[3] != "ninguno")
                    {
                        groupEmpresa.Visible = true;
                    }
                }

                if (compony.DetalleTotal == 0)
                {
                    ocultarDetalle = true;   
                }
                else
                {
                    ocultarDetalle = false;
                }

                // For example, a DetalleTotal of -150 prints in red, while 0 and positive amounts
                // print in black.
                if (compony.DetalleTotal < 0)
                {
                    txtImporte.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtImporte.ForeColor = System.Drawing.Color.Black;
                }
                contador++;
                _i++;
            }
        }

        private void groupFactura_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Colours the folio subtotal red when it is negative. decimal.Parse reads the box's
        /// formatted text, so that text must be something Parse accepts under the current culture.
        /// </summary>
        private void groupFooterFolio_Format(object sender, System.EventArgs e)
        {
            if (groupFooterFolio.Visible == true && groupHeaderFolio.Visible == true)
            {
                if (decimal.Parse(txtTotalFol.Text) < 0)
                {
                    txtTotalFol.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    txtTotalFol.ForeColor = System.Drawing.Color.Black;
                }
            }

            // When a folio has one detail row and details are shown, its subtotal would repeat
            // that row, so the count and total are hidden. The "Folio" column label is also moved
            // up 0.15 from its current position each time this branch runs.
            if (txtRegistrosFol.Text == "1" && _parametros[0] == "1")
            {
                textBox130.Visible = false;
                txtRegistrosFol.Visible = false;
                txtTotalFol.Visible = false;
                textBox4.Location = new System.Drawing.PointF(textBox4.Location.X, textBox4.Location.Y - (float)0.150);
            }
            else
            {
                textBox130.Visible = true;
                txtRegistrosFol.Visible = true;
                txtTotalFol.Visible = true;
            }

            // With details off, the row count and its label are hidden but the amount stays.
            if (_parametros[0] != "1")
            {
                txtRegistrosFol.Visible = false;
                textBox130.Visible = false;
            } 

        }

        private void groupSucursal_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Compares formatted text. If the folio total equals the tipo pago total (for example,
        /// both read 1,250.00), the tipo pago footer would repeat it, so it is hidden.
        /// </summary>
        private void groupFooterTipoPago_Format(object sender, System.EventArgs e)
        {
            if (txtTotalFol.Text == txtTotalTp.Text)
            {
                groupFooterTipoPago.Visible = false;
            }
        }

        /// <summary>
        /// Same check for the proveedor footer, except that it always stays visible when grouping
        /// by proveedor ("p.Clave").
        /// </summary>
        private void groupFooterProveedor_Format(object sender, System.EventArgs e)
        {
            if (txtTotalFol.Text == txtTotalProv.Text && _parametros[2].ToString().Trim() != "p.Clave")
            {
                groupFooterProveedor.Visible = false;
            }
        }

        /// <summary>
        /// Hides the sucursal footer when it repeats the folio or tipo pago total.
        /// </summary>
        private void footerSucursal_Format(object sender, System.EventArgs e)
        {
            if (txtTotalFol.Text == txtTotalSuc.Text || txtTotalTp.Text == txtTotalSuc.Text)
            {
                footerSucursal.Visible = false;
            }
        }

        /// <summary>
        /// Hides the empresa footer when it repeats any inner total: folio, tipo pago or sucursal.
        /// </summary>
        private void footerEmpresa_Format(object sender, System.EventArgs e)
        {
            if (txtTotalFol.Text == txtTotalEmp.Text || txtTotalTp.Text == txtTotalEmp.Text  || txtTotalSuc.Text == txtTotalEmp.Text)
            {
                footerEmpresa.Visible = false;
            }
        }

        /// <summary>
        /// Hides the grand-total footer when it matches any inner subtotal shown above it.
        /// </summary>
        private void footerEncabezados_Format(object sender, System.EventArgs e)
        {
            if (txtTotalFol.Text == txtTotalGen.Text || txtTotalTp.Text == txtTotalGen.Text || txtTotalSuc.Text == txtTotalGen.Text || txtTotalEmp.Text == txtTotalGen.Text)
            {
                footerEncabezados.Visible = false;
            }
        }

        /// <summary>
        /// Empty but subscribed in InitializeComponent, so removing it means removing that
        /// subscription too.
        /// </summary>
        private void groupFooterProveedor_BeforePrint(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty but subscribed in InitializeComponent, so removing it means removing that
        /// subscription too.
        /// </summary>
        private void footerSucursal_BeforePrint(object sender, System.EventArgs e)
        {
        }
	}
}
