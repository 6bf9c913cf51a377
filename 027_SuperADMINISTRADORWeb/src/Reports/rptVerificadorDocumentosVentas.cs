/*
 * Declares the layout of an ActiveReports report: report, page and group header/footer sections,
 * one detail band, and the TextBox controls placed in them. It also holds an NHibernate session,
 * so the same object that lays out the report can run the queries that feed it. At run time
 * ActiveReports prints the report header once. For each data row it prints the detail band. A
 * group header opens whenever the value that group is bound to changes, and its matching footer
 * closes that group. Most group footers reuse one block of boxes, told apart by a level tag in the
 * name (Suc, Emp, Fec, Cli, Ven, Art, Doc, Tra, Pag, Usu, Gen): captions and values for IVA, IEPS,
 * ISRRet, IVARet, Exento, Tasa0, Gravado, IEPSesp, DescGlobal and TotalGlobal, plus record,
 * voucher and quantity counts.
 */
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentas : ActiveReport
	{
        /// <summary>
        /// Holds the report's parameters as plain strings, so any conversion to dates or numbers
        /// happens wherever they are read. A value that fails to parse has to be handled at that
        /// point, not here.
        /// </summary>
        /// <summary>
        /// NHibernate ISession used by this report. A session is not thread-safe, so one report
        /// instance and its session should not be shared across threads or concurrent requests.
        /// </summary>
        private ISession db;

        #region ActiveReports Designer generated code
        /// <summary>
        /// ActiveReports prints the page header at the top of every page and the page footer at the
        /// bottom. Anything placed in these two sections repeats on each page, unlike the report
        /// header and footer declared further down, which print once per run.
        /// </summary>
        private PageHeader pageHeader;
        private PageFooter pageFooter;
        /// <summary>
        /// Group sections are declared in header/footer pairs, such as groupEncabezados with
        /// footerEncabezados. In ActiveReports a group header has a footer that closes the same
        /// group, so when one side of a pair is renamed or removed, its partner has to be changed
        /// too.
        /// </summary>
        private GroupHeader groupEncabezados;
        /// <summary>
        /// Captions and values are both TextBox controls in this class. The lbl and txt prefixes
        /// are the only thing in these declarations that tells them apart, for example lblEmpresa
        /// here and txtEmpresa below.
        /// </summary>
        private TextBox lblEmpresa;
        private GroupFooter footerEncabezados;
        private TextBox lblSucursal;
        private TextBox lblDocumento;
        /// <summary>
        /// Boxes named only textBox plus a number carry no hint of their role. Their purpose shows
        /// only from the section whose Controls collection holds them and the field each one is
        /// bound to.
        /// </summary>
        private TextBox textBox5;
        private TextBox lblClienteClave;
        private TextBox lblClienteNombre;
        /// <summary>
        /// The groupFactura pair is another grouping level. Its place in the nesting comes from its
        /// position in the report's Sections collection, not from where the field is declared in
        /// this list.
        /// </summary>
        private GroupHeader groupFactura;
        private GroupFooter groupFooterFactura;
        private TextBox lblClaseInv;
        private TextBox lblTitArticulo;
        private TextBox lblTitArtDescrip;
        private TextBox lblCantidad;
        private TextBox lblPrecioBase;
        private TextBox lblTotImporte;
        private TextBox txtCuentaInv;
        private TextBox txtArtClave;
        private TextBox txtArtNombre;
        private TextBox txtArtCantidad1;
        /// <summary>
        /// The report header and report footer print exactly once per run: before the first page
        /// body and after the last group footer.
        /// </summary>
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox txtEmpresa;
        private TextBox txtNumeroDocumento;
        private TextBox txtFecha;
        private TextBox txtClienteClave;
        private TextBox txtClienteNombre;
        private TextBox txtHora;
        /// <summary>
        /// Two pairs mention Empresa (groupEmpresa here and groupHeaderEmpresa further down). Field
        /// order does not set which group nests inside which, so the section order has to be
        /// checked before either pair is moved.
        /// </summary>
        private GroupHeader groupSucursal;
        private GroupFooter footerSucursal;
        private GroupHeader groupEmpresa;
        private GroupFooter footerEmpresa;
        private TextBox txtSerieFolioEst;
        /// <summary>
        /// The detail band prints once for every row of the data source. Per-row values belong in
        /// it. Boxes placed in group sections print only when a group opens or closes.
        /// </summary>
        private Detail detail;
        private TextBox textBox2;
        private TextBox textBox46;
        /// <summary>
        /// These five pairs group by Fecha, Cliente, Vendedor, Articulo and Documento. Each one
        /// later gets a matching block of Fec, Cli, Ven, Art and Doc total boxes.
        /// </summary>
        private GroupHeader groupHeaderFecha;
        private GroupFooter groupFooterFecha;
        private GroupHeader groupHeaderCliente;
        private GroupFooter groupFooterCliente;
        private GroupHeader groupHeaderVendedor;
        private GroupFooter groupFooterVendedor;
        private GroupHeader groupHeaderArticulo;
        private GroupFooter groupFooterArticulo;
        private GroupHeader groupHeaderDocumento;
        private GroupFooter groupFooterDocumento;
        /// <summary>
        /// lblMoneda, txtMoneda and txtTipoCambio are declared together. Nothing here ties
        /// txtTipoCambio to a caption of its own.
        /// </summary>
        private TextBox lblMoneda;
        private TextBox txtMoneda;
        private TextBox txtTipoCambio;
        private TextBox textBox97;
        private TextBox textBox391;
        /// <summary>
        /// The Suc total block begins here, but its members are spread out: txtSucTotalGlobal,
        /// txtSubTotalGlobalSuc, the DescGlobal/Exento/Tasa0/Gravado/IEPSesp boxes, the counts and
        /// the extra captions all appear further down. A change to this level has to cover every
        /// Suc-tagged field, not just this run.
        /// </summary>
        private TextBox txtSucIVA;
        private TextBox lblSucIVA;
        private TextBox txtSucIEPS;
        private TextBox txtSucISRRet;
        private TextBox lblSucIEPS;
        private TextBox lblSucISRRet;
        private TextBox txtSucIVARet;
        private TextBox lblSucIVARet;
        private TextBox textBox417;
        private TextBox lblSucTotalGlobal;
        private TextBox textBox429;
        /// <summary>
        /// The Emp block keeps txtEmpTotalGlobal next to its caption. The Suc and Fec blocks
        /// declare their TotalGlobal value boxes apart from their captions.
        /// </summary>
        private TextBox txtEmpIVA;
        private TextBox lblEmpIVA;
        private TextBox txtEmpIEPS;
        private TextBox txtEmpISRRet;
        private TextBox lblEmpIEPS;
        private TextBox lblEmpISRRet;
        private TextBox txtEmpIVARet;
        private TextBox lblEmpIVARet;
        private TextBox textBox455;
        private TextBox lblEmpTotalGlobal;
        private TextBox txtEmpTotalGlobal;
        private TextBox textBox74;
        /// <summary>
        /// The Fec block's value box txtFecTotalGlobal sits far below, beside txtSucTotalGlobal, so
        /// a search by prefix finds both halves more reliably than reading this run.
        /// </summary>
        private TextBox txtFecIVA;
        private TextBox lblFecIVA;
        private TextBox txtFecIEPS;
        private TextBox txtFecISRRet;
        private TextBox lblFecIEPS;
        private TextBox lblFecISRRet;
        private TextBox txtFecIVARet;
        private TextBox lblFecIVARet;
        private TextBox textBox108;
        private TextBox lblFecTotalGlobal;
        private TextBox textBox109;
        /// <summary>
        /// The Cli and Ven blocks that follow keep the same caption/value pattern as the Suc, Emp
        /// and Fec blocks.
        /// </summary>
        private TextBox txtCliIVA;
        private TextBox lblCliIVA;
        private TextBox txtCliIEPS;
        private TextBox txtCliISRRet;
        private TextBox lblCliIEPS;
        private TextBox lblCliISRRet;
        private TextBox txtCliIVARet;
        private TextBox lblCliIVARet;
        private TextBox textBox189;
        private TextBox lblCliTotalGlobal;
        private TextBox txtCliTotalGlobal;
        private TextBox textBox201;
        private TextBox txtVenIVA;
        private TextBox lblVenIVA;
        private TextBox txtVenIEPS;
        private TextBox txtVenISRRet;
        private TextBox lblVenIEPS;
        private TextBox lblVenISRRet;
        private TextBox txtVenIVARet;
        private TextBox lblVenIVARet;
        private TextBox textBox227;
        private TextBox lblVenTotalGlobal;
        private TextBox txtVenTotalGlobal;
        /// <summary>
        /// Unlike the levels above, the Art block declares txtArtExento and txtArtTasa0 inside its
        /// main run.
        /// </summary>
        private TextBox txtArtIVA;
        private TextBox lblArtIVA;
        private TextBox txtArtIEPS;
        private TextBox txtArtISRRet;
        private TextBox lblArtIEPS;
        private TextBox lblArtISRRet;
        private TextBox txtArtIVARet;
        private TextBox lblArtIVARet;
        private TextBox textBox146;
        private TextBox txtArtExento;
        private TextBox txtArtTasa0;
        /// <summary>
        /// Both lblTotalGlobalArt here and lblArtTotalGlobal further down are declared, so a search
        /// for one word order misses the other.
        /// </summary>
        private TextBox lblTotalGlobalArt;
        private TextBox txtArtTotalGlobal;
        private TextBox textBox353;
        /// <summary>
        /// The Doc block repeats the pattern for the document grouping level.
        /// </summary>
        private TextBox txtDocIVA;
        private TextBox lblDocIVA;
        private TextBox txtDocIEPS;
        private TextBox txtDocISRRet;
        private TextBox lblDocIEPS;
        private TextBox lblDocISRRet;
        private TextBox txtDocIVARet;
        private TextBox lblDocIVARet;
        private TextBox textBox379;
        private TextBox lblDocTotalGlobal;
        private TextBox txtDocTotalGlobal;
        private TextBox txtSucursal;
        private TextBox txtArtPrecioBase;
        private TextBox txtImporte;
        /// <summary>
        /// There is one txtRegistros box per tagged level, Gen, Tra, Pag and Usu included. Each one
        /// shows a record count for its level and is separate from the txtComprobantes and
        /// txtCantidad counts declared later.
        /// </summary>
        private TextBox txtRegistrosSuc;
        private TextBox txtRegistrosEmp;
        private TextBox txtRegistrosFec;
        private TextBox txtRegistrosCli;
        private TextBox txtRegistrosVen;
        private TextBox txtRegistrosArt;
        private TextBox txtRegistrosDoc;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox txtLetraImp;
        /// <summary>
        /// This is the only public field in the class, so code outside the report can read or set
        /// this box directly. Making it private or renaming it would stop any such outside
        /// reference from compiling.
        /// </summary>
        public TextBox txtSucTotalGlobal;
        private TextBox txtFecTotalGlobal;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private TextBox textBox8;
        private TextBox textBox37;
        /// <summary>
        /// The Gen block carries the same set of totals as the grouped levels. No Gen group section
        /// is declared, so these boxes belong to a section that spans the whole run.
        /// </summary>
        private TextBox txtRegistrosGen;
        private TextBox lblGenTotalGlobal;
        private TextBox txtGenTotalGlobal;
        private TextBox lblGenIVA;
        private TextBox lblGenIEPS;
        private TextBox lblGenISRRet;
        private TextBox lblGenIVARet;
        private TextBox txtGenIVA;
        private TextBox txtGenIEPS;
        private TextBox txtGenISRRet;
        private TextBox txtGenIVARet;
        /// <summary>
        /// Each txtSubTotalGlobal box is tagged with its level, matching the TotalGlobal boxes of
        /// the same tag.
        /// </summary>
        private TextBox txtSubTotalGlobalGen;
        private TextBox txtSubTotalGlobalSuc;
        private TextBox txtSubTotalGlobalEmp;
        private TextBox txtSubTotalGlobalFec;
        private TextBox txtSubTotalGlobalCli;
        private TextBox txtSubTotalGlobalVen;
        private TextBox txtSubTotalGlobalArt;
        private TextBox txtSubTotalGlobalDoc;
        /// <summary>
        /// The Trabajador pair adds another grouping level, with its Tra block declared right after
        /// it.
        /// </summary>
        private GroupHeader groupHeaderTrabajador;
        private GroupFooter groupFooterTrabajador;
        private TextBox textBox42;
        private TextBox txtTraIVA;
        private TextBox lblTraIVA;
        private TextBox txtTraIEPS;
        private TextBox txtTraISRRet;
        private TextBox lblTraIEPS;
        private TextBox lblTraISRRet;
        private TextBox txtTraIVARet;
        private TextBox lblTraIVARet;
        private TextBox textBox85;
        private TextBox lblTraTotalGlobal;
        private TextBox txtTraTotalGlobal;
        private TextBox txtRegistrosTra;
        private TextBox txtSubTotalGlobalTra;
        /// <summary>
        /// txtHeaderEmpresa and txtHeaderSucursal are value boxes apart from txtEmpresa and
        /// txtSucursal. Both pairs have to be updated if the data fields they show change.
        /// </summary>
        private TextBox txtHeaderEmpresa;
        private TextBox textBox40;
        private TextBox textBox54;
        private TextBox txtHeaderSucursal;
        private TextBox textBox41;
        private TextBox textBox56;
        private TextBox textBox55;
        private TextBox txtSerie;
        private TextBox textBox52;
        private TextBox lblArtTotalGlobal;
        private TextBox lblArtDescGlobal;
        private TextBox lblGenDescGlobal;
        private TextBox txtGenDescGlobal;
        /// <summary>
        /// From here the Exento, Tasa0, Gravado, IEPSesp and DescGlobal boxes are declared level by
        /// level, after the main totals of each level.
        /// </summary>
        private TextBox textBox158;
        private TextBox txtGenExento;
        private TextBox txtGenTasa0;
        private TextBox txtGenGravado;
        private TextBox lblGenIEPSesp;
        private TextBox txtGenIEPSesp;
        private TextBox lblSucDescGlobal;
        private TextBox txtSucDescGlobal;
        private TextBox textBox133;
        private TextBox txtSucExento;
        private TextBox txtSucTasa0;
        private TextBox txtSucGravado;
        private TextBox lblSucIEPSesp;
        private TextBox txtSucIEPSesp;
        private TextBox lblEmpDescGlobal;
        private TextBox txtEmpDescGlobal;
        private TextBox textBox145;
        private TextBox txtEmpExento;
        private TextBox txtEmpTasa0;
        private TextBox txtEmpGravado;
        private TextBox lblEmpIEPSesp;
        private TextBox txtEmpIEPSesp;
        private TextBox lblFecDescGlobal;
        private TextBox txtFecDescGlobal;
        private TextBox textBox107;
        private TextBox txtFecExento;
        private TextBox txtFecTasa0;
        private TextBox txtFecGravado;
        private TextBox lblFecIEPSesp;
        private TextBox txtFecIEPSesp;
        private TextBox lblCliDescGlobal;
        private TextBox txtCliDescGlobal;
        private TextBox textBox87;
        private TextBox txtCliExento;
        private TextBox txtCliTasa0;
        private TextBox txtCliGravado;
        private TextBox lblCliIEPSesp;
        private TextBox txtCliIEPSesp;
        private TextBox textBox70;
        private TextBox lblVenDescGlobal;
        private TextBox txtVenDescGlobal;
        private TextBox txtVenExento;
        private TextBox txtVenTasa0;
        private TextBox txtVenGravado;
        private TextBox lblVenIEPSesp;
        private TextBox txtVenIEPSesp;
        private TextBox txtArtDescGlobal;
        private TextBox txtArtGravado;
        private TextBox lblArtIEPSesp;
        private TextBox txtArtIEPSesp;
        private TextBox lblDocDescGlobal;
        private TextBox txtDocDescGlobal;
        private TextBox textBox121;
        private TextBox txtDocExento;
        private TextBox txtDocTasa0;
        private TextBox txtDocGravado;
        private TextBox lblDocIEPSesp;
        private TextBox txtDocIEPSesp;
        private TextBox lblTraDescGlobal;
        private TextBox txtTraDescGlobal;
        private TextBox textBox60;
        private TextBox txtTraExento;
        private TextBox txtTraTasa0;
        private TextBox txtTraGravado;
        private TextBox lblTraIEPSesp;
        private TextBox txtTraIEPSesp;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox71;
        /// <summary>
        /// groupHeaderSerie and groupFooterSerie are declared well after the other groups. Their
        /// printing position still depends only on section order.
        /// </summary>
        private GroupHeader groupHeaderSerie;
        private GroupFooter groupFooterSerie;
        private TextBox textBox45;
        private TextBox textBox57;
        private TextBox textBox58;
        /// <summary>
        /// Each level gets a txtCantidad and a txtComprobantes box, starting with Art and
        /// continuing through Gen, Suc, Emp, Fec, Cli, Ven, Doc, Tra, Pag and Usu.
        /// </summary>
        private TextBox txtCantidadArt;
        private TextBox textBox67;
        private TextBox txtComprobantesArt;
        private TextBox textBox98;
        private TextBox txtComprobantesGen;
        private TextBox txtCantidadGen;
        private TextBox textBox93;
        private TextBox txtComprobantesSuc;
        private TextBox txtCantidadSuc;
        private TextBox textBox95;
        private TextBox txtComprobantesEmp;
        private TextBox txtCantidadEmp;
        private TextBox textBox65;
        private TextBox txtComprobantesFec;
        private TextBox txtCantidadFec;
        private TextBox textBox83;
        private TextBox txtComprobantesCli;
        private TextBox txtCantidadCli;
        private TextBox textBox81;
        private TextBox txtComprobantesVen;
        private TextBox txtCantidadVen;
        private TextBox textBox89;
        private TextBox txtComprobantesDoc;
        private TextBox txtCantidadDoc;
        private TextBox textBox72;
        private TextBox txtComprobantesTra;
        private TextBox txtCantidadTra;
        /// <summary>
        /// These lblTasa0 and lblGravadoIVA captions belong to value boxes declared earlier, so a
        /// caption and its value are not next to each other in this list.
        /// </summary>
        private TextBox lblDocTasa0;
        private TextBox lblDocGravadoIVA;
        private TextBox lblGenTasa0;
        private TextBox lblGenGravadoIVA;
        private TextBox lblSucTasa0;
        private TextBox lblSucGravadoIVA;
        private TextBox lblEmpTasa0;
        private TextBox lblEmpGravadoIVA;
        private TextBox lblFecTasa0;
        private TextBox lblFecGravadoIVA;
        private TextBox lblCliTasa0;
        private TextBox lblCliGravadoIVA;
        private TextBox lblVenTasa0;
        private TextBox lblVenGravadoIVA;
        private TextBox lblArtTasa0;
        private TextBox lblArtGravadoIVA;
        private TextBox lblTraTasa0;
        private TextBox lblTraGravadoIVA;
        private TextBox textBox22;
        /// <summary>
        /// The Exento captions for all levels are grouped here, apart from their txtExento value
        /// boxes.
        /// </summary>
        private TextBox lblGenExento;
        private TextBox textBox1;
        private TextBox lblSucExento;
        private TextBox lblEmpExento;
        private TextBox lblFecExento;
        private TextBox lblCliExento;
        private TextBox lblVenExento;
        private TextBox lblArtExento;
        private TextBox lblDocExento;
        private TextBox lblTraExento;
        /// <summary>
        /// This long run of numbered boxes has no level tags, so which section and total each one
        /// serves can only be found from the layout itself.
        /// </summary>
        private TextBox textBox19;
        private TextBox textBox103;
        private TextBox textBox80;
        private TextBox textBox92;
        private TextBox textBox69;
        private TextBox textBox59;
        private TextBox textBox39;
        private TextBox textBox20;
        private TextBox textBox12;
        private TextBox textBox28;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox21;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox29;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox30;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox51;
        private TextBox textBox53;
        private TextBox textBox61;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox66;
        private TextBox textBox68;
        private TextBox textBox73;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        private TextBox textBox82;
        private TextBox textBox84;
        private TextBox textBox86;
        private TextBox textBox88;
        private TextBox textBox90;
        private TextBox textBox91;
        private TextBox textBox94;
        private TextBox textBox96;
        private TextBox textBox99;
        private TextBox textBox100;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox104;
        private TextBox textBox105;
        private TextBox textBox106;
        private TextBox textBox110;
        private TextBox textBox111;
        private TextBox textBox112;
        /// <summary>
        /// groupCrediContado and its footer add a grouping level whose single named value box is
        /// txtCrediContado.
        /// </summary>
        private GroupHeader groupCrediContado;
        private GroupFooter groupFooterCrediContado;
        private TextBox textBox122;
        private TextBox textBox113;
        private TextBox textBox127;
        private TextBox textBox128;
        private TextBox txtCrediContado;
        private TextBox textBox120;
        private TextBox textBox119;
        private TextBox textBox129;
        private TextBox textBox114;
        /// <summary>
        /// The groupHeaderUsuarioElabora pair is declared before the Pag block, while its own Usu
        /// block comes after. Nothing here ties the Pag block to a named group section.
        /// </summary>
        private GroupHeader groupHeaderUsuarioElabora;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox117;
        private TextBox textBox118;
        private GroupFooter groupFooterUsuarioElabora;
        private TextBox textBox123;
        private TextBox txtPagIVA;
        private TextBox lblPagExento;
        private TextBox lblPagIVA;
        private TextBox txtPagIEPS;
        private TextBox txtPagISRRet;
        private TextBox lblPagIEPS;
        private TextBox lblPagISRRet;
        private TextBox txtPagIVARet;
        private TextBox lblPagIVARet;
        private TextBox textBox138;
        private TextBox txtPagExento;
        private TextBox txtPagTasa0;
        /// <summary>
        /// Like the Art block, the Pag block declares both lblTotalGlobalPag and lblPagTotalGlobal.
        /// </summary>
        private TextBox lblTotalGlobalPag;
        private TextBox txtPagTotalGlobal;
        private TextBox txtRegistrosPag;
        private TextBox txtSubTotalGlobalPag;
        private TextBox lblPagTotalGlobal;
        private TextBox lblPagDescGlobal;
        private TextBox txtPagDescGlobal;
        private TextBox txtPagGravado;
        private TextBox lblPagIEPSesp;
        private TextBox txtPagIEPSesp;
        private TextBox txtCantidadPag;
        private TextBox textBox156;
        private TextBox txtComprobantesPag;
        private TextBox lblPagTasa0;
        private TextBox lblPagGravadoIVA;
        private TextBox textBox161;
        private TextBox textBox162;
        private TextBox textBox163;
        private TextBox textBox164;
        /// <summary>
        /// The Usu block repeats the full set of captions, values and counts used by the other
        /// tagged levels.
        /// </summary>
        private TextBox textBox124;
        private TextBox txtUsuIVA;
        private TextBox lblUsuExento;
        private TextBox lblUsuIVA;
        private TextBox txtUsuIEPS;
        private TextBox txtUsuISRRet;
        private TextBox lblUsuIEPS;
        private TextBox lblUsuISRRet;
        private TextBox txtUsuIVARet;
        private TextBox lblUsuIVARet;
        private TextBox textBox141;
        private TextBox txtUsuExento;
        private TextBox txtUsuTasa0;
        private TextBox textBox144;
        private TextBox txtUsuTotalGlobal;
        private TextBox txtRegistrosUsu;
        private TextBox txtSubTotalGlobalUsu;
        private TextBox lblUsuTotalGlobal;
        private TextBox lblUsuDescGlobal;
        private TextBox txtUsuDescGlobal;
        private TextBox txtUsuGravado;
        private TextBox lblUsuIEPSesp;
        private TextBox txtUsuIEPSesp;
        private TextBox txtCantidadUsu;
        private TextBox textBox160;
        private TextBox txtComprobantesUsu;
        private TextBox lblUsuTasa0;
        private TextBox lblUsuGravadoIVA;
        private TextBox textBox171;
        private TextBox textBox172;
        private TextBox textBox173;
        private TextBox textBox174;
        private TextBox textBox175;
        private TextBox textBox176;
        private TextBox textBox177;
        /// <summary>
        /// txtPorcDesc is declared among numbered boxes rather than with any tagged block.
        /// </summary>
        private TextBox txtPorcDesc;
        private TextBox textBox125;
        /// <summary>
        /// The Proveedor pair is followed by numbered boxes only, so its totals follow none of the
        /// tag naming used above.
        /// </summary>
        private GroupHeader groupHeaderProveedor;
        private TextBox textBox126;
        private TextBox textBox131;
        private TextBox textBox132;
        private TextBox textBox134;
        private GroupFooter groupFooterProveedor;
        private TextBox textBox135;
        private TextBox textBox136;
        private TextBox textBox137;
        private TextBox textBox140;
        private TextBox textBox142;
        private TextBox textBox143;
        private TextBox textBox147;
        private TextBox textBox149;
        private TextBox textBox150;
        private TextBox textBox151;
        private TextBox textBox152;
        private TextBox textBox153;
        private TextBox textBox154;
        private TextBox textBox155;
        private TextBox textBox157;
        private TextBox textBox159;
        private TextBox textBox168;
        private TextBox textBox169;
        private TextBox textBox170;
        private TextBox textBox178;
        private TextBox textBox179;
        private TextBox textBox180;
        private TextBox textBox181;
        private TextBox textBox182;
        private TextBox textBox183;
        private TextBox textBox184;
        private TextBox textBox185;
        private TextBox textBox186;
        private TextBox textBox187;
        private TextBox textBox188;
        private TextBox textBox190;
        private TextBox textBox191;
        private TextBox textBox192;
        private TextBox textBox193;
        private TextBox textBox194;
        private TextBox textBox195;
        private TextBox textBox196;
        private TextBox textBox197;
        private TextBox textBox198;
        /// <summary>
        /// The groupHeaderGrupo pair, like Proveedor, uses numbered boxes for its contents.
        /// </summary>
        private GroupHeader groupHeaderGrupo;
        private TextBox textBox199;
        private TextBox textBox200;
        private TextBox textBox202;
        private TextBox textBox203;
        private GroupFooter groupFooterGrupo;
        private TextBox textBox204;
        private TextBox textBox205;
        private TextBox textBox206;
        private TextBox textBox207;
        private TextBox textBox244;
        private TextBox textBox245;
        private TextBox textBox246;
        private TextBox textBox247;
        private TextBox textBox248;
        private TextBox textBox249;
        private TextBox textBox250;
        private TextBox textBox251;
        private TextBox textBox252;
        private TextBox textBox253;
        private TextBox textBox254;
        private TextBox textBox255;
        private TextBox textBox256;
        private TextBox textBox257;
        private TextBox textBox258;
        private TextBox textBox259;
        private TextBox textBox260;
        private TextBox textBox261;
        private TextBox textBox262;
        private TextBox textBox263;
        private TextBox textBox264;
        private TextBox textBox265;
        private TextBox textBox266;
        private TextBox textBox267;
        private TextBox textBox268;
        private TextBox textBox269;
        private TextBox textBox270;
        private TextBox textBox271;
        private TextBox textBox272;
        private TextBox textBox273;
        private TextBox textBox274;
        private TextBox textBox275;
        private TextBox textBox276;
        private TextBox textBox277;
        private TextBox textBox278;
        /// <summary>
        /// From here the numeric suffixes run out of order, so a box's number says nothing about
        /// its position in a section or its order of declaration.
        /// </summary>
        private TextBox textBox208;
        private TextBox textBox218;
        private TextBox textBox221;
        private TextBox textBox232;
        private TextBox textBox233;
        private TextBox textBox234;
        private TextBox textBox237;
        private TextBox textBox241;
        private TextBox textBox242;
        private TextBox textBox243;
        private TextBox textBox279;
        private TextBox textBox280;
        private TextBox textBox309;
        private TextBox textBox310;
        private TextBox textBox305;
        private TextBox textBox306;
        private TextBox textBox307;
        private TextBox textBox308;
        private TextBox textBox303;
        private TextBox textBox304;
        private TextBox textBox299;
        private TextBox textBox300;
        private TextBox textBox297;
        private TextBox textBox298;
        private TextBox textBox285;
        private TextBox textBox286;
        private TextBox textBox284;
        private TextBox textBox283;
        private TextBox textBox293;
        private TextBox textBox294;
        private TextBox textBox287;
        private TextBox textBox288;
        private TextBox textBox295;
        private TextBox textBox296;
        private TextBox textBox301;
        private TextBox textBox302;
        private TextBox textBox291;
        private TextBox textBox292;
        private TextBox textBox317;
        private TextBox textBox318;
        private TextBox textBox313;
        private TextBox textBox314;
        private TextBox textBox315;
        private TextBox textBox316;
        private TextBox textBox311;
        /// <summary>
        /// The designer region ends here. Every control above is one that ActiveReports lays out,
        /// and db is the only non-layout field.
        /// </summary>
        private TextBox textBox312;
        #endregion
	}
}
