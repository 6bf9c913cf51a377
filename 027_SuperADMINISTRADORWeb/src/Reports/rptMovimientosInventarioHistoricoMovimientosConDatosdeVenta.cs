/*
 * Declares the layout of an ActiveReports report: section objects for the page, the report, the
 * detail rows and several grouping levels, plus the text boxes and lines placed in them and an
 * NHibernate session field. None of these fields is assigned in this declaration, so each stays
 * null until other code sets it. The ActiveReports engine then drives the sections in print order,
 * filling the detail per record and printing each group header and footer pair around its records.
 * Only Dispose has a body, and it hands all cleanup to the ActiveReport base class.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public partial class rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Typed as a PageHeader even though its name reads like a group, so ActiveReports prints
        /// it at the top of every page rather than on a group break; the type, not the name, sets
        /// that behavior.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader GroupGeneral;
        /// <summary>
        /// The Detail section is rendered once for each record of the data source, so the text
        /// boxes it holds repeat for every row.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        /// <summary>
        /// A ReportHeader prints once at the start of the run and the ReportFooter once at the end,
        /// after the last group footer.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Each GroupHeader here has a GroupFooter field of the same name stem (Etiquetas, Empresa,
        /// Sucursal, CuentaInventario, ArticuloServicio, Linea, SubLinea). In ActiveReports a
        /// header starts a new group when its grouping value changes, and its footer prints after
        /// the group's last record, which is where per-group totals can appear.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader GroupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuentaInventario;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        /// <summary>
        /// The section that contains a text box is not set by these declarations; that placement
        /// decides whether the box shows one record's value or a group-level figure.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox FechaMovimientoInventario;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox lblSubtotal;
        private DataDynamics.ActiveReports.TextBox lblIva;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox lblCostoFinal;
        private DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
        private DataDynamics.ActiveReports.TextBox txtConceptoEntradaSalida;
        private DataDynamics.ActiveReports.GroupHeader groupArticuloServicio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticuloServicio;
        /// <summary>
        /// These fields only hold references; changing a field name without updating every place
        /// that assigns or reads it leaves that control null.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCostoFinal;
        private DataDynamics.ActiveReports.TextBox txtExistenciaAnterior;
        private DataDynamics.ActiveReports.TextBox txtImporteMovimiento;
        private DataDynamics.ActiveReports.TextBox txtCostoUnitario;
        private DataDynamics.ActiveReports.TextBox txtCantidad;
        private DataDynamics.ActiveReports.TextBox txtDescripcionConcepto;
        private DataDynamics.ActiveReports.TextBox txtClaveConcepto;
        private DataDynamics.ActiveReports.TextBox txtFechaMovto;
        private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox txtImporteInventario;
        private DataDynamics.ActiveReports.TextBox txtCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// Every grouping level declares the same six totals: EntradasCantidad, EntradasImporte,
        /// SalidasCantidad, SalidasImporte, and a TotalEntradas and TotalSalidas box. The
        /// Articulos, Empresa, Sucursal, Cuenta, Linea and SubLinea sets all follow this shape, so
        /// a column added to one level's footer has a counterpart to add in each other set.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalArticulosEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalArticulosEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalArticulosSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalArticulosSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasArticulo;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasArticulo;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveArticulo;
        /// <summary>
        /// Empresa-level set of the six totals described for the Articulos level; its footer is
        /// groupFooterEmpresa.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresaSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasEmpresa;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasEmpresa;
        /// <summary>
        /// Sucursal-level set of the same six totals, paired with groupFooterSucursal.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursalSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasSucursal;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasSucursal;
        /// <summary>
        /// Cuenta-level set of the six totals, paired with groupFooterCuentaInventario.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasCuentaInventarios;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasCuentaInventarios;
        private DataDynamics.ActiveReports.TextBox txtFooterSucursalClave;
        private DataDynamics.ActiveReports.TextBox txtFooterCuentaClave;
        /// <summary>
        /// Line controls draw horizontal or vertical rules inside a section; they carry no data.
        /// </summary>
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox txtExistencia;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCostoAnterior;
        /// <summary>
        /// groupLinea and groupSubLinea each declare a header, a footer and a six-box totals set,
        /// matching the other levels.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveLinea;
        /// <summary>
        /// Linea-level set of the six totals for groupFooterLinea.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalLineaEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalLineaEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalLineaSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalLineaSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasLinea;
        private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        /// <summary>
        /// SubLinea-level set of the six totals for groupFooterSubLinea.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalSubLineaEntradasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLineaEntradasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLineaSalidasCantidad;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLineaSalidasImporte;
        private DataDynamics.ActiveReports.TextBox txtTotalEntradasSubLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSalidasSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtFooterClaveSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        private DataDynamics.ActiveReports.TextBox textBox20;
        /// <summary>
        /// The Footer...Label and Footer...Clave boxes are declared for the Empresa, Sucursal,
        /// Cuenta, Linea, SubLinea and Articulo footers, one label or clave field per level as
        /// named.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtFooterEmpresaLabel;
        private DataDynamics.ActiveReports.TextBox txtFooterEmpresaClave;
        private DataDynamics.ActiveReports.TextBox txtFooterSucursalLabel;
        private DataDynamics.ActiveReports.TextBox txtFooterCuentaLabel;
        private DataDynamics.ActiveReports.TextBox txtFooterLabelLinea;
        private DataDynamics.ActiveReports.TextBox txtFooterLabelSubLinea;
        private DataDynamics.ActiveReports.TextBox txtMovtoCancelado;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox52;
        /// <summary>
        /// An NHibernate ISession holds a database connection and a first-level cache of loaded
        /// entities and is not thread-safe. Nothing in this declaration opens, assigns or closes
        /// it.
        /// </summary>
        private NHibernate.ISession db;

        /// <summary>
        /// Standard dispose pattern: disposing is true when called through Dispose() and false when
        /// called from a finalizer, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed members would be released inside this branch; as written it releases none,
            // so the report's controls and the db field are left as they are.
            if (disposing) {
            }
            // Runs for both values of disposing so the ActiveReport base class can free its own
            // document, sections and rendering resources; skipping this call would leave them to
            // the finalizer.
            base.Dispose(disposing);
        }
    }
}
