/*
 * Holds the layout fields and disposal for an ActiveReports report whose class derives from
 * ActiveReport. The fields are page, report and group sections, plus the text boxes and lines
 * placed in them. There are group header and footer pairs for empresa, sucursal, cuenta de
 * inventario, línea, sublínea, categoría and a folio/factura/artículo grouping. The same set of
 * measures (cantidad pedida, costo, importe de costo, precio, importe de venta, utilidad o
 * pérdida, porcentaje) is declared once for each level. An NHibernate ISession field is also held,
 * and the Dispose override adds nothing of its own before handing off to ActiveReport.
 */
using System.Web;
using NHibernate.Linq;
using NHibernate;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptPendientesporEntregaraMovimientos : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Top-level sections of the report; the group headers and footers declared below sit
		/// between the page or report sections and this detail section.
		/// </summary>
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private ReportHeader reportHeader1;
		private ReportFooter reportFooter1;
		private GroupHeader groupGeneral;
		private GroupFooter groupFooter1;
		/// <summary>
		/// Text boxes named for a single remisión row: serie/folio, fecha, unidad and the seven
		/// measures.
		/// </summary>
		private TextBox txtSerieFolio;
		private TextBox txtFechaFactura;
		private TextBox txtUnidadMedida;
		private TextBox txtCantidadPedidaRemision;
		private TextBox txtCostoVentaRemision;
		private TextBox txtImporteCostoRemision;
		private TextBox txtPrecioVentaRemision;
		private TextBox txtImporteVentaRemision;
		private TextBox txtutilidadoPerdidaRemision;
		private TextBox txtPorcentajeRemision;
		/// <summary>
		/// The etiquetas group pair and the textBox16 through textBox30 boxes that follow it are
		/// declared without descriptive names, so they are kept as they stand.
		/// </summary>
		private GroupHeader groupHeaderEtiquetas;
		private TextBox textBox16;
		private TextBox textBox17;
		private TextBox textBox18;
		private TextBox textBox19;
		private TextBox textBox20;
		private TextBox textBox21;
		private TextBox textBox24;
		private TextBox textBox25;
		private TextBox textBox26;
		private TextBox textBox27;
		private TextBox textBox29;
		private TextBox textBox30;
		private GroupFooter groupFooterEtiquetas;
		/// <summary>
		/// Each grouping level declares a header with a label, clave and nombre box, and a matching
		/// footer.
		/// </summary>
		private GroupHeader groupHeaderEmpresa;
		private GroupFooter groupFooterEmpresa;
		private TextBox txtNombreEmpresaH;
		private TextBox txtClaveEmpresaH;
		private TextBox txtLabelEmpresaH;
		private GroupHeader groupHeaderSucursal;
		private TextBox txtLabelSucursalH;
		private TextBox txtClaveSucursalH;
		private TextBox txtNombreSucursalH;
		private GroupFooter groupFooterSucursal;
		private GroupHeader groupHeaderCuentaInventario;
		private TextBox txtNombreCuentaH;
		private TextBox txtLabelCuentaH;
		private TextBox txtClaveCuentaH;
		private GroupFooter groupFooterCuentaInventario;
		private GroupHeader groupHeaderLinea;
		private TextBox txtNombreLineaH;
		private TextBox txtLabelLinea;
		private TextBox txtClaveLineaH;
		private GroupFooter groupFooterLinea;
		private GroupHeader groupHeaderSubLinea;
		private GroupFooter groupFooterSubLinea;
		private TextBox txtNombreSubLineaH;
		private TextBox textBox41;
		private TextBox txtClaveSubLineaH;
		/// <summary>
		/// The suffixes E, S, C, L, SL and CA each repeat the same seven measure boxes, one set per
		/// grouping level, so a change to one measure usually touches every set.
		/// </summary>
		private TextBox txtPorcentajeE;
		private TextBox txtCantidadPedidaE;
		private TextBox txtCostoVentaE;
		private TextBox txtImporteCostoE;
		private TextBox txtPrecioVentaE;
		private TextBox txtImporteVentaE;
		private TextBox txtutilidadoPerdidaE;
		private TextBox txtPorcentajeS;
		private TextBox txtCantidadPedidaS;
		private TextBox txtCostoVentaS;
		private TextBox txtImporteCostoS;
		private TextBox txtPrecioVentaS;
		private TextBox txtImporteVentaS;
		private TextBox txtutilidadoPerdidaS;
		private TextBox txtPorcentajeC;
		private TextBox txtCantidadPedidaC;
		private TextBox txtCostoVentaC;
		private TextBox txtImporteCostoC;
		private TextBox txtPrecioVentaC;
		private TextBox txtImporteVentaC;
		private TextBox txtutilidadoPerdidaC;
		private TextBox txtPorcentajeL;
		private TextBox txtCantidadPedidaL;
		private TextBox txtCostoVentaL;
		private TextBox txtImporteCostoL;
		private TextBox txtPrecioVentaL;
		private TextBox txtImporteVentaL;
		private TextBox txtutilidadoPerdidaL;
		private TextBox txtPorcentajeSL;
		private TextBox txtCantidadPedidaSL;
		private TextBox txtCostoVentaSL;
		private TextBox txtImporteCostoSL;
		private TextBox txtPrecioVentaSL;
		private TextBox txtImporteVentaSL;
		private TextBox txtutilidadoPerdidaSL;
		/// <summary>
		/// Each Registros box is paired with a clave box ending in F, per level.
		/// </summary>
		private TextBox txtRegistrosEmpresa;
		private TextBox txtClaveEmpresaF;
		private TextBox txtRegistrosSucursal;
		private TextBox txtClaveSucursalF;
		private TextBox txtRegistrosCuenta;
		private TextBox txtClaveCuentaF;
		private TextBox txtRegistrosLinea;
		private TextBox txtClaveLineaF;
		private TextBox txtRegistrosSubLinea;
		private TextBox txtClaveSubLineaF;
		/// <summary>
		/// One Count box per grouping level, declared in the same level order as the sections
		/// above.
		/// </summary>
		private TextBox txtCountEmpresa;
		private TextBox txtCountSucursal;
		private TextBox txtCountCuenta;
		private TextBox txtCountLinea;
		private TextBox txtCountSubLinea;
		private GroupHeader groupHeaderCategoria;
		private GroupFooter groupFooterCategoria;
		private TextBox txtNombreCategoriaH;
		private TextBox txtLabelCategoriaH;
		private TextBox txtClaveCategoriaH;
		private TextBox txtClaveCategoriaF;
		private TextBox txtPorcentajeCA;
		private TextBox txtCantidadPedidaCA;
		private TextBox txtCostoVentaCA;
		private TextBox txtImporteCostoCA;
		private TextBox txtPrecioVentaCA;
		private TextBox txtImporteVentaCA;
		private TextBox txtutilidadoPerdidaCA;
		private TextBox txtRegistrosCategoria;
		private TextBox txtCountCategoria;
		/// <summary>
		/// Line controls, named only by number.
		/// </summary>
		private Line line6;
		private Line line7;
		private Line line8;
		private Line line9;
		private Line line11;
		private Line line1;
		private Line line4;
		/// <summary>
		/// Header and footer for the folio/factura/artículo grouping, with its own Factura set of
		/// measures and a CountFacturaArticulo box.
		/// </summary>
		private GroupHeader groupHeaderFolioFacturaArticulo;
		private TextBox txtClaveArticuloRestante;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private GroupFooter groupfooterFolioFacturaArticulo;
		private TextBox txtPorcentajeFactura;
		private TextBox textBox7;
		private TextBox txtCantidadPedidaFactura;
		private TextBox txtCostoVentaFactura;
		private TextBox txtImporteCostoFactura;
		private TextBox txtPrecioVentaFactura;
		private TextBox txtImporteVentaFactura;
		private TextBox txtutilidadoPerdidaFactura;
		/// <summary>
		/// A further set of the seven measures with the Restante suffix, plus its label box
		/// txtLblRestante.
		/// </summary>
		private TextBox txtCantidadPedidaRestante;
		private TextBox txtPorcentajeRestante;
		private TextBox txtImporteVentaRestante;
		private TextBox txtCostoVentaRestante;
		private TextBox txtImporteCostoRestante;
		private TextBox txtPrecioVentaRestante;
		private TextBox txtutilidadoPerdidaRestante;
		private TextBox txtLblRestante;
		private TextBox textBox1;
		private TextBox txtCountFacturaArticulo;
		/// <summary>
		/// NHibernate session field with no access modifier, so it is private by C# default.
		/// </summary>
		ISession db;

		/// <summary>
		/// Standard dispose pattern override: disposing is true on an explicit Dispose call and
		/// false when called from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The managed-resource branch is empty, so this class releases nothing of its own
			// here.
			if( disposing )
			{
			}
			// Runs in both cases, so ActiveReport still releases its own resources whatever the
			// value of disposing.
			base.Dispose( disposing );
		}
	}
}
