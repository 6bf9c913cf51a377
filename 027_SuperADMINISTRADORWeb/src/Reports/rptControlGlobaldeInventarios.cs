/*
 * Builds an ActiveReports inventory report whose rows are EntradasySalidasConSaldosEnColumna
 * objects, laid out with group header and footer pairs and up to nineteen quantity columns per
 * row. The constructor copies options from a string array into page-break, subtotal and
 * column-count fields, and keeps the NHibernate session and a company id. The DataInitialize
 * handler hides the company header and copies the first row's column names into the header text
 * boxes. The FetchData handler walks the rows with a shared counter and shows the company header
 * only for rows whose company differs from the id passed in. The ReportStart handler and the
 * sub-line footer's Format handler both run MostrarColumnasPorCantidad.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptControlGlobaldeInventarios.
    /// </summary>
    public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// NHibernate session handed in by the constructor; the code here only stores it and does
        /// not open, close or query it.
        /// </summary>
        private NHibernate.ISession db;
        /// <summary>
        /// Report sections: page header, detail, page footer, report header and footer, and
        /// header/footer pairs for Etiquetas, Empresa, Sucursal, CuentaInventario, Categoria,
        /// Lineas and SubLinea. groupHeaderEmpresa is the only section whose Visible flag the
        /// handlers below change per row.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuentaInventario;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCategoria;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLineas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        /// <summary>
        /// Column text boxes follow one pattern. txtColN is the header caption filled by
        /// DataInitialize from NombreEncabezado[N-1], and txtCantidadN is the matching detail
        /// value. The same value set is declared again with the suffixes EM, SU, CI, CA, LI and SL.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox txtCol1;
        private DataDynamics.ActiveReports.TextBox txtCol2;
        private DataDynamics.ActiveReports.TextBox txtCol3;
        private DataDynamics.ActiveReports.TextBox txtCol4;
        private DataDynamics.ActiveReports.TextBox txtCol5;
        private DataDynamics.ActiveReports.TextBox txtCol6;
        private DataDynamics.ActiveReports.TextBox txtCol7;
        private DataDynamics.ActiveReports.TextBox txtColSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCol8;
        private DataDynamics.ActiveReports.TextBox txtColSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtCantidad2;
        private DataDynamics.ActiveReports.TextBox txtArticuloClave;
        private DataDynamics.ActiveReports.TextBox txtArticuloDescripcion;
        private DataDynamics.ActiveReports.TextBox txtCantidad1;
        private DataDynamics.ActiveReports.TextBox txtCantidad3;
        private DataDynamics.ActiveReports.TextBox txtCantidad4;
        private DataDynamics.ActiveReports.TextBox txtCantidad5;
        private DataDynamics.ActiveReports.TextBox txtCantidad6;
        private DataDynamics.ActiveReports.TextBox txtCantidad7;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCantidad8;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtCantidad9;
        private DataDynamics.ActiveReports.TextBox txtCantidad10;
        /// <summary>
        /// Header captions 9 and 10. DataInitialize fills them only when the first row supplies at
        /// least 9 or 10 names.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCol9;
        private DataDynamics.ActiveReports.TextBox txtCol10;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox lblEmpresaHeader;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualEM;
        private DataDynamics.ActiveReports.TextBox txtCantidad7EM;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorEM;
        private DataDynamics.ActiveReports.TextBox txtCantidad1EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad2EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad3EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad4EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad5EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad8EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad9EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad10EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad6EM;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSU;
        private DataDynamics.ActiveReports.TextBox txtCantidad10SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad9SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad8SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad6SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad5SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad4SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad3SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad2SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad1SU;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSU;
        private DataDynamics.ActiveReports.TextBox txtCantidad7SU;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCI;
        private DataDynamics.ActiveReports.TextBox txtCantidad10CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad9CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad8CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad6CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad5CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad4CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad3CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad2CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad1CI;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCI;
        private DataDynamics.ActiveReports.TextBox txtCantidad7CI;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCA;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCA;
        private DataDynamics.ActiveReports.TextBox txtCantidad1CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad2CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad3CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad4CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad5CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad6CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad7CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad8CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad9CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad10CA;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualLI;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorLI;
        private DataDynamics.ActiveReports.TextBox txtCantidad1LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad2LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad3LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad4LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad5LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad6LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad7LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad8LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad9LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad10LI;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSL;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSL;
        private DataDynamics.ActiveReports.TextBox txtCantidad1SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad2SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad3SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad4SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad5SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad6SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad7SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad8SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad9SL;
        private DataDynamics.ActiveReports.TextBox txtCantidad10SL;
        /// <summary>
        /// Each suffix group also has a count, footer and registros text box. The SL group spells
        /// its footer box txtFooterSL, with a capital F, unlike the others.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCountEM;
        private DataDynamics.ActiveReports.TextBox txtfooterEM;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEM;
        private DataDynamics.ActiveReports.TextBox txtCountSU;
        private DataDynamics.ActiveReports.TextBox txtfooterSU;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSU;
        private DataDynamics.ActiveReports.TextBox txtCountCI;
        private DataDynamics.ActiveReports.TextBox txtfooterCI;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCI;
        private DataDynamics.ActiveReports.TextBox txtCountCA;
        private DataDynamics.ActiveReports.TextBox txtfooterCA;
        private DataDynamics.ActiveReports.TextBox txtRegistrosCA;
        private DataDynamics.ActiveReports.TextBox textBox97;
        private DataDynamics.ActiveReports.TextBox txtCountLI;
        private DataDynamics.ActiveReports.TextBox txtfooterLI;
        private DataDynamics.ActiveReports.TextBox txtRegistrosLI;
        private DataDynamics.ActiveReports.TextBox txtCountSL;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox txtFooterSL;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSL;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line12;
        /// <summary>
        /// Columns 11 and 12, with their suffixed copies and two more separator lines.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidad11;
        private DataDynamics.ActiveReports.TextBox txtCantidad12;
        private DataDynamics.ActiveReports.TextBox txtCol11;
        private DataDynamics.ActiveReports.TextBox txtCol12;
        private DataDynamics.ActiveReports.TextBox txtCantidad11EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad12EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad11SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad12SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad11CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad12CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad11CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad12CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad11LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad12LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad11SL;
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.TextBox txtCantidad12SL;
        private DataDynamics.ActiveReports.Line line14;
        /// <summary>
        /// Columns 13 and 14, with their suffixed copies and separator lines.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidad13;
        private DataDynamics.ActiveReports.TextBox txtCantidad14;
        private DataDynamics.ActiveReports.TextBox txtCol13;
        private DataDynamics.ActiveReports.TextBox txtCol14;
        private DataDynamics.ActiveReports.TextBox txtCantidad13EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad14EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad13SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad14SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad13CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad14CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad13CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad14CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad13LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad14LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad13SL;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.TextBox txtCantidad14SL;
        private DataDynamics.ActiveReports.Line line16;
        /// <summary>
        /// Importe costo actual: a detail box, a header caption and one copy per suffix.
        /// DataInitialize does not set this caption, so its text comes only from the designer.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActual;
        private DataDynamics.ActiveReports.TextBox txtColImporteCostoActual;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualEM;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualSU;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualCI;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualCA;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualLI;
        private DataDynamics.ActiveReports.Line line17;
        private DataDynamics.ActiveReports.TextBox txtImporteCostoActualSL;
        /// <summary>
        /// Columns 15 to 19, the highest that DataInitialize fills. The text boxes numbered 23 to
        /// 27 sit between the suffixed copies.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCantidad15;
        private DataDynamics.ActiveReports.TextBox txtCantidad16;
        private DataDynamics.ActiveReports.TextBox txtCantidad17;
        private DataDynamics.ActiveReports.TextBox txtCantidad18;
        private DataDynamics.ActiveReports.TextBox txtCantidad19;
        private DataDynamics.ActiveReports.TextBox txtCol15;
        private DataDynamics.ActiveReports.TextBox txtCol16;
        private DataDynamics.ActiveReports.TextBox txtCol17;
        private DataDynamics.ActiveReports.TextBox txtCol18;
        private DataDynamics.ActiveReports.TextBox txtCol19;
        private DataDynamics.ActiveReports.TextBox txtCantidad15EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad16EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad17EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad18EM;
        private DataDynamics.ActiveReports.TextBox txtCantidad19EM;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox txtCantidad15SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad16SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad17SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad18SU;
        private DataDynamics.ActiveReports.TextBox txtCantidad19SU;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtCantidad15CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad16CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad17CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad18CI;
        private DataDynamics.ActiveReports.TextBox txtCantidad19CI;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txtCantidad15CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad16CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad17CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad18CA;
        private DataDynamics.ActiveReports.TextBox txtCantidad19CA;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtCantidad15LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad16LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad17LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad18LI;
        private DataDynamics.ActiveReports.TextBox txtCantidad19LI;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox txtCantidad15SL;
        private DataDynamics.ActiveReports.Line line18;
        private DataDynamics.ActiveReports.TextBox txtCantidad16SL;
        private DataDynamics.ActiveReports.Line line19;
        private DataDynamics.ActiveReports.TextBox txtCantidad17SL;
        private DataDynamics.ActiveReports.Line line20;
        private DataDynamics.ActiveReports.TextBox txtCantidad18SL;
        private DataDynamics.ActiveReports.Line line21;
        private DataDynamics.ActiveReports.TextBox txtCantidad19SL;
        private DataDynamics.ActiveReports.Line line22;
        /// <summary>
        /// Page-break options, held as strings. The constructor sets the empresa, sucursal, cuenta
        /// inventario and articulo servicio options from separate array entries, and sets the linea
        /// and sublinea options from the same entry as articulo servicio. saltoHojaCategoria is not
        /// assigned in the constructor, so it stays empty.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaLinea = string.Empty;
        private string saltoHojaSubLinea = string.Empty;
        private string saltoHojaCategoria = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        /// <summary>
        /// Both this field and noIncluirSubtotales are set from ParametrosExtras[5], so they always
        /// start with the same text.
        /// </summary>
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// Footer flags stored as the text "true" or "false" rather than as bool. Every one starts
        /// at "true" except ImprimioFooterRestante, which starts at "false".
        /// </summary>
        private string ImprimioFooterRestante = "false";
        private string ImprimioFooterCategoria = "true";
        private string ImprimioFooterSubLinea = "true";
        private string ImprimioFooterLinea = "true";
        private string ImprimioFooterCuenta = "true";
        private string ImprimioFooterSucursal = "true";
        private string ImprimioFooterEmpresa = "true";
        private string noIncluirSubtotales = string.Empty;
        /// <summary>
        /// Set from the constructor's esTamanoOficio argument.
        /// </summary>
        private bool _esTamanoOficio = false;
        /// <summary>
        /// Number of quantity columns requested, parsed from ParametrosExtras[8] in the
        /// constructor.
        /// </summary>
        private int numeroColumnasCantidad = 0;
        /// <summary>
        /// Company id from the constructor. FetchData hides the company header for rows with this
        /// IdEmpresa and shows it for any other.
        /// </summary>
        private int _IdEmpresa = 0;
        /// <summary>
        /// Index of the next row FetchData inspects. It starts at 0, and nothing here resets it, so
        /// it keeps counting across every FetchData call on this instance.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Percentage marker and its colour. Both start empty and the constructor does not set
        /// them.
        /// </summary>
        private string porcentajeSenalar = string.Empty;
        private string ColorPorcentajeSenalar = string.Empty;

        /// <summary>
        /// Starts false, and nothing here sets it.
        /// </summary>
        private bool yaMovioSaldoActual = false;
        /// <summary>
        /// Requires ParametrosExtras to have at least nine entries, since index 8 is read. A
        /// shorter array throws IndexOutOfRangeException, and a non-numeric entry 8 makes
        /// Int32.Parse throw FormatException. Entries 4, 6 and 7 are not read here.
        /// </summary>
        public rptControlGlobaldeInventarios(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa, bool esTamanoOficio) {
            this.db = db;
            _IdEmpresa = IdEmpresa;
            // InitializeComponent runs before the parameter fields are assigned. Code it runs
            // therefore sees those fields still at their declared defaults, such as empty strings
            // and numeroColumnasCantidad 0.
            InitializeComponent();
            _IdEmpresa = IdEmpresa;
            // Index 0 drives the articulo servicio, sublinea and linea page-break fields together,
            // so all three always hold the same value.
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            noIncluirSubtotales = ParametrosExtras[5];
            saltoHojaSubLinea = ParametrosExtras[0];
            saltoHojaLinea = ParametrosExtras[0];
            // With ParametrosExtras[8] equal to "12", for example, numeroColumnasCantidad becomes
            // 12.
            numeroColumnasCantidad = Int32.Parse(ParametrosExtras[8]);
            _esTamanoOficio = esTamanoOficio;
        }
        /// <summary>
        /// Prepares the header before rows are fetched. It hides the company header and its label,
        /// and takes column captions from the first row. DataSource must be an
        /// IList&lt;EntradasySalidasConSaldosEnColumna&gt;. With any other type the as cast gives
        /// null and reading Count throws NullReferenceException.
        /// </summary>
        private void rptControlGlobaldeInventarios_DataInitialize(object sender,
            System.EventArgs e) {
            // Height 0 as well as Visible false, so the company header starts hidden. FetchData is
            // what makes it visible again for rows of another company.
            groupHeaderEmpresa.Visible = false;
            groupHeaderEmpresa.Height = 0;
            lblEmpresaHeader.Visible = false;
            // The captions are read only from row 0. This relies on every row carrying the same
            // NombreEncabezado list. An empty list skips the block and leaves all captions at
            // their designer text.
            if ((((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as System.Collections.Generic.IList<EntradasySalidasConSaldosEnColumna>).Count > 0) {
                var key = (((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as System.Collections.Generic.IList<EntradasySalidasConSaldosEnColumna>)[0];
                // Each caption is set only when the list is long enough for it. With 5 names,
                // txtCol1 to txtCol5 get NombreEncabezado[0] to [4], and txtCol6 to txtCol19 keep
                // their designer text. Names past the nineteenth are ignored.
                if (key.NombreEncabezado.Count >= 1) txtCol1.Text = key.NombreEncabezado[0];
                if (key.NombreEncabezado.Count >= 2) txtCol2.Text = key.NombreEncabezado[1];
                if (key.NombreEncabezado.Count >= 3) txtCol3.Text = key.NombreEncabezado[2];
                if (key.NombreEncabezado.Count >= 4) txtCol4.Text = key.NombreEncabezado[3];
                if (key.NombreEncabezado.Count >= 5) txtCol5.Text = key.NombreEncabezado[4];
                if (key.NombreEncabezado.Count >= 6) txtCol6.Text = key.NombreEncabezado[5];
                if (key.NombreEncabezado.Count >= 7) txtCol7.Text = key.NombreEncabezado[6];
                if (key.NombreEncabezado.Count >= 8) txtCol8.Text = key.NombreEncabezado[7];
                if (key.NombreEncabezado.Count >= 9) txtCol9.Text = key.NombreEncabezado[8];
                if (key.NombreEncabezado.Count >= 10) txtCol10.Text = key.NombreEncabezado[9];
                if (key.NombreEncabezado.Count >= 11) txtCol11.Text = key.NombreEncabezado[10];
                if (key.NombreEncabezado.Count >= 12) txtCol12.Text = key.NombreEncabezado[11];
                if (key.NombreEncabezado.Count >= 13) txtCol13.Text = key.NombreEncabezado[12];
                if (key.NombreEncabezado.Count >= 14) txtCol14.Text = key.NombreEncabezado[13];
                if (key.NombreEncabezado.Count >= 15) txtCol15.Text = key.NombreEncabezado[14];
                if (key.NombreEncabezado.Count >= 16) txtCol16.Text = key.NombreEncabezado[15];
                if (key.NombreEncabezado.Count >= 17) txtCol17.Text = key.NombreEncabezado[16];
                if (key.NombreEncabezado.Count >= 18) txtCol18.Text = key.NombreEncabezado[17];
                if (key.NombreEncabezado.Count >= 19) txtCol19.Text = key.NombreEncabezado[18];
            }
        }

        /// <summary>
        /// Called once per record fetch. It uses y to pick the row being fetched and decides
        /// whether the company header shows for it. It only reads the list and toggles visibility;
        /// it never sets eArgs fields.
        /// </summary>
        private void rptControlGlobaldeInventarios_FetchData(object sender,
            DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
            // The count is checked through the non-generic IList, and the rows are then read
            // through the generic IList<EntradasySalidasConSaldosEnColumna>. A data source that is
            // an IList but not of that generic type passes this check and then fails on the
            // generic cast.
            if ((((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as System.Collections.IList).Count > 0) {

                int totalcount = (((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as System.Collections.Generic.IList<EntradasySalidasConSaldosEnColumna>).Count;
                // Once y reaches the row count, no row is read and the header visibility stays as
                // the last row left it. y is still incremented.
                if (y < totalcount) {
                    // The row is held as dynamic, so IdEmpresa is resolved at run time. If the row
                    // lacks that member, a RuntimeBinderException is thrown here rather than a
                    // compile error.
                    dynamic oie = (((DataDynamics.ActiveReports.ActiveReport)sender).DataSource as System.Collections.Generic.IList<EntradasySalidasConSaldosEnColumna>)[y];
                    // With _IdEmpresa 3, a row with IdEmpresa 3 hides the company header and a row
                    // with IdEmpresa 7 shows it. Visible is set on every row, so a shown header
                    // does not carry over to the next row of the home company.
                    if (_IdEmpresa == oie.IdEmpresa) {
                        groupHeaderEmpresa.Visible = false;
                    } else {
                        groupHeaderEmpresa.Visible = true;
                    }
                }
                // Incremented on every call while the list is non-empty, so row y matches the
                // fetch only if FetchData runs exactly once per record, in order.
                y++;

            }
        }
        /// <summary>
        /// Runs MostrarColumnasPorCantidad when the report starts. At that point the constructor
        /// has already set numeroColumnasCantidad.
        /// </summary>
        private void rptControlGlobaldeInventarios_ReportStart(object sender,
            System.EventArgs e) {
            MostrarColumnasPorCantidad();
        }
        /// <summary>
        /// Runs the same MostrarColumnasPorCantidad routine again each time the sub-line footer is
        /// formatted, which happens before that footer is rendered on the page.
        /// </summary>
        private void groupFooterSubLinea_Format(object sender,
            System.EventArgs e) {
            MostrarColumnasPorCantidad();
        }



    }
}
