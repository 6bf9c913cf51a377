/*
 * Declares the layout of the ActiveReports report rptDiarioVentasTotalDia as private fields: a
 * report header and footer, a Detail section, many GroupHeader and GroupFooter sections, and the
 * TextBox, Label, Line and SubReport controls placed in them, plus an NHibernate ISession. None of
 * these fields is assigned in the code below, so each holds null until other code builds the
 * sections, adds the controls and sets the session. When the report runs, ActiveReports reads its
 * data rows in order, printing the Detail section per row and each group's header and footer
 * around the rows of that group. The footer controls at each grouping level show that level's
 * figures. Dispose adds no cleanup of its own beyond the base report.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Descripción breve de rptDiarioVentasTotalDia.
	/// </summary>
	public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// ActiveReports prints the Detail section once per data row, after the headers of any
        /// groups that break on that row and before the footers of groups that end with it; with no
        /// rows it is never printed.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// Headers and footers are paired and nested by their order in the report's Sections
        /// collection, not by their names. A header starts a new group when the value of its
        /// DataField changes from one row to the next, and the matching footer prints after the
        /// last row of that group, so controls placed in a footer describe only that group.
        /// Empresa, Sucursal and Documento each have one header and one footer field here.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        /// <summary>
        /// A TextBox shows either the value of its DataField for the current row or text set from
        /// code, while a Label has no DataField and shows only its Text. lblTotalDocumento is
        /// therefore the fixed caption beside the Documento figures, and the TextBoxes above it
        /// carry the changing values.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtDocumento;
        private DataDynamics.ActiveReports.Label lblTotalDocumento;
        /// <summary>
        /// groupEtiquetas has no footer field with a matching name. Which footer closes it, if any,
        /// depends on where it sits in the Sections collection.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        /// <summary>
        /// Numbered controls such as textBox14 have generated names only. Their role comes from the
        /// section that holds them and from their DataField, Text and summary settings, so check
        /// where each is added and bound before renaming, moving or removing one.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.Line line7;
        /// <summary>
        /// groupFooterGeneral closes the outermost group, so anything placed in it prints after
        /// every row under that group and before the report footer.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc;
        private DataDynamics.ActiveReports.TextBox txtIVA;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox lblIva;
        private DataDynamics.ActiveReports.TextBox lblTotal;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label6;
        /// <summary>
        /// One TextBox is declared for each of the suffixes Gen, Emp, Suc and Doc. In ActiveReports
        /// a TextBox's SummaryType, SummaryFunc, SummaryGroup and SummaryRunning settings decide
        /// whether it shows the row value, a per-group figure that resets when the group named in
        /// SummaryGroup breaks, or a figure that runs across the whole report. For example, with a
        /// Count summary and SummaryRunning set to Group, a Documento group of three rows shows 3,
        /// and the next group starts again from zero.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.Label label8;
        /// <summary>
        /// groupGeneral is declared apart from groupFooterGeneral, and groupFooter1 follows it.
        /// Because pairing comes from section order, the names alone do not show which footer
        /// closes this header.
        /// </summary>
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
        private DataDynamics.ActiveReports.TextBox textBox58;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox textBox77;
        private DataDynamics.ActiveReports.TextBox textBox78;
        private DataDynamics.ActiveReports.TextBox textBox79;
        /// <summary>
        /// The Cliente level has its own header and footer pair, so that level's totals print after
        /// each run of rows sharing the header's DataField value. Rows from the same value that are
        /// not adjacent form separate groups unless the data source sorts them together.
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
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.Label label17;
        private DataDynamics.ActiveReports.TextBox textBox92;
        private DataDynamics.ActiveReports.Label label18;
        /// <summary>
        /// Line controls draw fixed strokes at their set positions inside their section. Setting
        /// Visible to false hides a stroke without moving the other controls, which keeps the
        /// columns of figures aligned.
        /// </summary>
        private DataDynamics.ActiveReports.Line linSubDoc;
        private DataDynamics.ActiveReports.Line linTotDoc;
        private DataDynamics.ActiveReports.Line linIvaDoc;
        private DataDynamics.ActiveReports.Line linSubCli;
        private DataDynamics.ActiveReports.Line linTotCli;
        /// <summary>
        /// The report header prints once before the first row and the report footer once after the
        /// last group footer. The report footer prints even when there are no data rows.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox118;
        /// <summary>
        /// CrediContado, Vendedor and Trabajador each add a header and footer pair. Each added
        /// level nests inside or around the others according to section order, and every level
        /// whose DataField changes on a row prints its footer for the group that just ended.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCrediContado;
        private DataDynamics.ActiveReports.TextBox txtCrediContado;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.GroupHeader groupTrabajador;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        /// <summary>
        /// UsuarioElabora is another grouping level with its own header and footer. The four
        /// TextBoxes declared between them sit in its header, going by the order of the
        /// declarations.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupUsuarioElabora;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.GroupFooter groupFooterUsuarioElabora;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox140;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox textBox141;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox179;
        private DataDynamics.ActiveReports.TextBox textBox180;
        private DataDynamics.ActiveReports.TextBox textBox181;
        private DataDynamics.ActiveReports.TextBox textBox182;
        private DataDynamics.ActiveReports.TextBox textBox188;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox163;
        private DataDynamics.ActiveReports.TextBox textBox164;
        private DataDynamics.ActiveReports.TextBox textBox165;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox172;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.TextBox textBox173;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.TextBox textBox147;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox149;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.TextBox textBox156;
        private DataDynamics.ActiveReports.Label label15;
        private DataDynamics.ActiveReports.TextBox textBox157;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.TextBox textBox195;
        private DataDynamics.ActiveReports.TextBox textBox196;
        private DataDynamics.ActiveReports.TextBox textBox201;
        private DataDynamics.ActiveReports.TextBox textBox199;
        private DataDynamics.ActiveReports.TextBox textBox197;
        private DataDynamics.ActiveReports.TextBox textBox198;
        /// <summary>
        /// PorDia adds a header and footer pair. textBox107 is declared between them, and the
        /// PorDia figure fields appear further down.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupPorDia;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.GroupFooter groupFooterPorDia;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox75;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox94;
        /// <summary>
        /// linIvaCli completes the Cliente set of lines begun with linSubCli and linTotCli,
        /// matching the Subtotal, Total and IVA columns.
        /// </summary>
        private DataDynamics.ActiveReports.Line linIvaCli;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox143;
        private DataDynamics.ActiveReports.TextBox textBox183;
        private DataDynamics.ActiveReports.TextBox textBox191;
        private DataDynamics.ActiveReports.TextBox textBox202;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox175;
        private DataDynamics.ActiveReports.TextBox textBox200;
        private DataDynamics.ActiveReports.TextBox textBox151;
        private DataDynamics.ActiveReports.TextBox textBox159;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox59;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.TextBox textBox3;
        /// <summary>
        /// Each grouping level gets the same block of nine TextBoxes and three Labels. SubTotal,
        /// Iva and Total values come in three families: Anticipo, then VentasNetas, then
        /// AnticipoFacturado, each with a Label naming the row. Documento is the first such block.
        /// When adding or changing a column at one level, the same change is needed in each of the
        /// other blocks to keep the footers consistent.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtDocumentoSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtDocumentoIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtDocumentoTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtDocumentoVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtDocumentoVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtDocumentoVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblDocumentoVentasNetas;
        private DataDynamics.ActiveReports.Label lblDocumentoAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtDocumentoSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtDocumentoIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtDocumentoTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblDocumentoAnticiposFacturado;
        /// <summary>
        /// The Cliente block follows the same nine-TextBox, three-Label layout as Documento. Its
        /// last label is named lblClienteAnticiposFacurado, and code that looks it up must use that
        /// exact spelling.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtClienteSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtClienteIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtClienteTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtClienteVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtClienteVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtClienteVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblClienteVentasNetas;
        private DataDynamics.ActiveReports.Label lblClienteAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtClienteSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtClienteIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtClienteTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblClienteAnticiposFacurado;
        /// <summary>
        /// In the CreditoContado block the middle family is named txtCreditoContadoSubtotal, IVA
        /// and Total, without VentasNetas in the field names, even though its label is
        /// lblCreditoContadoVentasNetas.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoSubtotal;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoIVA;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoTotal;
        private DataDynamics.ActiveReports.Label lblCreditoContadoVentasNetas;
        private DataDynamics.ActiveReports.Label lblCreditoContadoAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtCreditoContadoTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblCreditoContadoAnticiposFacturado;
        /// <summary>
        /// The Usuario block repeats the Documento layout, with nine TextBoxes and three Labels for
        /// the Anticipo, VentasNetas and AnticipoFacturado figures.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtUsuarioSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtUsuarioIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtUsuarioTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtUsuarioVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtUsuarioVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtUsuarioVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblUsuarioVentasNetas;
        private DataDynamics.ActiveReports.Label lblUsuarioAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtUsuarioSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtUsuarioIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtUsuarioTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblUsuarioAnticiposFacturado;
        /// <summary>
        /// The Trabajador block repeats the same layout. Its figures belong in the footer of the
        /// Trabajador group so that they reset with that group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTrabajadorSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblTrabajadorVentasNetas;
        private DataDynamics.ActiveReports.Label lblTrabajadorAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblTrabajadorAnticiposFacturado;
        /// <summary>
        /// The Vendedor block repeats the same layout for the Vendedor grouping level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVendedorSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtVendedorIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtVendedorTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtVendedorVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtVendedorVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtVendedorVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblVendedorVentasNetas;
        private DataDynamics.ActiveReports.Label lblVendedorAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtVendedorSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtVendedorIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtVendedorTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblVendedorAnticiposFacturado;
        /// <summary>
        /// The PorDia block names its labels lblPorDiaAnticipoAplicado and
        /// lblPorDiaAnticipoFacturado in the singular, unlike the plural Anticipos used by the
        /// other levels. Code that finds controls by name must match the spelling used at each
        /// level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtPorDiaSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtPorDiaIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtPorDiaTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtPorDiaVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtPorDiaVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtPorDiaVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblPorDiaVentasNetas;
        private DataDynamics.ActiveReports.Label lblPorDiaAnticipoAplicado;
        private DataDynamics.ActiveReports.TextBox txtPorDiaSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtPorDiaIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtPorDiaTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblPorDiaAnticipoFacturado;
        /// <summary>
        /// The Sucursal block repeats the same layout. It sits beside groupFooterSucursal, and its
        /// figures cover only the rows of one Sucursal group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucursalSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtSucursalIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtSucursalTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtSucursalVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtSucursalVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtSucursalVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblSucursalVentasNetas;
        private DataDynamics.ActiveReports.Label lblSucursalAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtSucursalSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtSucursalIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtSucursalTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblSucursalAnticiposFacturado;
        /// <summary>
        /// The Empresa block repeats the same layout for the Empresa level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpresaSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtEmpresaIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtEmpresaTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtEmpresaVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtEmpresaVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtEmpresaVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblEmpresaVentasNetas;
        private DataDynamics.ActiveReports.Label lblEmpresaAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtEmpresaSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtEmpresaIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtEmpresaTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblEmpresaAnticiposFacturado;
        /// <summary>
        /// The General block is the outermost set of figures. If its TextBoxes use running
        /// summaries, SummaryRunning set to All accumulates across the whole report instead of
        /// resetting at a group break.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtGeneralSubTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtGeneralIvaAnticipo;
        private DataDynamics.ActiveReports.TextBox txtGeneralTotalAnticipo;
        private DataDynamics.ActiveReports.TextBox txtGeneralVentasNetasSubtotal;
        private DataDynamics.ActiveReports.TextBox txtGeneralVentasNetasIVA;
        private DataDynamics.ActiveReports.TextBox txtGeneralVentasNetasTotal;
        private DataDynamics.ActiveReports.Label lblGeneralVentasNetas;
        private DataDynamics.ActiveReports.Label lblGeneralAnticiposAplicado;
        private DataDynamics.ActiveReports.TextBox txtGeneralSubTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtGeneralIvaAnticipoFacturado;
        private DataDynamics.ActiveReports.TextBox txtGeneralTotalAnticipoFacturado;
        private DataDynamics.ActiveReports.Label lblGeneralAnticiposFacturado;
        /// <summary>
        /// The numbered TextBoxes and Labels from here down are generated names. Their meaning
        /// comes only from the section and binding they are given, so read those settings before
        /// reusing any of them.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox textBox61;
        /// <summary>
        /// groupGrupo and groupGrupoTipo add two more header and footer pairs, each with four
        /// TextBoxes declared in its header.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupGrupo;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox textBox68;
        private DataDynamics.ActiveReports.TextBox textBox69;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGrupo;
        private DataDynamics.ActiveReports.GroupHeader groupGrupoTipo;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox textBox73;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGrupoTipo;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.TextBox textBox76;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.Label label34;
        private DataDynamics.ActiveReports.TextBox textBox136;
        private DataDynamics.ActiveReports.Label label35;
        private DataDynamics.ActiveReports.TextBox textBox137;
        private DataDynamics.ActiveReports.TextBox textBox138;
        private DataDynamics.ActiveReports.TextBox textBox139;
        private DataDynamics.ActiveReports.TextBox textBox142;
        private DataDynamics.ActiveReports.TextBox textBox144;
        private DataDynamics.ActiveReports.TextBox textBox145;
        private DataDynamics.ActiveReports.Label label36;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.Label label37;
        private DataDynamics.ActiveReports.TextBox textBox152;
        private DataDynamics.ActiveReports.TextBox textBox153;
        private DataDynamics.ActiveReports.TextBox textBox154;
        private DataDynamics.ActiveReports.TextBox textBox155;
        private DataDynamics.ActiveReports.TextBox textBox158;
        private DataDynamics.ActiveReports.TextBox textBox160;
        private DataDynamics.ActiveReports.TextBox textBox161;
        private DataDynamics.ActiveReports.TextBox textBox162;
        private DataDynamics.ActiveReports.TextBox textBox168;
        private DataDynamics.ActiveReports.Label label38;
        private DataDynamics.ActiveReports.Label label39;
        private DataDynamics.ActiveReports.TextBox textBox169;
        private DataDynamics.ActiveReports.TextBox textBox170;
        private DataDynamics.ActiveReports.TextBox textBox171;
        private DataDynamics.ActiveReports.Label label40;
        private DataDynamics.ActiveReports.TextBox textBox174;
        /// <summary>
        /// A SubReport control renders another ActiveReport, assigned to its Report property,
        /// inside the section that holds it. The embedded report runs each time that section
        /// prints, so a subreport placed in a group header or footer runs once per group.
        /// </summary>
        private DataDynamics.ActiveReports.SubReport subRptPeriodo;
        /// <summary>
        /// groupHeader1 and groupFooter2, and further down groupHeader2 and groupFooter3, are pairs
        /// with generated names. By declaration order, subRptAcumulado and subRptTotalPeriodo
        /// follow them.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.SubReport subRptAcumulado;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.SubReport subRptTotalPeriodo;
        /// <summary>
        /// The NHibernate session starts as null. Dispose below does not close it, so whatever code
        /// assigns it also owns its lifetime and must close it.
        /// </summary>
        private NHibernate.ISession db = null;

        /// <summary>
        /// Overrides the report's disposal so that the base ActiveReport can release its sections
        /// and rendering resources. Both the explicit and the finalizer path end in base.Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The disposing branch is empty, so no field of this class, including db and the
			// subreport controls, is released here beyond what the base report does.
			if( disposing )
			{
			}
			// The base call must run on both paths. Leaving it out would skip the report's own
			// cleanup of its sections, controls and document.
			base.Dispose( disposing );
		}
    }
}
