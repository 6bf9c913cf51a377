/*
 * Defines the designer-built layout of an ActiveReports report that lists documents with their
 * client, consignee and the user who prepared them, along with SubTotal, IVA and Total, grouped in
 * nested bands. InitializeComponent builds every control, puts them into bands and sets their
 * bindings and summaries. It then adds the sections in an order that fixes the nesting: Empresa,
 * Sucursal, Vendedor, Trabajador, UsuarioElabora, PagoA and Cliente headers, then Documento, then
 * detail, with the footers in reverse order. Format, BeforePrint, AfterPrint, FetchData and
 * DataInitialize are wired to handler methods of this class, which can change the layout at run
 * time.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasCotizaciones : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReports Designer generated code
        /// <summary>
        /// Detail band, one row per data record; it starts hidden (Visible = false) with CanGrow
        /// off, so each row stays at its 0.146-inch height once shown.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// Bound to the expression ClienteNombre=""?"":EmpresaClave, so the company key is blanked
        /// on rows with an empty client name; textBox17 and txtClienteClave use the same guard for
        /// SucursalClave and ClienteClave.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        /// <summary>
        /// Bound to Serie + Folio, plus "C" when Estado is false; for example, Serie "A", Folio
        /// "15" and Estado false print "A15C".
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc;
        private DataDynamics.ActiveReports.TextBox txtIVA;
        /// <summary>
        /// A one-character "." in a transparent colour near x = 10.3 inches, so it takes space
        /// without being visible; each footer has the same kind of box bound to ".".
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// Outermost visible data group; it breaks whenever EmpresaClave changes and prints the key
        /// and EmpresaNombre.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        /// <summary>
        /// Sums SubTotal, IVA and Total over the current EmpresaClave group (SummaryRunning.Group
        /// resets them at each break) and handles Format and BeforePrint.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label7;
        /// <summary>
        /// Counts distinct Id values within groupEmpresa (DCount on DistinctField Id), so rows with
        /// Ids 7, 7 and 9 give 2.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.Label label11;
        /// <summary>
        /// Shows IVAPorc from the data as is, with no summary, under the IVA sum; the footers
        /// without a DataField on this box show only their sample "123.55%".
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox117;
        /// <summary>
        /// Breaks on SucursalClave and repeats the EmpresaClave in its first column.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox116;
        /// <summary>
        /// Document-type group, hidden and with no DataField set in this layout; its footer is
        /// hidden, can shrink, and is the only band wired to AfterPrint.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupDocumento;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        private DataDynamics.ActiveReports.Label lblTotalDocumento;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.TextBox textBox58;
        /// <summary>
        /// Rules drawn above the SubTotal, Total and IVA sums of the document footer, matching each
        /// column's left and width.
        /// </summary>
        private DataDynamics.ActiveReports.Line linSubDoc;
        private DataDynamics.ActiveReports.Line linTotDoc;
        private DataDynamics.ActiveReports.Line linIvaDoc;
        /// <summary>
        /// Column-title band with no DataField; RepeatStyle.OnPageIncludeNoDetail reprints it on
        /// every page, and BeforePrint lets code adjust it. Its titles line up with the detail
        /// columns, for example Subtotal at 7.633 inches.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox lblIva;
        private DataDynamics.ActiveReports.TextBox lblTotal;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox11;
        /// <summary>
        /// Grand-total footer; its Format and BeforePrint are wired to methods named for the report
        /// footer, not to groupFooterGeneral handlers.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
        /// <summary>
        /// Distinct count of Id as a GrandTotal tied to groupGeneral, while the SubTotal, IVA and
        /// Total boxes in this footer use SummaryRunning.All over every record.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Label label12;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox118;
        /// <summary>
        /// Zero-height header with no controls or DataField; it only provides the outermost group
        /// that pairs with groupFooterGeneral.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupGeneral;
        /// <summary>
        /// Empty footer of about 0.13 inches, placed after the grand total; it has only a Format
        /// handler.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        /// <summary>
        /// Client group, hidden and with no DataField in this layout; its footer sums per client
        /// and draws rules above the sums.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.Label label18;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.Line linSubCli;
        private DataDynamics.ActiveReports.Line linIvaCli;
        private DataDynamics.ActiveReports.Line linTotCli;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox115;
		/// <summary>
		/// Both report-level bands have zero height, so totals come from group footers rather than
		/// the report footer.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
		private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        /// <summary>
        /// Breaks on PagoA but displays RenderPagoA; the band and its footer start hidden.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCrediContado;
        private DataDynamics.ActiveReports.TextBox txtCrediContado;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox140;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox textBox141;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.TextBox textBox143;
        private DataDynamics.ActiveReports.TextBox textBox195;
        private DataDynamics.ActiveReports.TextBox textBox196;
        /// <summary>
        /// Vendedor, Trabajador and UsuarioElabora groups are built the same way: hidden, no
        /// DataField here, and footers with sums, a distinct Id count and Format/BeforePrint
        /// handlers.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox179;
        private DataDynamics.ActiveReports.TextBox textBox180;
        private DataDynamics.ActiveReports.TextBox textBox181;
        private DataDynamics.ActiveReports.TextBox textBox182;
        private DataDynamics.ActiveReports.TextBox textBox183;
        private DataDynamics.ActiveReports.TextBox textBox188;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox191;
        private DataDynamics.ActiveReports.TextBox textBox201;
        private DataDynamics.ActiveReports.TextBox textBox202;
        private DataDynamics.ActiveReports.GroupHeader groupTrabajador;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox163;
        private DataDynamics.ActiveReports.TextBox textBox164;
        private DataDynamics.ActiveReports.TextBox textBox165;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox172;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.TextBox textBox173;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.TextBox textBox175;
        private DataDynamics.ActiveReports.TextBox textBox199;
        private DataDynamics.ActiveReports.TextBox textBox200;
        private DataDynamics.ActiveReports.GroupHeader groupUsuarioElabora;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.GroupFooter groupFooterUsuarioElabora;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.TextBox textBox147;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox149;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.TextBox textBox151;
        private DataDynamics.ActiveReports.TextBox textBox156;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.TextBox textBox157;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.TextBox textBox159;
        private DataDynamics.ActiveReports.TextBox textBox197;
        private DataDynamics.ActiveReports.TextBox textBox198;

		/// <summary>
		/// Creates each control and calls BeginInit on each before setting any property, then calls
		/// EndInit on each only after all sections, styles and events are set up. SummaryGroup
		/// strings such as "groupSucursal" must match the Name of a header band, or the footer sum
		/// has no group to reset on. The order of the Sections.Add calls decides the nesting, and
		/// footers must mirror the header order.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasCotizaciones));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtNumeroDocumento = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieFolioEst = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.txtClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtSubtotalEnc = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEnc = new DataDynamics.ActiveReports.TextBox();
			this.txtIVA = new DataDynamics.ActiveReports.TextBox();
			this.textBox98 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.textBox75 = new DataDynamics.ActiveReports.TextBox();
			this.textBox77 = new DataDynamics.ActiveReports.TextBox();
			this.textBox104 = new DataDynamics.ActiveReports.TextBox();
			this.textBox117 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox54 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.textBox65 = new DataDynamics.ActiveReports.TextBox();
			this.textBox103 = new DataDynamics.ActiveReports.TextBox();
			this.textBox116 = new DataDynamics.ActiveReports.TextBox();
			this.groupDocumento = new DataDynamics.ActiveReports.GroupHeader();
			this.txtSerie = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterDocumento = new DataDynamics.ActiveReports.GroupFooter();
			this.lblTotalDocumento = new DataDynamics.ActiveReports.Label();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.linSubDoc = new DataDynamics.ActiveReports.Line();
			this.linTotDoc = new DataDynamics.ActiveReports.Line();
			this.linIvaDoc = new DataDynamics.ActiveReports.Line();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteClave = new DataDynamics.ActiveReports.TextBox();
			this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.lblIva = new DataDynamics.ActiveReports.TextBox();
			this.lblTotal = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
			this.textBox106 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterGeneral = new DataDynamics.ActiveReports.GroupFooter();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.textBox70 = new DataDynamics.ActiveReports.TextBox();
			this.textBox78 = new DataDynamics.ActiveReports.TextBox();
			this.textBox79 = new DataDynamics.ActiveReports.TextBox();
			this.textBox105 = new DataDynamics.ActiveReports.TextBox();
			this.textBox118 = new DataDynamics.ActiveReports.TextBox();
			this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.textBox53 = new DataDynamics.ActiveReports.TextBox();
			this.textBox80 = new DataDynamics.ActiveReports.TextBox();
			this.textBox81 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.label16 = new DataDynamics.ActiveReports.Label();
			this.textBox82 = new DataDynamics.ActiveReports.TextBox();
			this.textBox83 = new DataDynamics.ActiveReports.TextBox();
			this.textBox84 = new DataDynamics.ActiveReports.TextBox();
			this.textBox85 = new DataDynamics.ActiveReports.TextBox();
			this.textBox86 = new DataDynamics.ActiveReports.TextBox();
			this.textBox91 = new DataDynamics.ActiveReports.TextBox();
			this.label17 = new DataDynamics.ActiveReports.Label();
			this.textBox92 = new DataDynamics.ActiveReports.TextBox();
			this.label18 = new DataDynamics.ActiveReports.Label();
			this.textBox94 = new DataDynamics.ActiveReports.TextBox();
			this.linSubCli = new DataDynamics.ActiveReports.Line();
			this.linIvaCli = new DataDynamics.ActiveReports.Line();
			this.linTotCli = new DataDynamics.ActiveReports.Line();
			this.textBox100 = new DataDynamics.ActiveReports.TextBox();
			this.textBox115 = new DataDynamics.ActiveReports.TextBox();
			this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooterGeneral = new DataDynamics.ActiveReports.ReportFooter();
			this.groupCrediContado = new DataDynamics.ActiveReports.GroupHeader();
			this.txtCrediContado = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCrediContado = new DataDynamics.ActiveReports.GroupFooter();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.textBox131 = new DataDynamics.ActiveReports.TextBox();
			this.textBox132 = new DataDynamics.ActiveReports.TextBox();
			this.textBox133 = new DataDynamics.ActiveReports.TextBox();
			this.textBox134 = new DataDynamics.ActiveReports.TextBox();
			this.textBox135 = new DataDynamics.ActiveReports.TextBox();
			this.textBox140 = new DataDynamics.ActiveReports.TextBox();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.textBox141 = new DataDynamics.ActiveReports.TextBox();
			this.label13 = new DataDynamics.ActiveReports.Label();
			this.textBox143 = new DataDynamics.ActiveReports.TextBox();
			this.textBox195 = new DataDynamics.ActiveReports.TextBox();
			this.textBox196 = new DataDynamics.ActiveReports.TextBox();
			this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox119 = new DataDynamics.ActiveReports.TextBox();
			this.textBox120 = new DataDynamics.ActiveReports.TextBox();
			this.textBox129 = new DataDynamics.ActiveReports.TextBox();
			this.textBox130 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
			this.label23 = new DataDynamics.ActiveReports.Label();
			this.textBox179 = new DataDynamics.ActiveReports.TextBox();
			this.textBox180 = new DataDynamics.ActiveReports.TextBox();
			this.textBox181 = new DataDynamics.ActiveReports.TextBox();
			this.textBox182 = new DataDynamics.ActiveReports.TextBox();
			this.textBox183 = new DataDynamics.ActiveReports.TextBox();
			this.textBox188 = new DataDynamics.ActiveReports.TextBox();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.textBox189 = new DataDynamics.ActiveReports.TextBox();
			this.label25 = new DataDynamics.ActiveReports.Label();
			this.textBox191 = new DataDynamics.ActiveReports.TextBox();
			this.textBox201 = new DataDynamics.ActiveReports.TextBox();
			this.textBox202 = new DataDynamics.ActiveReports.TextBox();
			this.groupTrabajador = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox121 = new DataDynamics.ActiveReports.TextBox();
			this.textBox122 = new DataDynamics.ActiveReports.TextBox();
			this.textBox127 = new DataDynamics.ActiveReports.TextBox();
			this.textBox128 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterTrabajador = new DataDynamics.ActiveReports.GroupFooter();
			this.label20 = new DataDynamics.ActiveReports.Label();
			this.textBox163 = new DataDynamics.ActiveReports.TextBox();
			this.textBox164 = new DataDynamics.ActiveReports.TextBox();
			this.textBox165 = new DataDynamics.ActiveReports.TextBox();
			this.textBox166 = new DataDynamics.ActiveReports.TextBox();
			this.textBox167 = new DataDynamics.ActiveReports.TextBox();
			this.textBox172 = new DataDynamics.ActiveReports.TextBox();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.textBox173 = new DataDynamics.ActiveReports.TextBox();
			this.label22 = new DataDynamics.ActiveReports.Label();
			this.textBox175 = new DataDynamics.ActiveReports.TextBox();
			this.textBox199 = new DataDynamics.ActiveReports.TextBox();
			this.textBox200 = new DataDynamics.ActiveReports.TextBox();
			this.groupUsuarioElabora = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox123 = new DataDynamics.ActiveReports.TextBox();
			this.textBox124 = new DataDynamics.ActiveReports.TextBox();
			this.textBox125 = new DataDynamics.ActiveReports.TextBox();
			this.textBox126 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterUsuarioElabora = new DataDynamics.ActiveReports.GroupFooter();
			this.label14 = new DataDynamics.ActiveReports.Label();
			this.textBox147 = new DataDynamics.ActiveReports.TextBox();
			this.textBox148 = new DataDynamics.ActiveReports.TextBox();
			this.textBox149 = new DataDynamics.ActiveReports.TextBox();
			this.textBox150 = new DataDynamics.ActiveReports.TextBox();
			this.textBox151 = new DataDynamics.ActiveReports.TextBox();
			this.textBox156 = new DataDynamics.ActiveReports.TextBox();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.textBox157 = new DataDynamics.ActiveReports.TextBox();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.textBox159 = new DataDynamics.ActiveReports.TextBox();
			this.textBox197 = new DataDynamics.ActiveReports.TextBox();
			this.textBox198 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox195)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox196)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox179)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox181)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox182)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox183)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox188)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox191)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox201)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox202)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox163)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox165)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox166)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox167)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox172)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox173)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox175)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox199)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox200)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox156)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox157)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox159)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox197)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox198)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.txtNumeroDocumento,
            this.txtSerieFolioEst,
            this.textBox17,
            this.textBox18,
            this.txtClienteClave,
            this.txtClienteNombre,
            this.txtSubtotalEnc,
            this.txtTotalEnc,
            this.txtIVA,
            this.textBox98,
            this.textBox3,
            this.textBox4});
			this.detail.Height = 0.1458334F;
			this.detail.Name = "detail";
			this.detail.Visible = false;
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.DataField = "=ClienteNombre=\"\"?\"\":EmpresaClave";
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 0F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox16.Text = "123";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.28F;
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.CanShrink = true;
			this.txtNumeroDocumento.DataField = "ComprobanteClave";
			this.txtNumeroDocumento.Height = 0.125F;
			this.txtNumeroDocumento.Left = 0.54F;
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.OutputFormat = resources.GetString("txtNumeroDocumento.OutputFormat");
			this.txtNumeroDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtNumeroDocumento.Text = "12";
			this.txtNumeroDocumento.Top = 0F;
			this.txtNumeroDocumento.Width = 0.249F;
			// 
			// txtSerieFolioEst
			// 
			this.txtSerieFolioEst.CanShrink = true;
			this.txtSerieFolioEst.DataField = "=Serie + Folio + (Estado==false? \"C\":\"\" )";
			this.txtSerieFolioEst.Height = 0.125F;
			this.txtSerieFolioEst.Left = 0.799F;
			this.txtSerieFolioEst.Name = "txtSerieFolioEst";
			this.txtSerieFolioEst.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: center; " +
    "ddo-char-set: 0";
			this.txtSerieFolioEst.Text = "123456789c";
			this.txtSerieFolioEst.Top = 0F;
			this.txtSerieFolioEst.Width = 0.75F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "=ClienteNombre=\"\"?\"\":SucursalClave";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 0.29F;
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
			this.textBox18.DataField = "Fecha";
			this.textBox18.Height = 0.125F;
			this.textBox18.Left = 1.564F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox18.Text = "121220";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.445F;
			// 
			// txtClienteClave
			// 
			this.txtClienteClave.CanShrink = true;
			this.txtClienteClave.DataField = "=ClienteNombre=\"\"?\"\":ClienteClave";
			this.txtClienteClave.Height = 0.125F;
			this.txtClienteClave.Left = 2.02F;
			this.txtClienteClave.Name = "txtClienteClave";
			this.txtClienteClave.OutputFormat = resources.GetString("txtClienteClave.OutputFormat");
			this.txtClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtClienteClave.Text = "1234567";
			this.txtClienteClave.Top = 0F;
			this.txtClienteClave.Width = 0.525F;
			// 
			// txtClienteNombre
			// 
			this.txtClienteNombre.CanShrink = true;
			this.txtClienteNombre.DataField = "ClienteNombre";
			this.txtClienteNombre.Height = 0.125F;
			this.txtClienteNombre.Left = 2.549F;
			this.txtClienteNombre.MultiLine = false;
			this.txtClienteNombre.Name = "txtClienteNombre";
			this.txtClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.txtClienteNombre.Text = "123456789012345678901234567890";
			this.txtClienteNombre.Top = 0F;
			this.txtClienteNombre.Width = 1.889F;
			// 
			// txtSubtotalEnc
			// 
			this.txtSubtotalEnc.CanShrink = true;
			this.txtSubtotalEnc.DataField = "SubTotal";
			this.txtSubtotalEnc.Height = 0.125F;
			this.txtSubtotalEnc.Left = 7.633F;
			this.txtSubtotalEnc.Name = "txtSubtotalEnc";
			this.txtSubtotalEnc.OutputFormat = resources.GetString("txtSubtotalEnc.OutputFormat");
			this.txtSubtotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSubtotalEnc.Text = "12345678901234";
			this.txtSubtotalEnc.Top = 0F;
			this.txtSubtotalEnc.Width = 0.9000001F;
			// 
			// txtTotalEnc
			// 
			this.txtTotalEnc.CanShrink = true;
			this.txtTotalEnc.DataField = "Total";
			this.txtTotalEnc.Height = 0.125F;
			this.txtTotalEnc.Left = 9.388F;
			this.txtTotalEnc.Name = "txtTotalEnc";
			this.txtTotalEnc.OutputFormat = resources.GetString("txtTotalEnc.OutputFormat");
			this.txtTotalEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-justify: auto; white-space: inherit; ddo-char-set: 1";
			this.txtTotalEnc.Text = "12345678901234";
			this.txtTotalEnc.Top = 0F;
			this.txtTotalEnc.Width = 0.8999724F;
			// 
			// txtIVA
			// 
			this.txtIVA.DataField = "IVA";
			this.txtIVA.Height = 0.125F;
			this.txtIVA.Left = 8.533F;
			this.txtIVA.Name = "txtIVA";
			this.txtIVA.OutputFormat = resources.GetString("txtIVA.OutputFormat");
			this.txtIVA.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtIVA.Text = "1234567890123";
			this.txtIVA.Top = 0F;
			this.txtIVA.Width = 0.8399934F;
			// 
			// textBox98
			// 
			this.textBox98.Height = 0.12F;
			this.textBox98.Left = 10.295F;
			this.textBox98.Name = "textBox98";
			this.textBox98.OutputFormat = resources.GetString("textBox98.OutputFormat");
			this.textBox98.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox98.Text = ".";
			this.textBox98.Top = 0F;
			this.textBox98.Width = 0.08300035F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "NombreConsignadoA";
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 4.448F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox3.Text = "1234567890123456789012345";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.579F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "NombreUsuarioElabora";
			this.textBox4.Height = 0.125F;
			this.textBox4.Left = 6.038F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox4.Text = "1234567890123456789012345";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.579F;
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
			this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtHeaderEmpresa.Text = null;
			this.txtHeaderEmpresa.Top = 0F;
			this.txtHeaderEmpresa.Width = 0.28F;
			// 
			// txtEmpresa
			// 
			this.txtEmpresa.DataField = "EmpresaNombre";
			this.txtEmpresa.Height = 0.14F;
			this.txtEmpresa.Left = 0.854F;
			this.txtEmpresa.Name = "txtEmpresa";
			this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtEmpresa.Text = null;
			this.txtEmpresa.Top = 0F;
			this.txtEmpresa.Width = 7.313001F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox9,
            this.textBox31,
            this.textBox41,
            this.label1,
            this.label7,
            this.txtRegistrosEmp,
            this.label11,
            this.textBox75,
            this.textBox77,
            this.textBox104,
            this.textBox117});
			this.groupFooterEmpresa.Height = 0.4162499F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "SubTotal";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 7.633F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox7.SummaryGroup = "groupEmpresa";
			this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox7.Text = null;
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.9000001F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "IVA";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 8.533F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox9.SummaryGroup = "groupEmpresa";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.8399934F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "Total";
			this.textBox31.Height = 0.15F;
			this.textBox31.Left = 9.388F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox31.SummaryGroup = "groupEmpresa";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.8999724F;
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
			this.textBox41.Width = 0.27F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.182F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label1.Text = "Total Empresa.";
			this.label1.Top = -2.328306E-10F;
			this.label1.Width = 1.68F;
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
			this.label7.Top = 0.304F;
			this.label7.Width = 8.167001F;
			// 
			// txtRegistrosEmp
			// 
			this.txtRegistrosEmp.CanShrink = true;
			this.txtRegistrosEmp.DataField = "Id";
			this.txtRegistrosEmp.DistinctField = "Id";
			this.txtRegistrosEmp.Height = 0.15F;
			this.txtRegistrosEmp.Left = 3.737F;
			this.txtRegistrosEmp.Name = "txtRegistrosEmp";
			this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
			this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosEmp.Text = null;
			this.txtRegistrosEmp.Top = 0F;
			this.txtRegistrosEmp.Width = 0.366F;
			// 
			// label11
			// 
			this.label11.Height = 0.15F;
			this.label11.HyperLink = null;
			this.label11.Left = 2.999998F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label11.Text = "Registros: ";
			this.label11.Top = 0F;
			this.label11.Width = 0.7200021F;
			// 
			// textBox75
			// 
			this.textBox75.DataField = "IVAPorc";
			this.textBox75.Height = 0.14F;
			this.textBox75.Left = 8.533F;
			this.textBox75.Name = "textBox75";
			this.textBox75.OutputFormat = resources.GetString("textBox75.OutputFormat");
			this.textBox75.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox75.Text = "123.55%";
			this.textBox75.Top = 0.152F;
			this.textBox75.Width = 0.8399934F;
			// 
			// textBox77
			// 
			this.textBox77.CanShrink = true;
			this.textBox77.Height = 0.15F;
			this.textBox77.Left = 0.25F;
			this.textBox77.Name = "textBox77";
			this.textBox77.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox77.Text = null;
			this.textBox77.Top = 0F;
			this.textBox77.Width = 0.27F;
			// 
			// textBox104
			// 
			this.textBox104.DataField = ".";
			this.textBox104.Height = 0.15F;
			this.textBox104.Left = 10.27404F;
			this.textBox104.Name = "textBox104";
			this.textBox104.OutputFormat = resources.GetString("textBox104.OutputFormat");
			this.textBox104.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox104.Text = null;
			this.textBox104.Top = 0F;
			this.textBox104.Width = 0.083F;
			// 
			// textBox117
			// 
			this.textBox117.DataField = ".";
			this.textBox117.Height = 0.14F;
			this.textBox117.Left = 10.27404F;
			this.textBox117.Name = "textBox117";
			this.textBox117.OutputFormat = resources.GetString("textBox117.OutputFormat");
			this.textBox117.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox117.Text = null;
			this.textBox117.Top = 0.152F;
			this.textBox117.Width = 0.083F;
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
			this.txtHeaderSucursal.Left = 0.29F;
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
			this.txtSucursal.Left = 0.854F;
			this.txtSucursal.Name = "txtSucursal";
			this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSucursal.Text = null;
			this.txtSucursal.Top = 0F;
			this.txtSucursal.Width = 7.313001F;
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
			this.textBox54.Width = 0.28F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label2,
            this.textBox8,
            this.textBox32,
            this.textBox37,
            this.label6,
            this.txtRegistrosSuc,
            this.label10,
            this.textBox65,
            this.textBox103,
            this.textBox116});
			this.groupFooterSucursal.Height = 0.4F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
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
			this.textBox38.Width = 0.27F;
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
			this.textBox39.Width = 0.27F;
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 1.182F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label2.Text = "Total Sucursal.";
			this.label2.Top = -2.328306E-10F;
			this.label2.Width = 1.68F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "SubTotal";
			this.textBox8.Height = 0.15F;
			this.textBox8.Left = 7.633F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox8.SummaryGroup = "groupSucursal";
			this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 0.9000001F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "IVA";
			this.textBox32.Height = 0.15F;
			this.textBox32.Left = 8.533F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox32.SummaryGroup = "groupSucursal";
			this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox32.Text = null;
			this.textBox32.Top = 0.01F;
			this.textBox32.Width = 0.8399934F;
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.DataField = "Total";
			this.textBox37.Height = 0.15F;
			this.textBox37.Left = 9.388F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox37.SummaryGroup = "groupSucursal";
			this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox37.Text = null;
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.8999724F;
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
			this.label6.Width = 8.167001F;
			// 
			// txtRegistrosSuc
			// 
			this.txtRegistrosSuc.CanShrink = true;
			this.txtRegistrosSuc.DataField = "Id";
			this.txtRegistrosSuc.DistinctField = "Id";
			this.txtRegistrosSuc.Height = 0.15F;
			this.txtRegistrosSuc.Left = 3.737F;
			this.txtRegistrosSuc.Name = "txtRegistrosSuc";
			this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
			this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosSuc.Text = null;
			this.txtRegistrosSuc.Top = 0F;
			this.txtRegistrosSuc.Width = 0.366F;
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
			this.label10.Width = 0.7200021F;
			// 
			// textBox65
			// 
			this.textBox65.DataField = "IVAPorc";
			this.textBox65.Height = 0.14F;
			this.textBox65.Left = 8.533F;
			this.textBox65.Name = "textBox65";
			this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
			this.textBox65.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox65.Text = "123.55%";
			this.textBox65.Top = 0.162F;
			this.textBox65.Width = 0.8399934F;
			// 
			// textBox103
			// 
			this.textBox103.DataField = ".";
			this.textBox103.Height = 0.15F;
			this.textBox103.Left = 10.27404F;
			this.textBox103.Name = "textBox103";
			this.textBox103.OutputFormat = resources.GetString("textBox103.OutputFormat");
			this.textBox103.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox103.Text = null;
			this.textBox103.Top = 0F;
			this.textBox103.Width = 0.083F;
			// 
			// textBox116
			// 
			this.textBox116.DataField = ".";
			this.textBox116.Height = 0.14F;
			this.textBox116.Left = 10.27404F;
			this.textBox116.Name = "textBox116";
			this.textBox116.OutputFormat = resources.GetString("textBox116.OutputFormat");
			this.textBox116.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox116.Text = null;
			this.textBox116.Top = 0.152F;
			this.textBox116.Width = 0.083F;
			// 
			// groupDocumento
			// 
			this.groupDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSerie,
            this.textBox52,
            this.textBox55,
            this.textBox56});
			this.groupDocumento.Height = 0.14F;
			this.groupDocumento.Name = "groupDocumento";
			this.groupDocumento.Visible = false;
			// 
			// txtSerie
			// 
			this.txtSerie.DataField = "DocumentoClave";
			this.txtSerie.Height = 0.14F;
			this.txtSerie.Left = 0.54F;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
			this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtSerie.Text = null;
			this.txtSerie.Top = 0F;
			this.txtSerie.Width = 0.249F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "DocumentoNombre";
			this.textBox52.Height = 0.14F;
			this.textBox52.Left = 0.854F;
			this.textBox52.Name = "textBox52";
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox52.Text = null;
			this.textBox52.Top = 0F;
			this.textBox52.Width = 7.313001F;
			// 
			// textBox55
			// 
			this.textBox55.DataField = "SucursalClave";
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0.29F;
			this.textBox55.Name = "textBox55";
			this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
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
			this.textBox56.Width = 0.28F;
			// 
			// groupFooterDocumento
			// 
			this.groupFooterDocumento.CanShrink = true;
			this.groupFooterDocumento.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalDocumento,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox10,
            this.textBox45,
            this.textBox51,
            this.txtRegistrosDoc,
            this.label9,
            this.textBox58,
            this.linSubDoc,
            this.linTotDoc,
            this.linIvaDoc});
			this.groupFooterDocumento.Height = 0.4F;
			this.groupFooterDocumento.Name = "groupFooterDocumento";
			this.groupFooterDocumento.Visible = false;
			this.groupFooterDocumento.Format += new System.EventHandler(this.groupFooterDocumento_Format);
			this.groupFooterDocumento.AfterPrint += new System.EventHandler(this.groupFooterDocumento_AfterPrint);
			// 
			// lblTotalDocumento
			// 
			this.lblTotalDocumento.Height = 0.15F;
			this.lblTotalDocumento.HyperLink = null;
			this.lblTotalDocumento.Left = 1.182F;
			this.lblTotalDocumento.Name = "lblTotalDocumento";
			this.lblTotalDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.lblTotalDocumento.Text = "Total Tipo Comprobante.";
			this.lblTotalDocumento.Top = 0F;
			this.lblTotalDocumento.Width = 1.68F;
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
			this.textBox42.Width = 0.28F;
			// 
			// textBox43
			// 
			this.textBox43.CanShrink = true;
			this.textBox43.DataField = "DocumentoClave";
			this.textBox43.Height = 0.15F;
			this.textBox43.Left = 0.54F;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox43.Text = "12";
			this.textBox43.Top = 0.0000001504086F;
			this.textBox43.Width = 0.249F;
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
			this.textBox44.Top = 0.0000001504086F;
			this.textBox44.Width = 0.27F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "SubTotal";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 7.633F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox10.SummaryGroup = "groupDocumento";
			this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.9000001F;
			// 
			// textBox45
			// 
			this.textBox45.DataField = "IVA";
			this.textBox45.Height = 0.15F;
			this.textBox45.Left = 8.533F;
			this.textBox45.Name = "textBox45";
			this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox45.SummaryGroup = "groupDocumento";
			this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox45.Text = "123456789012345\r\n";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.8399934F;
			// 
			// textBox51
			// 
			this.textBox51.CanShrink = true;
			this.textBox51.DataField = "Total";
			this.textBox51.Height = 0.15F;
			this.textBox51.Left = 9.388F;
			this.textBox51.Name = "textBox51";
			this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox51.SummaryGroup = "groupDocumento";
			this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox51.Text = null;
			this.textBox51.Top = 0F;
			this.textBox51.Width = 0.8999724F;
			// 
			// txtRegistrosDoc
			// 
			this.txtRegistrosDoc.CanShrink = true;
			this.txtRegistrosDoc.DataField = "Id";
			this.txtRegistrosDoc.DistinctField = "Id";
			this.txtRegistrosDoc.Height = 0.15F;
			this.txtRegistrosDoc.Left = 3.737F;
			this.txtRegistrosDoc.Name = "txtRegistrosDoc";
			this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosDoc.SummaryGroup = "groupDocumento";
			this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtRegistrosDoc.Text = null;
			this.txtRegistrosDoc.Top = 0.0000001504086F;
			this.txtRegistrosDoc.Width = 0.366F;
			// 
			// label9
			// 
			this.label9.Height = 0.15F;
			this.label9.HyperLink = null;
			this.label9.Left = 2.999998F;
			this.label9.Name = "label9";
			this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label9.Text = "Registros: ";
			this.label9.Top = 0F;
			this.label9.Width = 0.7200021F;
			// 
			// textBox58
			// 
			this.textBox58.Height = 0.14F;
			this.textBox58.Left = 8.533F;
			this.textBox58.Name = "textBox58";
			this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox58.Text = "123.55%";
			this.textBox58.Top = 0.159F;
			this.textBox58.Width = 0.8399934F;
			// 
			// linSubDoc
			// 
			this.linSubDoc.Height = 0F;
			this.linSubDoc.Left = 7.633F;
			this.linSubDoc.LineWeight = 1F;
			this.linSubDoc.Name = "linSubDoc";
			this.linSubDoc.Top = 0F;
			this.linSubDoc.Width = 0.900001F;
			this.linSubDoc.X1 = 7.633F;
			this.linSubDoc.X2 = 8.533001F;
			this.linSubDoc.Y1 = 0F;
			this.linSubDoc.Y2 = 0F;
			// 
			// linTotDoc
			// 
			this.linTotDoc.Height = 0F;
			this.linTotDoc.Left = 9.388F;
			this.linTotDoc.LineWeight = 1F;
			this.linTotDoc.Name = "linTotDoc";
			this.linTotDoc.Top = 0F;
			this.linTotDoc.Width = 0.8999701F;
			this.linTotDoc.X1 = 9.388F;
			this.linTotDoc.X2 = 10.28797F;
			this.linTotDoc.Y1 = 0F;
			this.linTotDoc.Y2 = 0F;
			// 
			// linIvaDoc
			// 
			this.linIvaDoc.Height = 0F;
			this.linIvaDoc.Left = 8.533F;
			this.linIvaDoc.LineWeight = 1F;
			this.linIvaDoc.Name = "linIvaDoc";
			this.linIvaDoc.Top = 0F;
			this.linIvaDoc.Width = 0.8399935F;
			this.linIvaDoc.X1 = 8.533F;
			this.linIvaDoc.X2 = 9.372993F;
			this.linIvaDoc.Y1 = 0F;
			this.linIvaDoc.Y2 = 0F;
			// 
			// groupEtiquetas
			// 
			this.groupEtiquetas.CanGrow = false;
			this.groupEtiquetas.CanShrink = true;
			this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.textBox22,
            this.lblSubtotal,
            this.lblIva,
            this.lblTotal,
            this.textBox19,
            this.textBox20,
            this.lblDocumento,
            this.textBox106,
            this.textBox6,
            this.textBox11});
			this.groupEtiquetas.Height = 0.1801945F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.16F;
			this.textBox21.Left = 1.564F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Fecha";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.445F;
			// 
			// lblClienteClave
			// 
			this.lblClienteClave.CanShrink = true;
			this.lblClienteClave.Height = 0.16F;
			this.lblClienteClave.Left = 2.02F;
			this.lblClienteClave.Name = "lblClienteClave";
			this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.lblClienteClave.Text = "Cliente";
			this.lblClienteClave.Top = 0F;
			this.lblClienteClave.Width = 0.525F;
			// 
			// lblClienteNombre
			// 
			this.lblClienteNombre.CanShrink = true;
			this.lblClienteNombre.Height = 0.16F;
			this.lblClienteNombre.Left = 2.906F;
			this.lblClienteNombre.Name = "lblClienteNombre";
			this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblClienteNombre.Text = "Nombre";
			this.lblClienteNombre.Top = 0F;
			this.lblClienteNombre.Width = 1.532F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.16F;
			this.textBox22.Left = 0.799F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = "SerieFolio";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.75F;
			// 
			// lblSubtotal
			// 
			this.lblSubtotal.CanShrink = true;
			this.lblSubtotal.Height = 0.16F;
			this.lblSubtotal.Left = 7.633F;
			this.lblSubtotal.Name = "lblSubtotal";
			this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblSubtotal.Text = "Subtotal";
			this.lblSubtotal.Top = 0F;
			this.lblSubtotal.Width = 0.9000001F;
			// 
			// lblIva
			// 
			this.lblIva.CanShrink = true;
			this.lblIva.Height = 0.16F;
			this.lblIva.Left = 8.533F;
			this.lblIva.Name = "lblIva";
			this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblIva.Text = "I.V.A.";
			this.lblIva.Top = 0F;
			this.lblIva.Width = 0.8399934F;
			// 
			// lblTotal
			// 
			this.lblTotal.CanShrink = true;
			this.lblTotal.Height = 0.16F;
			this.lblTotal.Left = 9.388F;
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblTotal.Text = "Total";
			this.lblTotal.Top = 0F;
			this.lblTotal.Width = 0.8999724F;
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
			this.textBox19.Width = 0.28F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.16F;
			this.textBox20.Left = 0.29F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox20.Text = "Suc";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.2400001F;
			// 
			// lblDocumento
			// 
			this.lblDocumento.CanShrink = true;
			this.lblDocumento.Height = 0.16F;
			this.lblDocumento.Left = 0.54F;
			this.lblDocumento.Name = "lblDocumento";
			this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblDocumento.Text = "TCo";
			this.lblDocumento.Top = 0F;
			this.lblDocumento.Width = 0.249F;
			// 
			// textBox106
			// 
			this.textBox106.Height = 0.16F;
			this.textBox106.Left = 10.27504F;
			this.textBox106.Name = "textBox106";
			this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
			this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: center; ddo-char-set: 1";
			this.textBox106.Text = ".";
			this.textBox106.Top = 0F;
			this.textBox106.Width = 0.083F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.16F;
			this.textBox6.Left = 4.488F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox6.Text = "Atención";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 1.532F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.16F;
			this.textBox11.Left = 6.038F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = "Atendio";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 1.532F;
			// 
			// groupFooterGeneral
			// 
			this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.textBox1,
            this.textBox2,
            this.textBox40,
            this.label8,
            this.label12,
            this.textBox70,
            this.textBox78,
            this.textBox79,
            this.textBox105,
            this.textBox118});
			this.groupFooterGeneral.Height = 0.4F;
			this.groupFooterGeneral.Name = "groupFooterGeneral";
			this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
			this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
			// 
			// label5
			// 
			this.label5.Height = 0.15F;
			this.label5.HyperLink = null;
			this.label5.Left = 1.182F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label5.Text = "Total General.";
			this.label5.Top = 0F;
			this.label5.Width = 1.68F;
			// 
			// txtRegistrosGen
			// 
			this.txtRegistrosGen.CanShrink = true;
			this.txtRegistrosGen.DataField = "Id";
			this.txtRegistrosGen.DistinctField = "Id";
			this.txtRegistrosGen.Height = 0.15F;
			this.txtRegistrosGen.Left = 3.737F;
			this.txtRegistrosGen.Name = "txtRegistrosGen";
			this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.txtRegistrosGen.SummaryGroup = "groupGeneral";
			this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.txtRegistrosGen.Text = null;
			this.txtRegistrosGen.Top = 0F;
			this.txtRegistrosGen.Width = 0.366F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "SubTotal";
			this.textBox1.Height = 0.15F;
			this.textBox1.Left = 7.633F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.9000001F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "IVA";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 8.533F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.8399934F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.DataField = "Total";
			this.textBox40.Height = 0.15F;
			this.textBox40.Left = 9.197021F;
			this.textBox40.Name = "textBox40";
			this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox40.Text = null;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 1.02F;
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
			this.label8.Width = 8.167001F;
			// 
			// label12
			// 
			this.label12.Height = 0.15F;
			this.label12.HyperLink = null;
			this.label12.Left = 2.999998F;
			this.label12.Name = "label12";
			this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label12.Text = "Registros: ";
			this.label12.Top = 0F;
			this.label12.Width = 0.7200021F;
			// 
			// textBox70
			// 
			this.textBox70.DataField = "IVAPorc";
			this.textBox70.Height = 0.14F;
			this.textBox70.Left = 8.533F;
			this.textBox70.Name = "textBox70";
			this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
			this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox70.Text = "123.55%";
			this.textBox70.Top = 0.16F;
			this.textBox70.Width = 0.8399934F;
			// 
			// textBox78
			// 
			this.textBox78.CanShrink = true;
			this.textBox78.Height = 0.15F;
			this.textBox78.Left = 0F;
			this.textBox78.Name = "textBox78";
			this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox78.Text = null;
			this.textBox78.Top = 0F;
			this.textBox78.Width = 0.27F;
			// 
			// textBox79
			// 
			this.textBox79.CanShrink = true;
			this.textBox79.Height = 0.15F;
			this.textBox79.Left = 0.25F;
			this.textBox79.Name = "textBox79";
			this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox79.Text = null;
			this.textBox79.Top = 0F;
			this.textBox79.Width = 0.27F;
			// 
			// textBox105
			// 
			this.textBox105.DataField = ".";
			this.textBox105.Height = 0.15F;
			this.textBox105.Left = 10.27404F;
			this.textBox105.Name = "textBox105";
			this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
			this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox105.Text = null;
			this.textBox105.Top = 0F;
			this.textBox105.Width = 0.083F;
			// 
			// textBox118
			// 
			this.textBox118.DataField = ".";
			this.textBox118.Height = 0.14F;
			this.textBox118.Left = 10.27404F;
			this.textBox118.Name = "textBox118";
			this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
			this.textBox118.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox118.Text = null;
			this.textBox118.Top = 0.16F;
			this.textBox118.Width = 0.083F;
			// 
			// groupGeneral
			// 
			this.groupGeneral.Height = 0F;
			this.groupGeneral.Name = "groupGeneral";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0.1303306F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// groupCliente
			// 
			this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox46,
            this.textBox53,
            this.textBox80,
            this.textBox81});
			this.groupCliente.Height = 0.14F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Visible = false;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "ClienteNombre";
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 1.362F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 6.805001F;
			// 
			// textBox53
			// 
			this.textBox53.DataField = "ClienteClave";
			this.textBox53.Height = 0.14F;
			this.textBox53.Left = 0.854F;
			this.textBox53.Name = "textBox53";
			this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
			this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox53.Text = null;
			this.textBox53.Top = 0F;
			this.textBox53.Width = 0.443F;
			// 
			// textBox80
			// 
			this.textBox80.DataField = "SucursalClave";
			this.textBox80.Height = 0.14F;
			this.textBox80.Left = 0.29F;
			this.textBox80.Name = "textBox80";
			this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
			this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox80.Text = null;
			this.textBox80.Top = 0F;
			this.textBox80.Width = 0.24F;
			// 
			// textBox81
			// 
			this.textBox81.DataField = "EmpresaClave";
			this.textBox81.Height = 0.14F;
			this.textBox81.Left = 0F;
			this.textBox81.MultiLine = false;
			this.textBox81.Name = "textBox81";
			this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
			this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox81.Text = null;
			this.textBox81.Top = 0F;
			this.textBox81.Width = 0.28F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label16,
            this.textBox82,
            this.textBox83,
            this.textBox84,
            this.textBox85,
            this.textBox86,
            this.textBox91,
            this.label17,
            this.textBox92,
            this.label18,
            this.textBox94,
            this.linSubCli,
            this.linIvaCli,
            this.linTotCli,
            this.textBox100,
            this.textBox115});
			this.groupFooterCliente.Height = 0.4F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			this.groupFooterCliente.Visible = false;
			this.groupFooterCliente.BeforePrint += new System.EventHandler(this.groupFooterCliente_BeforePrint);
			// 
			// label16
			// 
			this.label16.Height = 0.15F;
			this.label16.HyperLink = null;
			this.label16.Left = 1.182F;
			this.label16.Name = "label16";
			this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label16.Text = "Total Cliente.";
			this.label16.Top = 0F;
			this.label16.Width = 1.68F;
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
			this.textBox82.Width = 0.27F;
			// 
			// textBox83
			// 
			this.textBox83.CanShrink = true;
			this.textBox83.DataField = "DocumentoClave";
			this.textBox83.Height = 0.15F;
			this.textBox83.Left = 0.54F;
			this.textBox83.Name = "textBox83";
			this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
			this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox83.Text = "12";
			this.textBox83.Top = 0F;
			this.textBox83.Width = 0.249F;
			// 
			// textBox84
			// 
			this.textBox84.CanShrink = true;
			this.textBox84.DataField = "SucursalClave";
			this.textBox84.Height = 0.15F;
			this.textBox84.Left = 0.28F;
			this.textBox84.Name = "textBox84";
			this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
			this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox84.Text = "123";
			this.textBox84.Top = 0F;
			this.textBox84.Width = 0.27F;
			// 
			// textBox85
			// 
			this.textBox85.CanShrink = true;
			this.textBox85.DataField = "SubTotal";
			this.textBox85.Height = 0.15F;
			this.textBox85.Left = 7.633F;
			this.textBox85.Name = "textBox85";
			this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
			this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox85.SummaryGroup = "groupCliente";
			this.textBox85.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox85.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox85.Text = null;
			this.textBox85.Top = 0F;
			this.textBox85.Width = 0.9000001F;
			// 
			// textBox86
			// 
			this.textBox86.DataField = "IVA";
			this.textBox86.Height = 0.15F;
			this.textBox86.Left = 8.533F;
			this.textBox86.Name = "textBox86";
			this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
			this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox86.SummaryGroup = "groupCliente";
			this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox86.Text = null;
			this.textBox86.Top = 0F;
			this.textBox86.Width = 0.8399934F;
			// 
			// textBox91
			// 
			this.textBox91.CanShrink = true;
			this.textBox91.DataField = "Total";
			this.textBox91.Height = 0.15F;
			this.textBox91.Left = 9.388F;
			this.textBox91.Name = "textBox91";
			this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
			this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox91.SummaryGroup = "groupCliente";
			this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox91.Text = null;
			this.textBox91.Top = 0.002F;
			this.textBox91.Width = 0.8999724F;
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
			this.label17.Width = 8.167001F;
			// 
			// textBox92
			// 
			this.textBox92.CanShrink = true;
			this.textBox92.DataField = "Id";
			this.textBox92.DistinctField = "Id";
			this.textBox92.Height = 0.15F;
			this.textBox92.Left = 3.737F;
			this.textBox92.Name = "textBox92";
			this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox92.SummaryGroup = "groupCliente";
			this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox92.Text = null;
			this.textBox92.Top = 0F;
			this.textBox92.Width = 0.366F;
			// 
			// label18
			// 
			this.label18.Height = 0.15F;
			this.label18.HyperLink = null;
			this.label18.Left = 2.999998F;
			this.label18.Name = "label18";
			this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label18.Text = "Registros: ";
			this.label18.Top = 0F;
			this.label18.Width = 0.7200021F;
			// 
			// textBox94
			// 
			this.textBox94.Height = 0.14F;
			this.textBox94.Left = 8.533F;
			this.textBox94.Name = "textBox94";
			this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
			this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox94.Text = "123.55%";
			this.textBox94.Top = 0.152F;
			this.textBox94.Width = 0.8399934F;
			// 
			// linSubCli
			// 
			this.linSubCli.Height = 0F;
			this.linSubCli.Left = 7.633F;
			this.linSubCli.LineWeight = 1F;
			this.linSubCli.Name = "linSubCli";
			this.linSubCli.Top = 0F;
			this.linSubCli.Width = 0.900001F;
			this.linSubCli.X1 = 7.633F;
			this.linSubCli.X2 = 8.533001F;
			this.linSubCli.Y1 = 0F;
			this.linSubCli.Y2 = 0F;
			// 
			// linIvaCli
			// 
			this.linIvaCli.Height = 0F;
			this.linIvaCli.Left = 8.533F;
			this.linIvaCli.LineWeight = 1F;
			this.linIvaCli.Name = "linIvaCli";
			this.linIvaCli.Top = 0F;
			this.linIvaCli.Width = 0.8399935F;
			this.linIvaCli.X1 = 8.533F;
			this.linIvaCli.X2 = 9.372993F;
			this.linIvaCli.Y1 = 0F;
			this.linIvaCli.Y2 = 0F;
			// 
			// linTotCli
			// 
			this.linTotCli.Height = 0F;
			this.linTotCli.Left = 9.388F;
			this.linTotCli.LineWeight = 1F;
			this.linTotCli.Name = "linTotCli";
			this.linTotCli.Top = 0.002F;
			this.linTotCli.Width = 0.8999701F;
			this.linTotCli.X1 = 9.388F;
			this.linTotCli.X2 = 10.28797F;
			this.linTotCli.Y1 = 0.002F;
			this.linTotCli.Y2 = 0.002F;
			// 
			// textBox100
			// 
			this.textBox100.DataField = ".";
			this.textBox100.Height = 0.15F;
			this.textBox100.Left = 10.27504F;
			this.textBox100.Name = "textBox100";
			this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
			this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox100.Text = null;
			this.textBox100.Top = 0F;
			this.textBox100.Width = 0.083F;
			// 
			// textBox115
			// 
			this.textBox115.DataField = ".";
			this.textBox115.Height = 0.14F;
			this.textBox115.Left = 10.27504F;
			this.textBox115.Name = "textBox115";
			this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
			this.textBox115.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox115.Text = null;
			this.textBox115.Top = 0.152F;
			this.textBox115.Width = 0.083F;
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
			// groupCrediContado
			// 
			this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
			this.groupCrediContado.DataField = "PagoA";
			this.groupCrediContado.Height = 0.14F;
			this.groupCrediContado.Name = "groupCrediContado";
			this.groupCrediContado.Visible = false;
			// 
			// txtCrediContado
			// 
			this.txtCrediContado.DataField = "RenderPagoA";
			this.txtCrediContado.Height = 0.14F;
			this.txtCrediContado.Left = 0F;
			this.txtCrediContado.Name = "txtCrediContado";
			this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtCrediContado.Text = null;
			this.txtCrediContado.Top = 0F;
			this.txtCrediContado.Width = 8.167001F;
			// 
			// groupFooterCrediContado
			// 
			this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.textBox131,
            this.textBox132,
            this.textBox133,
            this.textBox134,
            this.textBox135,
            this.textBox140,
            this.label4,
            this.textBox141,
            this.label13,
            this.textBox143,
            this.textBox195,
            this.textBox196});
			this.groupFooterCrediContado.Height = 0.4F;
			this.groupFooterCrediContado.Name = "groupFooterCrediContado";
			this.groupFooterCrediContado.Visible = false;
			this.groupFooterCrediContado.Format += new System.EventHandler(this.groupFooterCrediContado_Format);
			this.groupFooterCrediContado.BeforePrint += new System.EventHandler(this.groupFooterCrediContado_BeforePrint);
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 1.182F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label3.Text = "Total Forma de pago.";
			this.label3.Top = 0F;
			this.label3.Width = 1.68F;
			// 
			// textBox131
			// 
			this.textBox131.CanShrink = true;
			this.textBox131.DataField = "EmpresaClave";
			this.textBox131.Height = 0.15F;
			this.textBox131.Left = 0F;
			this.textBox131.Name = "textBox131";
			this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
			this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox131.Text = "123";
			this.textBox131.Top = 0F;
			this.textBox131.Width = 0.27F;
			// 
			// textBox132
			// 
			this.textBox132.CanShrink = true;
			this.textBox132.DataField = "DocumentoClave";
			this.textBox132.Height = 0.15F;
			this.textBox132.Left = 0.54F;
			this.textBox132.Name = "textBox132";
			this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
			this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox132.Text = "12";
			this.textBox132.Top = 0F;
			this.textBox132.Width = 0.249F;
			// 
			// textBox133
			// 
			this.textBox133.CanShrink = true;
			this.textBox133.DataField = "SucursalClave";
			this.textBox133.Height = 0.15F;
			this.textBox133.Left = 0.28F;
			this.textBox133.Name = "textBox133";
			this.textBox133.OutputFormat = resources.GetString("textBox133.OutputFormat");
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox133.Text = "123";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 0.27F;
			// 
			// textBox134
			// 
			this.textBox134.CanShrink = true;
			this.textBox134.DataField = "SubTotal";
			this.textBox134.Height = 0.15F;
			this.textBox134.Left = 7.633F;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox134.SummaryGroup = "groupCrediContado";
			this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.9000001F;
			// 
			// textBox135
			// 
			this.textBox135.DataField = "IVA";
			this.textBox135.Height = 0.15F;
			this.textBox135.Left = 8.533F;
			this.textBox135.Name = "textBox135";
			this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox135.SummaryGroup = "groupCrediContado";
			this.textBox135.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox135.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox135.Text = null;
			this.textBox135.Top = 0F;
			this.textBox135.Width = 0.8399934F;
			// 
			// textBox140
			// 
			this.textBox140.CanShrink = true;
			this.textBox140.DataField = "Total";
			this.textBox140.Height = 0.15F;
			this.textBox140.Left = 9.388F;
			this.textBox140.Name = "textBox140";
			this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox140.SummaryGroup = "groupCrediContado";
			this.textBox140.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox140.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox140.Text = null;
			this.textBox140.Top = 0F;
			this.textBox140.Width = 0.8999724F;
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
			this.label4.Width = 8.167001F;
			// 
			// textBox141
			// 
			this.textBox141.CanShrink = true;
			this.textBox141.DataField = "Id";
			this.textBox141.DistinctField = "Id";
			this.textBox141.Height = 0.15F;
			this.textBox141.Left = 3.737F;
			this.textBox141.Name = "textBox141";
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox141.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox141.SummaryGroup = "groupCrediContado";
			this.textBox141.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox141.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox141.Text = null;
			this.textBox141.Top = 0F;
			this.textBox141.Width = 0.366F;
			// 
			// label13
			// 
			this.label13.Height = 0.15F;
			this.label13.HyperLink = null;
			this.label13.Left = 2.999998F;
			this.label13.Name = "label13";
			this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label13.Text = "Registros: ";
			this.label13.Top = 0F;
			this.label13.Width = 0.7200021F;
			// 
			// textBox143
			// 
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 8.533F;
			this.textBox143.Name = "textBox143";
			this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox143.Text = "123.55%";
			this.textBox143.Top = 0.152F;
			this.textBox143.Width = 0.8399934F;
			// 
			// textBox195
			// 
			this.textBox195.DataField = ".";
			this.textBox195.Height = 0.15F;
			this.textBox195.Left = 10.27505F;
			this.textBox195.Name = "textBox195";
			this.textBox195.OutputFormat = resources.GetString("textBox195.OutputFormat");
			this.textBox195.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox195.Text = null;
			this.textBox195.Top = 0F;
			this.textBox195.Width = 0.083F;
			// 
			// textBox196
			// 
			this.textBox196.DataField = ".";
			this.textBox196.Height = 0.14F;
			this.textBox196.Left = 10.27505F;
			this.textBox196.Name = "textBox196";
			this.textBox196.OutputFormat = resources.GetString("textBox196.OutputFormat");
			this.textBox196.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox196.Text = null;
			this.textBox196.Top = 0.152F;
			this.textBox196.Width = 0.083F;
			// 
			// groupVendedor
			// 
			this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox119,
            this.textBox120,
            this.textBox129,
            this.textBox130});
			this.groupVendedor.Height = 0.14F;
			this.groupVendedor.Name = "groupVendedor";
			this.groupVendedor.Visible = false;
			// 
			// textBox119
			// 
			this.textBox119.DataField = "ClaveVendedor";
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 0.8540002F;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.443F;
			// 
			// textBox120
			// 
			this.textBox120.DataField = "NombreVendedor";
			this.textBox120.Height = 0.14F;
			this.textBox120.Left = 1.362F;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 6.805001F;
			// 
			// textBox129
			// 
			this.textBox129.DataField = "SucursalClave";
			this.textBox129.Height = 0.14F;
			this.textBox129.Left = 0.29F;
			this.textBox129.Name = "textBox129";
			this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
			this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox129.Text = null;
			this.textBox129.Top = 0F;
			this.textBox129.Width = 0.24F;
			// 
			// textBox130
			// 
			this.textBox130.DataField = "EmpresaClave";
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 0F;
			this.textBox130.MultiLine = false;
			this.textBox130.Name = "textBox130";
			this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox130.Text = null;
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.28F;
			// 
			// groupFooterVendedor
			// 
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label23,
            this.textBox179,
            this.textBox180,
            this.textBox181,
            this.textBox182,
            this.textBox183,
            this.textBox188,
            this.label24,
            this.textBox189,
            this.label25,
            this.textBox191,
            this.textBox201,
            this.textBox202});
			this.groupFooterVendedor.Height = 0.4F;
			this.groupFooterVendedor.Name = "groupFooterVendedor";
			this.groupFooterVendedor.Visible = false;
			this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
			this.groupFooterVendedor.BeforePrint += new System.EventHandler(this.groupFooterVendedor_BeforePrint);
			// 
			// label23
			// 
			this.label23.Height = 0.15F;
			this.label23.HyperLink = null;
			this.label23.Left = 1.182F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label23.Text = "Total Vendedor.";
			this.label23.Top = 0F;
			this.label23.Width = 1.68F;
			// 
			// textBox179
			// 
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "EmpresaClave";
			this.textBox179.Height = 0.15F;
			this.textBox179.Left = 0F;
			this.textBox179.Name = "textBox179";
			this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
			this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox179.Text = "123";
			this.textBox179.Top = 0F;
			this.textBox179.Width = 0.27F;
			// 
			// textBox180
			// 
			this.textBox180.CanShrink = true;
			this.textBox180.DataField = "DocumentoClave";
			this.textBox180.Height = 0.15F;
			this.textBox180.Left = 0.54F;
			this.textBox180.Name = "textBox180";
			this.textBox180.OutputFormat = resources.GetString("textBox180.OutputFormat");
			this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox180.Text = "12";
			this.textBox180.Top = 0F;
			this.textBox180.Width = 0.249F;
			// 
			// textBox181
			// 
			this.textBox181.CanShrink = true;
			this.textBox181.DataField = "SucursalClave";
			this.textBox181.Height = 0.15F;
			this.textBox181.Left = 0.28F;
			this.textBox181.Name = "textBox181";
			this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
			this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox181.Text = "123";
			this.textBox181.Top = 0F;
			this.textBox181.Width = 0.27F;
			// 
			// textBox182
			// 
			this.textBox182.CanShrink = true;
			this.textBox182.DataField = "SubTotal";
			this.textBox182.Height = 0.15F;
			this.textBox182.Left = 7.633F;
			this.textBox182.Name = "textBox182";
			this.textBox182.OutputFormat = resources.GetString("textBox182.OutputFormat");
			this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox182.SummaryGroup = "groupVendedor";
			this.textBox182.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox182.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox182.Text = null;
			this.textBox182.Top = 0F;
			this.textBox182.Width = 0.9000001F;
			// 
			// textBox183
			// 
			this.textBox183.DataField = "IVA";
			this.textBox183.Height = 0.15F;
			this.textBox183.Left = 8.533F;
			this.textBox183.Name = "textBox183";
			this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
			this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox183.SummaryGroup = "groupVendedor";
			this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox183.Text = null;
			this.textBox183.Top = 0F;
			this.textBox183.Width = 0.8399934F;
			// 
			// textBox188
			// 
			this.textBox188.CanShrink = true;
			this.textBox188.DataField = "Total";
			this.textBox188.Height = 0.15F;
			this.textBox188.Left = 9.388F;
			this.textBox188.Name = "textBox188";
			this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
			this.textBox188.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox188.SummaryGroup = "groupVendedor";
			this.textBox188.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox188.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox188.Text = null;
			this.textBox188.Top = 0F;
			this.textBox188.Width = 0.8999724F;
			// 
			// label24
			// 
			this.label24.Height = 0.1F;
			this.label24.HyperLink = null;
			this.label24.Left = 0F;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
			this.label24.Text = "";
			this.label24.Top = 0.302F;
			this.label24.Width = 8.167001F;
			// 
			// textBox189
			// 
			this.textBox189.CanShrink = true;
			this.textBox189.DataField = "Id";
			this.textBox189.DistinctField = "Id";
			this.textBox189.Height = 0.15F;
			this.textBox189.Left = 3.737F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox189.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox189.SummaryGroup = "groupVendedor";
			this.textBox189.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox189.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox189.Text = null;
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.366F;
			// 
			// label25
			// 
			this.label25.Height = 0.15F;
			this.label25.HyperLink = null;
			this.label25.Left = 2.999998F;
			this.label25.Name = "label25";
			this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label25.Text = "Registros: ";
			this.label25.Top = 0F;
			this.label25.Width = 0.7200021F;
			// 
			// textBox191
			// 
			this.textBox191.Height = 0.14F;
			this.textBox191.Left = 8.533F;
			this.textBox191.Name = "textBox191";
			this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
			this.textBox191.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox191.Text = "123.55%";
			this.textBox191.Top = 0.152F;
			this.textBox191.Width = 0.8399934F;
			// 
			// textBox201
			// 
			this.textBox201.DataField = ".";
			this.textBox201.Height = 0.14F;
			this.textBox201.Left = 10.27404F;
			this.textBox201.Name = "textBox201";
			this.textBox201.OutputFormat = resources.GetString("textBox201.OutputFormat");
			this.textBox201.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox201.Text = null;
			this.textBox201.Top = 0.152F;
			this.textBox201.Width = 0.083F;
			// 
			// textBox202
			// 
			this.textBox202.DataField = ".";
			this.textBox202.Height = 0.15F;
			this.textBox202.Left = 10.27404F;
			this.textBox202.Name = "textBox202";
			this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
			this.textBox202.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox202.Text = null;
			this.textBox202.Top = 0F;
			this.textBox202.Width = 0.083F;
			// 
			// groupTrabajador
			// 
			this.groupTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox121,
            this.textBox122,
            this.textBox127,
            this.textBox128});
			this.groupTrabajador.Height = 0.14F;
			this.groupTrabajador.Name = "groupTrabajador";
			this.groupTrabajador.Visible = false;
			// 
			// textBox121
			// 
			this.textBox121.DataField = "NombreTrabajador";
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 1.362F;
			this.textBox121.Name = "textBox121";
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox121.Text = null;
			this.textBox121.Top = 0F;
			this.textBox121.Width = 6.805001F;
			// 
			// textBox122
			// 
			this.textBox122.DataField = "ClaveTrabajador";
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 0.8540002F;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox122.Text = null;
			this.textBox122.Top = 0F;
			this.textBox122.Width = 0.443F;
			// 
			// textBox127
			// 
			this.textBox127.DataField = "SucursalClave";
			this.textBox127.Height = 0.14F;
			this.textBox127.Left = 0.29F;
			this.textBox127.Name = "textBox127";
			this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
			this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox127.Text = null;
			this.textBox127.Top = 0F;
			this.textBox127.Width = 0.24F;
			// 
			// textBox128
			// 
			this.textBox128.DataField = "EmpresaClave";
			this.textBox128.Height = 0.14F;
			this.textBox128.Left = 0F;
			this.textBox128.MultiLine = false;
			this.textBox128.Name = "textBox128";
			this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
			this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox128.Text = null;
			this.textBox128.Top = 0F;
			this.textBox128.Width = 0.28F;
			// 
			// groupFooterTrabajador
			// 
			this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label20,
            this.textBox163,
            this.textBox164,
            this.textBox165,
            this.textBox166,
            this.textBox167,
            this.textBox172,
            this.label21,
            this.textBox173,
            this.label22,
            this.textBox175,
            this.textBox199,
            this.textBox200});
			this.groupFooterTrabajador.Height = 0.4F;
			this.groupFooterTrabajador.Name = "groupFooterTrabajador";
			this.groupFooterTrabajador.Visible = false;
			this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
			this.groupFooterTrabajador.BeforePrint += new System.EventHandler(this.groupFooterTrabajador_BeforePrint);
			// 
			// label20
			// 
			this.label20.Height = 0.15F;
			this.label20.HyperLink = null;
			this.label20.Left = 1.182F;
			this.label20.Name = "label20";
			this.label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label20.Text = "Total Trabajador.";
			this.label20.Top = 0F;
			this.label20.Width = 1.68F;
			// 
			// textBox163
			// 
			this.textBox163.CanShrink = true;
			this.textBox163.DataField = "EmpresaClave";
			this.textBox163.Height = 0.15F;
			this.textBox163.Left = 0F;
			this.textBox163.Name = "textBox163";
			this.textBox163.OutputFormat = resources.GetString("textBox163.OutputFormat");
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox163.Text = "123";
			this.textBox163.Top = 0F;
			this.textBox163.Width = 0.27F;
			// 
			// textBox164
			// 
			this.textBox164.CanShrink = true;
			this.textBox164.DataField = "DocumentoClave";
			this.textBox164.Height = 0.15F;
			this.textBox164.Left = 0.54F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox164.Text = "12";
			this.textBox164.Top = 0F;
			this.textBox164.Width = 0.249F;
			// 
			// textBox165
			// 
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "SucursalClave";
			this.textBox165.Height = 0.15F;
			this.textBox165.Left = 0.28F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.27F;
			// 
			// textBox166
			// 
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "SubTotal";
			this.textBox166.Height = 0.15F;
			this.textBox166.Left = 7.633F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox166.SummaryGroup = "groupTrabajador";
			this.textBox166.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox166.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox166.Text = null;
			this.textBox166.Top = 0F;
			this.textBox166.Width = 0.9000001F;
			// 
			// textBox167
			// 
			this.textBox167.DataField = "IVA";
			this.textBox167.Height = 0.15F;
			this.textBox167.Left = 8.533F;
			this.textBox167.Name = "textBox167";
			this.textBox167.OutputFormat = resources.GetString("textBox167.OutputFormat");
			this.textBox167.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox167.SummaryGroup = "groupTrabajador";
			this.textBox167.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox167.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox167.Text = null;
			this.textBox167.Top = 0F;
			this.textBox167.Width = 0.8399934F;
			// 
			// textBox172
			// 
			this.textBox172.CanShrink = true;
			this.textBox172.DataField = "Total";
			this.textBox172.Height = 0.15F;
			this.textBox172.Left = 9.388F;
			this.textBox172.Name = "textBox172";
			this.textBox172.OutputFormat = resources.GetString("textBox172.OutputFormat");
			this.textBox172.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox172.SummaryGroup = "groupTrabajador";
			this.textBox172.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox172.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox172.Text = null;
			this.textBox172.Top = 0F;
			this.textBox172.Width = 0.8999724F;
			// 
			// label21
			// 
			this.label21.Height = 0.1F;
			this.label21.HyperLink = null;
			this.label21.Left = 0F;
			this.label21.Name = "label21";
			this.label21.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
			this.label21.Text = "";
			this.label21.Top = 0.302F;
			this.label21.Width = 8.167001F;
			// 
			// textBox173
			// 
			this.textBox173.CanShrink = true;
			this.textBox173.DataField = "Id";
			this.textBox173.DistinctField = "Id";
			this.textBox173.Height = 0.15F;
			this.textBox173.Left = 3.737F;
			this.textBox173.Name = "textBox173";
			this.textBox173.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox173.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox173.SummaryGroup = "groupTrabajador";
			this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox173.Text = null;
			this.textBox173.Top = 0F;
			this.textBox173.Width = 0.366F;
			// 
			// label22
			// 
			this.label22.Height = 0.15F;
			this.label22.HyperLink = null;
			this.label22.Left = 2.999998F;
			this.label22.Name = "label22";
			this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label22.Text = "Registros: ";
			this.label22.Top = 0F;
			this.label22.Width = 0.7200021F;
			// 
			// textBox175
			// 
			this.textBox175.Height = 0.14F;
			this.textBox175.Left = 8.533F;
			this.textBox175.Name = "textBox175";
			this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
			this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox175.Text = "123.55%";
			this.textBox175.Top = 0.152F;
			this.textBox175.Width = 0.8399934F;
			// 
			// textBox199
			// 
			this.textBox199.DataField = ".";
			this.textBox199.Height = 0.14F;
			this.textBox199.Left = 10.27404F;
			this.textBox199.Name = "textBox199";
			this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
			this.textBox199.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox199.Text = null;
			this.textBox199.Top = 0.152F;
			this.textBox199.Width = 0.083F;
			// 
			// textBox200
			// 
			this.textBox200.DataField = ".";
			this.textBox200.Height = 0.15F;
			this.textBox200.Left = 10.27404F;
			this.textBox200.Name = "textBox200";
			this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
			this.textBox200.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox200.Text = null;
			this.textBox200.Top = 0F;
			this.textBox200.Width = 0.083F;
			// 
			// groupUsuarioElabora
			// 
			this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.textBox124,
            this.textBox125,
            this.textBox126});
			this.groupUsuarioElabora.Height = 0.14F;
			this.groupUsuarioElabora.Name = "groupUsuarioElabora";
			this.groupUsuarioElabora.Visible = false;
			// 
			// textBox123
			// 
			this.textBox123.DataField = "NombreUsuarioElabora";
			this.textBox123.Height = 0.14F;
			this.textBox123.Left = 1.362F;
			this.textBox123.Name = "textBox123";
			this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox123.Text = null;
			this.textBox123.Top = 0F;
			this.textBox123.Width = 6.805001F;
			// 
			// textBox124
			// 
			this.textBox124.DataField = "ClaveUsuarioElabora";
			this.textBox124.Height = 0.14F;
			this.textBox124.Left = 0.8540002F;
			this.textBox124.Name = "textBox124";
			this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
			this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox124.Text = null;
			this.textBox124.Top = 0F;
			this.textBox124.Width = 0.443F;
			// 
			// textBox125
			// 
			this.textBox125.DataField = "SucursalClave";
			this.textBox125.Height = 0.14F;
			this.textBox125.Left = 0.29F;
			this.textBox125.Name = "textBox125";
			this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
			this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox125.Text = null;
			this.textBox125.Top = 0F;
			this.textBox125.Width = 0.24F;
			// 
			// textBox126
			// 
			this.textBox126.DataField = "EmpresaClave";
			this.textBox126.Height = 0.14F;
			this.textBox126.Left = 0F;
			this.textBox126.MultiLine = false;
			this.textBox126.Name = "textBox126";
			this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
			this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox126.Text = null;
			this.textBox126.Top = 0F;
			this.textBox126.Width = 0.28F;
			// 
			// groupFooterUsuarioElabora
			// 
			this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label14,
            this.textBox147,
            this.textBox148,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox156,
            this.label15,
            this.textBox157,
            this.label19,
            this.textBox159,
            this.textBox197,
            this.textBox198});
			this.groupFooterUsuarioElabora.Height = 0.4F;
			this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
			this.groupFooterUsuarioElabora.Visible = false;
			this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
			this.groupFooterUsuarioElabora.BeforePrint += new System.EventHandler(this.groupFooterUsuarioElabora_BeforePrint);
			// 
			// label14
			// 
			this.label14.Height = 0.15F;
			this.label14.HyperLink = null;
			this.label14.Left = 1.182F;
			this.label14.Name = "label14";
			this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label14.Text = "Total Usuario Elabora.";
			this.label14.Top = 0F;
			this.label14.Width = 1.68F;
			// 
			// textBox147
			// 
			this.textBox147.CanShrink = true;
			this.textBox147.DataField = "EmpresaClave";
			this.textBox147.Height = 0.15F;
			this.textBox147.Left = 0F;
			this.textBox147.Name = "textBox147";
			this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
			this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox147.Text = "123";
			this.textBox147.Top = 0F;
			this.textBox147.Width = 0.27F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "DocumentoClave";
			this.textBox148.Height = 0.15F;
			this.textBox148.Left = 0.54F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox148.Text = "12";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.249F;
			// 
			// textBox149
			// 
			this.textBox149.CanShrink = true;
			this.textBox149.DataField = "SucursalClave";
			this.textBox149.Height = 0.15F;
			this.textBox149.Left = 0.28F;
			this.textBox149.Name = "textBox149";
			this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
			this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox149.Text = "123";
			this.textBox149.Top = 0F;
			this.textBox149.Width = 0.27F;
			// 
			// textBox150
			// 
			this.textBox150.CanShrink = true;
			this.textBox150.DataField = "SubTotal";
			this.textBox150.Height = 0.15F;
			this.textBox150.Left = 7.633F;
			this.textBox150.Name = "textBox150";
			this.textBox150.OutputFormat = resources.GetString("textBox150.OutputFormat");
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox150.SummaryGroup = "groupUsuarioElabora";
			this.textBox150.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox150.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox150.Text = null;
			this.textBox150.Top = 0F;
			this.textBox150.Width = 0.9000001F;
			// 
			// textBox151
			// 
			this.textBox151.DataField = "IVA";
			this.textBox151.Height = 0.15F;
			this.textBox151.Left = 8.533F;
			this.textBox151.Name = "textBox151";
			this.textBox151.OutputFormat = resources.GetString("textBox151.OutputFormat");
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox151.SummaryGroup = "groupUsuarioElabora";
			this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox151.Text = null;
			this.textBox151.Top = 0F;
			this.textBox151.Width = 0.8399934F;
			// 
			// textBox156
			// 
			this.textBox156.CanShrink = true;
			this.textBox156.DataField = "Total";
			this.textBox156.Height = 0.15F;
			this.textBox156.Left = 9.388F;
			this.textBox156.Name = "textBox156";
			this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
			this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox156.SummaryGroup = "groupUsuarioElabora";
			this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox156.Text = null;
			this.textBox156.Top = 0F;
			this.textBox156.Width = 0.8999724F;
			// 
			// label15
			// 
			this.label15.Height = 0.1F;
			this.label15.HyperLink = null;
			this.label15.Left = 0F;
			this.label15.Name = "label15";
			this.label15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
			this.label15.Text = "";
			this.label15.Top = 0.302F;
			this.label15.Width = 8.167001F;
			// 
			// textBox157
			// 
			this.textBox157.CanShrink = true;
			this.textBox157.DataField = "Id";
			this.textBox157.DistinctField = "Id";
			this.textBox157.Height = 0.15F;
			this.textBox157.Left = 3.737F;
			this.textBox157.Name = "textBox157";
			this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox157.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox157.SummaryGroup = "groupUsuarioElabora";
			this.textBox157.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox157.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox157.Text = null;
			this.textBox157.Top = 0F;
			this.textBox157.Width = 0.366F;
			// 
			// label19
			// 
			this.label19.Height = 0.15F;
			this.label19.HyperLink = null;
			this.label19.Left = 2.999998F;
			this.label19.Name = "label19";
			this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label19.Text = "Registros: ";
			this.label19.Top = 0F;
			this.label19.Width = 0.7200021F;
			// 
			// textBox159
			// 
			this.textBox159.Height = 0.14F;
			this.textBox159.Left = 8.533F;
			this.textBox159.Name = "textBox159";
			this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
			this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox159.Text = "123.55%";
			this.textBox159.Top = 0.152F;
			this.textBox159.Width = 0.8399934F;
			// 
			// textBox197
			// 
			this.textBox197.DataField = ".";
			this.textBox197.Height = 0.14F;
			this.textBox197.Left = 10.27405F;
			this.textBox197.Name = "textBox197";
			this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
			this.textBox197.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox197.Text = null;
			this.textBox197.Top = 0.152F;
			this.textBox197.Width = 0.083F;
			// 
			// textBox198
			// 
			this.textBox198.DataField = ".";
			this.textBox198.Height = 0.15F;
			this.textBox198.Left = 10.27405F;
			this.textBox198.Name = "textBox198";
			this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
			this.textBox198.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; te" +
    "xt-align: left; ddo-char-set: 1";
			this.textBox198.Text = null;
			this.textBox198.Top = 0F;
			this.textBox198.Width = 0.083F;
			// 
			// rptDiarioVentasCotizaciones
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 10.38925F;
			this.Sections.Add(this.reportHeaderReport);
			this.Sections.Add(this.groupGeneral);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupVendedor);
			this.Sections.Add(this.groupTrabajador);
			this.Sections.Add(this.groupUsuarioElabora);
			this.Sections.Add(this.groupCrediContado);
			this.Sections.Add(this.groupCliente);
			this.Sections.Add(this.groupDocumento);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterDocumento);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterCrediContado);
			this.Sections.Add(this.groupFooterUsuarioElabora);
			this.Sections.Add(this.groupFooterTrabajador);
			this.Sections.Add(this.groupFooterVendedor);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterGeneral);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.reportFooterGeneral);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: " +
                        "10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptDiarioVentas_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox195)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox196)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox179)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox181)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox182)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox183)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox188)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox191)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox201)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox202)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox163)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox165)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox172)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox173)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox175)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox199)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox200)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox156)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox157)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox159)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox197)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox198)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
