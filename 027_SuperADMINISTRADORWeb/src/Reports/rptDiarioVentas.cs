/*
 * Declares an ActiveReports report: a class derived from ActiveReport whose fields hold its
 * sections and the controls placed in them. The sections are one Detail section, a report header
 * and footer, and many GroupHeader/GroupFooter pairs. At run time the ActiveReports engine walks
 * the bound records and prints a group's header before the first record of each run of equal group
 * values. It then prints the Detail section once per record and the matching footer after the run
 * ends; the report header and footer bracket the whole output. Construction consists only of the
 * InitializeComponent call, and the class also keeps an NHibernate ISession field.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentas.
    /// </summary>
    public partial class rptDiarioVentas : ActiveReport
    {
        /// <summary>
        /// The Detail section is printed once for every record the report reads, so controls that
        /// must appear per row belong here rather than in a group section. None of these fields has
        /// an initializer, so each holds null until something assigns it.
        /// </summary>
        private Detail detail;
        /// <summary>
        /// Company-level group pair. Declaration order of these section fields has no effect on how
        /// groups nest or print; C# field order only matters for initializers, and there are none
        /// here. Change nesting where the sections are arranged on the report, not by reordering
        /// fields.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        /// <summary>
        /// Branch-level group pair. In ActiveReports a header and footer bracket the same run of
        /// records, so a control placed in either one sees the values of the current group.
        /// </summary>
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        /// <summary>
        /// Document-level group pair. Its footer is where the Doc-suffixed lines declared further
        /// down are most likely to sit, but the code here does not place them.
        /// </summary>
        private GroupHeader groupDocumento;
        private GroupFooter groupFooterDocumento;
        /// <summary>
        /// The Header-prefixed and plain company and branch text boxes come in pairs. A TextBox can
        /// be bound to a data field or hold fixed text, so the prefix alone does not show which
        /// role each one plays.
        /// </summary>
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private TextBox txtHeaderSucursal;
        private TextBox txtSucursal;
        private TextBox txtSerie;
        /// <summary>
        /// A Label shows only fixed text and cannot be bound to a data field, unlike the TextBox
        /// controls around it.
        /// </summary>
        private Label lblTotalDocumento;
        /// <summary>
        /// A header section with no matching footer field of the same stem. A header can exist
        /// without a visible footer in ActiveReports, so nothing here requires a pair.
        /// </summary>
        private GroupHeader groupEtiquetas;
        private TextBox textBox14;
        private TextBox textBox15;
        private Line line7;
        /// <summary>
        /// groupFooterGeneral and groupGeneral share a stem, while groupFooter1 declared below does
        /// not. Going by stems alone, pairing stays ambiguous and must be read from the section
        /// layout.
        /// </summary>
        private GroupFooter groupFooterGeneral;
        private Label label5;
        private TextBox textBox16;
        /// <summary>
        /// The document-level text boxes below cover identifiers, customer key and name, subtotal,
        /// total and several tax amounts. Each is a separate control, so adding a new tax column
        /// means adding a new field and control rather than extending an existing one.
        /// </summary>
        private TextBox txtNumeroDocumento;
        private TextBox txtSerieFolioEst;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox txtClienteClave;
        private TextBox txtClienteNombre;
        private TextBox txtSubtotalEnc;
        private TextBox txtTotalEnc;
        /// <summary>
        /// Tax text boxes by name: IVA, IEPS, local tax, ISR withheld and IVA withheld. The same
        /// five stems recur in the Line fields further down.
        /// </summary>
        private TextBox txtIVA;
        private TextBox txtIEPS;
        private TextBox txtImpLocal;
        private TextBox txtISRRet;
        private TextBox txtIVARet;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox21;
        /// <summary>
        /// Several lbl-prefixed fields, including these, are declared as TextBox, not Label. Rely
        /// on the declared type, not the prefix, when changing how they bind or format.
        /// </summary>
        private TextBox lblClienteClave;
        private TextBox lblClienteNombre;
        private TextBox textBox22;
        private TextBox lblSubtotal;
        private TextBox lblIva;
        private TextBox lblTotal;
        /// <summary>
        /// Generically numbered text boxes carry no role in their names. Their numbers also do not
        /// follow declaration order, so look them up by name rather than by position.
        /// </summary>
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
        /// <summary>
        /// Four Registros text boxes with suffixes Gen, Emp, Suc and Doc. The suffixes line up with
        /// the General, Empresa, Sucursal and Documento section names.
        /// </summary>
        private TextBox txtRegistrosGen;
        private TextBox txtRegistrosEmp;
        private TextBox txtRegistrosSuc;
        private TextBox txtRegistrosDoc;
        private Label label8;
        /// <summary>
        /// groupGeneral is a header, while the footer declared next is named groupFooter1. The
        /// numeric names in this class do not follow header and footer pairs one to one.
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
        /// Customer-level group pair; its footer field groupFooterCliente is declared a few lines
        /// below rather than next to it.
        /// </summary>
        private GroupHeader groupCliente;
        private TextBox textBox46;
        private TextBox textBox53;
        private TextBox textBox80;
        private TextBox textBox81;
        private GroupFooter groupFooterCliente;
        private Label label16;
        private TextBox textBox82;
        private TextBox textBox83;
        private TextBox textBox84;
        private TextBox textBox85;
        private TextBox textBox86;
        private TextBox textBox87;
        private TextBox textBox88;
        private TextBox textBox89;
        private TextBox textBox90;
        private TextBox textBox91;
        private Label label17;
        private TextBox textBox92;
        private Label label18;
        private TextBox textBox93;
        private TextBox textBox94;
        private TextBox textBox95;
        private TextBox textBox96;
        private TextBox textBox97;
        /// <summary>
        /// Seven Line controls carry the Doc suffix and seven carry the Cli suffix, with the same
        /// stems in each set: Sub, Tot, Ieps, Iva, Imp, Isr and IvaRet. A column added to one set
        /// has a same-named counterpart expected in the other.
        /// </summary>
        private Line linSubDoc;
        private Line linTotDoc;
        private Line linIepsDoc;
        private Line linIvaDoc;
        private Line linImpDoc;
        private Line linIsrDoc;
        private Line linIvaRetDoc;
        /// <summary>
        /// Cli counterparts of the Doc lines above; they are declared in a different order (Tot
        /// last), which does not matter for the fields themselves.
        /// </summary>
        private Line linSubCli;
        private Line linIepsCli;
        private Line linIvaCli;
        private Line linImpCli;
        private Line linIsrCli;
        private Line linIvaRetCli;
        private Line linTotCli;
        /// <summary>
        /// txtVta and txtNVta are paired with lblVta and lblNVta. As with the other lbl fields, the
        /// latter two are TextBox controls, not Label controls.
        /// </summary>
        private TextBox txtVta;
        private TextBox txtNVta;
        private TextBox lblVta;
        private TextBox lblNVta;
        /// <summary>
        /// A ReportHeader prints once before any group or detail output, and a ReportFooter once
        /// after all of it. Anything needing the full record set, such as grand totals, fits the
        /// footer.
        /// </summary>
        private ReportHeader reportHeaderReport;
        private ReportFooter reportFooterGeneral;
        /// <summary>
        /// Label and TextBox pair for FolioFalt; only the TextBox can be bound to data.
        /// </summary>
        private Label lblFolioFalt;
        private TextBox txtFolioFalt;
        private TextBox textBox311;
        private TextBox textBox312;
        private Label label63;
        private TextBox textBox313;
        private TextBox textBox314;
        private Label label64;
        private TextBox textBox315;
        private TextBox textBox317;
        private TextBox textBox318;
        private TextBox textBox319;
        private TextBox textBox321;
        private TextBox textBox322;
        private TextBox textBox323;
        private TextBox textBox325;
        private TextBox textBox326;
        private Label label65;
        private Label label66;
        private TextBox textBox329;
        private TextBox textBox330;
        private TextBox textBox331;
        /// <summary>
        /// A SubReport control embeds another ActiveReport, assigned through its Report property,
        /// inside whichever section holds the control. Three have descriptive names (Periodo,
        /// Acumulado, TotalPeriodo) and three are numbered.
        /// </summary>
        private SubReport subRptPeriodo;
        private SubReport subRptAcumulado;
        private SubReport subRptTotalPeriodo;
        private SubReport subReport1;
        private SubReport subReport2;
        private SubReport subReport3;
        private TextBox textBox98;
        private TextBox textBox99;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox104;
        private TextBox textBox103;
        private TextBox textBox105;
        private TextBox textBox100;
        private TextBox textBox106;
        private TextBox textBox107;
        private TextBox textBox108;
        private TextBox textBox109;
        private TextBox textBox110;
        private TextBox textBox111;
        private TextBox textBox112;
        private TextBox textBox113;
        private TextBox textBox114;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox117;
        private TextBox textBox118;
        /// <summary>
        /// CrediContado group pair; like the others, its place in the nesting comes from the
        /// report's section layout, not from this declaration.
        /// </summary>
        private GroupHeader groupCrediContado;
        private TextBox txtCrediContado;
        private GroupFooter groupFooterCrediContado;
        /// <summary>
        /// Vendedor and Trabajador group pairs, declared back to back.
        /// </summary>
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        private GroupHeader groupTrabajador;
        private GroupFooter groupFooterTrabajador;
        private TextBox textBox119;
        private TextBox textBox120;
        private TextBox textBox129;
        private TextBox textBox130;
        private TextBox textBox121;
        private TextBox textBox122;
        private TextBox textBox127;
        private TextBox textBox128;
        /// <summary>
        /// UsuarioElabora group pair; its footer field is declared after the four text boxes that
        /// follow.
        /// </summary>
        private GroupHeader groupUsuarioElabora;
        private TextBox textBox123;
        private TextBox textBox124;
        private TextBox textBox125;
        private TextBox textBox126;
        private GroupFooter groupFooterUsuarioElabora;
        private Label label3;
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
        private Label label4;
        private TextBox textBox141;
        private Label label13;
        private TextBox textBox142;
        private TextBox textBox143;
        private TextBox textBox144;
        private TextBox textBox145;
        private TextBox textBox146;
        private Label label23;
        private TextBox textBox179;
        private TextBox textBox180;
        private TextBox textBox181;
        private Label label24;
        private TextBox textBox189;
        private Label label25;
        private Label label20;
        private TextBox textBox163;
        private TextBox textBox164;
        private TextBox textBox165;
        private Label label21;
        private TextBox textBox173;
        private Label label22;
        private Label label14;
        private TextBox textBox147;
        private TextBox textBox148;
        private TextBox textBox149;
        private Label label15;
        private TextBox textBox157;
        private Label label19;
        private TextBox textBox195;
        private TextBox textBox196;
        private TextBox textBox203;
        private TextBox textBox204;
        private TextBox textBox205;
        private TextBox textBox206;
        private TextBox textBox207;
        private TextBox textBox208;
        private Label label26;
        private Label label27;
        private TextBox textBox209;
        private TextBox textBox210;
        private TextBox textBox211;
        private TextBox textBox212;
        private TextBox textBox213;
        private TextBox textBox214;
        private Label label28;
        private Label label29;
        private TextBox textBox215;
        private TextBox textBox216;
        private TextBox textBox217;
        private TextBox textBox218;
        private TextBox textBox219;
        private TextBox textBox220;
        private Label label30;
        private Label label31;
        private TextBox textBox221;
        private TextBox textBox222;
        private TextBox textBox223;
        private TextBox textBox224;
        private TextBox textBox225;
        private TextBox textBox226;
        private Label label32;
        private Label label33;
        private TextBox textBox227;
        private TextBox textBox228;
        private TextBox textBox229;
        private TextBox textBox230;
        private TextBox textBox231;
        private TextBox textBox232;
        private Label label34;
        private Label label35;
        private TextBox textBox233;
        private TextBox textBox234;
        private TextBox textBox235;
        private TextBox textBox236;
        private TextBox textBox237;
        private TextBox textBox238;
        private Label label36;
        private Label label37;
        private TextBox textBox239;
        private TextBox textBox240;
        private TextBox textBox241;
        private TextBox textBox242;
        private TextBox textBox243;
        private TextBox textBox244;
        private TextBox textBox245;
        private TextBox textBox246;
        private TextBox textBox247;
        private Label label38;
        private TextBox textBox248;
        private TextBox textBox249;
        private TextBox textBox250;
        private Label label39;
        private Label label40;
        private Label label41;
        private TextBox textBox251;
        private TextBox textBox252;
        private TextBox textBox253;
        private Label label42;
        /// <summary>
        /// Two generically named group pairs. The header and footer numbers are offset (header 1
        /// with footer 2, header 2 with footer 3), so the numbers give no reliable pairing.
        /// </summary>
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter2;
        private GroupHeader groupHeader2;
        private GroupFooter groupFooter3;
        /// <summary>
        /// GrupoFamiliaCliente group pair, with its own header text boxes and footer below.
        /// </summary>
        private GroupHeader groupGrupoFamiliaCliente;
        private TextBox textBox254;
        private TextBox textBox255;
        private TextBox textBox256;
        private TextBox textBox257;
        private GroupFooter groupFooterGrupoFamiliaCliente;
        private Label label43;
        private TextBox textBox258;
        private TextBox textBox259;
        private TextBox textBox260;
        private TextBox textBox268;
        private Label label44;
        private TextBox textBox269;
        private TextBox textBox270;
        private TextBox textBox271;
        private TextBox textBox272;
        private TextBox textBox273;
        private TextBox textBox274;
        private TextBox textBox261;
        private TextBox textBox262;
        private TextBox textBox263;
        private TextBox textBox264;
        private TextBox textBox265;
        private TextBox textBox266;
        private TextBox textBox267;
        private TextBox textBox275;
        private TextBox textBox277;
        private TextBox textBox276;
        private TextBox textBox278;
        private Label label45;
        private TextBox textBox279;
        private TextBox textBox280;
        private TextBox textBox281;
        private TextBox textBox298;
        private TextBox textBox299;
        private TextBox textBox300;
        private TextBox textBox301;
        private TextBox textBox302;
        private TextBox textBox303;
        private TextBox textBox304;
        /// <summary>
        /// GrupoTipoFamiliaCliente group pair. Its name extends the GrupoFamiliaCliente pair above,
        /// but nothing in these fields ties the two together.
        /// </summary>
        private GroupHeader groupGrupoTipoFamiliaCliente;
        private TextBox textBox305;
        private TextBox textBox306;
        private TextBox textBox307;
        private TextBox textBox308;
        private GroupFooter groupFooterGrupoTipoFamiliaCliente;
        private Label label46;
        private TextBox textBox282;
        private TextBox textBox283;
        private TextBox textBox284;
        private TextBox textBox285;
        private TextBox textBox286;
        private TextBox textBox287;
        private TextBox textBox288;
        private TextBox textBox289;
        private TextBox textBox290;
        private TextBox textBox291;
        private TextBox textBox292;
        private Label label47;
        private TextBox textBox293;
        private TextBox textBox294;
        private TextBox textBox295;
        private TextBox textBox296;
        private TextBox textBox297;
        private TextBox textBox309;
        private TextBox textBox310;
        private TextBox textBox316;
        private TextBox textBox320;
        private TextBox textBox324;
        private TextBox textBox327;
        private TextBox textBox328;
        private TextBox textBox332;
        private TextBox textBox333;
        private TextBox textBox334;
        private TextBox textBox335;
        private TextBox textBox336;
        private TextBox textBox337;
        private TextBox textBox338;
        private TextBox textBox339;
        private TextBox textBox340;
        private TextBox textBox341;
        private TextBox textBox342;
        private TextBox textBox343;
        private TextBox textBox344;
        private TextBox textBox345;
        private Label label48;
        private Label label49;
        private Label label50;
        /// <summary>
        /// CuentaVenta group pair; its header and footer fields are declared consecutively, before
        /// their controls.
        /// </summary>
        private GroupHeader groupCuentaVenta;
        private GroupFooter groupFooterCuentaVenta;
        private TextBox textBox364;
        private TextBox textBox365;
        private TextBox textBox366;
        private TextBox textBox367;
        private Label label51;
        private TextBox textBox346;
        private TextBox textBox347;
        private TextBox textBox348;
        private TextBox textBox349;
        private TextBox textBox350;
        private TextBox textBox351;
        private TextBox textBox352;
        private TextBox textBox353;
        private TextBox textBox354;
        private TextBox textBox355;
        private Label label52;
        private TextBox textBox356;
        private Label label53;
        private TextBox textBox357;
        private TextBox textBox358;
        private TextBox textBox359;
        private TextBox textBox360;
        private TextBox textBox361;
        private TextBox textBox362;
        private TextBox textBox363;
        private TextBox textBox369;
        private TextBox textBox368;
        private Label label54;
        private Label label55;
        private TextBox textBox370;
        private TextBox textBox371;
        private TextBox textBox372;
        private TextBox textBox373;
        private TextBox textBox374;
        private TextBox textBox375;
        private TextBox textBox376;
        private TextBox textBox377;
        private TextBox textBox378;
        private TextBox textBox379;
        private TextBox textBox380;
        private TextBox textBox381;
        private TextBox textBox382;
        private TextBox textBox383;
        private TextBox textBox384;
        private TextBox textBox385;
        private TextBox textBox386;
        private TextBox textBox387;
        private TextBox textBox390;
        private TextBox textBox391;
        private TextBox textBox388;
        private TextBox textBox389;
        private TextBox textBox392;
        private TextBox textBox393;
        private TextBox textBox394;
        private TextBox textBox395;
        private TextBox textBox396;
        private TextBox textBox401;
        /// <summary>
        /// These four text boxes come last although their numbers are low. Numbering here reflects
        /// nothing about layout or order of printing.
        /// </summary>
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;

        /// <summary>
        /// NHibernate session field with no access modifier, so it is private. It has no
        /// initializer, so it is null until assigned, and code that queries through it needs an
        /// open session in place first.
        /// </summary>
        ISession db;
        /// <summary>
        /// The parameterless constructor only runs InitializeComponent. Anything else a caller
        /// needs, such as a data source or the session field, has to be supplied after
        /// construction.
        /// </summary>
        public rptDiarioVentas()
        {
            // Runs before anything else in the constructor. Any added constructor logic that reads
            // the section or control fields belongs after this call, because until something
            // assigns them they hold null.
            InitializeComponent();
        }
    }
}
