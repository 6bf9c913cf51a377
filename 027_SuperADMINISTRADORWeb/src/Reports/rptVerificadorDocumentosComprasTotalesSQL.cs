/*
 * Declares the state of an ActiveReports report class: page, report, detail and group header and
 * footer sections, the text boxes placed in them, a string array and an NHibernate session. The
 * text box fields come in repeated blocks keyed by the name fragments Doc, Fol, Fec, Cli, Art,
 * Com, Suc, Emp and Gen. Each block carries much the same set of IVA, IEPS, ISRRet, IVARet,
 * DescGlobal, SubTotalGlobal, TotalGlobal and Registros boxes. No field has an initializer, so
 * every reference here is null until something assigns it. The only method, Dispose, passes
 * cleanup to the ActiveReport base class.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Purchase documents totals verification report.
    /// </summary>
    public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
    {
        #region  Fields

        /// <summary>
        /// The page header and footer sections print on every page of the rendered report. The
        /// report header and footer declared further down print once per run.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// There are thirteen GroupHeader fields and thirteen GroupFooter fields in this class, one
        /// footer for each header. groupEncabezados and footerEncabezados are the first such pair.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lbllistaPrecio;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.GroupHeader groupFactura;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
        private DataDynamics.ActiveReports.TextBox lblClaseInv;
        private DataDynamics.ActiveReports.TextBox txtCuentaInv;
        /// <summary>
        /// Report-level sections, which print once at the very start and end of the output. The Gen
        /// totals boxes are the ones that are not tied to any single group.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtListaPrecio;
        private DataDynamics.ActiveReports.TextBox txtProveedorClave;
        private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
        private DataDynamics.ActiveReports.TextBox txtHora;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        /// <summary>
        /// groupEmpresa/footerEmpresa and groupHeaderEmpresa/groupFooterEmpresa are two distinct
        /// section pairs whose names both carry Empresa. Check which pair a layout change is meant
        /// to touch before editing either one.
        /// </summary>
        private GroupHeader groupEmpresa;
        private GroupFooter footerEmpresa;
        private TextBox txtSerieFolioEst;
        /// <summary>
        /// The Detail section is the one ActiveReports repeats once for each record of the report's
        /// data source. Group headers and footers print around runs of these detail rows.
        /// </summary>
        private Detail detail;
        private TextBox textBox2;
        private TextBox textBox46;
        private GroupHeader groupHeaderFecha;
        private GroupFooter groupFooterFecha;
        private GroupHeader groupHeaderCliente;
        private GroupFooter groupFooterCliente;
        private GroupHeader groupHeaderArticulo;
        private GroupFooter groupFooterArticulo;
        private TextBox lblMoneda;
        private TextBox txtMoneda;
        private TextBox txtTipoCambio;
        private TextBox txtSucursal;
        private GroupHeader groupHeaderEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupHeaderComprador;
        private GroupFooter groupFooterComprador;
        private TextBox txtheader1;
        private TextBox txtHeaderEmpresa;
        private TextBox textBox40;
        private TextBox textBox54;
        private TextBox txtHeaderSucursal;
        private TextBox textBox41;
        private GroupHeader groupHeaderSerie;
        private GroupFooter groupFooterSerie;
        private TextBox textBox57;
        private TextBox textBox58;
        private TextBox textBox97;
        /// <summary>
        /// In the Art block, each tax amount box (IVA, IEPS, ISRRet, IVARet) has a matching lbl
        /// caption box. The same txt/lbl pairing repeats for the Com, Cli, Fec, Suc, Emp, Gen, Doc
        /// and Fol prefixes below, so renaming or adding a tax column means touching all nine
        /// blocks.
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
        private TextBox lblTotalGlobalArt;
        /// <summary>
        /// The Art block holds TotalGlobal, SubTotalGlobal, DescGlobal, Registros and Comprobantes
        /// boxes. Each of the other prefixes has its own copy of these, except that no
        /// ComprobantesFol field is declared.
        /// </summary>
        private TextBox txtArtTotalGlobal;
        private TextBox txtRegistrosArt;
        private TextBox txtSubTotalGlobalArt;
        private TextBox lblArtTotalGlobal;
        private TextBox lblArtDescGlobal;
        private TextBox txtArtDescGlobal;
        private TextBox textBox67;
        private TextBox txtComprobantesArt;
        private TextBox textBox42;
        private TextBox txtComIVA;
        private TextBox lblComIVA;
        private TextBox txtComIEPS;
        private TextBox txtComISRRet;
        private TextBox lblComIEPS;
        private TextBox lblComISRRet;
        private TextBox txtComIVARet;
        private TextBox lblComIVARet;
        private TextBox textBox85;
        private TextBox lblComTotalGlobal;
        private TextBox txtComTotalGlobal;
        private TextBox txtRegistrosCom;
        private TextBox txtSubTotalGlobalCom;
        private TextBox lblComDescGlobal;
        private TextBox txtComDescGlobal;
        private TextBox textBox60;
        private TextBox textBox72;
        private TextBox txtComprobantesCom;
        private TextBox textBox109;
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
        private TextBox txtRegistrosCli;
        private TextBox txtSubTotalGlobalCli;
        private TextBox lblCliDescGlobal;
        private TextBox txtCliDescGlobal;
        private TextBox textBox87;
        private TextBox textBox83;
        private TextBox txtComprobantesCli;
        private TextBox textBox74;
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
        private TextBox txtRegistrosFec;
        private TextBox txtFecTotalGlobal;
        private TextBox txtSubTotalGlobalFec;
        private TextBox lblFecDescGlobal;
        private TextBox txtFecDescGlobal;
        private TextBox textBox107;
        private TextBox textBox65;
        private TextBox txtComprobantesFec;
        private TextBox textBox391;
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
        private TextBox txtRegistrosSuc;
        private TextBox txtSucTotalGlobal;
        private TextBox txtSubTotalGlobalSuc;
        private TextBox lblSucDescGlobal;
        private TextBox txtSucDescGlobal;
        private TextBox textBox133;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox93;
        private TextBox txtComprobantesSuc;
        private TextBox textBox429;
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
        private TextBox txtRegistrosEmp;
        private TextBox txtSubTotalGlobalEmp;
        private TextBox lblEmpDescGlobal;
        private TextBox txtEmpDescGlobal;
        private TextBox textBox145;
        private TextBox textBox71;
        private TextBox textBox95;
        private TextBox txtComprobantesEmp;
        private TextBox textBox8;
        private TextBox textBox37;
        /// <summary>
        /// The Gen block has the same shape as the group-level blocks. It has no matching
        /// GroupHeader or GroupFooter field of its own.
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
        private TextBox txtSubTotalGlobalGen;
        private TextBox lblGenDescGlobal;
        private TextBox txtGenDescGlobal;
        private TextBox textBox158;
        private TextBox textBox98;
        private TextBox txtComprobantesGen;
        private TextBox textBox44;
        private TextBox textBox47;
        private TextBox textBox105;
        private TextBox textBox106;
        private TextBox textBox110;
        private TextBox textBox111;
        private TextBox textBox112;
        private TextBox textBox113;
        private TextBox textBox114;
        private TextBox textBox84;
        private TextBox textBox86;
        private TextBox textBox88;
        private TextBox textBox90;
        private TextBox textBox91;
        private TextBox textBox92;
        private TextBox textBox94;
        private TextBox textBox96;
        private TextBox textBox99;
        private TextBox textBox100;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox103;
        private TextBox textBox104;
        private TextBox textBox75;
        private TextBox textBox76;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        private TextBox textBox80;
        private TextBox textBox82;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox66;
        private TextBox textBox68;
        private TextBox textBox69;
        private TextBox textBox73;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox27;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private TextBox textBox38;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox129;
        private TextBox textBox131;
        private TextBox textBox125;
        private TextBox textBox126;
        private TextBox textBox127;
        private TextBox textBox123;
        private TextBox textBox124;
        private TextBox textBox120;
        private TextBox textBox122;
        private TextBox textBox61;
        private TextBox textBox70;
        private TextBox textBox81;
        private TextBox textBox119;
        private GroupHeader groupVehiculo;
        private TextBox textBox132;
        private TextBox textBox134;
        private TextBox textBox135;
        private TextBox textBox136;
        private GroupFooter groupFooter1;
        private TextBox textBox137;
        private TextBox textBox138;
        private TextBox textBox140;
        private TextBox textBox141;
        private TextBox textBox142;
        private TextBox textBox143;
        private TextBox textBox144;
        private TextBox textBox147;
        private TextBox textBox149;
        private TextBox textBox150;
        private TextBox textBox151;
        private TextBox textBox152;
        private TextBox textBox153;
        private TextBox textBox154;
        private TextBox textBox155;
        private TextBox textBox156;
        private TextBox textBox157;
        private TextBox textBox165;
        private TextBox textBox166;
        private TextBox textBox167;
        private TextBox textBox168;
        private TextBox textBox172;
        private TextBox textBox173;
        private TextBox textBox174;
        private TextBox textBox175;
        private TextBox textBox176;
        private TextBox textBox177;
        private TextBox textBox178;
        private TextBox textBox179;
        private TextBox textBox180;
        private TextBox textBox128;
        private GroupHeader groupHeaderDocumento;
        private TextBox textBox56;
        private TextBox textBox55;
        private TextBox txtSerie;
        private TextBox textBox52;
        private GroupFooter groupFooterDocumento;
        private TextBox textBox353;
        /// <summary>
        /// In the Doc block, the tax, discount, subtotal, total, record and Comprobantes boxes all
        /// sit beside the groupHeaderDocumento and groupFooterDocumento sections declared just
        /// above.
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
        private TextBox txtRegistrosDoc;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox36;
        private TextBox txtSubTotalGlobalDoc;
        private TextBox lblDocDescGlobal;
        private TextBox txtDocDescGlobal;
        private TextBox textBox121;
        private TextBox textBox89;
        private TextBox txtComprobantesDoc;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox53;
        private TextBox textBox59;
        private GroupHeader groupHeaderFolio;
        private GroupFooter groupFooterFolio;
        /// <summary>
        /// The Fol block, next to groupHeaderFolio and groupFooterFolio, repeats the Doc set of
        /// boxes without a Comprobantes box.
        /// </summary>
        private TextBox txtFolIVA;
        private TextBox lblFolIVA;
        private TextBox txtFolIEPS;
        private TextBox txtFolISRRet;
        private TextBox lblFolIEPS;
        private TextBox lblFolISRRet;
        private TextBox txtFolIVARet;
        private TextBox lblFolIVARet;
        private TextBox textBox130;
        private TextBox lblFolTotalGlobal;
        private TextBox txtFolTotalGlobal;
        private TextBox txtRegistrosFol;
        private TextBox txtSubTotalGlobalFol;
        private TextBox lblFolDescGlobal;
        private TextBox txtFolDescGlobal;
        private TextBox textBox139;
        private TextBox textBox148;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox48;
        private TextBox textBox51;
        /// <summary>
        /// There is one Cantidad box per totals prefix (Gen, Suc, Emp, Fec, Cli, Art, Com, Doc,
        /// Fol), nine in all. They are declared together here rather than inside their own blocks,
        /// so a search by prefix has to look in both places.
        /// </summary>
        private TextBox txtCantidadGen;
        private TextBox txtCantidadSuc;
        private TextBox txtCantidadEmp;
        private TextBox txtCantidadFec;
        private TextBox txtCantidadCli;
        private TextBox txtCantidadArt;
        private TextBox txtCantidadCom;
        private TextBox textBox169;
        private TextBox txtCantidadDoc;
        private TextBox txtCantidadFol;
        /// <summary>
        /// This field is null until assigned, and nothing here fixes its length. Any indexing into
        /// it must check for null and for the index it needs, or it throws NullReferenceException
        /// or IndexOutOfRangeException.
        /// </summary>
        private string[] _parametros;

        /// <summary>
        /// An NHibernate ISession keeps a cache of loaded entities for its lifetime and is not
        /// thread-safe. Holding it in a field ties both traits to this report instance, so one
        /// instance should not be rendered from several threads at once.
        /// </summary>
        private NHibernate.ISession db;

        #endregion

        #region  Constructors and Destructors


        /// <summary>
        /// This follows the standard .NET dispose pattern: disposing is true when reached through
        /// Dispose() and false when reached from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing branch is empty, so both paths end up doing only the base call. None
            // of the fields declared above, db included, is released by this method.
            if (disposing)
            {
            }
            // The base call lets ActiveReport run its own cleanup in either path. Removing it
            // would skip that cleanup for every instance of this report.
            base.Dispose(disposing);
        }
        #endregion
    }
}
