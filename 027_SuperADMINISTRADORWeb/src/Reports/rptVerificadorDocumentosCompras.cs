/*
 * Declares the sections and text boxes of an ActiveReports report, together with a string array
 * and an NHibernate session held next to them. At run time ActiveReports prints the report header
 * once, and the page header and page footer on every page. It prints a group header whenever that
 * group's break value changes, the detail section once per data record, and the matching group
 * footer when the group closes. The report footer comes last. Most text boxes come in parallel
 * sets that share a name prefix, so each grouping level carries its own copy of the same totals
 * columns.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
	{
	    #region Designer

		/// <summary>
		/// The page header and page footer repeat on every rendered page. Controls placed in them
		/// reprint with each new page rather than once per group, so values shown there stay the
		/// same across page breaks unless they are changed between pages.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		/// <summary>
		/// Group headers and footers are separate fields. Each header prints before the first
		/// record of its group and its footer prints after the last one. A GroupHeader breaks when
		/// its break value differs from the previous record's. Records therefore have to arrive
		/// sorted by that value, or the same key opens a fresh group each time it reappears.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
		/// <summary>
		/// Every TextBox field is private. Code in any declaration of this partial class can read
		/// it or change its value, and no code outside the class can.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblEmpresa;
		private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
		private DataDynamics.ActiveReports.TextBox lblSucursal;
		private DataDynamics.ActiveReports.TextBox lblDocumento;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox lblClienteClave;
		private DataDynamics.ActiveReports.TextBox lblClienteNombre;
		/// <summary>
		/// groupFactura and groupFooterFactura are declared as a pair. A header's group ends where
		/// its footer prints, so a footer only shows totals for the span its own header opened.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupFactura;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFactura;
		private DataDynamics.ActiveReports.TextBox lblClaseInv;
		private DataDynamics.ActiveReports.TextBox lblTitArticulo;
		private DataDynamics.ActiveReports.TextBox lblTitArtDescrip;
		private DataDynamics.ActiveReports.TextBox lblCantidad;
		private DataDynamics.ActiveReports.TextBox lblPrecioBase;
		private DataDynamics.ActiveReports.TextBox lblTotImporte;
		/// <summary>
		/// These txt fields sit apart from the per-level total sets further down. A TextBox in the
		/// detail section prints once for every record, while one in a group footer prints once per
		/// group.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtCuentaInv;
		private DataDynamics.ActiveReports.TextBox txtArtClave;
		private DataDynamics.ActiveReports.TextBox txtArtNombre;
		private DataDynamics.ActiveReports.TextBox txtArtCantidad1;
		/// <summary>
		/// The report header and report footer print a single time for the whole run: the header
		/// before the first page header, the footer after the last group footer. Anything placed
		/// there shows once per document and not once per page.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		private DataDynamics.ActiveReports.ReportFooter reportFooter1;
		/// <summary>
		/// The same kinds of value have several boxes, for example txtEmpresa, txtHeaderEmpresa and
		/// lblEmpresa. Each is its own control object, so setting the value of one leaves the
		/// others unchanged.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.TextBox txtProveedorClave;
		private DataDynamics.ActiveReports.TextBox txtProveedorNombre;
		private DataDynamics.ActiveReports.TextBox txtHora;
		/// <summary>
		/// groupSucursal and groupEmpresa are different fields from groupHeaderEmpresa. Each
		/// GroupHeader has its own break value and its own footer, and changing one of them leaves
		/// the others untouched.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter footerSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
		private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
		/// <summary>
		/// The detail section is the only section that ActiveReports repeats per data record. With
		/// an empty data source it does not print, and group headers and footers have no group to
		/// open.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox46;
		/// <summary>
		/// Each of these header and footer pairs is one more grouping level. Together with the
		/// pairs above and groupVehiculo with groupFooter1 below, the class declares thirteen
		/// GroupHeader fields and thirteen GroupFooter fields.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
		/// <summary>
		/// txtMoneda and txtTipoCambio are two separate boxes with one label field, lblMoneda,
		/// declared beside them.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblMoneda;
		private DataDynamics.ActiveReports.TextBox txtMoneda;
		private DataDynamics.ActiveReports.TextBox txtTipoCambio;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtArtPrecioBase;
		private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox txtLetraImp;
		/// <summary>
		/// groupHeaderEmpresa and groupFooterEmpresa are a second pair with Empresa in the name,
		/// apart from groupEmpresa and footerEmpresa above. Each pair breaks and prints on its own.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderComprador;
		private DataDynamics.ActiveReports.GroupFooter groupFooterComprador;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtheader1;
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
		/// groupHeaderFolio and groupHeaderSerie add two more break levels. Each footer closes only
		/// its own level, so a footer prints once for every distinct run of its break value.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFolio;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFolio;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSerie;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSerie;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox57;
		private DataDynamics.ActiveReports.TextBox textBox58;
		/// <summary>
		/// This starts the Fol set. The Doc, Art, Com, Cli, Fec, Suc, Emp and Gen sets below repeat
		/// it, each with boxes for IVA, IEPS, ISRRet, IVARet, TotalGlobal, SubTotalGlobal,
		/// DescGlobal, Exento, Tasa0, Gravado, IEPSesp, Registros and Cantidad. A column added to
		/// one set has no counterpart at the other levels unless it is declared and placed there
		/// too.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtFolIVA;
		private DataDynamics.ActiveReports.TextBox lblFolIVA;
		private DataDynamics.ActiveReports.TextBox txtFolIEPS;
		private DataDynamics.ActiveReports.TextBox txtFolISRRet;
		private DataDynamics.ActiveReports.TextBox lblFolIEPS;
		private DataDynamics.ActiveReports.TextBox lblFolISRRet;
		private DataDynamics.ActiveReports.TextBox txtFolIVARet;
		private DataDynamics.ActiveReports.TextBox lblFolIVARet;
		private DataDynamics.ActiveReports.TextBox textBox130;
		private DataDynamics.ActiveReports.TextBox lblFolTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtFolTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosFol;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalFol;
		private DataDynamics.ActiveReports.TextBox lblFolDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtFolDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox139;
		private DataDynamics.ActiveReports.TextBox lblFolExento;
		private DataDynamics.ActiveReports.TextBox txtFolExento;
		private DataDynamics.ActiveReports.TextBox txtFolTasa0;
		private DataDynamics.ActiveReports.TextBox txtFolGravado;
		private DataDynamics.ActiveReports.TextBox lblFolIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtFolIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox148;
		/// <summary>
		/// The Fol set has txtRegistrosFol and txtCantidadFol but no Comprobantes box. The other
		/// eight sets each declare a txtComprobantes field.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtCantidadFol;
		private DataDynamics.ActiveReports.TextBox lblFolTasa0;
		private DataDynamics.ActiveReports.TextBox lblFolGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox353;
		/// <summary>
		/// This is the Doc set. It has the same columns as the Fol set, plus txtComprobantesDoc.
		/// </summary>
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
		private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalDoc;
		private DataDynamics.ActiveReports.TextBox lblDocDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtDocDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox121;
		private DataDynamics.ActiveReports.TextBox lblDocExento;
		private DataDynamics.ActiveReports.TextBox txtDocExento;
		private DataDynamics.ActiveReports.TextBox txtDocTasa0;
		private DataDynamics.ActiveReports.TextBox txtDocGravado;
		private DataDynamics.ActiveReports.TextBox lblDocIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtDocIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox89;
		private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
		private DataDynamics.ActiveReports.TextBox txtCantidadDoc;
		private DataDynamics.ActiveReports.TextBox lblDocTasa0;
		private DataDynamics.ActiveReports.TextBox lblDocGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox97;
		/// <summary>
		/// This is the Art set, which repeats the same columns at the Art level.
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
		/// <summary>
		/// The Art set declares two label fields, lblTotalGlobalArt and lblArtTotalGlobal, beside a
		/// single txtArtTotalGlobal. Only one value box exists for that column at this level.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblTotalGlobalArt;
		private DataDynamics.ActiveReports.TextBox txtArtTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosArt;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalArt;
		private DataDynamics.ActiveReports.TextBox lblArtTotalGlobal;
		private DataDynamics.ActiveReports.TextBox lblArtDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtArtDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtArtGravado;
		private DataDynamics.ActiveReports.TextBox lblArtIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtArtIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtCantidadArt;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox txtComprobantesArt;
		private DataDynamics.ActiveReports.TextBox lblArtTasa0;
		private DataDynamics.ActiveReports.TextBox lblArtGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox42;
		/// <summary>
		/// This is the Com set, the same columns repeated with the Com prefix.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtComIVA;
		private DataDynamics.ActiveReports.TextBox lblComIVA;
		private DataDynamics.ActiveReports.TextBox txtComIEPS;
		private DataDynamics.ActiveReports.TextBox txtComISRRet;
		private DataDynamics.ActiveReports.TextBox lblComIEPS;
		private DataDynamics.ActiveReports.TextBox lblComISRRet;
		private DataDynamics.ActiveReports.TextBox txtComIVARet;
		private DataDynamics.ActiveReports.TextBox lblComIVARet;
		private DataDynamics.ActiveReports.TextBox textBox85;
		private DataDynamics.ActiveReports.TextBox lblComTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtComTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosCom;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalCom;
		private DataDynamics.ActiveReports.TextBox lblComDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtComDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox60;
		private DataDynamics.ActiveReports.TextBox lblComExento;
		private DataDynamics.ActiveReports.TextBox txtComExento;
		private DataDynamics.ActiveReports.TextBox txtComTasa0;
		private DataDynamics.ActiveReports.TextBox txtComGravado;
		private DataDynamics.ActiveReports.TextBox lblComIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtComIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox txtComprobantesCom;
		private DataDynamics.ActiveReports.TextBox txtCantidadCom;
		private DataDynamics.ActiveReports.TextBox lblComTasa0;
		private DataDynamics.ActiveReports.TextBox lblComGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox109;
		/// <summary>
		/// This is the Cli set, again the same column list under the Cli prefix.
		/// </summary>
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
		private DataDynamics.ActiveReports.TextBox txtRegistrosCli;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalCli;
		private DataDynamics.ActiveReports.TextBox lblCliDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtCliDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox87;
		private DataDynamics.ActiveReports.TextBox lblCliExento;
		private DataDynamics.ActiveReports.TextBox txtCliExento;
		private DataDynamics.ActiveReports.TextBox txtCliTasa0;
		private DataDynamics.ActiveReports.TextBox txtCliGravado;
		private DataDynamics.ActiveReports.TextBox lblCliIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtCliIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox83;
		private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
		private DataDynamics.ActiveReports.TextBox txtCantidadCli;
		private DataDynamics.ActiveReports.TextBox lblCliTasa0;
		private DataDynamics.ActiveReports.TextBox lblCliGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox74;
		/// <summary>
		/// This is the Fec set. Its boxes are declared separately from the Cli and Doc sets even
		/// though the column names match.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtFecIVA;
		private DataDynamics.ActiveReports.TextBox lblFecIVA;
		private DataDynamics.ActiveReports.TextBox txtFecIEPS;
		private DataDynamics.ActiveReports.TextBox txtFecISRRet;
		private DataDynamics.ActiveReports.TextBox lblFecIEPS;
		private DataDynamics.ActiveReports.TextBox lblFecISRRet;
		private DataDynamics.ActiveReports.TextBox txtFecIVARet;
		private DataDynamics.ActiveReports.TextBox lblFecIVARet;
		private DataDynamics.ActiveReports.TextBox textBox108;
		private DataDynamics.ActiveReports.TextBox lblFecTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosFec;
		private DataDynamics.ActiveReports.TextBox txtFecTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalFec;
		private DataDynamics.ActiveReports.TextBox lblFecDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtFecDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox107;
		private DataDynamics.ActiveReports.TextBox lblFecExento;
		private DataDynamics.ActiveReports.TextBox txtFecExento;
		private DataDynamics.ActiveReports.TextBox txtFecTasa0;
		private DataDynamics.ActiveReports.TextBox txtFecGravado;
		private DataDynamics.ActiveReports.TextBox lblFecIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtFecIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox txtComprobantesFec;
		private DataDynamics.ActiveReports.TextBox txtCantidadFec;
		private DataDynamics.ActiveReports.TextBox lblFecTasa0;
		private DataDynamics.ActiveReports.TextBox lblFecGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox391;
		/// <summary>
		/// This is the Suc set, the same columns under the Suc prefix.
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
		private DataDynamics.ActiveReports.TextBox lblSucTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
		private DataDynamics.ActiveReports.TextBox txtSucTotalGlobal;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalSuc;
		private DataDynamics.ActiveReports.TextBox lblSucDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtSucDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox133;
		private DataDynamics.ActiveReports.TextBox lblSucExento;
		private DataDynamics.ActiveReports.TextBox txtSucExento;
		private DataDynamics.ActiveReports.TextBox txtSucTasa0;
		private DataDynamics.ActiveReports.TextBox txtSucGravado;
		private DataDynamics.ActiveReports.TextBox lblSucIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtSucIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox93;
		private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
		private DataDynamics.ActiveReports.TextBox txtCantidadSuc;
		private DataDynamics.ActiveReports.TextBox lblSucTasa0;
		private DataDynamics.ActiveReports.TextBox lblSucGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox429;
		/// <summary>
		/// This is the Emp set, the same columns under the Emp prefix.
		/// </summary>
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
		private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalEmp;
		private DataDynamics.ActiveReports.TextBox lblEmpDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtEmpDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox145;
		private DataDynamics.ActiveReports.TextBox lblEmpExento;
		private DataDynamics.ActiveReports.TextBox txtEmpExento;
		private DataDynamics.ActiveReports.TextBox txtEmpTasa0;
		private DataDynamics.ActiveReports.TextBox txtEmpGravado;
		private DataDynamics.ActiveReports.TextBox lblEmpIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtEmpIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox71;
		private DataDynamics.ActiveReports.TextBox textBox95;
		private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
		private DataDynamics.ActiveReports.TextBox txtCantidadEmp;
		private DataDynamics.ActiveReports.TextBox lblEmpTasa0;
		private DataDynamics.ActiveReports.TextBox lblEmpGravadoIVA;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox37;
		/// <summary>
		/// This is the Gen set, the last of the nine parallel column sets. It has the same IVA
		/// through Cantidad columns and its own txtComprobantesGen.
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
		private DataDynamics.ActiveReports.TextBox txtSubTotalGlobalGen;
		private DataDynamics.ActiveReports.TextBox lblGenDescGlobal;
		private DataDynamics.ActiveReports.TextBox txtGenDescGlobal;
		private DataDynamics.ActiveReports.TextBox textBox158;
		private DataDynamics.ActiveReports.TextBox lblGenExento;
		private DataDynamics.ActiveReports.TextBox txtGenExento;
		private DataDynamics.ActiveReports.TextBox txtGenTasa0;
		private DataDynamics.ActiveReports.TextBox txtGenGravado;
		private DataDynamics.ActiveReports.TextBox lblGenIEPSesp;
		private DataDynamics.ActiveReports.TextBox txtGenIEPSesp;
		private DataDynamics.ActiveReports.TextBox textBox98;
		private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
		private DataDynamics.ActiveReports.TextBox txtCantidadGen;
		private DataDynamics.ActiveReports.TextBox lblGenTasa0;
		private DataDynamics.ActiveReports.TextBox lblGenGravadoIVA;
		/// <summary>
		/// From here the text box fields carry only numbered names and no prefix. What they show
		/// depends on the section each one is placed in, not on the order in which they are
		/// declared here.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox105;
		private DataDynamics.ActiveReports.TextBox textBox106;
		private DataDynamics.ActiveReports.TextBox textBox110;
		private DataDynamics.ActiveReports.TextBox textBox111;
		private DataDynamics.ActiveReports.TextBox textBox112;
		private DataDynamics.ActiveReports.TextBox textBox113;
		private DataDynamics.ActiveReports.TextBox textBox114;
		private DataDynamics.ActiveReports.TextBox textBox84;
		private DataDynamics.ActiveReports.TextBox textBox86;
		private DataDynamics.ActiveReports.TextBox textBox88;
		private DataDynamics.ActiveReports.TextBox textBox90;
		private DataDynamics.ActiveReports.TextBox textBox91;
		private DataDynamics.ActiveReports.TextBox textBox92;
		private DataDynamics.ActiveReports.TextBox textBox94;
		private DataDynamics.ActiveReports.TextBox textBox96;
		private DataDynamics.ActiveReports.TextBox textBox99;
		private DataDynamics.ActiveReports.TextBox textBox100;
		private DataDynamics.ActiveReports.TextBox textBox101;
		private DataDynamics.ActiveReports.TextBox textBox102;
		private DataDynamics.ActiveReports.TextBox textBox103;
		private DataDynamics.ActiveReports.TextBox textBox104;
		private DataDynamics.ActiveReports.TextBox textBox75;
		private DataDynamics.ActiveReports.TextBox textBox76;
		private DataDynamics.ActiveReports.TextBox textBox77;
		private DataDynamics.ActiveReports.TextBox textBox78;
		private DataDynamics.ActiveReports.TextBox textBox79;
		private DataDynamics.ActiveReports.TextBox textBox80;
		private DataDynamics.ActiveReports.TextBox textBox82;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox textBox64;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox69;
		private DataDynamics.ActiveReports.TextBox textBox73;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox115;
		private DataDynamics.ActiveReports.TextBox textBox116;
		private DataDynamics.ActiveReports.TextBox textBox117;
		private DataDynamics.ActiveReports.TextBox textBox118;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox129;
		private DataDynamics.ActiveReports.TextBox textBox131;
		private DataDynamics.ActiveReports.TextBox textBox125;
		private DataDynamics.ActiveReports.TextBox textBox126;
		private DataDynamics.ActiveReports.TextBox textBox127;
		private DataDynamics.ActiveReports.TextBox textBox128;
		private DataDynamics.ActiveReports.TextBox textBox123;
		private DataDynamics.ActiveReports.TextBox textBox124;
		private DataDynamics.ActiveReports.TextBox textBox120;
		private DataDynamics.ActiveReports.TextBox textBox122;
		private DataDynamics.ActiveReports.TextBox textBox61;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox textBox81;
		private DataDynamics.ActiveReports.TextBox textBox119;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox51;
		/// <summary>
		/// groupVehiculo and groupFooter1 form one more header and footer pair. Like every group,
		/// the footer prints when the header's break value changes or the data ends.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupVehiculo;
		private DataDynamics.ActiveReports.TextBox textBox132;
		private DataDynamics.ActiveReports.TextBox textBox134;
		private DataDynamics.ActiveReports.TextBox textBox135;
		private DataDynamics.ActiveReports.TextBox textBox136;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox137;
		private DataDynamics.ActiveReports.TextBox textBox138;
		private DataDynamics.ActiveReports.TextBox textBox140;
		private DataDynamics.ActiveReports.TextBox textBox141;
		private DataDynamics.ActiveReports.TextBox textBox142;
		private DataDynamics.ActiveReports.TextBox textBox143;
		private DataDynamics.ActiveReports.TextBox textBox144;
		private DataDynamics.ActiveReports.TextBox textBox147;
		private DataDynamics.ActiveReports.TextBox textBox149;
		private DataDynamics.ActiveReports.TextBox textBox150;
		private DataDynamics.ActiveReports.TextBox textBox151;
		private DataDynamics.ActiveReports.TextBox textBox152;
		private DataDynamics.ActiveReports.TextBox textBox153;
		private DataDynamics.ActiveReports.TextBox textBox154;
		private DataDynamics.ActiveReports.TextBox textBox155;
		private DataDynamics.ActiveReports.TextBox textBox156;
		private DataDynamics.ActiveReports.TextBox textBox157;
		private DataDynamics.ActiveReports.TextBox textBox159;
		private DataDynamics.ActiveReports.TextBox textBox160;
		private DataDynamics.ActiveReports.TextBox textBox161;
		private DataDynamics.ActiveReports.TextBox textBox162;
		private DataDynamics.ActiveReports.TextBox textBox312;
		private DataDynamics.ActiveReports.TextBox textBox311;
		private DataDynamics.ActiveReports.TextBox textBox185;
		private DataDynamics.ActiveReports.TextBox textBox186;
		private DataDynamics.ActiveReports.TextBox textBox181;
		private DataDynamics.ActiveReports.TextBox textBox182;
		private DataDynamics.ActiveReports.TextBox textBox183;
		private DataDynamics.ActiveReports.TextBox textBox184;
		private DataDynamics.ActiveReports.TextBox textBox187;
	    #endregion

    	/// <summary>
    	/// As an array field, _parametros holds null until it is assigned. Indexing it while it is
    	/// still null throws a NullReferenceException, and an index past its Length throws an
    	/// IndexOutOfRangeException.
    	/// </summary>
    	private string[] _parametros;
    	/// <summary>
    	/// An NHibernate ISession is not thread-safe and caches the entities loaded through it for
    	/// as long as it stays open. A report instance holding this session should therefore be run
    	/// from only one thread at a time.
    	/// </summary>
    	private NHibernate.ISession db;
    }
}
