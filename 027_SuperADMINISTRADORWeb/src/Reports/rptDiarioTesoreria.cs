/*
 * Lays out a treasury daily listing with ActiveReports. Detail rows are bound to fields of
 * SuperADMINISTRADOR.Core.rptDiariodeTesoreria items, and nested group sections (company, branch,
 * cheque/transfer type, operation type, account, supplier, payment type, chequebook) each end in a
 * footer with a subtotal of Importe and a distinct count of Id. The constructor reads three
 * integer options from the extra parameters. DataInitialize then uses them to hide the detail
 * band, drop the company and branch groups, and pick one grouping layout by clearing or setting
 * group DataField and Visible. While printing, the footer Format handlers compare the formatted
 * subtotal texts and hide an outer footer whose total matches an inner one, so the same total is
 * not printed twice.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Report class. Its layout comes from InitializeComponent, and its behaviour is set by the
	/// constructor options and the event handlers wired at the end of InitializeComponent.
	/// </summary>
	public class rptDiarioTesoreria : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReports Designer generated code
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupTipoPago;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.Label lblTotalDocumento;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtImporteEmp;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox txtImporteSuc;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox txtImporteGen;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox txtImporteTP;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.GroupHeader groupGeneral;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.GroupHeader groupProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox txtImporteProv;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox149;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.TextBox txtImporteCuenta;
        private DataDynamics.ActiveReports.TextBox textBox163;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox164;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox168;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderChequera;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.GroupFooter groupFooterChequera;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTipoChequeTrans;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoChequeTrans;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTipoChequera;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoChequera;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox txtConceptoPoliza;
        /// <summary>
        /// NHibernate session passed to the constructor and kept for the life of the report.
        /// </summary>
        private NHibernate.ISession db;
		/// <summary>
		/// The disposing branch is empty, so all cleanup is left to the base ActiveReport.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds every section and control. The order of Sections.Add sets the nesting: headers go
		/// from outermost (groupGeneral) to innermost (groupHeaderChequera), then detail, then the
		/// footers in reverse. Each summary box totals Importe, or counts distinct Id, over the
		/// group named in its SummaryGroup. Some sections start with Visible false (groupTipoPago,
		/// groupProveedor, groupCuenta, groupFooterProveedor, groupFooterChequera), so
		/// DataInitialize must switch them on when a mode needs them.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioTesoreria));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
            this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtProveedorNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox110 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.textBox106 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.txtImporteSuc = new DataDynamics.ActiveReports.TextBox();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox104 = new DataDynamics.ActiveReports.TextBox();
            this.groupTipoPago = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteTP = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.textBox100 = new DataDynamics.ActiveReports.TextBox();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox99 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteGen = new DataDynamics.ActiveReports.TextBox();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox108 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooterGeneral = new DataDynamics.ActiveReports.ReportFooter();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteProv = new DataDynamics.ActiveReports.TextBox();
            this.textBox92 = new DataDynamics.ActiveReports.TextBox();
            this.label18 = new DataDynamics.ActiveReports.Label();
            this.label16 = new DataDynamics.ActiveReports.Label();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.textBox82 = new DataDynamics.ActiveReports.TextBox();
            this.label17 = new DataDynamics.ActiveReports.Label();
            this.textBox102 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox125 = new DataDynamics.ActiveReports.TextBox();
            this.textBox148 = new DataDynamics.ActiveReports.TextBox();
            this.textBox149 = new DataDynamics.ActiveReports.TextBox();
            this.textBox150 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox163 = new DataDynamics.ActiveReports.TextBox();
            this.label21 = new DataDynamics.ActiveReports.Label();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.textBox164 = new DataDynamics.ActiveReports.TextBox();
            this.textBox166 = new DataDynamics.ActiveReports.TextBox();
            this.textBox167 = new DataDynamics.ActiveReports.TextBox();
            this.textBox168 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderChequera = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterChequera = new DataDynamics.ActiveReports.GroupFooter();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.label13 = new DataDynamics.ActiveReports.Label();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.label14 = new DataDynamics.ActiveReports.Label();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderTipoChequeTrans = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoChequeTrans = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.label19 = new DataDynamics.ActiveReports.Label();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.label20 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderTipoChequera = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoChequera = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoPoliza = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtNumeroDocumento,
            this.txtSerieFolioEst,
            this.textBox17,
            this.textBox18,
            this.txtProveedorNombre,
            this.txtTotalEnc,
            this.textBox110,
            this.textBox2,
            this.textBox5,
            this.textBox6,
            this.textBox8,
            this.textBox28,
            this.txtConceptoPoliza});
            this.detail.Height = 0.125F;
            this.detail.Name = "detail";
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox16.Text = "123";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.26F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CanShrink = true;
            this.txtNumeroDocumento.DataField = "TipoPagoClave";
            this.txtNumeroDocumento.Height = 0.125F;
            this.txtNumeroDocumento.Left = 0.55F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
            this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.txtNumeroDocumento.Text = "12";
            this.txtNumeroDocumento.Top = 0F;
            this.txtNumeroDocumento.Width = 0.169F;
            // 
            // txtSerieFolioEst
            // 
            this.txtSerieFolioEst.CanShrink = true;
            this.txtSerieFolioEst.DataField = "ChequeraClave";
            this.txtSerieFolioEst.Height = 0.125F;
            this.txtSerieFolioEst.Left = 0.927F;
            this.txtSerieFolioEst.Name = "txtSerieFolioEst";
            this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.txtSerieFolioEst.Text = null;
            this.txtSerieFolioEst.Top = 0F;
            this.txtSerieFolioEst.Width = 0.3840001F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "SucursalClave";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 0.28F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox17.Text = "123";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.24F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.DataField = "=FechaEmision";
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 1.854F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox18.Text = "121220";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.4000001F;
            // 
            // txtProveedorNombre
            // 
            this.txtProveedorNombre.CanShrink = true;
            this.txtProveedorNombre.DataField = "=UsarNombreBeneficiario?Beneficiario:ProveedorNombre";
            this.txtProveedorNombre.Height = 0.125F;
            this.txtProveedorNombre.Left = 2.314F;
            this.txtProveedorNombre.MultiLine = false;
            this.txtProveedorNombre.Name = "txtProveedorNombre";
            this.txtProveedorNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.txtProveedorNombre.Text = "123456789012345678901234567890123456789012345";
            this.txtProveedorNombre.Top = 0F;
            this.txtProveedorNombre.Width = 2.246F;
            // 
            // txtTotalEnc
            // 
            this.txtTotalEnc.CanShrink = true;
            this.txtTotalEnc.DataField = "Importe";
            this.txtTotalEnc.Height = 0.125F;
            this.txtTotalEnc.Left = 7.29F;
            this.txtTotalEnc.Name = "txtTotalEnc";
            this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
            this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "justify: auto; white-space: inherit; ddo-char-set: 1";
            this.txtTotalEnc.Text = null;
            this.txtTotalEnc.Top = 0F;
            this.txtTotalEnc.Width = 0.8400016F;
            // 
            // textBox110
            // 
            this.textBox110.Height = 0.125F;
            this.textBox110.Left = 8.160001F;
            this.textBox110.Name = "textBox110";
            this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
            this.textBox110.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox110.Text = ".";
            this.textBox110.Top = 0F;
            this.textBox110.Width = 0.08300021F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "= Folio + (Estado==false? \"C\":\"\" )";
            this.textBox2.Height = 0.125F;
            this.textBox2.Left = 1.355F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.4689999F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "=Aplicado?\"Si\":\"No\"";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 6.797F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.4629997F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "=AbonoEnCuenta?\"Si\":\"No\"";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 5.238F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.893F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "=PendienteAdjuntarXML?\"Si\":\"No\"";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 6.171F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.609F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.DataField = "=TipoPoliza +\" \" +Poliza";
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 4.602F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.6089997F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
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
            this.txtHeaderEmpresa.Width = 0.26F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.927F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.360001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteEmp,
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox77,
            this.textBox106});
            this.groupFooterEmpresa.Height = 0.4145F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // txtImporteEmp
            // 
            this.txtImporteEmp.CanShrink = true;
            this.txtImporteEmp.DataField = "Importe";
            this.txtImporteEmp.Height = 0.15F;
            this.txtImporteEmp.Left = 7.29F;
            this.txtImporteEmp.Name = "txtImporteEmp";
            this.txtImporteEmp.OutputFormat = resources.GetString("txtImporteEmp.OutputFormat");
            this.txtImporteEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteEmp.SummaryGroup = "groupEmpresa";
            this.txtImporteEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteEmp.Text = null;
            this.txtImporteEmp.Top = 0F;
            this.txtImporteEmp.Width = 0.8400016F;
            // 
            // textBox41
            // 
            this.textBox41.CanShrink = true;
            this.textBox41.DataField = "EmpresaClave";
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 0F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox41.Text = "123";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.26F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.355F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.label1.Text = "Total Empresa.";
            this.label1.Top = 0F;
            this.label1.Width = 1.587F;
            // 
            // label7
            // 
            this.label7.Height = 0.1F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label7.Text = "";
            this.label7.Top = 0.302F;
            this.label7.Width = 8.427F;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "Id";
            this.txtRegistrosEmp.DistinctField = "Id";
            this.txtRegistrosEmp.Height = 0.15F;
            this.txtRegistrosEmp.Left = 3.677F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.386F;
            // 
            // label11
            // 
            this.label11.Height = 0.15F;
            this.label11.HyperLink = null;
            this.label11.Left = 3F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label11.Text = "Registros: ";
            this.label11.Top = 0F;
            this.label11.Width = 0.67F;
            // 
            // textBox77
            // 
            this.textBox77.CanShrink = true;
            this.textBox77.Height = 0.15F;
            this.textBox77.Left = 0.28F;
            this.textBox77.Name = "textBox77";
            this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox77.Text = null;
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.24F;
            // 
            // textBox106
            // 
            this.textBox106.Height = 0.15F;
            this.textBox106.Left = 8.160001F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox106.Text = ".";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.08300021F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox54});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.28F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.24F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.927F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.360001F;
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
            this.textBox54.Width = 0.26F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.txtImporteSuc,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox104});
            this.groupFooterSucursal.Height = 0.402F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox38
            // 
            this.textBox38.CanShrink = true;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.15F;
            this.textBox38.Left = 0.28F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox38.Text = "123";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.24F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "EmpresaClave";
            this.textBox39.Height = 0.15F;
            this.textBox39.Left = 0F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox39.Text = "123";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.26F;
            // 
            // label2
            // 
            this.label2.Height = 0.15F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.355F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.label2.Text = "Total Sucursal.";
            this.label2.Top = 0F;
            this.label2.Width = 1.587F;
            // 
            // txtImporteSuc
            // 
            this.txtImporteSuc.CanShrink = true;
            this.txtImporteSuc.DataField = "Importe";
            this.txtImporteSuc.Height = 0.15F;
            this.txtImporteSuc.Left = 7.29F;
            this.txtImporteSuc.Name = "txtImporteSuc";
            this.txtImporteSuc.OutputFormat = resources.GetString("txtImporteSuc.OutputFormat");
            this.txtImporteSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteSuc.SummaryGroup = "groupSucursal";
            this.txtImporteSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSuc.Text = null;
            this.txtImporteSuc.Top = 0F;
            this.txtImporteSuc.Width = 0.8400016F;
            // 
            // label6
            // 
            this.label6.Height = 0.1F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label6.Text = "";
            this.label6.Top = 0.302F;
            this.label6.Width = 8.427F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "Id";
            this.txtRegistrosSuc.DistinctField = "Id";
            this.txtRegistrosSuc.Height = 0.15F;
            this.txtRegistrosSuc.Left = 3.677F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.386F;
            // 
            // label10
            // 
            this.label10.Height = 0.15F;
            this.label10.HyperLink = null;
            this.label10.Left = 3F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label10.Text = "Registros: ";
            this.label10.Top = 0F;
            this.label10.Width = 0.67F;
            // 
            // textBox104
            // 
            this.textBox104.Height = 0.15F;
            this.textBox104.Left = 8.160001F;
            this.textBox104.Name = "textBox104";
            this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
            this.textBox104.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox104.Text = ".";
            this.textBox104.Top = 0F;
            this.textBox104.Width = 0.08300021F;
            // 
            // groupTipoPago
            // 
            this.groupTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerie,
            this.textBox52,
            this.textBox55,
            this.textBox56});
            this.groupTipoPago.DataField = "DocumentoClave";
            this.groupTipoPago.Height = 0.14F;
            this.groupTipoPago.Name = "groupTipoPago";
            this.groupTipoPago.Visible = false;
            this.groupTipoPago.Format += new System.EventHandler(this.groupTipoPago_Format);
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "TipoPagoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.55F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.169F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "TipoPagoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 0.927F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.360001F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.28F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.24F;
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
            // groupFooterDocumento
            // 
            this.groupFooterDocumento.CanShrink = true;
            this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.txtImporteTP,
            this.label4,
            this.txtRegistrosDoc,
            this.label9,
            this.textBox100});
            this.groupFooterDocumento.Height = 0.4040833F;
            this.groupFooterDocumento.Name = "groupFooterDocumento";
            this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
            this.groupFooterDocumento.BeforePrint += new System.EventHandler(this.groupFooterDocumento_BeforePrint);
            // 
            // lblTotalDocumento
            // 
            this.lblTotalDocumento.Height = 0.15F;
            this.lblTotalDocumento.HyperLink = null;
            this.lblTotalDocumento.Left = 1.355F;
            this.lblTotalDocumento.Name = "lblTotalDocumento";
            this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.lblTotalDocumento.Text = "Total Tipo Pago.";
            this.lblTotalDocumento.Top = 0F;
            this.lblTotalDocumento.Width = 1.587F;
            // 
            // textBox42
            // 
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "EmpresaClave";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 0F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox42.Text = "123";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.26F;
            // 
            // textBox43
            // 
            this.textBox43.CanShrink = true;
            this.textBox43.DataField = "TipoPagoClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 0.55F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox43.Text = "12";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.169F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 0.28F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox44.Text = "123";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.24F;
            // 
            // txtImporteTP
            // 
            this.txtImporteTP.CanShrink = true;
            this.txtImporteTP.DataField = "Importe";
            this.txtImporteTP.Height = 0.15F;
            this.txtImporteTP.Left = 7.29F;
            this.txtImporteTP.Name = "txtImporteTP";
            this.txtImporteTP.OutputFormat = resources.GetString("txtImporteTP.OutputFormat");
            this.txtImporteTP.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteTP.SummaryGroup = "groupTipoPago";
            this.txtImporteTP.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteTP.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteTP.Text = null;
            this.txtImporteTP.Top = 0F;
            this.txtImporteTP.Width = 0.8400016F;
            // 
            // label4
            // 
            this.label4.Height = 0.1F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label4.Text = "";
            this.label4.Top = 0.302F;
            this.label4.Width = 8.427F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "Id";
            this.txtRegistrosDoc.DistinctField = "Id";
            this.txtRegistrosDoc.Height = 0.15F;
            this.txtRegistrosDoc.Left = 3.677F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupTipoPago";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.386F;
            // 
            // label9
            // 
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 3F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label9.Text = "Registros: ";
            this.label9.Top = 0F;
            this.label9.Width = 0.67F;
            // 
            // textBox100
            // 
            this.textBox100.Height = 0.15F;
            this.textBox100.Left = 8.160001F;
            this.textBox100.Name = "textBox100";
            this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
            this.textBox100.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox100.Text = ".";
            this.textBox100.Top = 0.002F;
            this.textBox100.Width = 0.08300021F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.lblClienteNombre,
            this.textBox22,
            this.textBox19,
            this.textBox20,
            this.lblDocumento,
            this.textBox99,
            this.textBox1,
            this.textBox3,
            this.textBox4,
            this.textBox7,
            this.textBox27});
            this.groupEtiquetas.Height = 0.1954167F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.155F;
            this.textBox21.Left = 1.854F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Fecha";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.4000001F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.155F;
            this.lblClienteNombre.Left = 2.314F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Beneficiario";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 2.246F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.155F;
            this.textBox22.Left = 0.927F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "Cheq.";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.3340001F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.26F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.28F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.24F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.16F;
            this.lblDocumento.Left = 0.55F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "Tp";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.169F;
            // 
            // textBox99
            // 
            this.textBox99.CanShrink = true;
            this.textBox99.Height = 0.155F;
            this.textBox99.Left = 5.238F;
            this.textBox99.Name = "textBox99";
            this.textBox99.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox99.Text = "Abono en Cuenta";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.893F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.155F;
            this.textBox1.Left = 1.355F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Folio";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.4689999F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.155F;
            this.textBox3.Left = 6.797F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Aplicado";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.4629997F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.155F;
            this.textBox4.Left = 7.29F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.84F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.155F;
            this.textBox7.Left = 6.171F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = "Pend. XML";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.609F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.155F;
            this.textBox27.Left = 4.602F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "Poliza";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.6089997F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.txtImporteGen,
            this.label8,
            this.label12,
            this.textBox78,
            this.textBox79,
            this.textBox108});
            this.groupFooterGeneral.Height = 0.4145F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Format += new System.EventHandler(this.groupFooterGeneral_Format);
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.355F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.587F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "Id";
            this.txtRegistrosGen.DistinctField = "Id";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.677F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.386F;
            // 
            // txtImporteGen
            // 
            this.txtImporteGen.CanShrink = true;
            this.txtImporteGen.DataField = "Importe";
            this.txtImporteGen.Height = 0.15F;
            this.txtImporteGen.Left = 7.29F;
            this.txtImporteGen.Name = "txtImporteGen";
            this.txtImporteGen.OutputFormat = resources.GetString("txtImporteGen.OutputFormat");
            this.txtImporteGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtImporteGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtImporteGen.Text = null;
            this.txtImporteGen.Top = 0F;
            this.txtImporteGen.Width = 0.8400016F;
            // 
            // label8
            // 
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.3F;
            this.label8.Width = 8.427F;
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 3F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label12.Text = "Registros: ";
            this.label12.Top = 0F;
            this.label12.Width = 0.67F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.15F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.26F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.15F;
            this.textBox79.Left = 0.28F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.24F;
            // 
            // textBox108
            // 
            this.textBox108.Height = 0.15F;
            this.textBox108.Left = 8.160001F;
            this.textBox108.Name = "textBox108";
            this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
            this.textBox108.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox108.Text = ".";
            this.textBox108.Top = 0F;
            this.textBox108.Width = 0.08300021F;
            // 
            // reportHeaderReport
            // 
            this.reportHeaderReport.Height = 0F;
            this.reportHeaderReport.Name = "reportHeaderReport";
            // 
            // reportFooterGeneral
            // 
            this.reportFooterGeneral.Height = 0F;
            this.reportFooterGeneral.Name = "reportFooterGeneral";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Height = 0F;
            this.groupGeneral.Name = "groupGeneral";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupProveedor
            // 
            this.groupProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox53,
            this.textBox80,
            this.textBox81,
            this.textBox98});
            this.groupProveedor.Height = 0.14F;
            this.groupProveedor.Name = "groupProveedor";
            this.groupProveedor.Visible = false;
            // 
            // textBox53
            // 
            this.textBox53.DataField = "ProveedorNombre";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 1.355F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 6.942001F;
            // 
            // textBox80
            // 
            this.textBox80.DataField = "ProveedorClave";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 0.927F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.3840001F;
            // 
            // textBox81
            // 
            this.textBox81.DataField = "SucursalClave";
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 0.28F;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox81.Text = null;
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.24F;
            // 
            // textBox98
            // 
            this.textBox98.DataField = "EmpresaClave";
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 0F;
            this.textBox98.MultiLine = false;
            this.textBox98.Name = "textBox98";
            this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox98.Text = null;
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.26F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteProv,
            this.textBox92,
            this.label18,
            this.label16,
            this.textBox83,
            this.textBox84,
            this.textBox82,
            this.label17,
            this.textBox102});
            this.groupFooterProveedor.Height = 0.4145F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.Visible = false;
            this.groupFooterProveedor.Format += new System.EventHandler(this.groupFooterProveedor_Format);
            // 
            // txtImporteProv
            // 
            this.txtImporteProv.CanShrink = true;
            this.txtImporteProv.DataField = "Importe";
            this.txtImporteProv.Height = 0.15F;
            this.txtImporteProv.Left = 7.29F;
            this.txtImporteProv.Name = "txtImporteProv";
            this.txtImporteProv.OutputFormat = resources.GetString("txtImporteProv.OutputFormat");
            this.txtImporteProv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteProv.SummaryGroup = "groupProveedor";
            this.txtImporteProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteProv.Text = null;
            this.txtImporteProv.Top = 0F;
            this.txtImporteProv.Width = 0.8400016F;
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.DataField = "Id";
            this.textBox92.DistinctField = "Id";
            this.textBox92.Height = 0.15F;
            this.textBox92.Left = 3.677F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox92.SummaryGroup = "groupProveedor";
            this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox92.Text = null;
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.386F;
            // 
            // label18
            // 
            this.label18.Height = 0.15F;
            this.label18.HyperLink = null;
            this.label18.Left = 3F;
            this.label18.Name = "label18";
            this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label18.Text = "Registros: ";
            this.label18.Top = 0F;
            this.label18.Width = 0.67F;
            // 
            // label16
            // 
            this.label16.Height = 0.15F;
            this.label16.HyperLink = null;
            this.label16.Left = 1.355F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label16.Text = "Total Proveedor.";
            this.label16.Top = 0F;
            this.label16.Width = 1.587F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.DataField = "TipoPagoClave";
            this.textBox83.Height = 0.15F;
            this.textBox83.Left = 0.55F;
            this.textBox83.Name = "textBox83";
            this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox83.Text = "12";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 0.169F;
            // 
            // textBox84
            // 
            this.textBox84.CanShrink = true;
            this.textBox84.DataField = "SucursalClave";
            this.textBox84.Height = 0.15F;
            this.textBox84.Left = 0.28F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox84.Text = "123";
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.24F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.DataField = "EmpresaClave";
            this.textBox82.Height = 0.15F;
            this.textBox82.Left = 0F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox82.Text = "123";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.26F;
            // 
            // label17
            // 
            this.label17.Height = 0.1F;
            this.label17.HyperLink = null;
            this.label17.Left = 0F;
            this.label17.Name = "label17";
            this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label17.Text = "";
            this.label17.Top = 0.302F;
            this.label17.Width = 8.427F;
            // 
            // textBox102
            // 
            this.textBox102.Height = 0.15F;
            this.textBox102.Left = 8.160001F;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox102.Text = ".";
            this.textBox102.Top = 0F;
            this.textBox102.Width = 0.08300021F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox125,
            this.textBox148,
            this.textBox149,
            this.textBox150});
            this.groupCuenta.DataField = "CuentaCompraClave";
            this.groupCuenta.Height = 0.14F;
            this.groupCuenta.Name = "groupCuenta";
            this.groupCuenta.Visible = false;
            // 
            // textBox125
            // 
            this.textBox125.DataField = "EmpresaClave";
            this.textBox125.Height = 0.14F;
            this.textBox125.Left = 0F;
            this.textBox125.MultiLine = false;
            this.textBox125.Name = "textBox125";
            this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
            this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox125.Text = null;
            this.textBox125.Top = 0F;
            this.textBox125.Width = 0.26F;
            // 
            // textBox148
            // 
            this.textBox148.DataField = "SucursalClave";
            this.textBox148.Height = 0.14F;
            this.textBox148.Left = 0.28F;
            this.textBox148.Name = "textBox148";
            this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
            this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox148.Text = null;
            this.textBox148.Top = 0F;
            this.textBox148.Width = 0.24F;
            // 
            // textBox149
            // 
            this.textBox149.DataField = "CuentaCompraClave";
            this.textBox149.Height = 0.14F;
            this.textBox149.Left = 0.927F;
            this.textBox149.Name = "textBox149";
            this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
            this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox149.Text = null;
            this.textBox149.Top = 0F;
            this.textBox149.Width = 0.3840001F;
            // 
            // textBox150
            // 
            this.textBox150.DataField = "CuentaCompraNombre";
            this.textBox150.Height = 0.14F;
            this.textBox150.Left = 1.355F;
            this.textBox150.Name = "textBox150";
            this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox150.Text = null;
            this.textBox150.Top = 0F;
            this.textBox150.Width = 6.942001F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteCuenta,
            this.textBox163,
            this.label21,
            this.label22,
            this.label23,
            this.textBox164,
            this.textBox166,
            this.textBox167,
            this.textBox168});
            this.groupFooterCuenta.Height = 0.402F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            // 
            // txtImporteCuenta
            // 
            this.txtImporteCuenta.CanShrink = true;
            this.txtImporteCuenta.DataField = "Importe";
            this.txtImporteCuenta.Height = 0.15F;
            this.txtImporteCuenta.Left = 7.29F;
            this.txtImporteCuenta.Name = "txtImporteCuenta";
            this.txtImporteCuenta.OutputFormat = resources.GetString("txtImporteCuenta.OutputFormat");
            this.txtImporteCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.txtImporteCuenta.SummaryGroup = "groupCuenta";
            this.txtImporteCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCuenta.Text = null;
            this.txtImporteCuenta.Top = 0F;
            this.txtImporteCuenta.Width = 0.8400014F;
            // 
            // textBox163
            // 
            this.textBox163.CanShrink = true;
            this.textBox163.DataField = "Id";
            this.textBox163.DistinctField = "Id";
            this.textBox163.Height = 0.15F;
            this.textBox163.Left = 3.677F;
            this.textBox163.Name = "textBox163";
            this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox163.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox163.SummaryGroup = "groupCuenta";
            this.textBox163.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox163.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox163.Text = null;
            this.textBox163.Top = 0F;
            this.textBox163.Width = 0.386F;
            // 
            // label21
            // 
            this.label21.Height = 0.15F;
            this.label21.HyperLink = null;
            this.label21.Left = 3F;
            this.label21.Name = "label21";
            this.label21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label21.Text = "Registros: ";
            this.label21.Top = 0F;
            this.label21.Width = 0.67F;
            // 
            // label22
            // 
            this.label22.Height = 0.15F;
            this.label22.HyperLink = null;
            this.label22.Left = 1.355F;
            this.label22.Name = "label22";
            this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label22.Text = "Total Cuenta.";
            this.label22.Top = 0F;
            this.label22.Width = 1.587F;
            // 
            // label23
            // 
            this.label23.Height = 0.1F;
            this.label23.HyperLink = null;
            this.label23.Left = 0F;
            this.label23.Name = "label23";
            this.label23.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label23.Text = "";
            this.label23.Top = 0.302F;
            this.label23.Width = 8.427F;
            // 
            // textBox164
            // 
            this.textBox164.Height = 0.15F;
            this.textBox164.Left = 8.160001F;
            this.textBox164.Name = "textBox164";
            this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
            this.textBox164.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox164.Text = ".";
            this.textBox164.Top = 0F;
            this.textBox164.Width = 0.08300021F;
            // 
            // textBox166
            // 
            this.textBox166.CanShrink = true;
            this.textBox166.DataField = "TipoPagoClave";
            this.textBox166.Height = 0.15F;
            this.textBox166.Left = 0.55F;
            this.textBox166.Name = "textBox166";
            this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
            this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox166.Text = "12";
            this.textBox166.Top = 0F;
            this.textBox166.Width = 0.169F;
            // 
            // textBox167
            // 
            this.textBox167.CanShrink = true;
            this.textBox167.DataField = "SucursalClave";
            this.textBox167.Height = 0.15F;
            this.textBox167.Left = 0.28F;
            this.textBox167.Name = "textBox167";
            this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
            this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox167.Text = "123";
            this.textBox167.Top = 0F;
            this.textBox167.Width = 0.24F;
            // 
            // textBox168
            // 
            this.textBox168.CanShrink = true;
            this.textBox168.DataField = "EmpresaClave";
            this.textBox168.Height = 0.15F;
            this.textBox168.Left = 0F;
            this.textBox168.Name = "textBox168";
            this.textBox168.OutputFormat = resources.GetString("textBox168.OutputFormat");
            this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox168.Text = "123";
            this.textBox168.Top = 0F;
            this.textBox168.Width = 0.26F;
            // 
            // groupHeaderChequera
            // 
            this.groupHeaderChequera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox13});
            this.groupHeaderChequera.DataField = "ChequeraClave";
            this.groupHeaderChequera.Height = 0.14F;
            this.groupHeaderChequera.Name = "groupHeaderChequera";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "TipoPagoClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.55F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.169F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.28F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.24F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "EmpresaClave";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 0F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.26F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "ChequeraClave";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.927F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.3840001F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "ChequeraNombre";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 1.355F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 6.942001F;
            // 
            // groupFooterChequera
            // 
            this.groupFooterChequera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.textBox14,
            this.textBox15,
            this.textBox23,
            this.textBox24,
            this.label13,
            this.textBox25,
            this.label14,
            this.textBox26});
            this.groupFooterChequera.Height = 0.402F;
            this.groupFooterChequera.Name = "groupFooterChequera";
            this.groupFooterChequera.Visible = false;
            // 
            // label3
            // 
            this.label3.Height = 0.15F;
            this.label3.HyperLink = null;
            this.label3.Left = 1.355F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label3.Text = "Total Chequera.";
            this.label3.Top = 0F;
            this.label3.Width = 1.587F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "EmpresaClave";
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox14.Text = "123";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.26F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "TipoPagoClave";
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 0.55F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox15.Text = "12";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.169F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.DataField = "SucursalClave";
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 0.28F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox23.Text = "123";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.24F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.DataField = "Importe";
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 7.29F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox24.SummaryGroup = "groupHeaderChequera";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.8400014F;
            // 
            // label13
            // 
            this.label13.Height = 0.1F;
            this.label13.HyperLink = null;
            this.label13.Left = 0F;
            this.label13.Name = "label13";
            this.label13.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label13.Text = "";
            this.label13.Top = 0.302F;
            this.label13.Width = 8.427F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "Id";
            this.textBox25.DistinctField = "Id";
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 3.677F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox25.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox25.SummaryGroup = "groupHeaderChequera";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.386F;
            // 
            // label14
            // 
            this.label14.Height = 0.15F;
            this.label14.HyperLink = null;
            this.label14.Left = 3F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label14.Text = "Registros: ";
            this.label14.Top = 0F;
            this.label14.Width = 0.67F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.15F;
            this.textBox26.Left = 8.16F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0.002F;
            this.textBox26.Width = 0.08300021F;
            // 
            // groupHeaderTipoChequeTrans
            // 
            this.groupHeaderTipoChequeTrans.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox40});
            this.groupHeaderTipoChequeTrans.DataField = "TipoChequeClave";
            this.groupHeaderTipoChequeTrans.Height = 0.14F;
            this.groupHeaderTipoChequeTrans.Name = "groupHeaderTipoChequeTrans";
            this.groupHeaderTipoChequeTrans.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox34
            // 
            this.textBox34.DataField = "SucursalClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.28F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.24F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "TipoPagoClave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.55F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.169F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "EmpresaClave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.26F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "TipoChequeClave";
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 0.927F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.3840001F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "TipoChequeNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.355F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 6.942001F;
            // 
            // groupFooterTipoChequeTrans
            // 
            this.groupFooterTipoChequeTrans.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.label15,
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.label19,
            this.textBox33,
            this.label20});
            this.groupFooterTipoChequeTrans.Height = 0.402F;
            this.groupFooterTipoChequeTrans.Name = "groupFooterTipoChequeTrans";
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.DataField = "SucursalClave";
            this.textBox29.Height = 0.15F;
            this.textBox29.Left = 0.28F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox29.Text = "123";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.24F;
            // 
            // label15
            // 
            this.label15.Height = 0.15F;
            this.label15.HyperLink = null;
            this.label15.Left = 1.355F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label15.Text = "Total Tipo.";
            this.label15.Top = 0F;
            this.label15.Width = 1.587F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.DataField = "EmpresaClave";
            this.textBox30.Height = 0.15F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox30.Text = "123";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.26F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.DataField = "TipoPagoClave";
            this.textBox31.Height = 0.15F;
            this.textBox31.Left = 0.55F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox31.Text = "12";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.169F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "Importe";
            this.textBox32.Height = 0.15F;
            this.textBox32.Left = 7.29F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox32.SummaryGroup = "groupHeaderTipoChequeTrans";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.8400014F;
            // 
            // label19
            // 
            this.label19.Height = 0.1F;
            this.label19.HyperLink = null;
            this.label19.Left = 0F;
            this.label19.Name = "label19";
            this.label19.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label19.Text = "";
            this.label19.Top = 0.302F;
            this.label19.Width = 8.427F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.DataField = "Id";
            this.textBox33.DistinctField = "Id";
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 3.677F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox33.SummaryGroup = "groupHeaderTipoChequeTrans";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.386F;
            // 
            // label20
            // 
            this.label20.Height = 0.15F;
            this.label20.HyperLink = null;
            this.label20.Left = 3F;
            this.label20.Name = "label20";
            this.label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label20.Text = "Registros: ";
            this.label20.Top = 0F;
            this.label20.Width = 0.67F;
            // 
            // groupHeaderTipoChequera
            // 
            this.groupHeaderTipoChequera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox49,
            this.textBox50,
            this.textBox51,
            this.textBox57,
            this.textBox58});
            this.groupHeaderTipoChequera.DataField = "TipoChequera";
            this.groupHeaderTipoChequera.Height = 0.14F;
            this.groupHeaderTipoChequera.Name = "groupHeaderTipoChequera";
            // 
            // textBox49
            // 
            this.textBox49.DataField = "SucursalClave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.28F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox49.Text = null;
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.24F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "TipoPagoClave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0.55F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.169F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "EmpresaClave";
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 0F;
            this.textBox51.MultiLine = false;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.26F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "TipoChequera";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 0.927F;
            this.textBox57.Name = "textBox57";
            this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.3840001F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = "=(TipoChequera == 1 ? \"Operaciones con Cheques\" : \"Operaciones con Transferencias" +
    "\")";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 1.355F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 6.942001F;
            // 
            // groupFooterTipoChequera
            // 
            this.groupFooterTipoChequera.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox45,
            this.label24,
            this.textBox46,
            this.textBox47,
            this.label25,
            this.textBox48,
            this.label26,
            this.textBox59,
            this.textBox60});
            this.groupFooterTipoChequera.Height = 0.402F;
            this.groupFooterTipoChequera.Name = "groupFooterTipoChequera";
            // 
            // textBox45
            // 
            this.textBox45.CanShrink = true;
            this.textBox45.DataField = "TipoPagoClave";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 0.55F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox45.Text = "12";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.169F;
            // 
            // label24
            // 
            this.label24.Height = 0.15F;
            this.label24.HyperLink = null;
            this.label24.Left = 1.355F;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label24.Text = "Total Tipo Operacion.";
            this.label24.Top = 0F;
            this.label24.Width = 1.587F;
            // 
            // textBox46
            // 
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "EmpresaClave";
            this.textBox46.Height = 0.15F;
            this.textBox46.Left = 0F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox46.Text = "123";
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.26F;
            // 
            // textBox47
            // 
            this.textBox47.CanShrink = true;
            this.textBox47.DataField = "SucursalClave";
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 0.28F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.textBox47.Text = "123";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.24F;
            // 
            // label25
            // 
            this.label25.Height = 0.1F;
            this.label25.HyperLink = null;
            this.label25.Left = 0F;
            this.label25.Name = "label25";
            this.label25.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
            this.label25.Text = "";
            this.label25.Top = 0.302F;
            this.label25.Width = 8.427F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "Id";
            this.textBox48.DistinctField = "Id";
            this.textBox48.Height = 0.15F;
            this.textBox48.Left = 3.677F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.textBox48.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox48.SummaryGroup = "groupHeaderTipoChequera";
            this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.386F;
            // 
            // label26
            // 
            this.label26.Height = 0.15F;
            this.label26.HyperLink = null;
            this.label26.Left = 3F;
            this.label26.Name = "label26";
            this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
            this.label26.Text = "Registros: ";
            this.label26.Top = 0F;
            this.label26.Width = 0.67F;
            // 
            // textBox59
            // 
            this.textBox59.CanShrink = true;
            this.textBox59.DataField = "Importe";
            this.textBox59.Height = 0.15F;
            this.textBox59.Left = 7.32F;
            this.textBox59.Name = "textBox59";
            this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox59.SummaryGroup = "groupHeaderTipoChequera";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.8400014F;
            // 
            // textBox60
            // 
            this.textBox60.Height = 0.15F;
            this.textBox60.Left = 8.190001F;
            this.textBox60.Name = "textBox60";
            this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
            this.textBox60.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-alig" +
    "n: left; ddo-char-set: 1";
            this.textBox60.Text = ".";
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.08300021F;
            // 
            // txtConceptoPoliza
            // 
            this.txtConceptoPoliza.CanShrink = true;
            this.txtConceptoPoliza.DataField = "ConceptoPoliza";
            this.txtConceptoPoliza.Height = 0.125F;
            this.txtConceptoPoliza.Left = 2.314F;
            this.txtConceptoPoliza.MultiLine = false;
            this.txtConceptoPoliza.Name = "txtConceptoPoliza";
            this.txtConceptoPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
            this.txtConceptoPoliza.Text = "123456789012345678901234567890123456789012345";
            this.txtConceptoPoliza.Top = 0.125F;
            this.txtConceptoPoliza.Visible = false;
            this.txtConceptoPoliza.Width = 2.246F;
            // 
            // rptDiarioTesoreria
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.483333F;
            this.Sections.Add(this.reportHeaderReport);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderTipoChequeTrans);
            this.Sections.Add(this.groupHeaderTipoChequera);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupProveedor);
            this.Sections.Add(this.groupTipoPago);
            this.Sections.Add(this.groupHeaderChequera);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterChequera);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterTipoChequera);
            this.Sections.Add(this.groupFooterTipoChequeTrans);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterGeneral);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooterGeneral);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptDiarioCompras_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProveedorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion
        /// <summary>
        /// Company id handed to the constructor and stored here.
        /// </summary>
        private int IdEmpresa = 0;
        /// <summary>
        /// Row index that FetchData advances once per fetch. It starts at 0 and is never reset, so
        /// a second run on the same instance starts from the old count.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Grouping mode taken from ParametrosExtras[5]. DataInitialize handles 1, 2, 3, 4 and 5;
        /// any other value leaves the designer layout unchanged.
        /// </summary>
        int agrupados = 0;
        /// <summary>
        /// Taken from ParametrosExtras[4]. The value 2 removes the company and branch groups.
        /// </summary>
        int agrupadosEmpSuc = 0; //parametro 4
        /// <summary>
        /// Taken from ParametrosExtras[3]. The value 2 hides the detail band, so only headers and
        /// totals print.
        /// </summary>
        private int atotales = 0;

        /// <summary>
        /// InitializeComponent runs before the options are parsed, but the option fields are only
        /// acted on later, in DataInitialize. ParametrosExtras needs at least six entries, and
        /// entries 3 to 5 must be integer text; otherwise Int32.Parse or the indexer throws here
        /// and the report is never built.
        /// </summary>
        public rptDiarioTesoreria(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {   
            this.db = db;
            InitializeComponent();
            // Example: a parameter array whose entries 3, 4 and 5 are "2", "1" and "5" gives
            // atotales 2, agrupadosEmpSuc 1 and agrupados 5.
            atotales = Int32.Parse(ParametrosExtras[3]);
            agrupadosEmpSuc = Int32.Parse(ParametrosExtras[4]);
            agrupados = Int32.Parse(ParametrosExtras[5]);
            this.IdEmpresa = IdEmpresa;
        }
        /// <summary>
        /// Runs when the report starts reading data, before any group break is evaluated, so each
        /// DataField change below decides whether that group breaks at all. The tests are separate
        /// ifs, not else-ifs: the detail, company/branch and grouping-mode options combine freely.
        /// </summary>
        private void rptDiarioCompras_DataInitialize(object sender, EventArgs e)
        {
            if (atotales == 2)
            {
                detail.Visible = false;
            }

            if (agrupadosEmpSuc == 2)
            {
                // Clearing DataField as well as hiding the sections stops the group from breaking
                // on company or branch. In this mode the concept line also loses its binding,
                // unless agrupados is 5.
                groupEmpresa.Visible = false;
                groupEmpresa.DataField = "";
                groupFooterEmpresa.Visible = false;
                groupSucursal.Visible = false;
                groupSucursal.DataField = "";
                groupFooterSucursal.Visible = false;
                
                //ocualtamos concepto POliza
                if (agrupados != 5) txtConceptoPoliza.DataField = "";
            }

            // Mode 1 keeps only company, branch and the payment-type group (keyed on
            // DocumentoClave), and removes every other grouping level. The concept line is unbound
            // and hidden, so each row prints on one line.
            if (agrupados == 1) //agrupa por tipo de pago
            {
                //quitamos por Banco
                groupHeaderTipoChequeTrans.DataField = "";
                groupHeaderTipoChequeTrans.Visible = false;
                groupFooterTipoChequeTrans.Visible = false;
                //Quitamos por tipo de cuenta
                groupCuenta.DataField = "";
                groupCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                //quitamos por proveedor
                groupProveedor.Visible = false;
                groupProveedor.DataField = "";
                groupFooterProveedor.Visible = false;
                //quitamos por chequera
                groupHeaderChequera.Visible = false;
                groupFooterChequera.Visible = false;
                //quitamos por tipo de chequeras/operaciones
                groupHeaderTipoChequera.Visible = false;
                groupFooterTipoChequera.Visible = false;
                groupHeaderTipoChequera.DataField = "";
                //quitamos concepto en poliza
                txtConceptoPoliza.Visible = false;
                txtConceptoPoliza.DataField = "";
            }

            // Mode 2 turns on the chequebook header and footer; the designer starts with that
            // footer hidden. Bank, account, supplier and operation-type groups are removed, and
            // the payment-type group is left as designed.
            if (agrupados == 2) //agrupa por chequera
            {
                
                //quitamos por Banco
                groupHeaderTipoChequeTrans.DataField = "";
                groupHeaderTipoChequeTrans.Visible = false;
                groupFooterTipoChequeTrans.Visible = false;
                //mostramos por chequera
                groupHeaderChequera.Visible = true;
                groupFooterChequera.Visible = true;
                //Quitamos por tipo de cuenta
                groupCuenta.DataField = "";
                groupCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                //quitamos por proveedor
                groupProveedor.Visible = false;
                groupProveedor.DataField = "";
                groupFooterProveedor.Visible = false;                
                //quitamos el agrupado por chequera y chequera
                groupHeaderTipoChequera.Visible = false;
                groupFooterTipoChequera.Visible = false;
                groupHeaderTipoChequera.DataField = "";
                //quitamos concepto en poliza
                txtConceptoPoliza.Visible = false;
                txtConceptoPoliza.DataField = "";                                
            }

            // Modes 3 and 4 take the same path. The supplier group gets its key ProveedorClave
            // here, because the designer leaves it unkeyed. The payment-type group is removed, so
            // supplier becomes the innermost total above the chequebook group.
            if (agrupados == 3 || agrupados == 4 ) //agrupa por proveedor
            {
                //quitamos el agrupado por tipo chequera o transferencia generico
                groupHeaderTipoChequeTrans.DataField = "";
                groupHeaderTipoChequeTrans.Visible = false;
                groupFooterTipoChequeTrans.Visible = false;
                //Quitamos por tipo de cuenta
                groupCuenta.DataField = "";
                groupCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                //mostramos por proveedor
                groupProveedor.Visible = true;
                groupProveedor.DataField = "ProveedorClave";
                groupFooterProveedor.Visible = true;
                //quitamos forma de pago
                groupTipoPago.Visible = false;
                groupTipoPago.DataField = "";
                groupFooterDocumento.Visible = false;
                //quitamos el agrupado por chequera y chequera
                groupHeaderTipoChequera.Visible = false;
                groupFooterTipoChequera.Visible = false;
                groupHeaderTipoChequera.DataField = "";
                //quitamos concepto en poliza
                txtConceptoPoliza.Visible = false;
                txtConceptoPoliza.DataField = "";
            }


            // Mode 5 shows the operation-type, cheque-type and chequebook groups with the keys set
            // in the designer (TipoChequera, TipoChequeClave, ChequeraClave). Supplier, account
            // and payment-type groups are removed.
            if (agrupados == 5) //agrupa por operacion
            {
                //agregamos por Banco
                groupHeaderTipoChequera.Visible = true;
                groupFooterTipoChequera.Visible = true;
                //mostramos o agregamos por operaciones
                groupHeaderTipoChequeTrans.Visible = true;
                groupFooterTipoChequeTrans.Visible = true;
                //mostramos or chequera
                groupHeaderChequera.Visible = true;
                groupFooterChequera.Visible = true;
                //Quitamos por tipo de cuenta
                groupCuenta.DataField = "";
                groupCuenta.Visible = false;
                groupFooterCuenta.Visible = false;
                //quitamos por proveedor
                groupProveedor.Visible = false;
                groupProveedor.DataField = "";
                groupFooterProveedor.Visible = false;
                //quitamos forma de pago
                groupTipoPago.Visible = false;
                groupFooterDocumento.Visible = false;
                groupTipoPago.DataField = "";
                //Cambiamos a concepto Poliza
                txtConceptoPoliza.Visible = true;
                // Doubling the detail height from 0.125 makes room for txtConceptoPoliza, which
                // sits at Top 0.125 under the beneficiary name. The column caption is renamed to
                // match the two-line row.
                detail.Height = .25f;
                lblClienteNombre.Text = "Beneficiario/Concepto Poliza";
            }
        }

        /// <summary>
        /// Casts DataSource to an IList of rptDiariodeTesoreria, so any other data source type
        /// throws InvalidCastException on the first fetch. It never touches eArgs, so the end of
        /// data is left to the bound source.
        /// </summary>
        private void rptDiarioVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int cuantos = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeTesoreria>)this.DataSource).Count;

            // The guard keeps the indexer in range, while y still grows on every call, including
            // calls past the last item.
            if ((y) < cuantos)
            {
                SuperADMINISTRADOR.Core.rptDiariodeTesoreria obj = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.rptDiariodeTesoreria>)this.DataSource)[y];
            }
            y++;
        }

        /// <summary>
        /// A payment-type group with one distinct Id would show a total equal to its single row, so
        /// its footer is hidden. int.Parse throws if the count text is empty or not numeric.
        /// Example: count text "1" hides the footer; "3" leaves it as it is.
        /// </summary>
        private void groupFooterDocumento_Format(object sender, EventArgs e)
        {
            if (int.Parse(txtRegistrosDoc.Text) == 1)
            {
                groupFooterDocumento.Visible = false;
            }
        }
        /// <summary>
        /// Wired to BeforePrint but performs no work.
        /// </summary>
        private void groupFooterDocumento_BeforePrint(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Hides the supplier total when it prints the same text as the payment-type total and that
        /// footer is showing. Example: a supplier paid through one payment type, with both totals
        /// reading the same formatted amount, prints only the inner footer. Otherwise the footer is
        /// shown again, except in mode 5, where DataInitialize removed it.
        /// </summary>
        private void groupFooterProveedor_Format(object sender, EventArgs e)
        {
            if (txtImporteTP.Text == txtImporteProv.Text && groupFooterDocumento.Visible)
            {
                groupFooterProveedor.Visible = false;
            }
            else
            {
                if (agrupados != 5)
                    groupFooterProveedor.Visible = true;
            }
        }

        /// <summary>
        /// Compares formatted texts rather than numbers. An account footer is hidden when its total
        /// reads exactly like the payment-type or supplier total.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            if (txtImporteCuenta.Text == txtImporteTP.Text || txtImporteCuenta.Text == txtImporteProv.Text)
            {
                groupFooterCuenta.Visible = false;
            }
        }

        /// <summary>
        /// The same duplicate check one level up: the branch total is hidden when it matches the
        /// payment-type, supplier or account total text.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (txtImporteSuc.Text == txtImporteTP.Text || txtImporteSuc.Text == txtImporteProv.Text || txtImporteSuc.Text == txtImporteCuenta.Text)
            {
                groupFooterSucursal.Visible = false;
            }
        }

        /// <summary>
        /// The company footer is hidden when its total text equals any inner total text. Example: a
        /// company with a single branch has equal company and branch texts, so only the branch
        /// footer prints.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (txtImporteEmp.Text == txtImporteTP.Text || txtImporteEmp.Text == txtImporteProv.Text || txtImporteEmp.Text == txtImporteCuenta.Text || txtImporteEmp.Text == txtImporteSuc.Text)
            {
                groupFooterEmpresa.Visible = false;
            }
        }

        /// <summary>
        /// The grand-total footer is checked against every subtotal text. A report with one company
        /// whose totals all match prints no general footer.
        /// </summary>
        private void groupFooterGeneral_Format(object sender, EventArgs e)
        {
            if (txtImporteGen.Text == txtImporteTP.Text || txtImporteGen.Text == txtImporteProv.Text || txtImporteGen.Text == txtImporteCuenta.Text || txtImporteGen.Text == txtImporteSuc.Text || txtImporteGen.Text == txtImporteEmp.Text)
            {
                groupFooterGeneral.Visible = false;
            }
        }


        /// <summary>
        /// Wired to the payment-type header's Format event; it performs no work.
        /// </summary>
        private void groupTipoPago_Format(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to the Format event of groupHeaderTipoChequeTrans; it performs no work.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            
        }
	}
}
