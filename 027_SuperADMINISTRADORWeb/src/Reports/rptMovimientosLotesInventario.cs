/*
 * Builds a printable report of inventory lots and their movements, nested by optional company,
 * branch, supplier, article, client, series/folio and lot groups. The constructor only stores a
 * pipe-separated selection string, and DataInitialize later parses it to decide which group
 * sections show and which field each is keyed on. As detail rows print, detail_AfterPrint adds
 * each row's quantity to a running entry or exit total for the current lot.
 * groupFooterLote_BeforePrint then writes both totals and zeroes them, so the totals depend on
 * every detail row of a lot printing before that lot's footer.
 */
using System;
using System.Drawing;

namespace SuperADMINISTRADOR.Web.Reports
{
    public class rptMovimientosLotesInventario : DataDynamics.ActiveReports.ActiveReport
    {
        int i = 0;
        bool mosEmp = false;
        bool mosCuent = false; bool mosArti = false; bool mosFecha = false;
        bool mosCon = false; bool mosDoc = false;
        int countCargoDoc = 0; int countAbonoDoc = 0; int countCargoEmp = 0; int countAbonoEmp = 0;
        int countCargoSuc = 0; int countAbonoSuc = 0; int countCargoCuen = 0;
        int countAbonoCuen = 0;
        int countCargoArti = 0; int countAbonoArti = 0;
        int countCargoPoli = 0; int countAbonoPoli = 0; int countCargoFecha = 0; int countAbonoFecha = 0;
        int countCargoCon = 0; int countAbonoCon = 0; int countCargoTotal = 0; int countAbonoTotal = 0;
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
        private DataDynamics.ActiveReports.Label label25;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label txtEncaConcNombre;
        private DataDynamics.ActiveReports.Label txtEncaFecha;
        private DataDynamics.ActiveReports.Label txtEncaConcepto;
        private DataDynamics.ActiveReports.Label txtEncaSerieFolio;
        private DataDynamics.ActiveReports.Label txtEncaCantidad;
        private DataDynamics.ActiveReports.Label txtEncaExistencia;
        private DataDynamics.ActiveReports.TextBox txtEncaEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEncaSucursal;
        private DataDynamics.ActiveReports.TextBox txtEncaCuenta;
        private DataDynamics.ActiveReports.TextBox txtEncaFinal;
        private DataDynamics.ActiveReports.Label txtEncaMovInv;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSerieFolio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSerieFolio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderArticuloServicio;
        private DataDynamics.ActiveReports.GroupFooter groupFooterArticuloServicio;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderLote;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLote;
        private DataDynamics.ActiveReports.Label lblEmpresa;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresaH;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresaH;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.Label lblSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursalH;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursalH;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.Label lblCuenta;
        private DataDynamics.ActiveReports.TextBox txtHeaderCuenta;
        private DataDynamics.ActiveReports.TextBox txtNombreCuentaH;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox lblHeaderArticulo;
        private DataDynamics.ActiveReports.TextBox txtHeaderArticuloClave;
        private DataDynamics.ActiveReports.TextBox txtHeaderArticuloNombre;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox txtLoteIdentificador;
        private DataDynamics.ActiveReports.TextBox txtLoteReferencia;
        private DataDynamics.ActiveReports.TextBox txtLoteFechaEntrada;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtLoteFechaCaducidad;
        private DataDynamics.ActiveReports.TextBox txtTotalArticuloCargo;
        private DataDynamics.ActiveReports.TextBox txtTotalArticuloNumCargos;
        private DataDynamics.ActiveReports.Label lblTotalArticulo;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.Label label22;
        private DataDynamics.ActiveReports.TextBox txtCantidadEntradasLote;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.Label label28;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.Label label27;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.Label label26;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.Label label24;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.Label label23;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox txtLoteCantidadOriginal;
        private DataDynamics.ActiveReports.TextBox txtLoteSaldo;
        private DataDynamics.ActiveReports.TextBox txtLoteDescripcion;
        private DataDynamics.ActiveReports.TextBox txtCantidadSalidasLote;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox txtCargoAbono;
        private DataDynamics.ActiveReports.TextBox textBox5;
        /// <summary>
        /// Pipe-separated options. Field 0 is the grouping column list, field 2 is compared with
        /// "NINGUNO", and field 5 must parse as a boolean, so at least six fields are required or
        /// GetValue throws.
        /// </summary>
        private string seleccion;
        /// <summary>
        /// When true, DataInitialize hides the detail band and the lot footer, so each lot prints
        /// only as its header row.
        /// </summary>
        bool IsDetalle;
        System.Array stringSelecion;

        /// <summary>
        /// Sum of lodCantidad over the current lot's rows whose CargoAbono text is exactly "C"; it
        /// is reset by the lot footer.
        /// </summary>
        decimal totalEntradasLote = 0;

        /// <summary>
        /// Sum of lodCantidad over every other row of the current lot, including rows with an empty
        /// flag.
        /// </summary>
        decimal totalSalidasLote = 0;

        /// <summary>
        /// Nothing is validated here, so a malformed selection string fails only when the report
        /// starts reading data.
        /// </summary>
        public rptMovimientosLotesInventario(bool _detalle, string controlSeleccion)
        {
            InitializeComponent();
            IsDetalle = _detalle;
            seleccion = controlSeleccion;


        }

