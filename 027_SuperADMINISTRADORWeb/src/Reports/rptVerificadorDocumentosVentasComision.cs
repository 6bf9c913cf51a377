/*
 * Declares the fields of a partial ActiveReports report class: page, report and detail sections,
 * eleven GroupHeader fields, ten GroupFooter fields, and many text boxes, followed by an
 * NHibernate session field and a Dispose override. None of the fields has an initializer in this
 * part of the class, so each one holds null until some code assigns it, and reading one earlier
 * throws NullReferenceException. Most text boxes fall into families that repeat one set of measure
 * names under different level tags, and each member of a family is a separate field. Dispose does
 * no cleanup of its own and passes straight to the base class.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentasComision : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// In ActiveReports the page header and footer sections repeat on each rendered page. The
        /// report header and footer, declared further down as reportHeader1 and reportFooter1,
        /// appear once per run.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// The order of these declarations has no effect on layout or grouping. Headers and footers
        /// are linked only through shared name stems, as groupEncabezados and footerEncabezados,
        /// and text-box fields are declared in between them. Moving a field within this list
        /// changes nothing at run time.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        /// <summary>
        /// The lbl-prefixed boxes here have txt-prefixed counterparts declared further down:
        /// txtNumeroDocumento, txtListaPrecio, txtClienteClave and txtClienteNombre. lbllistaPrecio
        /// keeps its lower-case l, so code that reaches it by name must match that spelling
        /// exactly.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lbllistaPrecio;
        private DataDynamics.ActiveReports.TextBox lblClienteClave;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        /// <summary>
        /// groupFactura and groupFooterFactura are one of the ten header/footer name pairs.
        /// groupHeaderFolio, declared much later, is the one GroupHeader field with no GroupFooter
        /// field carrying the same stem.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupFactura;
        private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
        /// <summary>
        /// These lbl* column captions sit beside the txt* boxes that follow: txtCuentaInv,
        /// txtArtClave, txtArtNombre and txtArtCantidad1. Later declarations txtArtPrecioBase and
        /// txtImporte complete the same set of names.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblClaseInv;
        private DataDynamics.ActiveReports.TextBox lblTitArticulo;
        private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
        private DataDynamics.ActiveReports.TextBox lblCantidad;
        private DataDynamics.ActiveReports.TextBox lblPrecioBase;
        private DataDynamics.ActiveReports.TextBox lblTotImporte;
        private DataDynamics.ActiveReports.TextBox txtCuentaInv;
        private DataDynamics.ActiveReports.TextBox txtArtClave;
        private DataDynamics.ActiveReports.TextBox txtArtNombre;
        /// <summary>
        /// txtArtCantidad1 is a different field from txtCantidadArt, which is declared later among
        /// the Cantidad family. A change meant for one does not reach the other.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtArtCantidad1;
        /// <summary>
        /// The trailing 1 is part of these field names. No reportHeader or reportFooter field
        /// without it exists in this class.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
        private DataDynamics.ActiveReports.TextBox txtFecha;
        private DataDynamics.ActiveReports.TextBox txtListaPrecio;
        private DataDynamics.ActiveReports.TextBox txtClienteClave;
        private DataDynamics.ActiveReports.TextBox txtClienteNombre;
        private DataDynamics.ActiveReports.TextBox txtHora;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        /// <summary>
        /// groupEmpresa/footerEmpresa and groupHeaderEmpresa/groupFooterEmpresa are two distinct
        /// header/footer pairs whose names both contain Empresa. Code must pick the pair by its
        /// exact field name.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
        /// <summary>
        /// detail is the single Detail section field of the class. All other sections declared here
        /// are header, footer or group sections.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
        /// <summary>
        /// lblMoneda has txtMoneda as its counterpart. txtTipoCambio has no lbl field of the same
        /// stem.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblMoneda;
        private DataDynamics.ActiveReports.TextBox txtMoneda;
        private DataDynamics.ActiveReports.TextBox txtTipoCambio;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox textBox391;
        /// <summary>
        /// From here on most boxes belong to families tagged Suc, Emp, Cli, Art, Doc, Tra, Gen or
        /// Fol. Each family repeats the measure names IVA, IEPS, ISRRet and IVARet, plus
        /// TotalGlobal, DescGlobal, Exento, Tasa0, Gravado and IEPSesp further down. The tag sits
        /// right after the prefix, as in txtSucIVA, or at the end, as in txtRegistrosSuc. Because
        /// every member is its own field, adding or renaming a measure in one family leaves all the
        /// other families as they were.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucIVA;
        private DataDynamics.ActiveReports.TextBox lblSucIVA;
        private DataDynamics.ActiveReports.TextBox txtSucIEPS;
        private DataDynamics.ActiveReports.TextBox txtSucISRRet;
        private DataDynamics.ActiveReports.TextBox lblSucIEPS;
        private DataDynamics.ActiveReports.TextBox lblSucISRRet;
        private DataDynamics.ActiveReports.TextBox txtSucIVARet;
        private DataDynamics.ActiveReports.TextBox lblSucIVARet;
        private DataDynamics.ActiveReports.TextBox textBox417;
        /// <summary>
        /// lblSucTotalGlobal pairs with txtSucTotalGlobal, declared later. That field differs from
        /// every other field in the class because it is public.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblSucTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox txtEmpIVA;
        private DataDynamics.ActiveReports.TextBox lblEmpIVA;
        private DataDynamics.ActiveReports.TextBox txtEmpIEPS;
        private DataDynamics.ActiveReports.TextBox txtEmpISRRet;
        private DataDynamics.ActiveReports.TextBox lblEmpIEPS;
        private DataDynamics.ActiveReports.TextBox lblEmpISRRet;
        private DataDynamics.ActiveReports.TextBox txtEmpIVARet;
        private DataDynamics.ActiveReports.TextBox lblEmpIVARet;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox lblEmpTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtEmpTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox74;
        private DataDynamics.ActiveReports.TextBox textBox108;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox txtCliIVA;
        private DataDynamics.ActiveReports.TextBox lblCliIVA;
        private DataDynamics.ActiveReports.TextBox txtCliIEPS;
        private DataDynamics.ActiveReports.TextBox txtCliISRRet;
        private DataDynamics.ActiveReports.TextBox lblCliIEPS;
        private DataDynamics.ActiveReports.TextBox lblCliISRRet;
        private DataDynamics.ActiveReports.TextBox txtCliIVARet;
        private DataDynamics.ActiveReports.TextBox lblCliIVARet;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox lblCliTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtCliTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox201;
        private DataDynamics.ActiveReports.TextBox textBox227;
        /// <summary>
        /// The Art family uses both tag positions. lblTotalGlobalArt and lblArtTotalGlobal,
        /// declared later, are two separate fields, and txtArtTotalGlobal is the value box that
        /// goes with them.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtArtIVA;
        private DataDynamics.ActiveReports.TextBox lblArtExento;
        private DataDynamics.ActiveReports.TextBox lblArtIVA;
        private DataDynamics.ActiveReports.TextBox txtArtIEPS;
        private DataDynamics.ActiveReports.TextBox txtArtISRRet;
        private DataDynamics.ActiveReports.TextBox lblArtIEPS;
        private DataDynamics.ActiveReports.TextBox lblArtISRRet;
        private DataDynamics.ActiveReports.TextBox txtArtIVARet;
        private DataDynamics.ActiveReports.TextBox lblArtIVARet;
        private DataDynamics.ActiveReports.TextBox textBox146;
        private DataDynamics.ActiveReports.TextBox txtArtExento;
        private DataDynamics.ActiveReports.TextBox txtArtTasa0;
        private DataDynamics.ActiveReports.TextBox lblTotalGlobalArt;
        private DataDynamics.ActiveReports.TextBox txtArtTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox txtDocIVA;
        private DataDynamics.ActiveReports.TextBox lblDocIVA;
        private DataDynamics.ActiveReports.TextBox txtDocIEPS;
        private DataDynamics.ActiveReports.TextBox txtDocISRRet;
        private DataDynamics.ActiveReports.TextBox lblDocIEPS;
        private DataDynamics.ActiveReports.TextBox lblDocISRRet;
        private DataDynamics.ActiveReports.TextBox txtDocIVARet;
        private DataDynamics.ActiveReports.TextBox lblDocIVARet;
        private DataDynamics.ActiveReports.TextBox textBox379;
        private DataDynamics.ActiveReports.TextBox lblDocTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtDocTotalGlobal;
        /// <summary>
        /// txtSucursal differs from txtHeaderSucursal, declared later. txtEmpresa likewise differs
        /// from txtHeaderEmpresa.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtArtPrecioBase;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.TextBox textBox22;
        /// <summary>
        /// The Registros family is tagged at the end of the name and covers Suc, Emp, Cli, Art,
        /// Doc, Gen and Tra. It has no lbl counterparts among these fields.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCli;
        private DataDynamics.ActiveReports.TextBox txtRegistrosArt;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox txtLetraImp;
        /// <summary>
        /// This is the only field in the class declared public. Code outside the class can read it
        /// or replace the reference, so renaming it or changing its type can break callers beyond
        /// this class.
        /// </summary>
        public DataDynamics.ActiveReports.TextBox txtSucTotalGlobal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        /// <summary>
        /// The Gen family holds the widest set of measure names in the class. Besides the tax
        /// measures, it has DescGlobal, Exento, Tasa0, Gravado, IEPSesp, Registros, SubTotalGlobal,
        /// Comprobantes, Cantidad, TotVendedor, TotTrabajador, PorcVendedor and PorcTrabajador.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox lblGenTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtGenTotalGlobal;
        private DataDynamics.ActiveReports.TextBox lblGenIVA;
        private DataDynamics.ActiveReports.TextBox lblGenIEPS;
        private DataDynamics.ActiveReports.TextBox lblGenISRRet;
        private DataDynamics.ActiveReports.TextBox lblGenIVARet;
        private DataDynamics.ActiveReports.TextBox txtGenIVA;
        private DataDynamics.ActiveReports.TextBox txtGenIEPS;
        private DataDynamics.ActiveReports.TextBox txtGenISRRet;
        private DataDynamics.ActiveReports.TextBox txtGenIVARet;
        /// <summary>
        /// SubTotalGlobal fields put the tag at the end and exist for Gen, Suc, Emp, Cli, Art, Doc
        /// and Tra. They are separate from the TotalGlobal fields of the same tags.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalGen;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalSuc;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalEmp;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalCli;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalArt;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalDoc;
        /// <summary>
        /// groupHeaderTrabajador/groupFooterTrabajador correspond by name to the Tra-tagged boxes
        /// that follow. That link comes from the names alone, and nothing in this class enforces
        /// it.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTrabajador;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox txtTraIVA;
        private DataDynamics.ActiveReports.TextBox lblTraIVA;
        private DataDynamics.ActiveReports.TextBox txtTraIEPS;
        private DataDynamics.ActiveReports.TextBox txtTraISRRet;
        private DataDynamics.ActiveReports.TextBox lblTraIEPS;
        private DataDynamics.ActiveReports.TextBox lblTraISRRet;
        private DataDynamics.ActiveReports.TextBox txtTraIVARet;
        private DataDynamics.ActiveReports.TextBox lblTraIVARet;
        private DataDynamics.ActiveReports.TextBox textBox85;
        private DataDynamics.ActiveReports.TextBox lblTraTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtTraTotalGlobal;
        private DataDynamics.ActiveReports.TextBox txtRegistrosTra;
        private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalTra;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        /// <summary>
        /// lblArtTotalGlobal coexists with lblTotalGlobalArt, declared earlier. lblArtDescGlobal
        /// pairs with txtArtDescGlobal.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblArtTotalGlobal;
        private DataDynamics.ActiveReports.TextBox lblArtDescGlobal;
        private DataDynamics.ActiveReports.TextBox lblGenDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtGenDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox158;
        private DataDynamics.ActiveReports.TextBox lblGenExento;
        private DataDynamics.ActiveReports.TextBox txtGenExento;
        private DataDynamics.ActiveReports.TextBox txtGenTasa0;
        private DataDynamics.ActiveReports.TextBox txtGenGravado;
        /// <summary>
        /// IEPSesp is a distinct measure name from IEPS. Each family that has one declares its own
        /// lbl and txt fields for it.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblGenIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtGenIEPSesp;
        private DataDynamics.ActiveReports.TextBox lblSucDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtSucDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox133;
        private DataDynamics.ActiveReports.TextBox lblSucExento;
        private DataDynamics.ActiveReports.TextBox txtSucExento;
        private DataDynamics.ActiveReports.TextBox txtSucTasa0;
        private DataDynamics.ActiveReports.TextBox txtSucGravado;
        private DataDynamics.ActiveReports.TextBox lblSucIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtSucIEPSesp;
        private DataDynamics.ActiveReports.TextBox lblEmpDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtEmpDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox145;
        private DataDynamics.ActiveReports.TextBox lblEmpExento;
        private DataDynamics.ActiveReports.TextBox txtEmpExento;
        private DataDynamics.ActiveReports.TextBox txtEmpTasa0;
        private DataDynamics.ActiveReports.TextBox txtEmpGravado;
        private DataDynamics.ActiveReports.TextBox lblEmpIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtEmpIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox107;
        private DataDynamics.ActiveReports.TextBox lblCliDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtCliDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox87;
        private DataDynamics.ActiveReports.TextBox lblCliExento;
        private DataDynamics.ActiveReports.TextBox txtCliExento;
        private DataDynamics.ActiveReports.TextBox txtCliTasa0;
        private DataDynamics.ActiveReports.TextBox txtCliGravado;
        private DataDynamics.ActiveReports.TextBox lblCliIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtCliIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox70;
        private DataDynamics.ActiveReports.TextBox txtArtDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtArtGravado;
        private DataDynamics.ActiveReports.TextBox lblArtIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtArtIEPSesp;
        private DataDynamics.ActiveReports.TextBox lblDocDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtDocDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox121;
        private DataDynamics.ActiveReports.TextBox lblDocExento;
        private DataDynamics.ActiveReports.TextBox txtDocExento;
        private DataDynamics.ActiveReports.TextBox txtDocTasa0;
        private DataDynamics.ActiveReports.TextBox txtDocGravado;
        private DataDynamics.ActiveReports.TextBox lblDocIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtDocIEPSesp;
        private DataDynamics.ActiveReports.TextBox lblTraDescGlobal;
        private DataDynamics.ActiveReports.TextBox txtTraDescGlobal;
        private DataDynamics.ActiveReports.TextBox textBox60;
        private DataDynamics.ActiveReports.TextBox lblTraExento;
        private DataDynamics.ActiveReports.TextBox txtTraExento;
        private DataDynamics.ActiveReports.TextBox txtTraTasa0;
        private DataDynamics.ActiveReports.TextBox txtTraGravado;
        private DataDynamics.ActiveReports.TextBox lblTraIEPSesp;
        private DataDynamics.ActiveReports.TextBox txtTraIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox71;
        /// <summary>
        /// groupHeaderFolio and groupHeaderSerie are both declared here. Only the Serie header has
        /// a footer field with a matching stem, groupFooterSerie.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSerie;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSerie;
        /// <summary>
        /// txtVendedor, txtTrabajador and the later txtVendedorClave carry no level tag. They stand
        /// apart from the TotVendedor, TotTrabajador, PorcVendedor and PorcTrabajador families
        /// below.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVendedor;
        private DataDynamics.ActiveReports.TextBox txtTrabajador;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox57;
        private DataDynamics.ActiveReports.TextBox textBox58;
        /// <summary>
        /// The Comprobantes family covers Art, Gen, Suc, Emp, Fec, Cli, Ven, Doc and Tra. Cantidad
        /// covers Art, Gen, Suc, Emp, Cli, Doc and Tra. Fec and Ven appear only as Comprobantes
        /// tags, so there is no txtCantidadFec or txtCantidadVen.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidadArt;
        private DataDynamics.ActiveReports.TextBox textBox67;
        private DataDynamics.ActiveReports.TextBox txtComprobantesArt;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox txtCantidadGen;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox txtCantidadSuc;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox txtCantidadEmp;
        private DataDynamics.ActiveReports.TextBox textBox65;
        private DataDynamics.ActiveReports.TextBox txtComprobantesFec;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox txtCantidadCli;
        private DataDynamics.ActiveReports.TextBox textBox81;
        private DataDynamics.ActiveReports.TextBox txtComprobantesVen;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
        private DataDynamics.ActiveReports.TextBox txtCantidadDoc;
        private DataDynamics.ActiveReports.TextBox textBox72;
        private DataDynamics.ActiveReports.TextBox txtComprobantesTra;
        private DataDynamics.ActiveReports.TextBox txtCantidadTra;
        /// <summary>
        /// The Fol tag appears on these lbl boxes for IEPS, TotalGlobal, Exento, IEPSesp, Tasa0 and
        /// GravadoIVA. Elsewhere it appears only on the TotVendedor, TotTrabajador, PorcVendedor
        /// and PorcTrabajador boxes, and no txtFol* value boxes with these measure names are
        /// declared.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblFolIEPS;
        private DataDynamics.ActiveReports.TextBox textBox130;
        private DataDynamics.ActiveReports.TextBox lblFolTotalGlobal;
        private DataDynamics.ActiveReports.TextBox textBox139;
        private DataDynamics.ActiveReports.TextBox lblFolExento;
        private DataDynamics.ActiveReports.TextBox lblFolIEPSesp;
        private DataDynamics.ActiveReports.TextBox textBox148;
        /// <summary>
        /// Label names here use GravadoIVA, as in lblDocGravadoIVA, while the matching value boxes
        /// use Gravado, as in txtDocGravado. A search by a single stem finds only one side of the
        /// pair.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblDocTasa0;
        private DataDynamics.ActiveReports.TextBox lblDocGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblFolTasa0;
        private DataDynamics.ActiveReports.TextBox lblFolGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblGenTasa0;
        private DataDynamics.ActiveReports.TextBox lblGenGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblSucTasa0;
        private DataDynamics.ActiveReports.TextBox lblSucGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblEmpTasa0;
        private DataDynamics.ActiveReports.TextBox lblEmpGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblCliTasa0;
        private DataDynamics.ActiveReports.TextBox lblCliGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblArtTasa0;
        private DataDynamics.ActiveReports.TextBox lblArtGravadoIVA;
        private DataDynamics.ActiveReports.TextBox lblTraTasa0;
        private DataDynamics.ActiveReports.TextBox lblTraGravadoIVA;
        /// <summary>
        /// TotVendedor and TotTrabajador put the tag at the end and cover Fol, Doc, Gen, Suc, Emp,
        /// Cli, Art and Tra. The Tra pair is declared with Trabajador first, which has no effect.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotVendedorFol;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorFol;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorDoc;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorDoc;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorGen;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorGen;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorSuc;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorSuc;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorEmp;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorEmp;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorCli;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorCli;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorArt;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorArt;
        private DataDynamics.ActiveReports.TextBox txtTotTrabajadorTra;
        private DataDynamics.ActiveReports.TextBox txtTotVendedorTra;
        /// <summary>
        /// The two Detalle boxes have no level tag. The Porc families that follow cover Gen, Suc,
        /// Emp, Cli, Art, Doc, Tra and Fol, each with a Vendedor and a Trabajador field.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtVendedorPorcDetalle;
        private DataDynamics.ActiveReports.TextBox txtTrabajadorPorcDetalle;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorGen;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorGen;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorSuc;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorSuc;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorEmp;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorEmp;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorCli;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorCli;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorArt;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorArt;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorDoc;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorDoc;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorTra;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorTra;
        private DataDynamics.ActiveReports.TextBox txtPorcVendedorFol;
        private DataDynamics.ActiveReports.TextBox txtPorcTrabajadorFol;
        private DataDynamics.ActiveReports.TextBox txtVendedorClave;

        /// <summary>
        /// The report parameters are held as a plain string array. Their meaning depends on
        /// position, so callers and readers must agree on the order of entries.
        /// </summary>
        /// <summary>
        /// This is the NHibernate session used by the report. Dispose below does not close or
        /// dispose it.
        /// </summary>
        private NHibernate.ISession db;

		/// <summary>
		/// This overrides the dispose pattern of the ActiveReport base class. disposing is true
		/// when Dispose() is called explicitly and false when it is reached from finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The managed-cleanup branch is empty, so this override releases nothing that the
			// class declares. Any field that needs disposing would have to be handled inside this
			// branch, before the base call.
			if( disposing )
			{
			}
			// base.Dispose runs on both the disposing and the finalizing path. Keeping it as the
			// last step lets the ActiveReport base class release its own resources after any
			// cleanup this class adds above. Removing the call would skip that base cleanup
			// entirely.
			base.Dispose( disposing );
		}
	}
}
