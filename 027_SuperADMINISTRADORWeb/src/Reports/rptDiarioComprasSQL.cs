/*
 * Declares an ActiveReports report class, derived from ActiveReport, that keeps references to its
 * sections and controls as private fields and holds an NHibernate ISession in db for reaching the
 * database. The sections are a report header and footer, a detail section, ten GroupHeader fields
 * and ten GroupFooter fields. Their names cover empresa, sucursal, documento, etiquetas, general,
 * proveedor, CrediContado, comprador, cuenta and vehiculo levels. The only behaviour in the code
 * is Dispose, which adds no cleanup of its own and hands the call to the base report.
 */
#region Using directives

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Linq;
using NHibernate;
using NHibernate.SqlCommand;
using NHibernate.Transform;

#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQL : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// ActiveReports prints the Detail section once for each data row. The group sections
        /// declared below print around runs of those rows, not once per row.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// In ActiveReports a GroupHeader starts a new group each time the value in its DataField
        /// changes from one row to the next, and its GroupFooter prints after the last row of that
        /// run. The nesting of levels comes from the order of sections in the report's Sections
        /// collection, not from the order of these field declarations. Rows therefore need to
        /// arrive sorted by the grouping values, or a level breaks into several fragments.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        /// <summary>
        /// Header and data text boxes for each level are reached through these field names.
        /// Renaming one means renaming every use of it, since the field is the only handle the
        /// class keeps on the control.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        /// <summary>
        /// A Label shows the text set on it. The TextBox fields can bind a DataField and compute
        /// summaries through SummaryType, SummaryRunning and SummaryGroup, which is how per-group
        /// amounts are produced in ActiveReports.
        /// </summary>
        private DataDynamics.ActiveReports.Label lblTotalDocumento;
        /// <summary>
        /// groupEtiquetas is a header and groupFooterGeneral is a footer. Which footer closes which
        /// header is decided by their positions in the Sections collection, not by these names.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
        /// <summary>
        /// The ReportHeader prints once before any group or detail content and the ReportFooter
        /// once after the last row, so summaries placed in the footer cover every row the report
        /// reads.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        /// <summary>
        /// Amount fields whose names end in Enc, or carry IVA, IEPS, ImpLocal, ISRRet and IVARet,
        /// are kept as separate controls. A running or group summary on any of them resets only at
        /// the group named in its SummaryGroup, so moving one to another section needs that setting
        /// changed with it.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
        private DataDynamics.ActiveReports.TextBox txtTotalEnc;
        private DataDynamics.ActiveReports.TextBox txtIVA;
        private DataDynamics.ActiveReports.TextBox txtIEPS;
        private DataDynamics.ActiveReports.TextBox txtImpLocal;
        private DataDynamics.ActiveReports.TextBox txtISRRet;
        private DataDynamics.ActiveReports.TextBox txtIVARet;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox lblIva;
        private DataDynamics.ActiveReports.TextBox lblTotal;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        /// <summary>
        /// Labels and text boxes numbered only by index carry no meaning in their names. Find a
        /// control's section and binding through its position in the layout before changing it.
        /// </summary>
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label4;
        /// <summary>
        /// Four TextBox fields end in Gen, Emp, Suc and Doc, matching the general, empresa,
        /// sucursal and documento section names. A summary in one of them is scoped by its
        /// SummaryGroup, so the same expression gives a different figure at each level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.Label label8;
        /// <summary>
        /// The footer declared right after groupGeneral is named groupFooter1, while
        /// groupFooterGeneral sits with groupEtiquetas above. Do not infer pairs from names here;
        /// check the Sections order.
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
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox63;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox textBox66;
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
        private DataDynamics.ActiveReports.TextBox textBox79;
        /// <summary>
        /// Proveedor header and footer form another grouping level. Its place among the other
        /// levels follows the Sections order and the sort order of the incoming rows.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox textBox91;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox90;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox textBox88;
        private DataDynamics.ActiveReports.TextBox textBox86;
        private DataDynamics.ActiveReports.TextBox textBox94;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox textBox85;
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
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox99;
        private DataDynamics.ActiveReports.TextBox textBox100;
        private DataDynamics.ActiveReports.TextBox textBox106;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.TextBox textBox104;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox101;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox102;
        private DataDynamics.ActiveReports.TextBox textBox103;
        private DataDynamics.ActiveReports.TextBox textBox110;
        private DataDynamics.ActiveReports.TextBox textBox111;
        /// <summary>
        /// CrediContado header and footer, with txtCrediContado, split rows by the value bound to
        /// that group. Rows with the same value that are not next to each other start separate
        /// groups.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCrediContado;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado;
        private DataDynamics.ActiveReports.Label label16;
        private DataDynamics.ActiveReports.TextBox txtCrediContado;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox112;
        private DataDynamics.ActiveReports.TextBox textBox113;
        private DataDynamics.ActiveReports.TextBox textBox114;
        private DataDynamics.ActiveReports.TextBox textBox115;
        private DataDynamics.ActiveReports.TextBox textBox116;
        private DataDynamics.ActiveReports.TextBox textBox117;
        private DataDynamics.ActiveReports.TextBox textBox118;
        private DataDynamics.ActiveReports.TextBox textBox119;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox120;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox textBox122;
        private DataDynamics.ActiveReports.Label label14;
        private DataDynamics.ActiveReports.TextBox textBox123;
        private DataDynamics.ActiveReports.TextBox textBox124;
        private DataDynamics.ActiveReports.Label label15;
        /// <summary>
        /// Comprador level header and footer. Totals in this footer reset each time the header's
        /// grouping value changes.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderComprador;
        private DataDynamics.ActiveReports.GroupFooter groupFooterComprador;
        private DataDynamics.ActiveReports.TextBox textBox126;
        private DataDynamics.ActiveReports.TextBox textBox127;
        private DataDynamics.ActiveReports.TextBox textBox128;
        private DataDynamics.ActiveReports.TextBox textBox129;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox textBox131;
        private DataDynamics.ActiveReports.TextBox textBox132;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox textBox134;
        private DataDynamics.ActiveReports.TextBox textBox135;
        private DataDynamics.ActiveReports.TextBox textBox136;
        private DataDynamics.ActiveReports.TextBox textBox137;
        private DataDynamics.ActiveReports.TextBox textBox138;
        private DataDynamics.ActiveReports.TextBox textBox139;
        private DataDynamics.ActiveReports.TextBox textBox140;
        private DataDynamics.ActiveReports.TextBox textBox141;
        private DataDynamics.ActiveReports.TextBox textBox142;
        private DataDynamics.ActiveReports.Label label13;
        private DataDynamics.ActiveReports.Label label19;
        private DataDynamics.ActiveReports.TextBox textBox143;
        private DataDynamics.ActiveReports.TextBox textBox144;
        private DataDynamics.ActiveReports.TextBox textBox145;
        private DataDynamics.ActiveReports.Label label20;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.TextBox textBox147;
        /// <summary>
        /// lblCpra and txtCpra are both TextBox controls despite the lbl prefix, so either one can
        /// bind a DataField.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblCpra;
        private DataDynamics.ActiveReports.TextBox txtCpra;
        /// <summary>
        /// Cuenta level header, declared apart from its footer groupFooterCuenta further down.
        /// Declaration position has no effect on where the section prints.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.TextBox textBox125;
        private DataDynamics.ActiveReports.TextBox textBox148;
        private DataDynamics.ActiveReports.TextBox textBox149;
        private DataDynamics.ActiveReports.TextBox textBox150;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.TextBox textBox151;
        private DataDynamics.ActiveReports.TextBox textBox152;
        private DataDynamics.ActiveReports.TextBox textBox153;
        private DataDynamics.ActiveReports.TextBox textBox154;
        private DataDynamics.ActiveReports.TextBox textBox155;
        private DataDynamics.ActiveReports.TextBox textBox156;
        private DataDynamics.ActiveReports.TextBox textBox157;
        private DataDynamics.ActiveReports.TextBox textBox158;
        private DataDynamics.ActiveReports.TextBox textBox159;
        private DataDynamics.ActiveReports.TextBox textBox160;
        private DataDynamics.ActiveReports.TextBox textBox161;
        private DataDynamics.ActiveReports.TextBox textBox162;
        private DataDynamics.ActiveReports.TextBox textBox163;
        private DataDynamics.ActiveReports.Label label21;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox164;
        private DataDynamics.ActiveReports.TextBox textBox165;
        private DataDynamics.ActiveReports.TextBox textBox166;
        private DataDynamics.ActiveReports.TextBox textBox167;
        private DataDynamics.ActiveReports.TextBox textBox168;
        private DataDynamics.ActiveReports.TextBox textBox170;
        private DataDynamics.ActiveReports.TextBox textBox177;
        private DataDynamics.ActiveReports.TextBox textBox176;
        private DataDynamics.ActiveReports.TextBox textBox171;
        private DataDynamics.ActiveReports.TextBox textBox169;
        private DataDynamics.ActiveReports.TextBox textBox178;
        private DataDynamics.ActiveReports.TextBox textBox172;
        private DataDynamics.ActiveReports.TextBox textBox174;
        private DataDynamics.ActiveReports.TextBox textBox175;
        private DataDynamics.ActiveReports.TextBox textBox173;
        private DataDynamics.ActiveReports.TextBox textBox185;
        private DataDynamics.ActiveReports.Label label30;
        private DataDynamics.ActiveReports.TextBox textBox184;
        private DataDynamics.ActiveReports.Label label29;
        private DataDynamics.ActiveReports.TextBox textBox187;
        private DataDynamics.ActiveReports.Label label32;
        private DataDynamics.ActiveReports.TextBox textBox186;
        private DataDynamics.ActiveReports.Label label31;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox180;
        private DataDynamics.ActiveReports.TextBox textBox182;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.TextBox textBox183;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.TextBox textBox181;
        private DataDynamics.ActiveReports.Label label26;
        /// <summary>
        /// Vehiculo level header and footer. As with every group level here, summaries in the
        /// footer depend on the header's grouping field and on rows arriving sorted by it.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupVehiculo;
        private DataDynamics.ActiveReports.TextBox textBox188;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox textBox190;
        private DataDynamics.ActiveReports.TextBox textBox191;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVehiculo;
        private DataDynamics.ActiveReports.TextBox textBox192;
        private DataDynamics.ActiveReports.TextBox textBox193;
        private DataDynamics.ActiveReports.TextBox textBox194;
        private DataDynamics.ActiveReports.TextBox textBox195;
        private DataDynamics.ActiveReports.TextBox textBox196;
        private DataDynamics.ActiveReports.TextBox textBox197;
        private DataDynamics.ActiveReports.TextBox textBox198;
        private DataDynamics.ActiveReports.TextBox textBox199;
        private DataDynamics.ActiveReports.Label label33;
        private DataDynamics.ActiveReports.Label label34;
        private DataDynamics.ActiveReports.TextBox textBox200;
        private DataDynamics.ActiveReports.TextBox textBox201;
        private DataDynamics.ActiveReports.TextBox textBox202;
        private DataDynamics.ActiveReports.TextBox textBox203;
        private DataDynamics.ActiveReports.TextBox textBox204;
        private DataDynamics.ActiveReports.Label label35;
        /// <summary>
        /// NHibernate ISession used as the report's link to the database. An ISession is a single
        /// unit of work meant for one thread at a time, so one report instance should not be
        /// rendered from several threads while it holds this session.
        /// </summary>
        private NHibernate.ISession db;

        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer. In the false case only unmanaged resources may be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing branch holds no statements, so the two paths behave the same and only
            // the base report's cleanup runs.
            if (disposing)
            {
            }
            // Passing the call on lets ActiveReport release its own sections, controls and
            // rendered document. Leaving this line out would skip that cleanup in both the
            // explicit and the finalizer path.
            base.Dispose(disposing);
        }
    }
}
