/*
 * Builds a supplier balance report in ActiveReports that lists documents in aging columns: to come
 * due, 1–15, 16–30, 31–45, 46–60 and over 60 days. Rows can sit inside optional nested groups for
 * company, branch, account, seller and supplier, with subtotals in each group footer and grand
 * totals in the report footer. The constructor parses a pipe-separated flag string and turns
 * groups off by clearing their DataField. The section Format handlers read the same flags as each
 * section prints. FetchData looks at the current row to decide whether the company header appears,
 * and several footer handlers hide a subtotal that matches the subtotal of the group nested inside
 * it.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptSaldosCXPColumnas.
	/// </summary>
	public class rptSaldosCXPColumnas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Adds no cleanup of its own and passes disposal straight to the base report.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		/// <summary>
		/// Group headers for company, branch, account, seller and supplier; the constructor clears
		/// the DataField of any whose flag is off, and each one's Format handler shows or hides it
		/// from that same flag.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_1;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_2;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.Label label24;
        /// <summary>
        /// Distinct count of Documento per supplier group; groupFooterCliente_Format reads its text
        /// to pick the footer layout.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
        private DataDynamics.ActiveReports.TextBox txtDireccion;
        private DataDynamics.ActiveReports.TextBox txtTelefonos;
        /// <summary>
        /// Distinct Documento count over the whole report, tied to groupHeader1;
        /// reportFooter1_Format compares its text to hide the Total General line.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        private DataDynamics.ActiveReports.TextBox textBox41;
        /// <summary>
        /// Outer header holding the column titles; it repeats on every page and is the SummaryGroup
        /// for every grand total in the report footer.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
        /// <summary>
        /// Grand totals of the 46–60 and over-60 columns; reportFooter1_Format shows each only when
        /// its text parses to a non-zero value.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencerGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencidoEmpresa;
        private DataDynamics.ActiveReports.TextBox txtVencerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtVencidoSucursal;
        private DataDynamics.ActiveReports.TextBox txtVencerSucursal;
        private DataDynamics.ActiveReports.TextBox txtVencidoCuenta;
        private DataDynamics.ActiveReports.TextBox txtVendedorVencido;
        private DataDynamics.ActiveReports.TextBox txtVendedorVencer;
        private DataDynamics.ActiveReports.TextBox txtVencidoCliente;
        private DataDynamics.ActiveReports.TextBox txtVencerCliente;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_10;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtCuenta;
        private DataDynamics.ActiveReports.TextBox txtVencerCuenta;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_13;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox lblNombreCliente;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaSaldo;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox textBox18;
        /// <summary>
        /// Pieces of the constructor's flag string split on '|'; left null when that string is
        /// empty.
        /// </summary>
        private string[] extraParams;
        /// <summary>
        /// Flags parsed in the constructor and read by the Format handlers: _totales decides
        /// whether detail rows print, the group flags decide whether each group breaks and shows,
        /// and the _saltoHoja flags decide whether a footer forces a page break after it.
        /// </summary>
        private bool _totales = false;
        private bool _empSuc = false;
        private bool _cuenta = false;
        private bool _vendedor = false;
        private bool _cliente = false;
        private bool _grupoCliente = false;
        private bool _saltoHojaGrupoCliente = false;
        private bool _saltoHojaCuentaVendedor = false;
        private bool _saltoHojaEmpresaSucursal = false;
        /// <summary>
        /// Decide whether the address and phone lines of the supplier header show; when only phones
        /// are on, the phone box moves into the address slot.
        /// </summary>
        private bool _agregarDireccion = false;
        private bool _agregarTelefonos = false;

		/// <summary>
		/// Creates every section and control. The order of Sections.Add sets the nesting: the
		/// column-title header is outermost, then the company, branch, account, seller and supplier
		/// groups wrap the detail, and their footers follow in reverse. Footer boxes reset their
		/// totals per group through SummaryGroup, while the report-footer grand totals point at
		/// groupHeader1, which has no DataField. Most OutputFormat strings are loaded from the
		/// resource file, so the number formats are set there.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosCXPColumnas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ctrl_vencido_1 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_2 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_4 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_6 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_8 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_9 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_10 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencer_10 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_13 = new DataDynamics.ActiveReports.TextBox();
            this.ctrl_vencido_12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.txtTotalComprobantes = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox123 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.textBox79 = new DataDynamics.ActiveReports.TextBox();
            this.textBox80 = new DataDynamics.ActiveReports.TextBox();
            this.textBox81 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox122 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox74 = new DataDynamics.ActiveReports.TextBox();
            this.textBox75 = new DataDynamics.ActiveReports.TextBox();
            this.textBox76 = new DataDynamics.ActiveReports.TextBox();
            this.textBox77 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox121 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.textBox73 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox120 = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox118 = new DataDynamics.ActiveReports.TextBox();
            this.txtVendedorVencido = new DataDynamics.ActiveReports.TextBox();
            this.txtVendedorVencer = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txt1 = new DataDynamics.ActiveReports.TextBox();
            this.txt2 = new DataDynamics.ActiveReports.TextBox();
            this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
            this.txtTelefonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClienteCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtVencidoCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtVencerCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.lblNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaSaldo = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ctrl_vencido_1,
            this.ctrl_vencido_2,
            this.ctrl_vencido_4,
            this.ctrl_vencido_6,
            this.ctrl_vencido_8,
            this.ctrl_vencido_9,
            this.ctrl_vencido_10,
            this.ctrl_vencer_10,
            this.ctrl_vencido_13,
            this.ctrl_vencido_12,
            this.textBox21,
            this.textBox2,
            this.textBox38,
            this.textBox39,
            this.textBox65,
            this.textBox7});
            this.detail.Height = 0.1654167F;
            this.detail.Name = "detail";
            this.detail.CanGrow = false;
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // ctrl_vencido_1
            // 
            this.ctrl_vencido_1.DataField = "SucursalClave";
            this.ctrl_vencido_1.Height = 0.14F;
            this.ctrl_vencido_1.Left = 0F;
            this.ctrl_vencido_1.MultiLine = false;
			this.ctrl_vencido_1.Name = "ctrl_vencido_1";
			this.ctrl_vencido_1.OutputFormat = resources.GetString("ctrl_vencido_1.OutputFormat");
			this.ctrl_vencido_1.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_1.Text = null;
            this.ctrl_vencido_1.Top = 0F;
            this.ctrl_vencido_1.Width = 0.16F;
            // 
            // ctrl_vencido_2
            // 
            this.ctrl_vencido_2.DataField = "CuentaClave";
            this.ctrl_vencido_2.Height = 0.14F;
            this.ctrl_vencido_2.Left = 0.17F;
            this.ctrl_vencido_2.MultiLine = false;
			this.ctrl_vencido_2.Name = "ctrl_vencido_2";
			this.ctrl_vencido_2.OutputFormat = resources.GetString("ctrl_vencido_2.OutputFormat");
			this.ctrl_vencido_2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_2.Text = "1234";
            this.ctrl_vencido_2.Top = 0F;
            this.ctrl_vencido_2.Width = 0.2749999F;
            // 
            // ctrl_vencido_4
            // 
            this.ctrl_vencido_4.DataField = "ProveedorClave";
            this.ctrl_vencido_4.Height = 0.14F;
            this.ctrl_vencido_4.Left = 0.45F;
            this.ctrl_vencido_4.MultiLine = false;
			this.ctrl_vencido_4.Name = "ctrl_vencido_4";
			this.ctrl_vencido_4.OutputFormat = resources.GetString("ctrl_vencido_4.OutputFormat");
			this.ctrl_vencido_4.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_4.Text = "1234567";
            this.ctrl_vencido_4.Top = 0F;
            this.ctrl_vencido_4.Width = 0.407F;
            // 
            // ctrl_vencido_6
            // 
            this.ctrl_vencido_6.DataField = "Fecha";
            this.ctrl_vencido_6.Height = 0.14F;
            this.ctrl_vencido_6.Left = 0.867F;
            this.ctrl_vencido_6.MultiLine = false;
			this.ctrl_vencido_6.Name = "ctrl_vencido_6";
			this.ctrl_vencido_6.OutputFormat = resources.GetString("ctrl_vencido_6.OutputFormat");
			this.ctrl_vencido_6.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.ctrl_vencido_6.Text = "210812";
            this.ctrl_vencido_6.Top = 0F;
            this.ctrl_vencido_6.Width = 0.4050001F;
            // 
            // ctrl_vencido_8
            // 
            this.ctrl_vencido_8.DataField = "DiasVencidos1a15Render";
            this.ctrl_vencido_8.Height = 0.14F;
            this.ctrl_vencido_8.Left = 3.963F;
            this.ctrl_vencido_8.MultiLine = false;
			this.ctrl_vencido_8.Name = "ctrl_vencido_8";
			this.ctrl_vencido_8.OutputFormat = resources.GetString("ctrl_vencido_8.OutputFormat");
			this.ctrl_vencido_8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_8.Text = "2,100,999,99";
            this.ctrl_vencido_8.Top = 0F;
            this.ctrl_vencido_8.Width = 0.7420002F;
            // 
            // ctrl_vencido_9
            // 
            this.ctrl_vencido_9.DataField = "DiasVencidos16a30Render";
            this.ctrl_vencido_9.Height = 0.14F;
            this.ctrl_vencido_9.Left = 4.685F;
			this.ctrl_vencido_9.Name = "ctrl_vencido_9";
			this.ctrl_vencido_9.OutputFormat = resources.GetString("ctrl_vencido_9.OutputFormat");
			this.ctrl_vencido_9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_9.Text = "2,100,999,99";
            this.ctrl_vencido_9.Top = 0F;
            this.ctrl_vencido_9.Width = 0.7220002F;
            // 
            // ctrl_vencido_10
            // 
            this.ctrl_vencido_10.DataField = "DiasVencidos31a45Render";
            this.ctrl_vencido_10.Height = 0.14F;
            this.ctrl_vencido_10.Left = 5.417F;
            this.ctrl_vencido_10.MultiLine = false;
			this.ctrl_vencido_10.Name = "ctrl_vencido_10";
			this.ctrl_vencido_10.OutputFormat = resources.GetString("ctrl_vencido_10.OutputFormat");
			this.ctrl_vencido_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_10.Text = "2,100,999,99";
            this.ctrl_vencido_10.Top = 0F;
            this.ctrl_vencido_10.Width = 0.7420002F;
            // 
            // ctrl_vencer_10
            // 
            this.ctrl_vencer_10.DataField = "DiasVencidos46a60Render";
            this.ctrl_vencer_10.Height = 0.14F;
            this.ctrl_vencer_10.Left = 6.169F;
			this.ctrl_vencer_10.Name = "ctrl_vencer_10";
			this.ctrl_vencer_10.OutputFormat = resources.GetString("ctrl_vencer_10.OutputFormat");
			this.ctrl_vencer_10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencer_10.Text = "2,100,999,99";
            this.ctrl_vencer_10.Top = 0F;
            this.ctrl_vencer_10.Width = 0.7420002F;
            // 
            // ctrl_vencido_13
            // 
            this.ctrl_vencido_13.CanShrink = true;
            this.ctrl_vencido_13.DataField = "facturaProveedor";
            this.ctrl_vencido_13.Height = 0.14F;
            this.ctrl_vencido_13.Left = 1.697F;
			this.ctrl_vencido_13.Name = "ctrl_vencido_13";
			this.ctrl_vencido_13.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.ctrl_vencido_13.Text = "123456789012";
            this.ctrl_vencido_13.Top = 0F;
            this.ctrl_vencido_13.Width = 0.71F;
            // 
            // ctrl_vencido_12
            // 
            this.ctrl_vencido_12.DataField = "ImporteMovimientoRender";
            this.ctrl_vencido_12.Height = 0.14F;
            this.ctrl_vencido_12.Left = 7.630001F;
            this.ctrl_vencido_12.MultiLine = false;
			this.ctrl_vencido_12.Name = "ctrl_vencido_12";
			this.ctrl_vencido_12.OutputFormat = resources.GetString("ctrl_vencido_12.OutputFormat");
			this.ctrl_vencido_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_12.Text = "-2,100,999,99";
            this.ctrl_vencido_12.Top = 0F;
            this.ctrl_vencido_12.Width = 0.7420002F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.368999F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "fechaVencimiento";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.282F;
            this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox2.Text = "210812";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.405F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "DiasVencidos61aMasRender";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 6.891F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox38.Text = "2,100,999,99";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.7420002F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "ImporteVencerRender";
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 2.962F;
            this.textBox39.MultiLine = false;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox39.Text = "-2,100,999,99";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7220002F;
            // 
            // textBox65
            // 
            this.textBox65.CanShrink = true;
            this.textBox65.DataField = "Documento";
            this.textBox65.Height = 0.14F;
            this.textBox65.Left = 2.417F;
			this.textBox65.Name = "textBox65";
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox65.Text = "AEC1206";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.5350001F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "=DiasVencido<=0?(DiasVencer*-1):DiasVencido";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 3.694F;
            this.textBox7.MultiLine = false;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.24F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            // 
            // reportFooter1
            // 
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.textBox41,
            this.txtSaldoGeneral,
            this.textBox123,
            this.txtVencidoGeneral,
            this.txtVencerGeneral,
            this.textBox24,
            this.textBox78,
            this.textBox79,
            this.textBox80,
            this.textBox81,
            this.label1,
            this.textBox18});
            this.reportFooter1.Height = 0.3791666F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            // 
            // label24
            // 
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.867F;
            this.label24.MultiLine = false;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.056F;
            // 
            // txtTotalComprobantes
            // 
            this.txtTotalComprobantes.DataField = "Documento";
            this.txtTotalComprobantes.DistinctField = "Documento";
            this.txtTotalComprobantes.Height = 0.14F;
            this.txtTotalComprobantes.Left = 2.417F;
            this.txtTotalComprobantes.MultiLine = false;
			this.txtTotalComprobantes.Name = "txtTotalComprobantes";
			this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
			this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalComprobantes.SummaryGroup = "groupHeader1";
            this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalComprobantes.Text = null;
            this.txtTotalComprobantes.Top = 0F;
            this.txtTotalComprobantes.Width = 0.5350001F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.13F;
            this.textBox41.Left = 0F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.5F;
            // 
            // txtSaldoGeneral
            // 
            this.txtSaldoGeneral.DataField = "ImporteMovimiento";
            this.txtSaldoGeneral.Height = 0.14F;
            this.txtSaldoGeneral.Left = 7.630001F;
            this.txtSaldoGeneral.MultiLine = false;
			this.txtSaldoGeneral.Name = "txtSaldoGeneral";
			this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
			this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
            this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoGeneral.Text = null;
            this.txtSaldoGeneral.Top = 0F;
            this.txtSaldoGeneral.Width = 0.7420002F;
            // 
            // textBox123
            // 
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 1.939F;
            this.textBox123.MultiLine = false;
			this.textBox123.Name = "textBox123";
			this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
			this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = "Comps:";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 0.4680002F;
            // 
            // txtVencidoGeneral
            // 
            this.txtVencidoGeneral.DataField = "DiasVencidos46a60";
            this.txtVencidoGeneral.Height = 0.14F;
            this.txtVencidoGeneral.Left = 6.169F;
            this.txtVencidoGeneral.MultiLine = false;
			this.txtVencidoGeneral.Name = "txtVencidoGeneral";
			this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
			this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
            this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencidoGeneral.Text = "-2,100,999,99";
            this.txtVencidoGeneral.Top = 0F;
            this.txtVencidoGeneral.Width = 0.7420002F;
            // 
            // txtVencerGeneral
            // 
            this.txtVencerGeneral.DataField = "DiasVencidos61aMas";
            this.txtVencerGeneral.Height = 0.14F;
            this.txtVencerGeneral.Left = 6.891F;
            this.txtVencerGeneral.MultiLine = false;
			this.txtVencerGeneral.Name = "txtVencerGeneral";
			this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
			this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtVencerGeneral.SummaryGroup = "groupHeader1";
            this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencerGeneral.Text = "-2,100,999,99";
            this.txtVencerGeneral.Top = 0F;
            this.txtVencerGeneral.Width = 0.7420002F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 8.369002F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            // 
            // textBox78
            // 
            this.textBox78.DataField = "ImporteVencer";
            this.textBox78.Height = 0.14F;
            this.textBox78.Left = 2.962F;
            this.textBox78.MultiLine = false;
			this.textBox78.Name = "textBox78";
			this.textBox78.OutputFormat = resources.GetString("textBox78.OutputFormat");
			this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox78.SummaryGroup = "groupHeader1";
            this.textBox78.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox78.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox78.Text = "92,100,999,99";
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.7420002F;
            // 
            // textBox79
            // 
            this.textBox79.DataField = "DiasVencidos1a15";
            this.textBox79.Height = 0.14F;
            this.textBox79.Left = 3.963F;
            this.textBox79.MultiLine = false;
			this.textBox79.Name = "textBox79";
			this.textBox79.OutputFormat = resources.GetString("textBox79.OutputFormat");
			this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox79.SummaryGroup = "groupHeader1";
            this.textBox79.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox79.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox79.Text = "-2,100,999,99";
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.7420002F;
            // 
            // textBox80
            // 
            this.textBox80.DataField = "DiasVencidos16a30";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 4.685F;
            this.textBox80.MultiLine = false;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox80.SummaryGroup = "groupHeader1";
            this.textBox80.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox80.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox80.Text = "-2,100,999,99";
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.7420002F;
            // 
            // textBox81
            // 
            this.textBox81.DataField = "DiasVencidos31a45";
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 5.417F;
            this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
			this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox81.SummaryGroup = "groupHeader1";
            this.textBox81.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox81.Text = "-2,100,999,99";
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.7420002F;
            // 
            // label1
            // 
            this.label1.Height = 0.14F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.867F;
            this.label1.MultiLine = false;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label1.Text = "Total Gen. Vencido";
            this.label1.Top = 0.189F;
            this.label1.Width = 1.056F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "ImporteVencido";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 2.962F;
            this.textBox18.MultiLine = false;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox18.SummaryGroup = "groupHeader1";
            this.textBox18.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox18.Text = "92,100,999,99";
            this.textBox18.Top = 0.189F;
            this.textBox18.Width = 0.742F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox37});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1604167F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.45F;
            this.txtHeaderEmpresa.MultiLine = false;
			this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
			this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderEmpresa.Text = "123";
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.407F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.867F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.175001F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
            this.textBox37.Text = "Emp:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.445F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.txtVencidoEmpresa,
            this.txtVencerEmpresa,
            this.textBox17,
            this.textBox22,
            this.textBox74,
            this.textBox75,
            this.textBox76,
            this.textBox77});
            this.groupFooterEmpresa.Height = 0.14F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox35
            // 
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.867F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = "Total Empresa";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.056F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "Documento";
            this.textBox33.DistinctField = "Documento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 2.417F;
            this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox33.SummaryGroup = "groupEmpresa";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.5350001F;
            // 
            // textBox122
            // 
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 1.939F;
            this.textBox122.MultiLine = false;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = "Comps:";
            this.textBox122.Top = 0F;
            this.textBox122.Width = 0.4680002F;
            // 
            // txtVencidoEmpresa
            // 
            this.txtVencidoEmpresa.DataField = "ImporteVencido";
            this.txtVencidoEmpresa.Height = 0.14F;
            this.txtVencidoEmpresa.Left = 6.169F;
            this.txtVencidoEmpresa.MultiLine = false;
			this.txtVencidoEmpresa.Name = "txtVencidoEmpresa";
			this.txtVencidoEmpresa.OutputFormat = resources.GetString("txtVencidoEmpresa.OutputFormat");
			this.txtVencidoEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencidoEmpresa.SummaryGroup = "groupEmpresa";
            this.txtVencidoEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoEmpresa.Text = null;
            this.txtVencidoEmpresa.Top = 0F;
            this.txtVencidoEmpresa.Width = 0.7420002F;
            // 
            // txtVencerEmpresa
            // 
            this.txtVencerEmpresa.DataField = "ImporteVencer";
            this.txtVencerEmpresa.Height = 0.14F;
            this.txtVencerEmpresa.Left = 6.891F;
            this.txtVencerEmpresa.MultiLine = false;
			this.txtVencerEmpresa.Name = "txtVencerEmpresa";
			this.txtVencerEmpresa.OutputFormat = resources.GetString("txtVencerEmpresa.OutputFormat");
			this.txtVencerEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencerEmpresa.SummaryGroup = "groupEmpresa";
            this.txtVencerEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerEmpresa.Text = null;
            this.txtVencerEmpresa.Top = 0F;
            this.txtVencerEmpresa.Width = 0.7420002F;
            // 
            // textBox17
            // 
            this.textBox17.CanGrow = false;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "ImporteMovimiento";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.630001F;
            this.textBox17.MultiLine = false;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox17.SummaryGroup = "groupEmpresa";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.7420002F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.368999F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.0439992F;
            // 
            // textBox74
            // 
            this.textBox74.DataField = "ImporteVencer";
            this.textBox74.Height = 0.14F;
            this.textBox74.Left = 2.962F;
            this.textBox74.MultiLine = false;
			this.textBox74.Name = "textBox74";
			this.textBox74.OutputFormat = resources.GetString("textBox74.OutputFormat");
			this.textBox74.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox74.SummaryGroup = "groupEmpresa";
            this.textBox74.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox74.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox74.Text = null;
            this.textBox74.Top = 0F;
            this.textBox74.Width = 0.7420002F;
            // 
            // textBox75
            // 
            this.textBox75.DataField = "DiasVencidos1a15";
            this.textBox75.Height = 0.14F;
            this.textBox75.Left = 3.963F;
            this.textBox75.MultiLine = false;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox75.SummaryGroup = "groupEmpresa";
            this.textBox75.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox75.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox75.Text = null;
            this.textBox75.Top = 0F;
            this.textBox75.Width = 0.7420002F;
            // 
            // textBox76
            // 
            this.textBox76.DataField = "DiasVencidos16a30";
            this.textBox76.Height = 0.14F;
            this.textBox76.Left = 4.685F;
            this.textBox76.MultiLine = false;
			this.textBox76.Name = "textBox76";
			this.textBox76.OutputFormat = resources.GetString("textBox76.OutputFormat");
			this.textBox76.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox76.SummaryGroup = "groupEmpresa";
            this.textBox76.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox76.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox76.Text = null;
            this.textBox76.Top = 0F;
            this.textBox76.Width = 0.7220002F;
            // 
            // textBox77
            // 
            this.textBox77.DataField = "DiasVencidos31a45";
            this.textBox77.Height = 0.14F;
            this.textBox77.Left = 5.417F;
            this.textBox77.MultiLine = false;
			this.textBox77.Name = "textBox77";
			this.textBox77.OutputFormat = resources.GetString("textBox77.OutputFormat");
			this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox77.SummaryGroup = "groupEmpresa";
            this.textBox77.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox77.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox77.Text = null;
            this.textBox77.Top = 0F;
            this.textBox77.Width = 0.7420002F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.textBox31,
            this.textBox121,
            this.txtVencidoSucursal,
            this.txtVencerSucursal,
            this.textBox9,
            this.textBox20,
            this.textBox61,
            this.textBox67,
            this.textBox72,
            this.textBox73});
            this.groupFooterSucursal.Height = 0.14F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.867F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox32.Text = "Total Sucursal";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 1.056F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "Documento";
            this.textBox31.DistinctField = "Documento";
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 2.417F;
            this.textBox31.MultiLine = false;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox31.SummaryGroup = "groupSucursal";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.5350001F;
            // 
            // textBox121
            // 
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 1.939F;
            this.textBox121.MultiLine = false;
			this.textBox121.Name = "textBox121";
			this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox121.Text = "Comps:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 0.4680002F;
            // 
            // txtVencidoSucursal
            // 
            this.txtVencidoSucursal.DataField = "ImporteVencido";
            this.txtVencidoSucursal.Height = 0.14F;
            this.txtVencidoSucursal.Left = 6.169F;
            this.txtVencidoSucursal.MultiLine = false;
			this.txtVencidoSucursal.Name = "txtVencidoSucursal";
			this.txtVencidoSucursal.OutputFormat = resources.GetString("txtVencidoSucursal.OutputFormat");
			this.txtVencidoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencidoSucursal.SummaryGroup = "groupSucursal";
            this.txtVencidoSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoSucursal.Text = null;
            this.txtVencidoSucursal.Top = 0F;
            this.txtVencidoSucursal.Width = 0.7420002F;
            // 
            // txtVencerSucursal
            // 
            this.txtVencerSucursal.DataField = "ImporteVencer";
            this.txtVencerSucursal.Height = 0.14F;
            this.txtVencerSucursal.Left = 6.891F;
            this.txtVencerSucursal.MultiLine = false;
			this.txtVencerSucursal.Name = "txtVencerSucursal";
			this.txtVencerSucursal.OutputFormat = resources.GetString("txtVencerSucursal.OutputFormat");
			this.txtVencerSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencerSucursal.SummaryGroup = "groupSucursal";
            this.txtVencerSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerSucursal.Text = null;
            this.txtVencerSucursal.Top = 0F;
            this.txtVencerSucursal.Width = 0.7420002F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "ImporteMovimiento";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.630001F;
            this.textBox9.MultiLine = false;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupSucursal";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.7420002F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.369F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.0439992F;
            // 
            // textBox61
            // 
            this.textBox61.DataField = "ImporteVencer";
            this.textBox61.Height = 0.14F;
            this.textBox61.Left = 2.962F;
            this.textBox61.MultiLine = false;
			this.textBox61.Name = "textBox61";
			this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
			this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox61.SummaryGroup = "groupSucursal";
            this.textBox61.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox61.Text = null;
            this.textBox61.Top = 0F;
            this.textBox61.Width = 0.7420002F;
            // 
            // textBox67
            // 
            this.textBox67.DataField = "DiasVencidos1a15";
            this.textBox67.Height = 0.14F;
            this.textBox67.Left = 3.963F;
            this.textBox67.MultiLine = false;
			this.textBox67.Name = "textBox67";
			this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox67.SummaryGroup = "groupSucursal";
            this.textBox67.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox67.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox67.Text = null;
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.7420002F;
            // 
            // textBox72
            // 
            this.textBox72.DataField = "DiasVencidos16a30";
            this.textBox72.Height = 0.14F;
            this.textBox72.Left = 4.685F;
            this.textBox72.MultiLine = false;
			this.textBox72.Name = "textBox72";
			this.textBox72.OutputFormat = resources.GetString("textBox72.OutputFormat");
			this.textBox72.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox72.SummaryGroup = "groupSucursal";
            this.textBox72.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox72.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox72.Text = null;
            this.textBox72.Top = 0F;
            this.textBox72.Width = 0.7220002F;
            // 
            // textBox73
            // 
            this.textBox73.DataField = "DiasVencidos31a45";
            this.textBox73.Height = 0.14F;
            this.textBox73.Left = 5.417F;
            this.textBox73.MultiLine = false;
			this.textBox73.Name = "textBox73";
			this.textBox73.OutputFormat = resources.GetString("textBox73.OutputFormat");
			this.textBox73.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox73.SummaryGroup = "groupSucursal";
            this.textBox73.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox73.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox73.Text = null;
            this.textBox73.Top = 0F;
            this.textBox73.Width = 0.7420002F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0F;
            this.groupCuenta.Name = "groupCuenta";
            this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox120,
            this.txtVencidoCuenta,
            this.txtVencerCuenta,
            this.textBox6,
            this.textBox19,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60});
            this.groupFooterCuenta.Height = 0.14F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.867F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = "Total Cuenta";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 1.056F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "Documento";
            this.textBox30.DistinctField = "Documento";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 2.417F;
            this.textBox30.MultiLine = false;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox30.SummaryGroup = "groupCuenta";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.5350001F;
            // 
            // textBox120
            // 
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 1.939F;
            this.textBox120.MultiLine = false;
			this.textBox120.Name = "textBox120";
			this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = "Comps:";
            this.textBox120.Top = 0F;
            this.textBox120.Width = 0.4680002F;
            // 
            // txtVencidoCuenta
            // 
            this.txtVencidoCuenta.DataField = "ImporteVencido";
            this.txtVencidoCuenta.Height = 0.14F;
            this.txtVencidoCuenta.Left = 6.169F;
            this.txtVencidoCuenta.MultiLine = false;
			this.txtVencidoCuenta.Name = "txtVencidoCuenta";
			this.txtVencidoCuenta.OutputFormat = resources.GetString("txtVencidoCuenta.OutputFormat");
			this.txtVencidoCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencidoCuenta.SummaryGroup = "groupCuenta";
            this.txtVencidoCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoCuenta.Text = null;
            this.txtVencidoCuenta.Top = 0F;
            this.txtVencidoCuenta.Width = 0.7420002F;
            // 
            // txtVencerCuenta
            // 
            this.txtVencerCuenta.DataField = "ImporteVencer";
            this.txtVencerCuenta.Height = 0.14F;
            this.txtVencerCuenta.Left = 6.891F;
            this.txtVencerCuenta.MultiLine = false;
			this.txtVencerCuenta.Name = "txtVencerCuenta";
			this.txtVencerCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencerCuenta.SummaryGroup = "groupCuenta";
            this.txtVencerCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerCuenta.Text = null;
            this.txtVencerCuenta.Top = 0F;
            this.txtVencerCuenta.Width = 0.7420002F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "ImporteMovimiento";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.630001F;
            this.textBox6.MultiLine = false;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupCuenta";
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.7420002F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.369F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.0439992F;
            // 
            // textBox57
            // 
            this.textBox57.DataField = "ImporteVencer";
            this.textBox57.Height = 0.14F;
            this.textBox57.Left = 2.962F;
            this.textBox57.MultiLine = false;
			this.textBox57.Name = "textBox57";
			this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox57.SummaryGroup = "groupCuenta";
            this.textBox57.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox57.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox57.Text = null;
            this.textBox57.Top = 0F;
            this.textBox57.Width = 0.7420002F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = "DiasVencidos1a15";
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 3.963F;
            this.textBox58.MultiLine = false;
			this.textBox58.Name = "textBox58";
			this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox58.SummaryGroup = "groupCuenta";
            this.textBox58.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox58.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox58.Text = null;
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.7420002F;
            // 
            // textBox59
            // 
            this.textBox59.DataField = "DiasVencidos16a30";
            this.textBox59.Height = 0.14F;
            this.textBox59.Left = 4.685F;
            this.textBox59.MultiLine = false;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox59.SummaryGroup = "groupCuenta";
            this.textBox59.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox59.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox59.Text = null;
            this.textBox59.Top = 0F;
            this.textBox59.Width = 0.7220002F;
            // 
            // textBox60
            // 
            this.textBox60.DataField = "DiasVencidos31a45";
            this.textBox60.Height = 0.14F;
            this.textBox60.Left = 5.417F;
            this.textBox60.MultiLine = false;
			this.textBox60.Name = "textBox60";
			this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
			this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox60.SummaryGroup = "groupCuenta";
            this.textBox60.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox60.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox60.Text = null;
            this.textBox60.Top = 0F;
            this.textBox60.Width = 0.7420002F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.DataField = "VendedorClave";
            this.groupVendedor.Height = 0F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Format += new System.EventHandler(this.groupVendedor_Format);
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox27,
            this.textBox118,
            this.txtVendedorVencido,
            this.txtVendedorVencer,
            this.textBox3,
            this.textBox16,
            this.textBox46,
            this.textBox47,
            this.textBox50,
            this.textBox52});
            this.groupFooterVendedor.Height = 0.1445833F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.867F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = "Total Vendedor";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.056F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "Documento";
            this.textBox27.DistinctField = "Documento";
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 2.417F;
            this.textBox27.MultiLine = false;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox27.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox27.SummaryGroup = "groupVendedor";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = null;
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.5350001F;
            // 
            // textBox118
            // 
            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 1.939F;
            this.textBox118.MultiLine = false;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox118.Text = "Comps:";
            this.textBox118.Top = 0F;
            this.textBox118.Width = 0.4680002F;
            // 
            // txtVendedorVencido
            // 
            this.txtVendedorVencido.DataField = "DiasVencidos16a30";
            this.txtVendedorVencido.Height = 0.14F;
            this.txtVendedorVencido.Left = 4.685F;
            this.txtVendedorVencido.MultiLine = false;
			this.txtVendedorVencido.Name = "txtVendedorVencido";
			this.txtVendedorVencido.OutputFormat = resources.GetString("txtVendedorVencido.OutputFormat");
			this.txtVendedorVencido.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVendedorVencido.SummaryGroup = "groupVendedor";
            this.txtVendedorVencido.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVendedorVencido.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVendedorVencido.Text = null;
            this.txtVendedorVencido.Top = 0F;
            this.txtVendedorVencido.Width = 0.7220002F;
            // 
            // txtVendedorVencer
            // 
            this.txtVendedorVencer.DataField = "DiasVencidos31a45";
            this.txtVendedorVencer.Height = 0.14F;
            this.txtVendedorVencer.Left = 5.417F;
            this.txtVendedorVencer.MultiLine = false;
			this.txtVendedorVencer.Name = "txtVendedorVencer";
			this.txtVendedorVencer.OutputFormat = resources.GetString("txtVendedorVencer.OutputFormat");
			this.txtVendedorVencer.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVendedorVencer.SummaryGroup = "groupVendedor";
            this.txtVendedorVencer.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVendedorVencer.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVendedorVencer.Text = null;
            this.txtVendedorVencer.Top = 0F;
            this.txtVendedorVencer.Width = 0.7420002F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "ImporteMovimiento";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 7.630001F;
            this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox3.SummaryGroup = "groupVendedor";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7420002F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 8.368999F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.0439992F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "DiasVencidos1a15";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 3.963F;
            this.textBox46.MultiLine = false;
			this.textBox46.Name = "textBox46";
			this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox46.SummaryGroup = "groupVendedor";
            this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.7420002F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "ImporteVencer";
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 2.962F;
            this.textBox47.MultiLine = false;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox47.SummaryGroup = "groupVendedor";
            this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.7420002F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "DiasVencidos46a60";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 6.169F;
            this.textBox50.MultiLine = false;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox50.SummaryGroup = "groupVendedor";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.7420002F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "DiasVencidos61aMas";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 6.891F;
            this.textBox52.MultiLine = false;
			this.textBox52.Name = "textBox52";
			this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox52.SummaryGroup = "groupVendedor";
            this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.7420002F;
            // 
            // groupCliente
            // 
            this.groupCliente.DataField = "ProveedorClave";
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.CanShrink = true;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txt1,
            this.txt2,
            this.txtDireccion,
            this.txtTelefonos,
            this.txtSucursal,
            this.txtCuenta,
            this.textBox34,
            this.textBox36});
            this.groupCliente.Height = 0.13375F;
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
            // 
            // txt1
            // 
            this.txt1.DataField = "ClienteClave";
            this.txt1.Height = 0.14F;
            this.txt1.Left = 0.45F;
            this.txt1.MultiLine = false;
			this.txt1.Name = "txt1";
			this.txt1.OutputFormat = resources.GetString("txt1.OutputFormat");
			this.txt1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
            this.txt1.Text = null;
            this.txt1.Top = 0F;
            this.txt1.Width = 0.407F;
            // 
            // txt2
            // 
            this.txt2.DataField = "ClienteNombre";
            this.txt2.Height = 0.14F;
            this.txt2.Left = 0.867F;
			this.txt2.Name = "txt2";
			this.txt2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txt2.Text = null;
            this.txt2.Top = 0F;
            this.txt2.Width = 3.758001F;
            // 
            // txtDireccion
            // 
            this.txtDireccion.DataField = "Direccion";
            this.txtDireccion.Height = 0.14F;
            this.txtDireccion.Left = 0F;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1" +
    "";
            this.txtDireccion.Text = null;
            this.txtDireccion.Top = 0.15F;
            this.txtDireccion.Width = 6.107F;
            // 
            // txtTelefonos
            // 
            this.txtTelefonos.CanGrow = false;
            this.txtTelefonos.DataField = "Telefonos";
            this.txtTelefonos.Height = 0.14F;
            this.txtTelefonos.Left = 6.129F;
			this.txtTelefonos.Name = "txtTelefonos";
			this.txtTelefonos.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1" +
    "";
            this.txtTelefonos.Text = null;
            this.txtTelefonos.Top = 0.15F;
            this.txtTelefonos.Width = 2.24F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.15F;
            this.txtSucursal.Left = 0F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = "99";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.16F;
            // 
            // txtCuenta
            // 
            this.txtCuenta.DataField = "CuentaClave";
            this.txtCuenta.Height = 0.14F;
            this.txtCuenta.Left = 0.17F;
			this.txtCuenta.Name = "txtCuenta";
			this.txtCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtCuenta.Text = null;
            this.txtCuenta.Top = 0F;
            this.txtCuenta.Width = 0.2749999F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 8.369F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.0439992F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.369F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0.15F;
            this.textBox36.Width = 0.0439992F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalDocumentos,
            this.txtTotalClienteCliente,
            this.txtDoctosCliente,
            this.txtVencidoCliente,
            this.txtVencerCliente,
            this.textBox4,
            this.textBox15,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox45});
            this.groupFooterCliente.Height = 0.155F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // txtTotalDocumentos
            // 
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Documento";
            this.txtTotalDocumentos.DistinctField = "Documento";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 2.417F;
            this.txtTotalDocumentos.MultiLine = false;
			this.txtTotalDocumentos.Name = "txtTotalDocumentos";
			this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
			this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; whit" +
    "e-space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "groupCliente";
            this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.5350001F;
            // 
            // txtTotalClienteCliente
            // 
            this.txtTotalClienteCliente.CanShrink = true;
            this.txtTotalClienteCliente.Height = 0.14F;
            this.txtTotalClienteCliente.Left = 0.867F;
			this.txtTotalClienteCliente.Name = "txtTotalClienteCliente";
			this.txtTotalClienteCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
            this.txtTotalClienteCliente.Text = "Total Proveedor";
            this.txtTotalClienteCliente.Top = 0F;
            this.txtTotalClienteCliente.Width = 1.056F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 1.939F;
            this.txtDoctosCliente.MultiLine = false;
			this.txtDoctosCliente.Name = "txtDoctosCliente";
			this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
			this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comps:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 0.4680002F;
            // 
            // txtVencidoCliente
            // 
            this.txtVencidoCliente.DataField = "DiasVencidos1a15";
            this.txtVencidoCliente.Height = 0.14F;
            this.txtVencidoCliente.Left = 3.963F;
            this.txtVencidoCliente.MultiLine = false;
			this.txtVencidoCliente.Name = "txtVencidoCliente";
			this.txtVencidoCliente.OutputFormat = resources.GetString("txtVencidoCliente.OutputFormat");
			this.txtVencidoCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencidoCliente.SummaryGroup = "groupCliente";
            this.txtVencidoCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoCliente.Text = null;
            this.txtVencidoCliente.Top = 0F;
            this.txtVencidoCliente.Width = 0.7420002F;
            // 
            // txtVencerCliente
            // 
            this.txtVencerCliente.DataField = "DiasVencidos16a30";
            this.txtVencerCliente.Height = 0.14F;
            this.txtVencerCliente.Left = 4.685F;
            this.txtVencerCliente.MultiLine = false;
			this.txtVencerCliente.Name = "txtVencerCliente";
			this.txtVencerCliente.OutputFormat = resources.GetString("txtVencerCliente.OutputFormat");
			this.txtVencerCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtVencerCliente.SummaryGroup = "groupCliente";
            this.txtVencerCliente.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerCliente.Text = null;
            this.txtVencerCliente.Top = 0F;
            this.txtVencerCliente.Width = 0.7220002F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "ImporteMovimiento";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 7.630001F;
            this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white" +
    "-space: nowrap; ddo-char-set: 1";
            this.textBox4.SummaryGroup = "groupCliente";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.7420002F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 8.369001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.0439992F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "ImporteVencer";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 2.962F;
            this.textBox42.MultiLine = false;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox42.SummaryGroup = "groupCliente";
            this.textBox42.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.7420002F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "DiasVencidos31a45";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 5.417F;
            this.textBox43.MultiLine = false;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox43.SummaryGroup = "groupCliente";
            this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.7420002F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "DiasVencidos46a60";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 6.169F;
            this.textBox44.MultiLine = false;
			this.textBox44.Name = "textBox44";
			this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox44.SummaryGroup = "groupCliente";
            this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.7420002F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "DiasVencidos61aMas";
            this.textBox45.Height = 0.14F;
			this.textBox45.Left = 6.891F;
			this.textBox45.MultiLine = false;
			this.textBox45.Name = "textBox45";
			this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.textBox45.SummaryGroup = "groupCliente";
			this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.7420002F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox63,
            this.textBox64,
            this.textBox66,
            this.textBox68,
            this.textBox70,
            this.textBox71,
            this.textBox10,
            this.textBox12,
            this.textBox11,
            this.textBox13,
            this.lblNombreCliente,
            this.textBox40,
            this.txtEtiquetaSaldo,
            this.textBox1,
            this.textBox8,
            this.textBox14,
            this.textBox48,
            this.textBox5});
            this.groupHeader1.Height = 0.3905F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox63
            // 
            this.textBox63.CanShrink = true;
            this.textBox63.Height = 0.155F;
            this.textBox63.Left = 0F;
			this.textBox63.Name = "textBox63";
			this.textBox63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox63.Text = "S.";
            this.textBox63.Top = 0.208F;
            this.textBox63.Width = 0.16F;
            // 
            // textBox64
            // 
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.155F;
            this.textBox64.Left = 0.17F;
			this.textBox64.Name = "textBox64";
			this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox64.Text = "Cta";
            this.textBox64.Top = 0.208F;
            this.textBox64.Width = 0.2749999F;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.155F;
            this.textBox66.Left = 0.45F;
			this.textBox66.Name = "textBox66";
			this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Prov";
            this.textBox66.Top = 0.208F;
            this.textBox66.Width = 0.407F;
            // 
            // textBox68
            // 
            this.textBox68.CanShrink = true;
            this.textBox68.Height = 0.155F;
            this.textBox68.Left = 0.867F;
			this.textBox68.Name = "textBox68";
			this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox68.Text = "Fecha";
            this.textBox68.Top = 0.208F;
            this.textBox68.Width = 0.405F;
            // 
            // textBox70
            // 
            this.textBox70.CanShrink = true;
            this.textBox70.Height = 0.155F;
            this.textBox70.Left = 3.963F;
			this.textBox70.Name = "textBox70";
			this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox70.Text = "1   a   15";
            this.textBox70.Top = 0.208F;
            this.textBox70.Width = 0.7220002F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.Height = 0.155F;
            this.textBox71.Left = 4.685F;
			this.textBox71.Name = "textBox71";
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox71.Text = "16   a   30";
            this.textBox71.Top = 0.208F;
            this.textBox71.Width = 0.7220002F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.155F;
            this.textBox10.Left = 5.417F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = "31   a   45";
            this.textBox10.Top = 0.208F;
            this.textBox10.Width = 0.7420002F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.155F;
            this.textBox12.Left = 6.169F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "46   a   60 ";
            this.textBox12.Top = 0.208F;
            this.textBox12.Width = 0.7420002F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.155F;
            this.textBox11.Left = 1.697F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
                "xt-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "FactPro";
            this.textBox11.Top = 0.208F;
            this.textBox11.Width = 0.71F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.033F;
            this.textBox13.Visible = false;
            this.textBox13.Width = 0.8570001F;
            // 
            // lblNombreCliente
            // 
            this.lblNombreCliente.CanShrink = true;
            this.lblNombreCliente.Height = 0.14F;
            this.lblNombreCliente.Left = 0.927F;
			this.lblNombreCliente.Name = "lblNombreCliente";
			this.lblNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
				"-decoration: underline; ddo-char-set: 1";
            this.lblNombreCliente.Text = "Nombre";
            this.lblNombreCliente.Top = 0.033F;
            this.lblNombreCliente.Visible = false;
            this.lblNombreCliente.Width = 3.8F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.Height = 0.155F;
            this.textBox40.Left = 8.369001F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox40.Text = ".";
            this.textBox40.Top = 0.208F;
            this.textBox40.Width = 0.044F;
            // 
            // txtEtiquetaSaldo
            // 
            this.txtEtiquetaSaldo.CanShrink = true;
            this.txtEtiquetaSaldo.Height = 0.155F;
            this.txtEtiquetaSaldo.Left = 7.630001F;
			this.txtEtiquetaSaldo.Name = "txtEtiquetaSaldo";
			this.txtEtiquetaSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.txtEtiquetaSaldo.Text = "Saldo";
            this.txtEtiquetaSaldo.Top = 0.208F;
            this.txtEtiquetaSaldo.Visible = false;
            this.txtEtiquetaSaldo.Width = 0.7190009F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.155F;
            this.textBox1.Left = 1.282F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Fec. V.";
            this.textBox1.Top = 0.208F;
            this.textBox1.Width = 0.405F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.155F;
            this.textBox8.Left = 6.891F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "60 a Más ";
            this.textBox8.Top = 0.208F;
            this.textBox8.Width = 0.7420002F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.155F;
            this.textBox14.Left = 2.962F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "PorVencer";
            this.textBox14.Top = 0.208F;
            this.textBox14.Width = 0.7220002F;
            // 
            // textBox48
            // 
            this.textBox48.CanShrink = true;
            this.textBox48.Height = 0.155F;
            this.textBox48.Left = 2.417F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox48.Text = "Referen";
            this.textBox48.Top = 0.208F;
            this.textBox48.Width = 0.5350001F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.155F;
            this.textBox5.Left = 3.694F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "D.V.";
            this.textBox5.Top = 0.208F;
            this.textBox5.Width = 0.24F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.02083333F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // rptSaldosCXPColumnas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.429666F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

        private bool _agregarResumen = false;
        /// <summary>
        /// Company id passed to the constructor; rows whose EmpresaId equals it hide the company
        /// header.
        /// </summary>
        int IdEmpresa = 0;
        /// <summary>
        /// Set for each fetched row by rptSaldos_FetchData and read by groupEmpresa_Format.
        /// </summary>
        bool mostrarEmpresa=true;
        /// <summary>
        /// Branch-plus-account text of the previous supplier header, so that pair prints only when
        /// it changes.
        /// </summary>
        private string ultimoGrupo = string.Empty;
        /// <summary>
        /// Row position, advanced on every FetchData call.
        /// </summary>
        private int i = 0;

        /// <summary>
        /// Expects extraParams to be either "" or a '|'-separated list of at least 12 boolean
        /// strings. Fewer pieces throw IndexOutOfRangeException, and a piece other than "True" or
        /// "False" (in any case) throws FormatException from Convert.ToBoolean. A null string is
        /// not equal to "", so it reaches Split and throws.
        /// </summary>
        public rptSaldosCXPColumnas(string extraParams, int idEmpresa)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            // Overrides the designer bindings so the supplier header shows the supplier key and
            // name.
            this.txt1.DataField = "ProveedorClave";
            this.txt2.DataField = "ProveedorNombre";
            this.IdEmpresa = idEmpresa;


            if (extraParams != "")
            {
                // Indexes read: 0 detail rows, 1 company and branch, 2 account, 3 seller, 4
                // supplier group, 5 both the branch/account repeat check and the supplier
                // page-break flag, 6 account/seller page break, 7 company/branch page break, 9
                // address, 10 phones and 11 summary. Index 8 is never read. For example,
                // "True|False|…" sets _totales to true and _empSuc to false.
                this.extraParams = extraParams.Split('|');
                _totales = Convert.ToBoolean(this.extraParams[0]);
                _empSuc = Convert.ToBoolean(this.extraParams[1]);
                _cuenta = Convert.ToBoolean(this.extraParams[2]);
                _vendedor = Convert.ToBoolean(this.extraParams[3]);
                _cliente = Convert.ToBoolean(this.extraParams[4]);
                _grupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaGrupoCliente = Convert.ToBoolean(this.extraParams[5]);
                _saltoHojaCuentaVendedor = Convert.ToBoolean(this.extraParams[6]);
                _saltoHojaEmpresaSucursal = Convert.ToBoolean(this.extraParams[7]);

                _agregarDireccion = Convert.ToBoolean(this.extraParams[9]);
                _agregarTelefonos = Convert.ToBoolean(this.extraParams[10]);
                _agregarResumen = Convert.ToBoolean(this.extraParams[11]);

                // Clearing a group's DataField stops it from breaking on a field value; its Format
                // handler also hides it from the same flag.
                if (!_empSuc)
                {
                    this.groupEmpresa.DataField = "";
                    this.groupSucursal.DataField = "";
                }
                if (!_cuenta)
                {
                    this.groupCuenta.DataField = "";
                }
                if (!_vendedor)
                {
                    this.groupVendedor.DataField = "";
                }
                if (!_cliente)
                {
                    this.groupCliente.DataField = "";
                }
                if (!_agregarDireccion)
                {
                    this.txtDireccion.Visible = false;
                }
                if (!_agregarTelefonos)
                {
                    this.txtTelefonos.Visible = false;
                }
                // When only phones are requested, the phone box takes the address position (left
                // 0, 0.15 in down) so no blank gap is left.
                if (!_agregarDireccion && _agregarTelefonos)
                {
                    this.txtTelefonos.Location = this.txtDireccion.Location;
                }
            }
            else
            {
                // With no flags, every group is disabled, detail rows print because _totales is
                // true, and the address and phone lines are hidden.
                this.groupEmpresa.DataField = "";
                this.groupSucursal.DataField = "";
                this.groupCuenta.DataField = "";
                this.groupVendedor.DataField = "";
                this.groupCliente.DataField = "";
                this._cliente = false;
                this._totales = true;
                this.txtDireccion.Visible = false;
                this.txtTelefonos.Visible = false;
            }
		}

        /// <summary>
        /// Hides the company subtotal when its overdue-plus-due text equals the branch subtotal's
        /// and the branch header is visible, so the same figures are not printed twice. The
        /// comparison is on concatenated strings: "1,200.00" and "300.00" give "1,200.00300.00" for
        /// both. When the company header is visible and flag 7 is set, a page break follows the
        /// footer.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            string vyp = string.Format("{0}{1}", this.txtVencidoEmpresa.Text, this.txtVencerEmpresa.Text);
            string vys =string.Format("{0}{1}",this.txtVencidoSucursal.Text, this.txtVencerSucursal.Text);
            if (vys == vyp && this.groupSucursal.Visible == true)
            {
                this.groupFooterEmpresa.Visible = false;
                this.groupFooterEmpresa.Height = 0F;
            }
            if(this.groupEmpresa.Visible==true &&_saltoHojaEmpresaSucursal)
            {
                groupFooterEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        /// <summary>
        /// Hides the branch subtotal when its concatenated text matches the account subtotal while
        /// the account header is visible, or the seller subtotal while the seller header is
        /// visible.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            string vyp = string.Format ("{0}{1}",this.txtVencidoCuenta.Text,this.txtVencerCuenta.Text);
            string vys = string.Format("{0}{1}",this.txtVencidoSucursal.Text, this.txtVencerSucursal.Text);
            string vyv = string.Format ("{0}{1}",this.txtVendedorVencido.Text,this.txtVendedorVencer.Text); 

            if ((vys == vyp && this.groupCuenta.Visible == true) || (vys == vyv && this.groupVendedor.Visible == true))
            {
                this.groupFooterSucursal.Visible = false;
                this.groupFooterSucursal.Height = 0F;
            }
        }

        /// <summary>
        /// Hides the account subtotal when its text matches the seller subtotal while the seller
        /// header is visible. When the account header is visible and flag 6 is set, a page break
        /// follows.
        /// </summary>
        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            string vyv = string.Format("{0}{1}",this.txtVendedorVencido.Text,this.txtVendedorVencer.Text);
            string vyp = string.Format("{0}{1}",this.txtVencidoCuenta.Text, this.txtVencerCuenta.Text);
            if (vyp == vyv && this.groupVendedor.Visible == true)
            {
                this.groupFooterCuenta.Visible = false;
                this.groupFooterCuenta.Height = 0F;
            }
            if(this.groupCuenta.Visible==true && _saltoHojaCuentaVendedor)
            {
                groupFooterCuenta.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        /// <summary>
        /// Hides the seller subtotal when its text matches the supplier subtotal and both the
        /// seller and supplier headers are visible. Flag 6 also forces a page break after this
        /// footer.
        /// </summary>
        private void groupFooterVendedor_Format(object sender, EventArgs e)
        {
            string vyv = string.Format("{0}{1}",this.txtVendedorVencido.Text, this.txtVendedorVencer.Text);
            string vyp = string.Format("{0}{1}", this.txtVencidoCliente.Text, this.txtVencerCliente.Text);
            if (vyv == vyp && (this.groupVendedor.Visible == true && this.groupCliente.Visible==true))
            {
                this.groupFooterVendedor.Visible = false;
                this.groupFooterVendedor.Height = 0F;
            }
            if(this.groupVendedor.Visible==true && _saltoHojaCuentaVendedor)
            {
                groupFooterVendedor.NewPage = DataDynamics.ActiveReports.NewPage.After;
            }
        }

        /// <summary>
        /// Reads the row at position i from the report's DataSource, which must be an
        /// IList&lt;object&gt; of AnalisisSaldoCXPDTO or the casts throw InvalidCastException. It
        /// relies on one fetch per row, in order, so that i matches the row being bound. The i &lt;
        /// count guard skips any call once i reaches the end: with 3 rows, i takes 0, 1 and 2, and
        /// a later call reads nothing.
        /// </summary>
        private void rptSaldos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int count = ((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource).Count;
            if (i < count)
            {

                SuperADMINISTRADOR.Core.AnalisisSaldoCXPDTO datos = (SuperADMINISTRADOR.Core.AnalisisSaldoCXPDTO)((System.Collections.Generic.IList<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)[i];
                // The company header is suppressed for rows of the constructor's company and
                // allowed for any other company.
                if (this.IdEmpresa == datos.EmpresaId)
                {
                    this.mostrarEmpresa = false;
                }
                else
                {
                    this.mostrarEmpresa = true;
                }

                if (datos.ImporteVencido > 0 && datos.ImporteVencer > 0)
                {
                    this.OcultarMostrarControles(1, true);
                    this.OcultarMostrarControles(2, true);
                }
                else
                {
                    if (datos.ImporteVencido == 0)
                    {
                        this.OcultarMostrarControles(1, false);
                        this.OcultarMostrarControles(2, true);
                    }
                    else if (datos.ImporteVencer == 0)
                    {
                        this.OcultarMostrarControles(1, true);
                        this.OcultarMostrarControles(2, false);
                    }
                }
            }

            // Advances on every call, inside or past the end of the list, and is never reset.
            i = i + 1;
        }

       

        /// <summary>
        /// First hides the Total General label, count and two right-hand totals when the
        /// concatenated texts v1 and v2 are equal; v1 mixes the grand count with the last supplier
        /// footer's values. The two right-hand grand totals are then decided again on their own:
        /// each shows only when its text is non-empty and parses to a non-zero decimal, which
        /// overrides the earlier match test for those two boxes.
        /// </summary>
        private void reportFooter1_Format(object sender, EventArgs e)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC servicio = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP servicio1 = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoCXP)ctx.GetObject("ServiciosMovimientoCXP");

             //'Comparar Totales de Documentos
            string v1 = string.Format("{0}{1}{2}", this.txtTotalComprobantes.Text, this.txtVencidoCliente.Text, this.txtVencerCliente.Text);
            string v2 = string.Format("{0}{1}{2}", this.txtTotalDocumentos.Text, this.txtVencidoGeneral.Text, this.txtVencerGeneral.Text);

            this.label24.Visible = v2.Equals(v1) ? false : true;
            this.textBox123.Visible = v2.Equals(v1) ? false : true;
            this.txtTotalComprobantes.Visible = v2.Equals(v1) ? false : true;
            this.txtVencidoGeneral.Visible = v2.Equals(v1) ? false : true;
            this.txtVencerGeneral.Visible = v2.Equals(v1) ? false : true;

            if (!string.IsNullOrEmpty(this.txtVencidoGeneral.Text))
            {
				// decimal.Parse uses the current culture and accepts group separators, so
				// "1,234.50" parses where the comma groups digits; text with a currency sign or
				// parentheses throws FormatException.
				if (decimal.Parse(this.txtVencidoGeneral.Text) == 0)
                {
                    this.txtVencidoGeneral.Visible = false;
                }
                else
                {
                    this.txtVencidoGeneral.Visible = true;
                }
            }
            else
            {
                this.txtVencidoGeneral.Visible = false;
            }

            if (!string.IsNullOrEmpty(this.txtVencerGeneral.Text))
            {
				if (decimal.Parse(this.txtVencerGeneral.Text) == 0)
                {
                    this.txtVencerGeneral.Visible = false;
                }
                else
                {
                    this.txtVencerGeneral.Visible = true;
                }
            }
            else
            {
                this.txtVencerGeneral.Visible = false;
            }
        }

        /// <summary>
        /// Runs at each company break. The header shows only when company grouping is on and the
        /// row is not from the constructor's company; otherwise it is hidden and its height is set
        /// to 0. The footer's visibility is set again here from the flag each time, which undoes a
        /// hide left by the previous company's footer handler.
        /// </summary>
        private void groupEmpresa_Format(object sender, EventArgs e)
        {
            if (this.mostrarEmpresa)
            {
                this.groupEmpresa.Visible = _empSuc;
            }
            else
            {
                this.groupEmpresa.Visible = false;
                this.groupEmpresa.Height = 0;
            }
            
            this.groupFooterEmpresa.Visible = _empSuc;
            if (!_empSuc)
            {
                 this.groupFooterEmpresa.Height=0F;
            }
        }

        /// <summary>
        /// The branch header and footer follow _empSuc; when it is off, the footer also drops to
        /// zero height.
        /// </summary>
        private void groupSucursal_Format(object sender, EventArgs e)
        {
            this.groupSucursal.Visible = _empSuc;
            this.groupFooterSucursal.Visible = _empSuc;
            if (!_empSuc)
            {
                 this.groupFooterSucursal.Height=0F;
            }
        }

        /// <summary>
        /// The account header and footer follow _cuenta, and the footer collapses to zero height
        /// when it is off.
        /// </summary>
        private void groupCuenta_Format(object sender, EventArgs e)
        {
            this.groupCuenta.Visible = this._cuenta;
            this.groupFooterCuenta.Visible = _cuenta;
            if (!_cuenta)
            {
                 this.groupFooterCuenta.Height=0F;
            }
        }

        /// <summary>
        /// The seller header and footer follow _vendedor, and the footer collapses to zero height
        /// when it is off.
        /// </summary>
        private void groupVendedor_Format(object sender, EventArgs e)
        {
            this.groupVendedor.Visible = this._vendedor;
            this.groupFooterVendedor.Visible = _vendedor;
            if (!_vendedor)
            {
                 this.groupFooterVendedor.Height = 0F;
            }
        }

        /// <summary>
        /// Prints the branch and account keys only when their combined text differs from the
        /// previous supplier's and flag 5 is on; otherwise it hides them and sets the height to
        /// 0.104 in. Later checks override the height: an address other than the literal
        /// "Dirección:" sets 0.385, and phones other than "Teléfonos:" set 0.520, so the last true
        /// check wins. For example, "0120" after "0110" gives 0.24, then 0.385 if an address is
        /// bound.
        /// </summary>
        private void groupCliente_Format(object sender, EventArgs e)
        {
            this.groupCliente.Visible = _cliente;
            string tSuc =string.Format ("{0}{1}",this.txtSucursal.Text, this.txtCuenta.Text);
            if (tSuc == this.ultimoGrupo || this._grupoCliente == false)
            {
                this.txtSucursal.Visible = false;
                this.txtCuenta.Visible = false;

                if (!_agregarDireccion && !_agregarTelefonos)
                {
                    this.txtDireccion.Visible = false;
                    this.txtTelefonos.Visible = false;
                }
                this.groupCliente.Height = 0.104F;
            }
            else
            {
                this.txtSucursal.Visible = true;
                this.txtCuenta.Visible = true;

                this.groupCliente.Height = 0.24F;
            }

            // Stored after the comparison so the next supplier header is compared against this
            // one.
            this.ultimoGrupo = tSuc;
            
            if (this.txtDireccion.Text != "Dirección:")
            {
                this.groupCliente.Height = 0.385F;
            }

            if (this.txtTelefonos.Text != "Teléfonos:")
            {
                this.groupCliente.Height = 0.520F;
            }
        }

        /// <summary>
        /// Each detail row prints only when _totales is true; the no-flags path in the constructor
        /// sets it.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            this.detail.Visible = _totales;
        }

        /// <summary>
        /// Commas are stripped from the distinct-document count before Convert.ToInt32, so "1,024"
        /// reads as 1024. With exactly one document and detail rows printing, every label and
        /// amount is blanked, since the single row already shows them. With more than one document,
        /// the labels are set and the height grows to 0.35. A count of one without detail rows
        /// matches neither branch and keeps the designer layout.
        /// </summary>
        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTotalDocumentos.Text))
            {
                if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) == 1 && _totales)
                {
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.2F;
                    this.txtTotalClienteCliente.Text = "";
                    this.txtDoctosCliente.Text = "";
                    this.txtTotalDocumentos.Text = "";
                    this.txtVencidoCliente.Text = "";
                    this.textBox4.Text = "";
                    this.txtVencerCliente.Text = "";
                }
                else if (Convert.ToInt32(this.txtTotalDocumentos.Text.Replace(",", "")) > 1)
                {
                    this.txtDoctosCliente.Text = "Comprobantes:";
                    this.txtTotalClienteCliente.Text = "Proveedor";
                    this.groupFooterCliente.Visible = true;
                    this.groupFooterCliente.Height = 0.35F;
                }
            }

            // The two supplier subtotals are hidden when empty or zero; the blanking above leaves
            // them empty for a one-document supplier, so they hide in that case too.
            if (!string.IsNullOrEmpty(this.txtVencidoCliente.Text))
            {
                if (decimal.Parse(this.txtVencidoCliente.Text) == 0)
                {
                    this.txtVencidoCliente.Visible = false;
                }
                else
                {
                    this.txtVencidoCliente.Visible = true;
                }
            }
            else
            {
                this.txtVencidoCliente.Visible = false;
            }

            if (!string.IsNullOrEmpty(this.txtVencerCliente.Text))
            {
                if (decimal.Parse(this.txtVencerCliente.Text) == 0)
                {
                    this.txtVencerCliente.Visible =false;
                }
                else
                {
                    this.txtVencerCliente.Visible = true;
                } 
            }
            else
            {
                this.txtVencerCliente.Visible = false;
            }
        }

        private void OcultarMostrarControles(int tipo, bool mostrar)
        {
        }    
	}
}
