/*
 * Declares a DataDynamics ActiveReports report class and the fields that hold its sections and
 * controls. These are a report header and footer, one detail section, and many group header and
 * footer pairs, each named for a level under which records are nested. Most fields are TextBox or
 * Label controls. Their names pair Cargos and Abonos totals with Num and Cantidad counterparts at
 * each level. Three plain fields hold a selection string, a detail flag and an array. Dispose adds
 * no cleanup of its own and passes straight to the base report.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosInventario.
	/// </summary>
	public partial class rptMovimientosInventario : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// In ActiveReports the Detail section is printed once for each record of the data source,
		/// inside the headers and footers of every enclosing group.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// A TextBox can be bound to a data field or have its Text set from code while the report
		/// runs, unlike a Label, whose caption is fixed text.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtCuentaInventario;
		private DataDynamics.ActiveReports.TextBox txtArtiServClave;
		private DataDynamics.ActiveReports.TextBox txtArtiServNombre;
		private DataDynamics.ActiveReports.TextBox txtPoliza;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.TextBox txtConcepto;
		private DataDynamics.ActiveReports.TextBox txtDocumento;
		private DataDynamics.ActiveReports.TextBox txtCantidad;
		private DataDynamics.ActiveReports.TextBox txtImporteCosto;
		private DataDynamics.ActiveReports.TextBox txtCostoUnitario;
		private DataDynamics.ActiveReports.TextBox txtSegundaCantida;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloAbono;
		/// <summary>
		/// Despite the lbl prefix, this field is a TextBox, not a Label, as are many other lbl
		/// names below. Code or a bound field can change what it shows, so check the declared type,
		/// not the prefix, before treating one as static text.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblTotalArticuloAbono;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloCargo;
		private DataDynamics.ActiveReports.TextBox lblTotalArticuloCargo;
		/// <summary>
		/// Groups come in header and footer pairs. In ActiveReports the two halves of a pair belong
		/// to one group, so a header and the footer with the same suffix (Cuenta, Articulo, Empresa
		/// and so on) have to be changed together.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderArticulo;
		private DataDynamics.ActiveReports.GroupFooter groupFooterArticulo;
		/// <summary>
		/// The Empresa header is followed by its Label and its Clave and Nombre text boxes, and its
		/// footer is declared right after them.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.Label lblEmpresa;
		private DataDynamics.ActiveReports.TextBox txtClaveEmpresaH;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.Label lblCuenta;
		private DataDynamics.ActiveReports.TextBox txtHeaderCuenta;
		private DataDynamics.ActiveReports.TextBox txtNombreEmpresaH;
		private DataDynamics.ActiveReports.TextBox txtNombreCuentaH;
		/// <summary>
		/// A report header prints once, at the very start of the report, before any group header.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeader1;
		/// <summary>
		/// txtTotalCargo and txtTotalAbono carry no level in their names, unlike the per-level
		/// totals such as txtTotalEmpCargos or txtTotalCtaCargos declared further down.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalCargo;
		private DataDynamics.ActiveReports.TextBox txtTotalAbono;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.TextBox txtRFCta;
		private DataDynamics.ActiveReports.TextBox txtRFImporte;
		private DataDynamics.ActiveReports.TextBox txtRFNombre;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.Label label23;
		private DataDynamics.ActiveReports.Label label24;
		/// <summary>
		/// This is the only public field in the class; every other section and control is private.
		/// That makes this report footer the one part that outside code can reach directly,
		/// including properties such as Visible.
		/// </summary>
		public DataDynamics.ActiveReports.ReportFooter reportFooterResumen;
		private DataDynamics.ActiveReports.Label label14;
		private DataDynamics.ActiveReports.Label label17;
		private DataDynamics.ActiveReports.TextBox txtClaveConcepto;
		private DataDynamics.ActiveReports.TextBox txtNombreConcepto;
		private DataDynamics.ActiveReports.Label label18;
		private DataDynamics.ActiveReports.TextBox txtInporteConcepto;
		private DataDynamics.ActiveReports.Label label19;
		/// <summary>
		/// Line controls draw a rule on the page and hold no data.
		/// </summary>
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloNumCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloNumAbonos;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
		/// <summary>
		/// This is one more header and footer pair, but its header name has no Header prefix, so
		/// look for groups by type rather than by name prefix.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Label label21;
		private DataDynamics.ActiveReports.Label label22;
		private DataDynamics.ActiveReports.Label label25;
		private DataDynamics.ActiveReports.Label label26;
		private DataDynamics.ActiveReports.Label label27;
		private DataDynamics.ActiveReports.Label label28;
		private DataDynamics.ActiveReports.Label label29;
		private DataDynamics.ActiveReports.Label label30;
		private DataDynamics.ActiveReports.Label label31;
		/// <summary>
		/// Generic names such as textBox1 or label11 say nothing of their content, so what each
		/// shows has to be read from its data field, text or place in the layout.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		/// <summary>
		/// The Sucursal pair follows the Empresa pattern: a Label, then a Clave and a Nombre text
		/// box in the header.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.Label lblSucursal;
		private DataDynamics.ActiveReports.TextBox txtClaveSucursalH;
		private DataDynamics.ActiveReports.TextBox txtNombreSucursalH;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		/// <summary>
		/// The Articulo, Fecha, Poliza, Concepto and Documento headers each declare one lbl TextBox
		/// and one or two value TextBoxes.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblHeaderArticulo;
		private DataDynamics.ActiveReports.TextBox txtHeaderArticuloClave;
		private DataDynamics.ActiveReports.TextBox txtHeaderArticuloNombre;
		/// <summary>
		/// Fecha, Poliza, Concepto and Documento each get a pair here, so one record can sit inside
		/// many nested groups. The nesting comes from the order of sections in the report, not from
		/// the order of these C# declarations, which has no effect.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderPoliza;
		private DataDynamics.ActiveReports.GroupFooter groupFooterPoliza;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderConcepto;
		private DataDynamics.ActiveReports.GroupFooter groupFooterConcepto;
		private DataDynamics.ActiveReports.TextBox lblHeaderFecha;
		private DataDynamics.ActiveReports.TextBox txtHeaderFecha;
		private DataDynamics.ActiveReports.TextBox lblHeaderPoliza;
		private DataDynamics.ActiveReports.TextBox txtHeaderPoliza;
		private DataDynamics.ActiveReports.TextBox txtHeaderConceptoNombre;
		private DataDynamics.ActiveReports.TextBox txtHeaderConceptoClave;
		private DataDynamics.ActiveReports.TextBox lblHeaderConcepto;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
		private DataDynamics.ActiveReports.TextBox txtHeaderDocumento;
		private DataDynamics.ActiveReports.TextBox lblHeaderDocumento;
		/// <summary>
		/// Each footer level repeats one pattern: a Label title, lbl TextBoxes for Cargos and
		/// Abonos, txt boxes for the Cargos and Abonos amounts, and Num boxes beside them.
		/// Documento starts the pattern, followed by Concepto, Poliza and Fecha.
		/// </summary>
		private DataDynamics.ActiveReports.Label lblTotalDocumento;
		private DataDynamics.ActiveReports.TextBox lblTotalDocumentoCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalDocumentoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalConcepto;
		private DataDynamics.ActiveReports.TextBox lblTotalConceptoCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalConceptoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalPoliza;
		private DataDynamics.ActiveReports.TextBox lblTotalPolizaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalPolizaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalFecha;
		private DataDynamics.ActiveReports.TextBox lblTotalFechaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalFechaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaNumCargos;
		/// <summary>
		/// lblTotalArticulo is a Label. The Articulo totals themselves were declared near the top,
		/// as txtTotalArticuloCargo, txtTotalArticuloAbono and their Num fields, outside the order
		/// used by the other levels.
		/// </summary>
		private DataDynamics.ActiveReports.Label lblTotalArticulo;
		private DataDynamics.ActiveReports.Label lblTotalEmp;
		/// <summary>
		/// lblTotalCargos and lblTotalAbonos carry no level name, while lblTotalEmpCargos and
		/// lblTotalEmpAbonos further down do. Match each to its footer by layout, not by name.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblTotalCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalCta;
		private DataDynamics.ActiveReports.TextBox lblTotalCtaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalCtaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalSuc;
		private DataDynamics.ActiveReports.TextBox lblTotalSucCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalSucAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucNumCargos;
		/// <summary>
		/// txtImporteAbono and txtImporteCargo are two separate amount boxes, and txtCargoAbono is
		/// a third. Poliza and Documento are also split into tipo and clave, and numero and serie
		/// boxes, besides the single txtPoliza and txtDocumento declared earlier.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtImporteAbono;
		private DataDynamics.ActiveReports.TextBox txtImporteCargo;
		private DataDynamics.ActiveReports.TextBox txtCargoAbono;
		private DataDynamics.ActiveReports.TextBox txtPolizaTipo;
		private DataDynamics.ActiveReports.TextBox txtPolizaClave;
		private DataDynamics.ActiveReports.TextBox txtDocumentoNumero;
		private DataDynamics.ActiveReports.TextBox txtDocumentoSerie;
		/// <summary>
		/// This run of numbered text boxes has no level in its names, so which footer or header
		/// each belongs to is set by the layout alone.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox lblTotalEmpCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalEmpAbonos;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox txtEntradaSalidasCuenta;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label lblTotalGeneral;
		private DataDynamics.ActiveReports.TextBox txtTotalNumeroAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalNumeroCargos;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox35;
		/// <summary>
		/// txtObservaciones is a TextBox and lblObservaciones a Label: a fixed caption beside a
		/// value that can vary.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtObservaciones;
		private DataDynamics.ActiveReports.Label lblObservaciones;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.Line line4;
		private DataDynamics.ActiveReports.TextBox txtReferencia;
		/// <summary>
		/// There is one Entradas quantity box per level: Cta, Articulo, Emp, the unsuffixed grand
		/// total, Suc, Fecha, Poliza, Concepto and Documento. The Salidas run from
		/// txtTotalDocumentoCantidadSalidas onward mirrors these nine, except that the Articulo one
		/// is spelled CantidadSalida, in the singular.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalCtaCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalSucCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.Label label6;
		/// <summary>
		/// txtHeaderPolizaCancelada belongs by name with the Poliza header boxes declared earlier,
		/// not with the nearby labels.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtHeaderPolizaCancelada;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.Line line5;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalArticuloCantidadSalida;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalSucCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.Label label8;
		/// <summary>
		/// In the Lineas pair the totals use the longer LineasSubLineas name and spell the counts
		/// Numero, where every other level uses Num. Code that builds control names from a level
		/// name will not find these.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderLineas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterLineas;
		private DataDynamics.ActiveReports.Label lblTotalLineasSubLineas;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasAbonos;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasNumeroAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalLineasSubLineasAbonos;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasCantidadSalidas;
		private DataDynamics.ActiveReports.TextBox txtTotalLineasSubLineasNumeroCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalLineasSubLineasCargos;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox txtHeaderLineaNombre;
		private DataDynamics.ActiveReports.TextBox txtHeaderLinea;
		private DataDynamics.ActiveReports.TextBox lblHeaderLinea;
		/// <summary>
		/// Categoria has the full footer set: title, lbl captions, Cargos and Abonos amounts, Num
		/// boxes, and Entradas and Salidas quantities.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
		private DataDynamics.ActiveReports.TextBox lblHeaderCategoria;
		private DataDynamics.ActiveReports.TextBox txtHeaderCategoriaNombre;
		private DataDynamics.ActiveReports.TextBox txtHeaderCategoriaClave;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
		private DataDynamics.ActiveReports.Label lblTotalCategoria;
		private DataDynamics.ActiveReports.TextBox lblTotalCategoriaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalCategoriaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaNumCargos;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalCategoriaCantidadSalidas;
		/// <summary>
		/// In the OrigenDestino pair the header uses OrigenDest in its control names and the footer
		/// totals use OrigenDest, shorter than the section names.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderOrigenDestino;
		private DataDynamics.ActiveReports.TextBox txtHeaderOrigenDestNombre;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox txtHeaderOrigenDestClave;
		private DataDynamics.ActiveReports.GroupFooter groupFooterOrigenDestino;
		private DataDynamics.ActiveReports.Label lblTotalOrigenDest;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestNumCargos;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox57;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalOrigenDestCantidadSalidas;
		/// <summary>
		/// The Actividad footer has no named Cargos or Abonos amount boxes. Beside its Num and
		/// Cantidad boxes it has only generic textBox fields.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderActividad;
		private DataDynamics.ActiveReports.TextBox txtHeaderActividadNombre;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox txtHeaderActividadClave;
		private DataDynamics.ActiveReports.GroupFooter groupFooterActividad;
		private DataDynamics.ActiveReports.Label lblTotalActividad;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox txtTotalActividadNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalActividadNumCargos;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox txtTotalActividadCantidadEntradas;
		private DataDynamics.ActiveReports.TextBox txtTotalActividadCantidadSalidas;
		/// <summary>
		/// txtHectareasDestino and txtDestinoCostoPorHectarea come with lbl TextBox captions, so
		/// both the captions and the values can be set from code.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtHectareasDestino;
		private DataDynamics.ActiveReports.TextBox lblHectareas;
		private DataDynamics.ActiveReports.TextBox lblCostoxHectarea;
		private DataDynamics.ActiveReports.TextBox txtDestinoCostoPorHectarea;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.TextBox textBox50;
		/// <summary>
		/// txtNombreActividadOD, lblActividadOD and txtClaveActividadOD repeat the clave, nombre
		/// and caption trio of the Actividad header under an OD suffix.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtNombreActividadOD;
		private DataDynamics.ActiveReports.TextBox lblActividadOD;
		private DataDynamics.ActiveReports.TextBox txtClaveActividadOD;
		/// <summary>
		/// seleccion is null until assigned, so calling a string member on it before then throws
		/// NullReferenceException.
		/// </summary>
		private string seleccion;
		/// <summary>
		/// IsDetalle defaults to false, so anything keyed on it stays off until code sets it to
		/// true.
		/// </summary>
		private bool IsDetalle;
		/// <summary>
		/// Typed as System.Array, this field can hold an array of any element type. Reading it
		/// without a cast goes through GetValue and returns object, and it is null until assigned.
		/// </summary>
		private Array stringSelecion;

		/// <summary>
		/// Releases the report when it is disposed. Because the override always calls the base,
		/// disposing this report also disposes what the ActiveReport base holds.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The block releases nothing, so all cleanup comes from base.Dispose. Any disposable
			// object this class comes to own would have to be freed here, before the base call.
			if( disposing ) {}
			// The base call runs whether disposing is true or false, so the base report handles
			// both the explicit and the finalizer path.
			base.Dispose( disposing );
		}
	}
}
