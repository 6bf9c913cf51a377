/*
 * Holds the state of an ActiveReports report class: one string array, sixteen boolean flags, an
 * integer counter, and references to the report's sections and controls. No methods are declared
 * here. Because the class is partial, every member below is shared with any other declaration of
 * the same class. Each reference field stays null until something assigns it a section or control.
 * The sections are a report header, a detail band, a report footer and twelve group header/footer
 * pairs. The controls are text boxes, one label, four lines and one subreport.
 */
namespace SuperADMINISTRADOR.Web.Reports {

	public partial class rptSaldos : DataDynamics.ActiveReports.ActiveReport {
		/// <summary>
		/// Null until assigned, and nothing here fixes its length. Reading an entry by index throws
		/// NullReferenceException while the field is null, or IndexOutOfRangeException when the
		/// index is not below Length.
		/// </summary>
		private string[] extraParams;
		/// <summary>
		/// Sixteen boolean options run from here through _mostrarCondicionesCredito. As fields they
		/// start false, so each stays false until explicitly set. Nothing in these declarations
		/// links one flag to another or rules out any combination.
		/// </summary>
		private bool _totales;
		private bool _mostrarNombreClienteDetalle;
		private bool _empSuc;
		private bool _cuenta;
		private bool _vendedor;
		private bool _cliente;
		private bool _grupoCliente;
		private bool _cuentadeVenta;
		private bool _moneda;
		/// <summary>
		/// The three flags starting here share a name prefix but are independent values, each false
		/// by default.
		/// </summary>
		private bool _saltoHojaGrupoCliente;
		private bool _saltoHojaCuentaVendedor;
		private bool _saltoHojaEmpresaSucursal;
		private bool _agregarDireccion;
		private bool _agregarTelefonos;
		private bool _totalesSucursal;
		private bool _mostrarCondicionesCredito;
		/// <summary>
		/// Starts at 0. In C#'s default unchecked context, incrementing it past 2,147,483,647 wraps
		/// to -2,147,483,648, so it stays exact only for counts below that limit.
		/// </summary>
		private int totalRegistros;
		/// <summary>
		/// In ActiveReports the Detail section prints once per data row, so controls placed in it
		/// repeat for every row. Controls in the header and footer sections print once per group or
		/// once per report.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// The report header prints once before the first row and the report footer once after the
		/// last. That makes the footer the only section printed after every row has been processed.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		/// <summary>
		/// Group sections come in header/footer pairs. In ActiveReports a group header opens a new
		/// group when its grouping field changes value between consecutive rows, and the matching
		/// footer prints when that group closes. This order means a footer comes after all rows of
		/// its group.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupCuenta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
		private DataDynamics.ActiveReports.GroupHeader groupGrupo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupo;
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
        /// <summary>
        /// Another header/footer pair of group sections, declared in the same header-then-footer
        /// order as the pairs above.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        /// <summary>
        /// The ctrl_vencido_ text boxes use suffixes 0 through 13, fourteen in all, but are
        /// declared out of order. Indexes 0 to 7 and 9 are here, 10, 8 and 11 come further down,
        /// then 13, and 12 is almost the last field in the class. Searching for one index means
        /// looking across the whole list.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_0;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_1;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_2;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_3;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_4;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_5;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_6;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_7;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_9;
        /// <summary>
        /// Here the footer is declared before its header. Field declaration order has no effect on
        /// layout, because section order comes from the report's Sections collection.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.TextBox txt1;
        private DataDynamics.ActiveReports.TextBox txt2;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox29;
        /// <summary>
        /// label24 is the only Label among the control fields. Every other control field is a
        /// TextBox, a Line or a SubReport.
        /// </summary>
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
        private DataDynamics.ActiveReports.TextBox txtDireccion;
        private DataDynamics.ActiveReports.TextBox txtTelefonos;
        private DataDynamics.ActiveReports.TextBox txt4;
        private DataDynamics.ActiveReports.TextBox txt5;
        private DataDynamics.ActiveReports.TextBox txtTotalComprobantes;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox txtDocumentosSucursal;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtTotalClienteCliente;
        /// <summary>
        /// The only group pair with generic numbered names, so its role cannot be read from the
        /// field names.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox66;
        /// <summary>
        /// Despite the lbl prefix these five fields are TextBox controls, not Label controls. The
        /// same holds for lblDiasVencido, lblDiasVencer and lblEtiquetaCliente further down.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblPoliza;
        private DataDynamics.ActiveReports.TextBox lblFecha;
        private DataDynamics.ActiveReports.TextBox lblConcepto;
        private DataDynamics.ActiveReports.TextBox lblSerieFolio;
        private DataDynamics.ActiveReports.TextBox lblVencimiento;
        private DataDynamics.ActiveReports.TextBox txtSaldoGeneral;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_10;
        /// <summary>
        /// From here the vencido/vencer text boxes come in pairs per level: General, Empresa,
        /// Sucursal, Cuenta, Grupo, Vendedor and Cliente, with Consignado and Zona later. The
        /// exception is txtVencerCuenta, which is declared well below its partner txtVencidoCuenta.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVencidoGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencerGeneral;
        private DataDynamics.ActiveReports.TextBox txtVencidoEmpresa;
        private DataDynamics.ActiveReports.TextBox txtVencerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtVencidoSucursal;
        private DataDynamics.ActiveReports.TextBox txtVencerSucursal;
        private DataDynamics.ActiveReports.TextBox txtVencidoCuenta;
        private DataDynamics.ActiveReports.TextBox txtVencidoGrupo;
        private DataDynamics.ActiveReports.TextBox txtVencerGrupo;
        /// <summary>
        /// This pair puts the level name before Vencido/Vencer, the reverse of the
        /// txtVencidoX/txtVencerX pattern used by the other levels.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVendedorVencido;
        private DataDynamics.ActiveReports.TextBox txtVendedorVencer;
        private DataDynamics.ActiveReports.TextBox txtVencidoCliente;
        private DataDynamics.ActiveReports.TextBox txtVencerCliente;
        /// <summary>
        /// The ctrl_vencer_ series uses the same fourteen suffixes, 0 to 13, as ctrl_vencido_, and
        /// is also declared out of order. Suffix 6 follows 11 here, and 13 and 12 are declared
        /// separately further down. The two series are not declared in step: ctrl_vencer_8 is here,
        /// while ctrl_vencido_8 is lower.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_0;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_1;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_2;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_3;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_4;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_5;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_7;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_8;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_9;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_10;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_11;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_6;
        private DataDynamics.ActiveReports.TextBox txtTotalSaldoCliente;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_8;
        private DataDynamics.ActiveReports.TextBox txtVencerCuenta;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_11;
        private DataDynamics.ActiveReports.TextBox lblDiasVencido;
        private DataDynamics.ActiveReports.TextBox lblDiasVencer;
        /// <summary>
        /// The single SubReport control. In ActiveReports it renders only a report instance
        /// assigned to its Report property, and stays blank while that property is unset.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subRptResumenVencimientos;
        private DataDynamics.ActiveReports.TextBox txtEtiquetaSaldo;
        private DataDynamics.ActiveReports.TextBox txtTotalCliente;
        private DataDynamics.ActiveReports.TextBox txtEmpresaGroup;
        private DataDynamics.ActiveReports.TextBox txtSucursalGroup;
        private DataDynamics.ActiveReports.TextBox txtCuentaGroup;
        private DataDynamics.ActiveReports.TextBox txtGrupoGroup;
        private DataDynamics.ActiveReports.TextBox txtImporteVencerGroup;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
        private DataDynamics.ActiveReports.TextBox txtEmp;
		private DataDynamics.ActiveReports.TextBox txtSaldoTotal;
        private DataDynamics.ActiveReports.TextBox txtImporteVencidoGroup;
        private DataDynamics.ActiveReports.TextBox txt3;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_13;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_13;
        private DataDynamics.ActiveReports.TextBox txtClienteSuspendido;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox41;
        /// <summary>
        /// Four Line controls with the non-contiguous suffixes 2, 3, 5 and 7. Line controls are
        /// drawn shapes with no data field.
        /// </summary>
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox textBox53;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        /// <summary>
        /// A further group pair. Like every section, where it prints relative to the others depends
        /// on its position in the Sections collection, not on where these fields are declared.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupTipoGrupo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoGrupo;
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        /// <summary>
        /// These four use underscore-separated names, unlike the camel-case text boxes around them.
        /// Only the naming style differs; the type is the same TextBox.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txt_total_saldo_vencido;
        private DataDynamics.ActiveReports.TextBox txt_total_saldo_vencer;
        private DataDynamics.ActiveReports.TextBox txt_dias_trans_vencido;
        private DataDynamics.ActiveReports.TextBox txt_dias_trans_vencer;
        private DataDynamics.ActiveReports.TextBox txtDiasVencerUp;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteUnaColumna;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox textBox80;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox82;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox textBox84;
        /// <summary>
        /// Group pair for monedas. Its header and footer are declared together, like most pairs in
        /// this class.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupMonedas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterMonedas;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox104;
        /// <summary>
        /// Group pair for consignado. Its vencido/vencer text boxes, txtVencidoConsignado and
        /// txtVencerConsignado, follow a few lines below.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupConsignado;
        private DataDynamics.ActiveReports.GroupFooter groupFooterConsignado;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox txtVencidoConsignado;
        private DataDynamics.ActiveReports.TextBox txtVencerConsignado;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.TextBox textBox127;
        /// <summary>
        /// The header's two text boxes are declared between the header and footer fields. Which
        /// section a control belongs to is set by that section's Controls collection, not by this
        /// listing order.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupZona;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.GroupFooter groupFooterZona;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox132;
        /// <summary>
        /// The zona level's vencido/vencer pair, matching the per-level pairs declared earlier.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVencidoZona;
        private DataDynamics.ActiveReports.TextBox txtVencerZona;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox136;
        private DataDynamics.ActiveReports.TextBox textBox137;
        private DataDynamics.ActiveReports.TextBox textBox138;
        private DataDynamics.ActiveReports.TextBox textBox139;
        private DataDynamics.ActiveReports.TextBox textBox140;
        private DataDynamics.ActiveReports.TextBox textBox141;
        private DataDynamics.ActiveReports.TextBox textBox142;
        private DataDynamics.ActiveReports.TextBox textBox143;
        private DataDynamics.ActiveReports.TextBox textBox144;
        /// <summary>
        /// The header field name ends in Ventas while its footer ends in Venta, so a text search
        /// for one spelling misses the other field.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCuentadeVentas;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentadeVenta;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox145;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.TextBox textBox147;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox149;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.TextBox textBox151;
        /// <summary>
        /// Three more TextBox fields. The first carries the lbl prefix used elsewhere for text
        /// boxes, and the other two use the txt prefix.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblEtiquetaCliente;
        private DataDynamics.ActiveReports.TextBox txtDetalleNombreCliente;
        private DataDynamics.ActiveReports.TextBox txtClaveClienteDetalle;
        /// <summary>
        /// PorVencerDown and PorVencerDown2 are the only control fields here whose names start with
        /// an uppercase letter.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox PorVencerDown;
        private DataDynamics.ActiveReports.TextBox PorVencerDown2;
        private DataDynamics.ActiveReports.TextBox textBox152;
        private DataDynamics.ActiveReports.TextBox textBox79;
        private DataDynamics.ActiveReports.TextBox textBox156;
        private DataDynamics.ActiveReports.TextBox textBox155;
        /// <summary>
        /// These two complete the ctrl_vencido_ and ctrl_vencer_ series. Index 12 of each series is
        /// the last field declared in the class.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox ctrl_vencido_12;
        private DataDynamics.ActiveReports.TextBox ctrl_vencer_12;
	}
}