        private void rptMovimientosLotesInventario_DataInitialize(object sender, EventArgs e)
        {
            // The company group starts hidden with zero height and is shown again only by the
            // branch check below. The two header text boxes stay unbound even when the group is
            // shown again.
            this.groupEmpresa.Visible = false;
            this.groupEmpresa.Height = 0;
            this.txtClaveEmpresaH.DataField = "";
            this.txtNombreEmpresaH.DataField = "";
            // For example, "lot.Identificador|a|NINGUNO|b|c|true" gives field 0
            // "lot.Identificador" and field 2 "NINGUNO".
            stringSelecion = seleccion.Split('|');
            System.Array arrayAgrupadores;
            String agrups = stringSelecion.GetValue(0).ToString();
            arrayAgrupadores = agrups.Split(',');
            // Convert.ToBoolean accepts only "true" or "false" in any letter case, so any other
            // field 5 throws FormatException before any grouping is set.
            Boolean imprimirTotales = System.Convert.ToBoolean(stringSelecion.GetValue(5).ToString());
            string opcionAgrupacion = stringSelecion.GetValue(0).ToString();
            // The match is on the whole field 0 string, including column order and commas. A
            // string that matches no case leaves the designer defaults: lot grouped on lotID,
            // article grouped on ArtSerClave, and client, supplier and series/folio hidden.
            switch (opcionAgrupacion)
            {
                // Regroups the lot header on lotIdentificador instead of the designer's lotID.
                case "lot.Identificador":
                    this.groupHeaderLote.DataField = "lotIdentificador";
                    this.groupHeaderLote.Visible = true;
                    this.groupFooterLote.Visible = true;

                    break;
                // The series/folio group breaks on DocuNumero only, while its header text shows
                // series and number together.
                case "mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador":
                    this.groupHeaderSerieFolio.DataField = "DocuNumero";
                    this.groupHeaderSerieFolio.Visible = true; this.groupFooterSerieFolio.Visible = true;

                    break;
                // Supplier groups wrap series/folio groups because the supplier header is added
                // before series/folio in the section order.
                case "prv.Clave,mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador":
                    this.groupHeaderProveedor.DataField = "prvClave";
                    this.groupHeaderProveedor.Visible = true; this.groupFooterProveedor.Visible = true;
                    this.groupHeaderSerieFolio.DataField = "DocuNumero";
                    this.groupHeaderSerieFolio.Visible = true; this.groupFooterSerieFolio.Visible = true;
                    break;
                case "cli.Clave,mid.ComprobanteSerie,mid.ComprobanteFolio,aso.Clave,lot.Identificador":
                    this.groupHeaderCliente.DataField = "cliClave";
                    this.groupHeaderCliente.Visible = true; this.groupFooterCliente.Visible = true;
                    this.groupHeaderSerieFolio.DataField = "DocuNumero";
                    this.groupHeaderSerieFolio.Visible = true; this.groupFooterSerieFolio.Visible = true;
                    break;
                // Only the article grouping is set here, so lots inside each article keep the
                // designer key lotID.
                case "ces.Clave,aso.Clave,lot.Identificador":
                    this.groupHeaderArticuloServicio.DataField = "ArtSerClave";
                    this.groupHeaderArticuloServicio.Visible = true; this.groupFooterArticuloServicio.Visible = true;
                    break;
                // Same layout as the previous case, except lots are re-keyed on lotIdentificador.
                case "aso.Clave,lot.FechaRegistro,lot.Identificador":
                    this.groupHeaderLote.DataField = "lotIdentificador";
                    this.groupHeaderLote.Visible = true; this.groupFooterLote.Visible = true;
                    this.groupHeaderArticuloServicio.DataField = "ArtSerClave";
                    this.groupHeaderArticuloServicio.Visible = true; this.groupFooterArticuloServicio.Visible = true;
                    break;
            }
            // ToUpper makes "ninguno" match too. Any other value, including an empty field, turns
            // on both branch and company grouping together.
            if (stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
            {
                this.groupHeaderSucursal.DataField = "SucursalClave";
                this.groupEmpresa.DataField = "EmpresaClave";
                this.groupHeaderSucursal.Visible = true;
                this.groupFooterSucursal.Visible = true;
                this.groupEmpresa.Visible = true;
                this.groupFooterEmpresa.Visible = true;
            }
            if (IsDetalle)
            {
                this.detail.Visible = false;
                this.groupFooterLote.Visible = false;
                // The chained assignment sets every caption on the header's second row (top 0.13)
                // to hidden in one statement.
                this.txtEncaEmpresa.Visible = this.txtEncaCuenta.Visible = this.txtEncaSucursal.Visible = this.txtHeaderCuenta.Visible = this.txtEncaFecha.Visible = this.txtEncaSerieFolio.Visible = this.txtEncaMovInv.Visible = this.txtEncaConcepto.Visible = this.txtEncaConcNombre.Visible = this.txtEncaCantidad.Visible = this.txtEncaExistencia.Visible = this.txtEncaFinal.Visible = false;
                // 0.15 keeps only the first caption row (top 0), which labels the lot header
                // columns.
                this.groupEncabezados.Height = .15f;





            }
            else
            {
                // In the mode that shows movements, lot header rows are bolded to separate them
                // from the normal-weight movement lines under them.
                this.txtLoteIdentificador.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteReferencia.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteFechaEntrada.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteFechaCaducidad.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteCantidadOriginal.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteSaldo.Font = new Font("Arial", 8, FontStyle.Bold);
                this.txtLoteDescripcion.Font = new Font("Arial", 8, FontStyle.Bold);

            }
        }

        /// <summary>
        /// Runs once per lot after its detail rows. For example, entries of 1234.5 print as
        /// "1,234.50". Zeroing afterwards makes the next lot start its own sums, and skipping the
        /// reset would carry totals across lots.
        /// </summary>
        private void groupFooterLote_BeforePrint(object sender, EventArgs e)
        {
            this.txtCantidadEntradasLote.Text = this.totalEntradasLote.ToString("#,###,##0.00");
            this.txtCantidadSalidasLote.Text = this.totalSalidasLote.ToString("#,###,##0.00");
            this.totalEntradasLote = 0;
            this.totalSalidasLote = 0;
        }

        /// <summary>
        /// Adds no cleanup of its own and defers to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        /// <summary>
        /// Designer layout. The section order nests headers as company, branch, supplier, article,
        /// client, series/folio and lot around the detail band, with footers in reverse order.
        /// Footer subtotal boxes sum their DataField per the group named in SummaryGroup.
        /// DataInitialize is wired here, and the lot footer's entry and exit boxes have no
        /// DataField because their text is set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosLotesInventario));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoAbono = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.label25 = new DataDynamics.ActiveReports.Label();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.txtEncaConcNombre = new DataDynamics.ActiveReports.Label();
            this.txtEncaFecha = new DataDynamics.ActiveReports.Label();
            this.txtEncaConcepto = new DataDynamics.ActiveReports.Label();
            this.txtEncaSerieFolio = new DataDynamics.ActiveReports.Label();
            this.txtEncaCantidad = new DataDynamics.ActiveReports.Label();
            this.txtEncaExistencia = new DataDynamics.ActiveReports.Label();
            this.txtEncaEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEncaSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtEncaCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtEncaFinal = new DataDynamics.ActiveReports.TextBox();
            this.txtEncaMovInv = new DataDynamics.ActiveReports.Label();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.groupFooterEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmpresa = new DataDynamics.ActiveReports.Label();
            this.txtClaveEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.label28 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.lblSucursal = new DataDynamics.ActiveReports.Label();
            this.txtClaveSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.label27 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.lblCuenta = new DataDynamics.ActiveReports.Label();
            this.txtHeaderCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.label26 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderSerieFolio = new DataDynamics.ActiveReports.GroupHeader();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSerieFolio = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.groupHeaderArticuloServicio = new DataDynamics.ActiveReports.GroupHeader();
            this.lblHeaderArticulo = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderArticuloClave = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderArticuloNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterArticuloServicio = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalArticuloCargo = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalArticuloNumCargos = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalArticulo = new DataDynamics.ActiveReports.Label();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLote = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLoteIdentificador = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteReferencia = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteFechaEntrada = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteFechaCaducidad = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteCantidadOriginal = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteSaldo = new DataDynamics.ActiveReports.TextBox();
            this.txtLoteDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLote = new DataDynamics.ActiveReports.GroupFooter();
            this.label22 = new DataDynamics.ActiveReports.Label();
            this.txtCantidadEntradasLote = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadSalidasLote = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaConcNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaMovInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteIdentificador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteReferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteFechaEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteFechaCaducidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteCantidadOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntradasLote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSalidasLote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox21,
            this.textBox24,
            this.textBox25,
            this.textBox27,
            this.textBox13,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox45,
            this.textBox46,
            this.textBox47,
            this.txtCargoAbono});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.detail.AfterPrint += new System.EventHandler(this.detail_AfterPrint);
            // 
            // textBox21
            // 
            this.textBox21.DataField = "EmpresaClave";
            this.textBox21.Height = 0.15F;
            this.textBox21.Left = 0F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = -1.490116E-08F;
            this.textBox21.Width = 0.27F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "SucursalClave";
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 0.29F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = -1.490116E-08F;
            this.textBox24.Width = 0.27F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "CuenClave";
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 0.59F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = -1.490116E-08F;
            this.textBox25.Width = 0.3F;
            // 
            // textBox27
            // 
            this.textBox27.CanGrow = false;
            this.textBox27.DataField = ".";
            this.textBox27.Height = 0.15F;
            this.textBox27.Left = 6.802999F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox27.Text = "\r\n.";
            this.textBox27.Top = -1.490116E-08F;
            this.textBox27.Width = 0.09499992F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "lodFecha";
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.89F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 8.881784E-16F;
            this.textBox13.Width = 0.617F;
            // 
            // textBox42
            // 
            this.textBox42.DataField = "=DocuSerie + DocuNumero.ToString()";
            this.textBox42.Height = 0.15F;
            this.textBox42.Left = 1.595F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.617F;
            // 
            // textBox43
            // 
            this.textBox43.DataField = "movInvClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 2.256F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.5300002F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "ConcClave";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 2.818F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.2600001F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "=ConcNombre  +\"  (\"+lodID+\")\"";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 3.118F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox45.Text = null;
            this.textBox45.Top = 0F;
            this.textBox45.Width = 2.185001F;
            // 
            // textBox46
            // 
            this.textBox46.DataField = "lodCantidad";
            this.textBox46.Height = 0.15F;
            this.textBox46.Left = 5.343F;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.6869998F;
            // 
            // textBox47
            // 
            this.textBox47.DataField = "lodExistencia";
            this.textBox47.Height = 0.15F;
            this.textBox47.Left = 6.03F;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.6869993F;
            // 
            // txtCargoAbono
            // 
            this.txtCargoAbono.CanGrow = false;
            this.txtCargoAbono.DataField = "CargoAbono";
            this.txtCargoAbono.Height = 0.15F;
            this.txtCargoAbono.Left = 6.961F;
            this.txtCargoAbono.Name = "txtCargoAbono";
            this.txtCargoAbono.OutputFormat = resources.GetString("txtCargoAbono.OutputFormat");
            this.txtCargoAbono.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtCargoAbono.Text = "\r\n.";
            this.txtCargoAbono.Top = 0F;
            this.txtCargoAbono.Width = 0.09499992F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label25,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.label1,
            this.txtEncaConcNombre,
            this.txtEncaFecha,
            this.txtEncaConcepto,
            this.txtEncaSerieFolio,
            this.txtEncaCantidad,
            this.txtEncaExistencia,
            this.txtEncaEmpresa,
            this.txtEncaSucursal,
            this.txtEncaCuenta,
            this.txtEncaFinal,
            this.txtEncaMovInv,
            this.textBox9,
            this.label9});
            this.groupEncabezados.Height = 0.28F;
            this.groupEncabezados.Name = "groupEncabezados";
            // 
            // label25
            // 
            this.label25.Height = 0.15F;
            this.label25.HyperLink = null;
            this.label25.Left = 3.586F;
            this.label25.Name = "label25";
            this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label25.Text = "Cantidad Ent.";
            this.label25.Top = 0F;
            this.label25.Width = 0.7669998F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Lote - Identificador";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.547F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 1.642F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Referencia";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.6139998F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 2.28F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Fecha Ent.";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.625F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = ".";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 8.221001F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox4.Text = "\r\n.";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.09499992F;
            // 
            // label1
            // 
            this.label1.Height = 0.15F;
            this.label1.HyperLink = null;
            this.label1.Left = 5.176F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label1.Text = "Descripción";
            this.label1.Top = 0F;
            this.label1.Width = 3.021F;
            // 
            // txtEncaConcNombre
            // 
            this.txtEncaConcNombre.Height = 0.15F;
            this.txtEncaConcNombre.HyperLink = null;
            this.txtEncaConcNombre.Left = 3.118F;
            this.txtEncaConcNombre.Name = "txtEncaConcNombre";
            this.txtEncaConcNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaConcNombre.Text = "Descripción";
            this.txtEncaConcNombre.Top = 0.13F;
            this.txtEncaConcNombre.Width = 2.185F;
            // 
            // txtEncaFecha
            // 
            this.txtEncaFecha.Height = 0.15F;
            this.txtEncaFecha.HyperLink = null;
            this.txtEncaFecha.Left = 0.9220001F;
            this.txtEncaFecha.Name = "txtEncaFecha";
            this.txtEncaFecha.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaFecha.Text = "Fecha";
            this.txtEncaFecha.Top = 0.13F;
            this.txtEncaFecha.Width = 0.6250001F;
            // 
            // txtEncaConcepto
            // 
            this.txtEncaConcepto.Height = 0.15F;
            this.txtEncaConcepto.HyperLink = null;
            this.txtEncaConcepto.Left = 2.818F;
            this.txtEncaConcepto.Name = "txtEncaConcepto";
            this.txtEncaConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaConcepto.Text = "Con";
            this.txtEncaConcepto.Top = 0.13F;
            this.txtEncaConcepto.Width = 0.26F;
            // 
            // txtEncaSerieFolio
            // 
            this.txtEncaSerieFolio.Height = 0.15F;
            this.txtEncaSerieFolio.HyperLink = null;
            this.txtEncaSerieFolio.Left = 1.604F;
            this.txtEncaSerieFolio.Name = "txtEncaSerieFolio";
            this.txtEncaSerieFolio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaSerieFolio.Text = "Serie/Folio";
            this.txtEncaSerieFolio.Top = 0.13F;
            this.txtEncaSerieFolio.Width = 0.62F;
            // 
            // txtEncaCantidad
            // 
            this.txtEncaCantidad.Height = 0.15F;
            this.txtEncaCantidad.HyperLink = null;
            this.txtEncaCantidad.Left = 5.343F;
            this.txtEncaCantidad.Name = "txtEncaCantidad";
            this.txtEncaCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaCantidad.Text = "Cantidad";
            this.txtEncaCantidad.Top = 0.13F;
            this.txtEncaCantidad.Width = 0.57F;
            // 
            // txtEncaExistencia
            // 
            this.txtEncaExistencia.Height = 0.15F;
            this.txtEncaExistencia.HyperLink = null;
            this.txtEncaExistencia.Left = 6.03F;
            this.txtEncaExistencia.Name = "txtEncaExistencia";
            this.txtEncaExistencia.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaExistencia.Text = "Existencia";
            this.txtEncaExistencia.Top = 0.13F;
            this.txtEncaExistencia.Width = 0.7329998F;
            // 
            // txtEncaEmpresa
            // 
            this.txtEncaEmpresa.Height = 0.15F;
            this.txtEncaEmpresa.Left = 0F;
            this.txtEncaEmpresa.Name = "txtEncaEmpresa";
            this.txtEncaEmpresa.OutputFormat = resources.GetString("txtEncaEmpresa.OutputFormat");
            this.txtEncaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaEmpresa.Text = "Emp";
            this.txtEncaEmpresa.Top = 0.13F;
            this.txtEncaEmpresa.Width = 0.27F;
            // 
            // txtEncaSucursal
            // 
            this.txtEncaSucursal.Height = 0.15F;
            this.txtEncaSucursal.Left = 0.29F;
            this.txtEncaSucursal.Name = "txtEncaSucursal";
            this.txtEncaSucursal.OutputFormat = resources.GetString("txtEncaSucursal.OutputFormat");
            this.txtEncaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaSucursal.Text = "Suc";
            this.txtEncaSucursal.Top = 0.13F;
            this.txtEncaSucursal.Width = 0.27F;
            // 
            // txtEncaCuenta
            // 
            this.txtEncaCuenta.Height = 0.15F;
            this.txtEncaCuenta.Left = 0.59F;
            this.txtEncaCuenta.Name = "txtEncaCuenta";
            this.txtEncaCuenta.OutputFormat = resources.GetString("txtEncaCuenta.OutputFormat");
            this.txtEncaCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaCuenta.Text = "Cta";
            this.txtEncaCuenta.Top = 0.13F;
            this.txtEncaCuenta.Width = 0.3F;
            // 
            // txtEncaFinal
            // 
            this.txtEncaFinal.CanGrow = false;
            this.txtEncaFinal.DataField = ".";
            this.txtEncaFinal.Height = 0.15F;
            this.txtEncaFinal.Left = 6.802999F;
            this.txtEncaFinal.Name = "txtEncaFinal";
            this.txtEncaFinal.OutputFormat = resources.GetString("txtEncaFinal.OutputFormat");
            this.txtEncaFinal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtEncaFinal.Text = "\r\n.";
            this.txtEncaFinal.Top = 0.13F;
            this.txtEncaFinal.Width = 0.09499992F;
            // 
            // txtEncaMovInv
            // 
            this.txtEncaMovInv.Height = 0.15F;
            this.txtEncaMovInv.HyperLink = null;
            this.txtEncaMovInv.Left = 2.256F;
            this.txtEncaMovInv.Name = "txtEncaMovInv";
            this.txtEncaMovInv.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.txtEncaMovInv.Text = "Mov.Inv.";
            this.txtEncaMovInv.Top = 0.13F;
            this.txtEncaMovInv.Width = 0.53F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 2.937F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Caducidad";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.625F;
            // 
            // label9
            // 
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 4.385F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label9.Text = "Saldo Actual";
            this.label9.Top = 0F;
            this.label9.Width = 0.767F;
            // 
            // groupFooterEncabezados
            // 
            this.groupFooterEncabezados.Height = 0F;
            this.groupFooterEncabezados.Name = "groupFooterEncabezados";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.txtClaveEmpresaH,
            this.txtNombreEmpresaH,
            this.textBox22});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.13F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Height = 0.13F;
            this.lblEmpresa.HyperLink = null;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblEmpresa.Text = "Empresa:";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.71F;
            // 
            // txtClaveEmpresaH
            // 
            this.txtClaveEmpresaH.DataField = "EmpresaClave";
            this.txtClaveEmpresaH.Height = 0.13F;
            this.txtClaveEmpresaH.Left = 0.86F;
            this.txtClaveEmpresaH.Name = "txtClaveEmpresaH";
            this.txtClaveEmpresaH.OutputFormat = resources.GetString("txtClaveEmpresaH.OutputFormat");
            this.txtClaveEmpresaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveEmpresaH.Text = null;
            this.txtClaveEmpresaH.Top = 0F;
            this.txtClaveEmpresaH.Width = 0.2410001F;
            // 
            // txtNombreEmpresaH
            // 
            this.txtNombreEmpresaH.DataField = "EmpresaNombre";
            this.txtNombreEmpresaH.Height = 0.13F;
            this.txtNombreEmpresaH.Left = 1.115F;
            this.txtNombreEmpresaH.Name = "txtNombreEmpresaH";
            this.txtNombreEmpresaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreEmpresaH.Text = null;
            this.txtNombreEmpresaH.Top = 0F;
            this.txtNombreEmpresaH.Width = 6.318F;
            // 
            // textBox22
            // 
            this.textBox22.CanGrow = false;
            this.textBox22.DataField = ".";
            this.textBox22.Height = 0.13F;
            this.textBox22.Left = 7.518F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox22.Text = "\r\n.";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.09499992F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox40,
            this.textBox41,
            this.label28});
            this.groupFooterEmpresa.Height = 0.25F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // textBox40
            // 
            this.textBox40.DataField = "lotSaldo";
            this.textBox40.Height = 0.13F;
            this.textBox40.Left = 4.385F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox40.SummaryGroup = "groupEmpresa";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.691F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "lotCantidadOriginal";
            this.textBox41.Height = 0.13F;
            this.textBox41.Left = 3.586F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox41.SummaryGroup = "groupEmpresa";
            this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.7669993F;
            // 
            // label28
            // 
            this.label28.Height = 0.13F;
            this.label28.HyperLink = null;
            this.label28.Left = 0F;
            this.label28.MultiLine = false;
            this.label28.Name = "label28";
            this.label28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label28.Text = "Total Empresa: ";
            this.label28.Top = 0F;
            this.label28.Width = 3.074F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblSucursal,
            this.txtClaveSucursalH,
            this.txtNombreSucursalH,
            this.textBox23});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.13F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // lblSucursal
            // 
            this.lblSucursal.Height = 0.13F;
            this.lblSucursal.HyperLink = null;
            this.lblSucursal.Left = 0F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblSucursal.Text = "Sucursal:";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.71F;
            // 
            // txtClaveSucursalH
            // 
            this.txtClaveSucursalH.DataField = "SucursalClave";
            this.txtClaveSucursalH.Height = 0.13F;
            this.txtClaveSucursalH.Left = 0.86F;
            this.txtClaveSucursalH.MultiLine = false;
            this.txtClaveSucursalH.Name = "txtClaveSucursalH";
            this.txtClaveSucursalH.OutputFormat = resources.GetString("txtClaveSucursalH.OutputFormat");
            this.txtClaveSucursalH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveSucursalH.Text = null;
            this.txtClaveSucursalH.Top = 0F;
            this.txtClaveSucursalH.Width = 0.249F;
            // 
            // txtNombreSucursalH
            // 
            this.txtNombreSucursalH.DataField = "SucursalNombre";
            this.txtNombreSucursalH.Height = 0.13F;
            this.txtNombreSucursalH.Left = 1.115F;
            this.txtNombreSucursalH.Name = "txtNombreSucursalH";
            this.txtNombreSucursalH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreSucursalH.Text = null;
            this.txtNombreSucursalH.Top = 0F;
            this.txtNombreSucursalH.Width = 6.318F;
            // 
            // textBox23
            // 
            this.textBox23.CanGrow = false;
            this.textBox23.DataField = ".";
            this.textBox23.Height = 0.13F;
            this.textBox23.Left = 7.518F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox23.Text = "\r\n.";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.09499992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.label27});
            this.groupFooterSucursal.Height = 0.25F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            // 
            // textBox38
            // 
            this.textBox38.DataField = "lotSaldo";
            this.textBox38.Height = 0.13F;
            this.textBox38.Left = 4.385F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox38.SummaryGroup = "groupHeaderSucursal";
            this.textBox38.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox38.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.691F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "lotCantidadOriginal";
            this.textBox39.Height = 0.13F;
            this.textBox39.Left = 3.586F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox39.SummaryGroup = "groupHeaderSucursal";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7669993F;
            // 
            // label27
            // 
            this.label27.Height = 0.13F;
            this.label27.HyperLink = null;
            this.label27.Left = 0F;
            this.label27.MultiLine = false;
            this.label27.Name = "label27";
            this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label27.Text = "Total Sucursal: ";
            this.label27.Top = 0F;
            this.label27.Width = 3.074F;
            // 
            // groupHeaderCliente
            // 
            this.groupHeaderCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblCuenta,
            this.txtHeaderCuenta,
            this.txtNombreCuentaH,
            this.textBox26});
            this.groupHeaderCliente.Height = 0.13F;
            this.groupHeaderCliente.Name = "groupHeaderCliente";
            this.groupHeaderCliente.Visible = false;
            // 
            // lblCuenta
            // 
            this.lblCuenta.Height = 0.13F;
            this.lblCuenta.HyperLink = null;
            this.lblCuenta.Left = 0F;
            this.lblCuenta.Name = "lblCuenta";
            this.lblCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblCuenta.Text = "Cliente:";
            this.lblCuenta.Top = 0F;
            this.lblCuenta.Width = 0.56F;
            // 
            // txtHeaderCuenta
            // 
            this.txtHeaderCuenta.DataField = "cliClave";
            this.txtHeaderCuenta.Height = 0.13F;
            this.txtHeaderCuenta.Left = 0.59F;
            this.txtHeaderCuenta.MultiLine = false;
            this.txtHeaderCuenta.Name = "txtHeaderCuenta";
            this.txtHeaderCuenta.OutputFormat = resources.GetString("txtHeaderCuenta.OutputFormat");
            this.txtHeaderCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderCuenta.Text = null;
            this.txtHeaderCuenta.Top = 0F;
            this.txtHeaderCuenta.Width = 0.511F;
            // 
            // txtNombreCuentaH
            // 
            this.txtNombreCuentaH.DataField = "cliNombre";
            this.txtNombreCuentaH.Height = 0.13F;
            this.txtNombreCuentaH.Left = 1.115F;
            this.txtNombreCuentaH.Name = "txtNombreCuentaH";
            this.txtNombreCuentaH.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCuentaH.Text = null;
            this.txtNombreCuentaH.Top = 0F;
            this.txtNombreCuentaH.Width = 6.318F;
            // 
            // textBox26
            // 
            this.textBox26.CanGrow = false;
            this.textBox26.DataField = ".";
            this.textBox26.Height = 0.13F;
            this.textBox26.Left = 7.518F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox26.Text = "\r\n.";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.09499992F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox36,
            this.textBox37,
            this.label26});
            this.groupFooterCliente.Height = 0.25F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "lodCantidad";
            this.textBox36.Height = 0.13F;
            this.textBox36.Left = 4.385F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeaderCliente";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.691F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "lotCantidadOriginal";
            this.textBox37.Height = 0.13F;
            this.textBox37.Left = 3.586F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox37.SummaryGroup = "groupHeaderCliente";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Text = null;
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.7669993F;
            // 
            // label26
            // 
            this.label26.Height = 0.13F;
            this.label26.HyperLink = null;
            this.label26.Left = 0F;
            this.label26.MultiLine = false;
            this.label26.Name = "label26";
            this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label26.Text = "Total Cliente: ";
            this.label26.Top = 0F;
            this.label26.Width = 3.074F;
            // 
            // groupHeaderProveedor
            // 
            this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label10,
            this.textBox10,
            this.textBox11,
            this.textBox12});
            this.groupHeaderProveedor.Height = 0.13F;
            this.groupHeaderProveedor.Name = "groupHeaderProveedor";
            this.groupHeaderProveedor.Visible = false;
            // 
            // label10
            // 
            this.label10.Height = 0.13F;
            this.label10.HyperLink = null;
            this.label10.Left = 0F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label10.Text = "Proveedor:";
            this.label10.Top = 0F;
            this.label10.Width = 0.632F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "prvClave";
            this.textBox10.Height = 0.13F;
            this.textBox10.Left = 0.632F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.469F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "prvNombre";
            this.textBox11.Height = 0.13F;
            this.textBox11.Left = 1.115F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 6.318F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.13F;
            this.textBox12.Left = 7.518F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox12.Text = "\r\n.";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.09499992F;
            // 
            // groupFooterProveedor
            // 
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35,
            this.label24});
            this.groupFooterProveedor.Height = 0.25F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            this.groupFooterProveedor.Visible = false;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "lotSaldo";
            this.textBox34.Height = 0.13F;
            this.textBox34.Left = 4.385F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox34.SummaryGroup = "groupHeaderProveedor";
            this.textBox34.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox34.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.691F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "lotCantidadOriginal";
            this.textBox35.Height = 0.13F;
            this.textBox35.Left = 3.586F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox35.SummaryGroup = "groupHeaderProveedor";
            this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.7669993F;
            // 
            // label24
            // 
            this.label24.Height = 0.13F;
            this.label24.HyperLink = null;
            this.label24.Left = 0F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total Proveedor: ";
            this.label24.Top = 0F;
            this.label24.Width = 3.074F;
            // 
            // groupHeaderSerieFolio
            // 
            this.groupHeaderSerieFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label11,
            this.textBox14,
            this.textBox15});
            this.groupHeaderSerieFolio.Height = 0.13F;
            this.groupHeaderSerieFolio.Name = "groupHeaderSerieFolio";
            this.groupHeaderSerieFolio.Visible = false;
            // 
            // label11
            // 
            this.label11.Height = 0.13F;
            this.label11.HyperLink = null;
            this.label11.Left = 0F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label11.Text = "Serie/Folio:";
            this.label11.Top = 0F;
            this.label11.Width = 0.71F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "=DocuSerie + DocuNumero.ToString()";
            this.textBox14.Height = 0.13F;
            this.textBox14.Left = 0.71F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 6.723F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = ".";
            this.textBox15.Height = 0.13F;
            this.textBox15.Left = 7.518F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox15.Text = "\r\n.";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.09499992F;
            // 
            // groupFooterSerieFolio
            // 
            this.groupFooterSerieFolio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.textBox33,
            this.label23});
            this.groupFooterSerieFolio.Height = 0.25F;
            this.groupFooterSerieFolio.Name = "groupFooterSerieFolio";
            this.groupFooterSerieFolio.Visible = false;
            // 
            // textBox32
            // 
            this.textBox32.DataField = "lodCantidad";
            this.textBox32.Height = 0.13F;
            this.textBox32.Left = 4.385F;
            this.textBox32.Name = "textBox32";
            this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox32.SummaryGroup = "groupHeaderSerieFolio";
            this.textBox32.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox32.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.691F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "lotCantidadOriginal";
            this.textBox33.Height = 0.13F;
            this.textBox33.Left = 3.586F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox33.SummaryGroup = "groupHeaderSerieFolio";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.7669993F;
            // 
            // label23
            // 
            this.label23.Height = 0.13F;
            this.label23.HyperLink = null;
            this.label23.Left = 0F;
            this.label23.MultiLine = false;
            this.label23.Name = "label23";
            this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label23.Text = "Total Serie/Folio: ";
            this.label23.Top = 0F;
            this.label23.Width = 3.074F;
            // 
            // groupHeaderArticuloServicio
            // 
            this.groupHeaderArticuloServicio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblHeaderArticulo,
            this.txtHeaderArticuloClave,
            this.txtHeaderArticuloNombre,
            this.textBox28});
            this.groupHeaderArticuloServicio.DataField = "ArtSerClave";
            this.groupHeaderArticuloServicio.Height = 0.13F;
            this.groupHeaderArticuloServicio.Name = "groupHeaderArticuloServicio";
            // 
            // lblHeaderArticulo
            // 
            this.lblHeaderArticulo.Height = 0.13F;
            this.lblHeaderArticulo.Left = 0F;
            this.lblHeaderArticulo.Name = "lblHeaderArticulo";
            this.lblHeaderArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.lblHeaderArticulo.Text = "Artículo/Serv.:";
            this.lblHeaderArticulo.Top = 0F;
            this.lblHeaderArticulo.Width = 0.89F;
            // 
            // txtHeaderArticuloClave
            // 
            this.txtHeaderArticuloClave.DataField = "ArtSerClave";
            this.txtHeaderArticuloClave.Height = 0.13F;
            this.txtHeaderArticuloClave.Left = 0.9669999F;
            this.txtHeaderArticuloClave.Name = "txtHeaderArticuloClave";
            this.txtHeaderArticuloClave.OutputFormat = resources.GetString("txtHeaderArticuloClave.OutputFormat");
            this.txtHeaderArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-space: inherit; ddo-char-set: 1";
            this.txtHeaderArticuloClave.Text = "000000000000001";
            this.txtHeaderArticuloClave.Top = 0F;
            this.txtHeaderArticuloClave.Width = 1.229F;
            // 
            // txtHeaderArticuloNombre
            // 
            this.txtHeaderArticuloNombre.DataField = "ArtSerNombre";
            this.txtHeaderArticuloNombre.Height = 0.13F;
            this.txtHeaderArticuloNombre.Left = 2.196F;
            this.txtHeaderArticuloNombre.Name = "txtHeaderArticuloNombre";
            this.txtHeaderArticuloNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.txtHeaderArticuloNombre.Text = "\r\n";
            this.txtHeaderArticuloNombre.Top = 0F;
            this.txtHeaderArticuloNombre.Width = 5.237F;
            // 
            // textBox28
            // 
            this.textBox28.CanGrow = false;
            this.textBox28.DataField = ".";
            this.textBox28.Height = 0.13F;
            this.textBox28.Left = 7.518F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox28.Text = "\r\n.";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.09499992F;
            // 
            // groupFooterArticuloServicio
            // 
            this.groupFooterArticuloServicio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalArticuloCargo,
            this.txtTotalArticuloNumCargos,
            this.lblTotalArticulo,
            this.textBox29});
            this.groupFooterArticuloServicio.Height = 0.25F;
            this.groupFooterArticuloServicio.Name = "groupFooterArticuloServicio";
            // 
            // txtTotalArticuloCargo
            // 
            this.txtTotalArticuloCargo.DataField = "lodCantidad";
            this.txtTotalArticuloCargo.Height = 0.13F;
            this.txtTotalArticuloCargo.Left = 4.385F;
            this.txtTotalArticuloCargo.Name = "txtTotalArticuloCargo";
            this.txtTotalArticuloCargo.OutputFormat = resources.GetString("txtTotalArticuloCargo.OutputFormat");
            this.txtTotalArticuloCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalArticuloCargo.SummaryGroup = "groupHeaderArticuloServicio";
            this.txtTotalArticuloCargo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalArticuloCargo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalArticuloCargo.Text = null;
            this.txtTotalArticuloCargo.Top = 0F;
            this.txtTotalArticuloCargo.Width = 0.691F;
            // 
            // txtTotalArticuloNumCargos
            // 
            this.txtTotalArticuloNumCargos.DataField = "lotCantidadOriginal";
            this.txtTotalArticuloNumCargos.Height = 0.13F;
            this.txtTotalArticuloNumCargos.Left = 3.586F;
            this.txtTotalArticuloNumCargos.Name = "txtTotalArticuloNumCargos";
            this.txtTotalArticuloNumCargos.OutputFormat = resources.GetString("txtTotalArticuloNumCargos.OutputFormat");
            this.txtTotalArticuloNumCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalArticuloNumCargos.SummaryGroup = "groupHeaderArticuloServicio";
            this.txtTotalArticuloNumCargos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalArticuloNumCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalArticuloNumCargos.Text = null;
            this.txtTotalArticuloNumCargos.Top = 0F;
            this.txtTotalArticuloNumCargos.Width = 0.7669995F;
            // 
            // lblTotalArticulo
            // 
            this.lblTotalArticulo.Height = 0.13F;
            this.lblTotalArticulo.HyperLink = null;
            this.lblTotalArticulo.Left = 0F;
            this.lblTotalArticulo.MultiLine = false;
            this.lblTotalArticulo.Name = "lblTotalArticulo";
            this.lblTotalArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalArticulo.Text = "Total Articulo: ";
            this.lblTotalArticulo.Top = 0F;
            this.lblTotalArticulo.Width = 3.074F;
            // 
            // textBox29
            // 
            this.textBox29.CanGrow = false;
            this.textBox29.DataField = ".";
            this.textBox29.Height = 0.13F;
            this.textBox29.Left = 10.169F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox29.Text = "\r\n.";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0F;
            // 
            // groupHeaderLote
            // 
            this.groupHeaderLote.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLoteIdentificador,
            this.txtLoteReferencia,
            this.txtLoteFechaEntrada,
            this.textBox19,
            this.txtLoteFechaCaducidad,
            this.txtLoteCantidadOriginal,
            this.txtLoteSaldo,
            this.txtLoteDescripcion,
            this.textBox5});
            this.groupHeaderLote.DataField = "lotID";
            this.groupHeaderLote.Height = 0.15F;
            this.groupHeaderLote.Name = "groupHeaderLote";
            // 
            // txtLoteIdentificador
            // 
            this.txtLoteIdentificador.DataField = " lotIdentificador";
            this.txtLoteIdentificador.Height = 0.15F;
            this.txtLoteIdentificador.Left = 0F;
            this.txtLoteIdentificador.Name = "txtLoteIdentificador";
            this.txtLoteIdentificador.OutputFormat = resources.GetString("txtLoteIdentificador.OutputFormat");
            this.txtLoteIdentificador.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.txtLoteIdentificador.Top = 0F;
            this.txtLoteIdentificador.Width = 1.072F;
            // 
            // txtLoteReferencia
            // 
            this.txtLoteReferencia.DataField = "lotNumero";
            this.txtLoteReferencia.Height = 0.15F;
            this.txtLoteReferencia.Left = 1.642F;
            this.txtLoteReferencia.Name = "txtLoteReferencia";
            this.txtLoteReferencia.OutputFormat = resources.GetString("txtLoteReferencia.OutputFormat");
            this.txtLoteReferencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.txtLoteReferencia.Text = null;
            this.txtLoteReferencia.Top = 0F;
            this.txtLoteReferencia.Width = 0.6139998F;
            // 
            // txtLoteFechaEntrada
            // 
            this.txtLoteFechaEntrada.DataField = "lotFechaRegistro";
            this.txtLoteFechaEntrada.Height = 0.15F;
            this.txtLoteFechaEntrada.Left = 2.28F;
            this.txtLoteFechaEntrada.Name = "txtLoteFechaEntrada";
            this.txtLoteFechaEntrada.OutputFormat = resources.GetString("txtLoteFechaEntrada.OutputFormat");
            this.txtLoteFechaEntrada.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.txtLoteFechaEntrada.Text = null;
            this.txtLoteFechaEntrada.Top = 0F;
            this.txtLoteFechaEntrada.Width = 0.625F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.15F;
            this.textBox19.Left = 8.221F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox19.Text = "\r\n.";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.09499992F;
            // 
            // txtLoteFechaCaducidad
            // 
            this.txtLoteFechaCaducidad.DataField = "lotFechaCaducidad";
            this.txtLoteFechaCaducidad.Height = 0.15F;
            this.txtLoteFechaCaducidad.Left = 2.937F;
            this.txtLoteFechaCaducidad.Name = "txtLoteFechaCaducidad";
            this.txtLoteFechaCaducidad.OutputFormat = resources.GetString("txtLoteFechaCaducidad.OutputFormat");
            this.txtLoteFechaCaducidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.txtLoteFechaCaducidad.Text = null;
            this.txtLoteFechaCaducidad.Top = 0F;
            this.txtLoteFechaCaducidad.Width = 0.625F;
            // 
            // txtLoteCantidadOriginal
            // 
            this.txtLoteCantidadOriginal.DataField = "lotCantidadOriginal";
            this.txtLoteCantidadOriginal.Height = 0.15F;
            this.txtLoteCantidadOriginal.Left = 3.586F;
            this.txtLoteCantidadOriginal.Name = "txtLoteCantidadOriginal";
            this.txtLoteCantidadOriginal.OutputFormat = resources.GetString("txtLoteCantidadOriginal.OutputFormat");
            this.txtLoteCantidadOriginal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtLoteCantidadOriginal.Text = null;
            this.txtLoteCantidadOriginal.Top = 0F;
            this.txtLoteCantidadOriginal.Width = 0.7669997F;
            // 
            // txtLoteSaldo
            // 
            this.txtLoteSaldo.DataField = "lotSaldo";
            this.txtLoteSaldo.Height = 0.15F;
            this.txtLoteSaldo.Left = 4.353F;
            this.txtLoteSaldo.Name = "txtLoteSaldo";
            this.txtLoteSaldo.OutputFormat = resources.GetString("txtLoteSaldo.OutputFormat");
            this.txtLoteSaldo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtLoteSaldo.Text = null;
            this.txtLoteSaldo.Top = 0F;
            this.txtLoteSaldo.Width = 0.767F;
            // 
            // txtLoteDescripcion
            // 
            this.txtLoteDescripcion.DataField = "lotDescripcion";
            this.txtLoteDescripcion.Height = 0.15F;
            this.txtLoteDescripcion.Left = 5.176F;
            this.txtLoteDescripcion.Name = "txtLoteDescripcion";
            this.txtLoteDescripcion.OutputFormat = resources.GetString("txtLoteDescripcion.OutputFormat");
            this.txtLoteDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.txtLoteDescripcion.Text = null;
            this.txtLoteDescripcion.Top = 0F;
            this.txtLoteDescripcion.Width = 2.975F;
            // 
            // groupFooterLote
            // 
            this.groupFooterLote.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label22,
            this.txtCantidadEntradasLote,
            this.txtCantidadSalidasLote,
            this.label2,
            this.label3,
            this.line1});
            this.groupFooterLote.Height = 0.292F;
            this.groupFooterLote.Name = "groupFooterLote";
            this.groupFooterLote.BeforePrint += new System.EventHandler(this.groupFooterLote_BeforePrint);
            // 
            // label22
            // 
            this.label22.Height = 0.13F;
            this.label22.HyperLink = null;
            this.label22.Left = 0F;
            this.label22.MultiLine = false;
            this.label22.Name = "label22";
            this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label22.Text = "Total Lote: ";
            this.label22.Top = 0F;
            this.label22.Width = 3.074F;
            // 
            // txtCantidadEntradasLote
            // 
            this.txtCantidadEntradasLote.Height = 0.13F;
            this.txtCantidadEntradasLote.Left = 5.343F;
            this.txtCantidadEntradasLote.Name = "txtCantidadEntradasLote";
            this.txtCantidadEntradasLote.OutputFormat = resources.GetString("txtCantidadEntradasLote.OutputFormat");
            this.txtCantidadEntradasLote.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCantidadEntradasLote.SummaryGroup = "groupHeaderLote";
            this.txtCantidadEntradasLote.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntradasLote.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntradasLote.Text = null;
            this.txtCantidadEntradasLote.Top = 0.008000001F;
            this.txtCantidadEntradasLote.Width = 0.6869998F;
            // 
            // txtCantidadSalidasLote
            // 
            this.txtCantidadSalidasLote.Height = 0.13F;
            this.txtCantidadSalidasLote.Left = 5.343F;
            this.txtCantidadSalidasLote.Name = "txtCantidadSalidasLote";
            this.txtCantidadSalidasLote.OutputFormat = resources.GetString("txtCantidadSalidasLote.OutputFormat");
            this.txtCantidadSalidasLote.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtCantidadSalidasLote.SummaryGroup = "groupHeaderLote";
            this.txtCantidadSalidasLote.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadSalidasLote.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadSalidasLote.Tag = "";
            this.txtCantidadSalidasLote.Text = null;
            this.txtCantidadSalidasLote.Top = 0.146F;
            this.txtCantidadSalidasLote.Width = 0.6869998F;
            // 
            // label2
            // 
            this.label2.Height = 0.13F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.596F;
            this.label2.MultiLine = false;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label2.Text = "Entradas: ";
            this.label2.Top = 0.008000001F;
            this.label2.Width = 0.707F;
            // 
            // label3
            // 
            this.label3.Height = 0.13F;
            this.label3.HyperLink = null;
            this.label3.Left = 4.596F;
            this.label3.MultiLine = false;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label3.Text = "Salidas: ";
            this.label3.Top = 0.138F;
            this.label3.Width = 0.707F;
            // 
            // line1
            // 
            this.line1.Height = 9.313226E-10F;
            this.line1.Left = 5.343F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = -9.313226E-10F;
            this.line1.Width = 0.678F;
            this.line1.X1 = 5.343F;
            this.line1.X2 = 6.021F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = -9.313226E-10F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "lotID";
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 1.115F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.4949999F;
            // 
            // rptMovimientosLotesInventario
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.219F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderProveedor);
            this.Sections.Add(this.groupHeaderArticuloServicio);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderSerieFolio);
            this.Sections.Add(this.groupHeaderLote);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterLote);
            this.Sections.Add(this.groupFooterSerieFolio);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterArticuloServicio);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEncabezados);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.rptMovimientosLotesInventario_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaConcNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEncaMovInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeaderArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderArticuloNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalArticuloNumCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteIdentificador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteReferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteFechaEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteFechaCaducidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteCantidadOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoteDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntradasLote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadSalidasLote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Reads the text already rendered for the row rather than the data source. An exact "C"
        /// adds lodCantidad to entries, and anything else adds it to exits. For example, rows C 10,
        /// A 3 and C 5 give entries 15 and exits 3. decimal.Parse uses the current culture, so
        /// empty text or a format with non-numeric characters throws FormatException.
        /// </summary>
        private void detail_AfterPrint(object sender, EventArgs e)
        {
            if (this.txtCargoAbono.Text == "C")
            {
                this.totalEntradasLote += decimal.Parse(this.textBox46.Text);
            }
            else
            {
                this.totalSalidasLote += decimal.Parse(this.textBox46.Text);
            }
        }
    }
}
