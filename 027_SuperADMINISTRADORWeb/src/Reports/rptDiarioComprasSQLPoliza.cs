/*
 * Declares the section and control fields of an ActiveReports report and its Dispose override. It
 * holds one detail section, a report header and footer, ten GroupHeader and ten GroupFooter
 * fields, the Label and TextBox controls placed in them, and an NHibernate session field. Every
 * member is private, so only code inside this class, including any other partial declaration of
 * it, can reach them. At run time the ActiveReport base class drives printing: report header
 * first, then group headers, detail rows and group footers as records are read, and the report
 * footer last. The only behavior defined here is Dispose, which hands all cleanup to the base
 * class.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;



namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioComprasSQLPoliza : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// The detail section is printed once per data record, so any control placed in it repeats
        /// for every row read from the data source.
        /// </summary>
        private Detail detail;
        /// <summary>
        /// A GroupHeader starts a new group whenever the value of its DataField changes between
        /// consecutive records, so the data must arrive sorted by every grouping value or the same
        /// group will print more than once; each GroupFooter prints when its group ends, which
        /// makes footers the place for per-group subtotals.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupDocumento;
        private GroupFooter groupFooterDocumento;
        /// <summary>
        /// In ActiveReports a TextBox shows a bound field value, or a summary when its summary
        /// properties are set, while a Label shows fixed text; the same field can therefore appear
        /// in several sections with a different scope in each.
        /// </summary>
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private TextBox txtHeaderSucursal;
        private TextBox txtSucursal;
        private TextBox txtSerie;
        /// <summary>
        /// Labels like this one carry fixed captions and are not bound to data.
        /// </summary>
        private Label lblTotalDocumento;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterGeneral;
        /// <summary>
        /// The ReportHeader prints once before the first record and the ReportFooter once after the
        /// last, unlike the group sections, which repeat for each group.
        /// </summary>
        private ReportHeader reportHeaderReport;
        private ReportFooter reportFooterGeneral;
        private Label label5;
        private TextBox textBox16;
        private TextBox txtNumeroDocumento;
        private TextBox txtSerieFolioEst;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox txtClienteClave;
        private TextBox txtClienteNombre;
        private TextBox txtSubtotalEnc;
        private TextBox txtTotalEnc;
        private TextBox txtIVA;
        private TextBox txtIEPS;
        private TextBox txtImpLocal;
        private TextBox txtISRRet;
        private TextBox txtIVARet;
        private TextBox textBox21;
        private TextBox lblClienteClave;
        private TextBox lblClienteNombre;
        private TextBox textBox22;
        private TextBox lblSubtotal;
        private TextBox lblIva;
        private TextBox lblTotal;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox41;
        private TextBox textBox8;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox39;
        private Label label1;
        private Label label2;
        private TextBox textBox40;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox10;
        private TextBox textBox45;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox51;
        private TextBox textBox52;
        private Label label7;
        private Label label6;
        private Label label4;
        /// <summary>
        /// These four TextBoxes are separate controls, so a value computed in one is not shared
        /// with the others; each one takes its scope from the section it sits in.
        /// </summary>
        private TextBox txtRegistrosGen;
        private TextBox txtRegistrosEmp;
        private TextBox txtRegistrosSuc;
        private TextBox txtRegistrosDoc;
        private Label label8;
        /// <summary>
        /// This header and groupFooter1 are declared side by side, but the names alone do not link
        /// them; which footer closes which header depends on how the sections are arranged in the
        /// report.
        /// </summary>
        private GroupHeader groupGeneral;
        private GroupFooter groupFooter1;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox lblDocumento;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label12;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox textBox56;
        private TextBox textBox57;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        private TextBox textBox58;
        private TextBox textBox59;
        private TextBox textBox60;
        private TextBox textBox61;
        private TextBox textBox67;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox71;
        private TextBox textBox72;
        private TextBox textBox73;
        private TextBox textBox74;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        /// <summary>
        /// This is the only non-layout state in the class, and it is private, so only code inside
        /// this class can use it. An NHibernate ISession is a single-threaded unit of work, so one
        /// report instance should not be rendered on several threads while it holds a session.
        /// </summary>
        private NHibernate.ISession db;
        /// <summary>
        /// Like the other group pairs, this header breaks on its own DataField; nesting it inside
        /// or outside the other groups changes which records its footer totals cover.
        /// </summary>
        private GroupHeader groupProveedor;
        private GroupFooter groupFooterProveedor;
        private TextBox textBox91;
        private TextBox textBox97;
        private TextBox textBox90;
        private TextBox textBox96;
        private TextBox textBox89;
        private TextBox textBox95;
        private TextBox textBox88;
        private TextBox textBox86;
        private TextBox textBox94;
        private TextBox textBox93;
        private TextBox textBox87;
        private TextBox textBox85;
        private TextBox textBox92;
        private Label label18;
        private TextBox textBox83;
        private TextBox textBox84;
        private TextBox textBox82;
        private TextBox textBox53;
        private TextBox textBox80;
        private TextBox textBox81;
        private TextBox textBox98;
        private Label label17;
        private TextBox textBox46;
        private TextBox textBox99;
        private TextBox textBox100;
        private TextBox textBox106;
        private TextBox textBox107;
        private TextBox textBox104;
        private TextBox textBox105;
        private TextBox textBox101;
        private TextBox textBox108;
        private TextBox textBox109;
        private TextBox textBox102;
        private TextBox textBox103;
        private TextBox textBox110;
        private TextBox textBox111;
        /// <summary>
        /// This group header and footer pair adds one more level of grouping, with its own header
        /// and footer output.
        /// </summary>
        private GroupHeader groupCrediContado;
        private GroupFooter groupFooterCrediContado;
        private Label label16;
        private TextBox txtCrediContado;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox112;
        private TextBox textBox113;
        private TextBox textBox114;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox117;
        private TextBox textBox118;
        private TextBox textBox119;
        private Label label3;
        private TextBox textBox120;
        private TextBox textBox121;
        private TextBox textBox122;
        private Label label14;
        private TextBox textBox123;
        private TextBox textBox124;
        private Label label15;
        /// <summary>
        /// The header and footer names for this group follow a different pattern from the other
        /// pairs, which is why they do not read as groupX and groupFooterX.
        /// </summary>
        private GroupHeader groupHeaderComprador;
        private GroupFooter groupFooterComprador;
        private TextBox textBox126;
        private TextBox textBox127;
        private TextBox textBox128;
        private TextBox textBox129;
        private TextBox textBox130;
        private TextBox textBox131;
        private TextBox textBox132;
        private TextBox textBox133;
        private TextBox textBox134;
        private TextBox textBox135;
        private TextBox textBox136;
        private TextBox textBox137;
        private TextBox textBox138;
        private TextBox textBox139;
        private TextBox textBox140;
        private TextBox textBox141;
        private TextBox textBox142;
        private Label label13;
        private Label label19;
        private TextBox textBox143;
        private TextBox textBox144;
        private TextBox textBox145;
        private Label label20;
        private TextBox textBox146;
        private TextBox textBox147;
        private TextBox lblCpra;
        private TextBox txtCpra;
        /// <summary>
        /// This group pair can hold its own subtotal controls, which are evaluated separately from
        /// those in the other footers.
        /// </summary>
        private GroupHeader groupCuenta;
        private TextBox textBox125;
        private TextBox textBox148;
        private TextBox textBox149;
        private TextBox textBox150;
        private GroupFooter groupFooterCuenta;
        private TextBox textBox151;
        private TextBox textBox152;
        private TextBox textBox153;
        private TextBox textBox154;
        private TextBox textBox155;
        private TextBox textBox156;
        private TextBox textBox157;
        private TextBox textBox158;
        private TextBox textBox159;
        private TextBox textBox160;
        private TextBox textBox161;
        private TextBox textBox162;
        private TextBox textBox163;
        private Label label21;
        private Label label22;
        private Label label23;
        private TextBox textBox164;
        private TextBox textBox165;
        private TextBox textBox166;
        private TextBox textBox167;
        private TextBox textBox168;
        private TextBox textBox170;
        private TextBox textBox177;
        private TextBox textBox176;
        private TextBox textBox171;
        private TextBox textBox169;
        private TextBox textBox178;
        private TextBox textBox172;
        private TextBox textBox174;
        private TextBox textBox175;
        private TextBox textBox173;
        private TextBox textBox185;
        private Label label30;
        private TextBox textBox184;
        private Label label29;
        private TextBox textBox187;
        private Label label32;
        private TextBox textBox186;
        private Label label31;
        private Label label25;
        private TextBox textBox180;
        private TextBox textBox182;
        private Label label27;
        private TextBox textBox183;
        private Label label28;
        private TextBox textBox181;
        private Label label26;
        /// <summary>
        /// The last group pair declared; its place among the other groups in the report decides
        /// where its header and footer print.
        /// </summary>
        private GroupHeader groupVehiculo;
        private TextBox textBox188;
        private TextBox textBox189;
        private TextBox textBox190;
        private TextBox textBox191;
        private GroupFooter groupFooterVehiculo;
        private TextBox textBox192;
        private TextBox textBox193;
        private TextBox textBox194;
        private TextBox textBox195;
        private TextBox textBox196;
        private TextBox textBox197;
        private TextBox textBox198;
        private TextBox textBox199;
        private Label label33;
        private Label label34;
        private TextBox textBox200;
        private TextBox textBox201;
        private TextBox textBox202;
        private TextBox textBox203;
        private TextBox textBox204;
        private Label label35;


        /// <summary>
        /// Overrides the standard disposal pattern: disposing is true when called through Dispose()
        /// and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This branch is where managed resources owned by the report would be released; it
            // releases none, so the only cleanup is whatever base.Dispose does.
            if (disposing)
            {
            }
            // Called outside the if so the base class runs its cleanup on both the explicit and
            // finalizer paths; leaving it out would skip the ActiveReport base's own disposal.
            base.Dispose(disposing);
        }
    }
}
