/*
 * Lays out a grouped, costed inventory listing on an 8.5 by 11 page using ActiveReports. Each
 * detail row shows an item's code, name, supplier code, stock, unit, converted stock, converted
 * unit, cost and amount. Rows nest by company, branch, supplier, inventory account, three line
 * levels and category, and each group footer sums Existencia, ExistenciaConver1 and Importe for
 * its group. The constructor calls InitializeComponent, which builds every section and control,
 * binds them to data fields and attaches the FetchData, DataInitialize and section event handlers.
 * Each group header breaks when its DataField value changes, so the totals only make sense if rows
 * arrive sorted by those keys in that nesting order.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioCosteadoActual : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// InitializeComponent has to run here, before the report is bound, because until then
        /// every section and control field below is null and the attached handlers have nothing to
        /// work on.
        /// </summary>
        public rptMovimientosInventarioListadoInventarioCosteadoActual()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #region ActiveReports Designer generated code

        #region ActiveReports Designer generated code
        /// <summary>
        /// Page header, page footer, report header and groupFooterEtiquetas all get height 0, so
        /// they take no space. reportFooter1 is the only one of these with height, at 0.25.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// Detail boxes take their value from DataField at run time. Text values such as
        /// "999,999.99" or "pieza" only set a sample shown at design time.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCostoFinal;
        private DataDynamics.ActiveReports.TextBox txtExistencia;
        private DataDynamics.ActiveReports.TextBox txtImporteInventario;
        private DataDynamics.ActiveReports.TextBox txtArticuloServicio;
        /// <summary>
        /// Prints a single "." in Transparent colour near the right edge at 8.317, so nothing shows
        /// while the box still occupies that spot. The same box recurs in each band (textBox18, 11,
        /// 12, 13, 15, 17, 19, 22, 23, 24, 26, 34, 37, 42, 49).
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtUnidadMedida1;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1;
        private DataDynamics.ActiveReports.TextBox txtUnidadMedidaConver1;
        private DataDynamics.ActiveReports.TextBox txtNombreArticuloDetalle;
        private DataDynamics.ActiveReports.TextBox txtCodigoProvedor;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Column-title band with no DataField, so it never breaks on data. It is added outermost,
        /// and RepeatStyle OnPageIncludeNoDetail repeats it on each page.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox lblExistencia1;
        private DataDynamics.ActiveReports.TextBox lblCostoFinal;
        private DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox lblUnidadMedida1;
        private DataDynamics.ActiveReports.TextBox txtlblExistenciaConver1;
        private DataDynamics.ActiveReports.TextBox txtLblUnidadMedidaConver1;
        private DataDynamics.ActiveReports.TextBox lblCodigoProvedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        /// <summary>
        /// Visible is false, so the company header prints nothing. It still groups on
        /// IdEmpresaClave and scopes the company subtotals in groupFooterEmpresa.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox1;
        /// <summary>
        /// Shows the IdEmpresaClave key in the company footer with no summary settings, unlike the
        /// three total boxes beside it.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        /// <summary>
        /// SummaryGroup "groupEmpresa" with SummaryRunning.Group and SummaryType.SubTotal sums
        /// Importe over the current company's rows and restarts at each company break. For example,
        /// rows of 100.00 and 250.50 print 350.50. Every Existencia, ExistenciaConver1 and Importe
        /// footer box below follows this pattern for its own group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtImporteEmpresa;
        private DataDynamics.ActiveReports.TextBox txtExistenciaEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox lblTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1EM;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtImporteSucursal;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSucursal;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox lblTotalSucursal;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SU;
        private DataDynamics.ActiveReports.GroupHeader groupCuentaInventario;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox30;
        /// <summary>
        /// Declared among the account fields but added to groupFooterLinea, where it shows
        /// LineaClaveNiv3 beside the line totals.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotalLinea;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtTotalCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtExistenciaCuentaInventario;
        private DataDynamics.ActiveReports.TextBox txtImporteCuentaInventario;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox lblTotalCuenta;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CU;
        private DataDynamics.ActiveReports.TextBox txtImporteLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaLinea;
        /// <summary>
        /// Hidden like groupEmpresa. It breaks on LineaClaveNiv3 and bounds the Linea subtotals.
        /// Sections nest Niv3 outside groupSubLinea (Niv2), which sits outside
        /// groupHeaderSubSubLinea (Niv1).
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupLinea;
        private DataDynamics.ActiveReports.TextBox txtClaveLineaEnc;
        private DataDynamics.ActiveReports.TextBox txtNombreLineaEnc;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox lblTotalLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1LI;
        private DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        private DataDynamics.ActiveReports.TextBox txtClaveSubLineaEnc;
        private DataDynamics.ActiveReports.TextBox txtNombreSubLineaEnc;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSubLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSubLinea;
        private DataDynamics.ActiveReports.TextBox txtImporteSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox lblTotalSubLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SL;
        private DataDynamics.ActiveReports.GroupHeader groupCategoria;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        private DataDynamics.ActiveReports.TextBox lblTotalCategoria;
        private DataDynamics.ActiveReports.TextBox txtTotalCategoria;
        private DataDynamics.ActiveReports.TextBox txtExistenciaCategoria;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1CA;
        private DataDynamics.ActiveReports.TextBox txtImporteCategoria;
        /// <summary>
        /// Breaks on ProveedorClave. Its footer boxes textBox40, textBox41 and textBox43 name
        /// "groupHeaderProveedor" as SummaryGroup, so renaming this section means updating those
        /// strings too.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderProveedor;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.GroupFooter groupFooterProveedor;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        /// <summary>
        /// Breaks on LineaClaveNiv1. Footer totals reference it by the string
        /// "groupHeaderSubSubLinea", so its Name and those SummaryGroup values must match.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSubSubLinea;
        private DataDynamics.ActiveReports.TextBox txtClaveSubSubLineaEnc;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtNombreSubSubLineaEnc;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSubSubLinea;
        private DataDynamics.ActiveReports.TextBox lblTotalSubSubLinea;
        private DataDynamics.ActiveReports.TextBox txtTotalSubSubLinea;
        private DataDynamics.ActiveReports.TextBox txtExistenciaSubSubLinea;
        private DataDynamics.ActiveReports.TextBox txtImporteSubSubLinea;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox txtExistenciaConver1SSL;
	
	/// <summary>
	/// Creates every control and sets its properties between ISupportInitialize BeginInit and
	/// EndInit calls. It then adds sections in print order: report and page headers, group headers
	/// outer to inner, detail, group footers inner to outer, then page and report footers.
	/// OutputFormat strings are read from the resource file under "&lt;control
	/// name&gt;.OutputFormat", so renaming a control also needs its resource key renamed. The final
	/// lines attach FetchData and DataInitialize.
	/// </summary>
	private void InitializeComponent()
	{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventarioListadoInventarioCosteadoActual));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedida1 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedidaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreArticuloDetalle = new DataDynamics.ActiveReports.TextBox();
            this.txtCodigoProvedor = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.lblExistencia1 = new DataDynamics.ActiveReports.TextBox();
            this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.lblUnidadMedida1 = new DataDynamics.ActiveReports.TextBox();
            this.txtlblExistenciaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.txtLblUnidadMedidaConver1 = new DataDynamics.ActiveReports.TextBox();
            this.lblCodigoProvedor = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1EM = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1SU = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1CU = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1LI = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSubLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSubLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1SL = new DataDynamics.ActiveReports.TextBox();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1CA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCategoria = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderProveedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterProveedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSubSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSubSubLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSubSubLineaEnc = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalSubSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSubSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteSubSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaConver1SSL = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedidaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreArticuloDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProvedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExistencia1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidadMedida1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCodigoProvedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1EM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubSubLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubSubLineaEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // pageHeader
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // detail
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCostoFinal,
            this.txtExistencia,
            this.txtImporteInventario,
            this.txtArticuloServicio,
            this.textBox16,
            this.txtUnidadMedida1,
            this.txtExistenciaConver1,
            this.txtUnidadMedidaConver1,
            this.txtNombreArticuloDetalle,
            this.txtCodigoProvedor});
            this.detail.Height = 0.125F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // txtCostoFinal
            this.txtCostoFinal.DataField = "Costo";
            this.txtCostoFinal.Height = 0.125F;
            this.txtCostoFinal.Left = 6.565999F;
            this.txtCostoFinal.Name = "txtCostoFinal";
            this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
            this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCostoFinal.Text = "999,999.99";
            this.txtCostoFinal.Top = 1.955777E-08F;
            this.txtCostoFinal.Width = 0.735F;
            // txtExistencia
            this.txtExistencia.DataField = "Existencia";
            this.txtExistencia.Height = 0.125F;
            this.txtExistencia.Left = 4.141F;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistencia.Text = "999.999.99";
            this.txtExistencia.Top = 0F;
            this.txtExistencia.Width = 0.6660008F;
            // txtImporteInventario
            this.txtImporteInventario.DataField = "Importe";
            this.txtImporteInventario.Height = 0.125F;
            this.txtImporteInventario.Left = 7.336999F;
            this.txtImporteInventario.Name = "txtImporteInventario";
            this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
            this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteInventario.Text = "99,999,999.99";
            this.txtImporteInventario.Top = 4.656613E-09F;
            this.txtImporteInventario.Width = 0.9100004F;
            // txtArticuloServicio
            this.txtArticuloServicio.CanShrink = true;
            this.txtArticuloServicio.DataField = "ArticuloClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtArticuloServicio.Text = null;
            this.txtArticuloServicio.Top = 0F;
            this.txtArticuloServicio.Width = 1.062F;
            // textBox16
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 8.316999F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 4.656613E-09F;
            this.textBox16.Width = 0.0439992F;
            // txtUnidadMedida1
            this.txtUnidadMedida1.CanGrow = false;
            this.txtUnidadMedida1.DataField = "UnidadMedida1";
            this.txtUnidadMedida1.Height = 0.125F;
            this.txtUnidadMedida1.Left = 4.864987F;
            this.txtUnidadMedida1.MultiLine = false;
            this.txtUnidadMedida1.Name = "txtUnidadMedida1";
            this.txtUnidadMedida1.OutputFormat = resources.GetString("txtUnidadMedida1.OutputFormat");
            this.txtUnidadMedida1.Style = @"font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; white-space: nowrap; ddo-char-set: 1";
            this.txtUnidadMedida1.Text = "pieza";
            this.txtUnidadMedida1.Top = 8.381902E-09F;
            this.txtUnidadMedida1.Width = 0.3029864F;
            // txtExistenciaConver1
            this.txtExistenciaConver1.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1.Height = 0.125F;
            this.txtExistenciaConver1.Left = 5.198F;
            this.txtExistenciaConver1.Name = "txtExistenciaConver1";
            this.txtExistenciaConver1.OutputFormat = resources.GetString("txtExistenciaConver1.OutputFormat");
            this.txtExistenciaConver1.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistenciaConver1.Text = "999.999.99";
            this.txtExistenciaConver1.Top = 7.450581E-09F;
            this.txtExistenciaConver1.Width = 0.7590014F;
            // txtUnidadMedidaConver1
            this.txtUnidadMedidaConver1.CanGrow = false;
            this.txtUnidadMedidaConver1.DataField = "UnidadMedidaConver1";
            this.txtUnidadMedidaConver1.Height = 0.125F;
            this.txtUnidadMedidaConver1.Left = 6.052001F;
            this.txtUnidadMedidaConver1.MultiLine = false;
            this.txtUnidadMedidaConver1.Name = "txtUnidadMedidaConver1";
            this.txtUnidadMedidaConver1.OutputFormat = resources.GetString("txtUnidadMedidaConver1.OutputFormat");
            this.txtUnidadMedidaConver1.Style = @"font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; white-space: nowrap; ddo-char-set: 1";
            this.txtUnidadMedidaConver1.Text = "pieza";
            this.txtUnidadMedidaConver1.Top = 8.381902E-09F;
            this.txtUnidadMedidaConver1.Width = 0.4360134F;
            // txtNombreArticuloDetalle
            this.txtNombreArticuloDetalle.CanShrink = true;
            this.txtNombreArticuloDetalle.DataField = "ArticuloNombre";
            this.txtNombreArticuloDetalle.Height = 0.125F;
            this.txtNombreArticuloDetalle.Left = 1.115F;
            this.txtNombreArticuloDetalle.Name = "txtNombreArticuloDetalle";
            this.txtNombreArticuloDetalle.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtNombreArticuloDetalle.Text = null;
            this.txtNombreArticuloDetalle.Top = 0F;
            this.txtNombreArticuloDetalle.Width = 2.187F;
            // txtCodigoProvedor
            this.txtCodigoProvedor.CanShrink = true;
            this.txtCodigoProvedor.DataField = "CodigoEspecialProveedor";
            this.txtCodigoProvedor.Height = 0.125F;
            this.txtCodigoProvedor.Left = 3.434F;
            this.txtCodigoProvedor.Name = "txtCodigoProvedor";
            this.txtCodigoProvedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtCodigoProvedor.Text = null;
            this.txtCodigoProvedor.Top = 0F;
            this.txtCodigoProvedor.Width = 0.6539996F;
            // pageFooter
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // reportHeader1
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // reportFooter1
            this.reportFooter1.Height = 0.25F;
            this.reportFooter1.Name = "reportFooter1";
            // groupEtiquetas
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.lblExistencia1,
            this.lblCostoFinal,
            this.lblImporteImporteInv,
            this.textBox18,
            this.lblUnidadMedida1,
            this.txtlblExistenciaConver1,
            this.txtLblUnidadMedidaConver1,
            this.lblCodigoProvedor});
            this.groupEtiquetas.Height = 0.177F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // lblArticuloServicioClave
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0.02000004F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Artículo";
            this.lblArticuloServicioClave.Top = 0F;
            this.lblArticuloServicioClave.Width = 1.062F;
            // lblArticuloServicioDescripcion
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 1.115F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 3.72529E-09F;
            this.lblArticuloServicioDescripcion.Width = 2.187F;
            // lblExistencia1
            this.lblExistencia1.CanShrink = true;
            this.lblExistencia1.Height = 0.151F;
            this.lblExistencia1.Left = 4.141F;
            this.lblExistencia1.Name = "lblExistencia1";
            this.lblExistencia1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblExistencia1.Text = "Existencia";
            this.lblExistencia1.Top = 0F;
            this.lblExistencia1.Width = 0.6660008F;
            // lblCostoFinal
            this.lblCostoFinal.CanShrink = true;
            this.lblCostoFinal.Height = 0.151F;
            this.lblCostoFinal.Left = 6.506F;
            this.lblCostoFinal.Name = "lblCostoFinal";
            this.lblCostoFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCostoFinal.Text = "Costo";
            this.lblCostoFinal.Top = 4.656613E-09F;
            this.lblCostoFinal.Width = 0.735F;
            // lblImporteImporteInv
            this.lblImporteImporteInv.CanShrink = true;
            this.lblImporteImporteInv.Height = 0.151F;
            this.lblImporteImporteInv.Left = 7.336999F;
            this.lblImporteImporteInv.Name = "lblImporteImporteInv";
            this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblImporteImporteInv.Text = "Importe Inv";
            this.lblImporteImporteInv.Top = 4.656613E-09F;
            this.lblImporteImporteInv.Width = 0.9100004F;
            // textBox18
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.85F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 4.656613E-09F;
            this.textBox18.Width = 0.0439992F;
            // lblUnidadMedida1
            this.lblUnidadMedida1.CanShrink = true;
            this.lblUnidadMedida1.Height = 0.151F;
            this.lblUnidadMedida1.Left = 4.864987F;
            this.lblUnidadMedida1.Name = "lblUnidadMedida1";
            this.lblUnidadMedida1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblUnidadMedida1.Text = "U/M1";
            this.lblUnidadMedida1.Top = 8.381902E-09F;
            this.lblUnidadMedida1.Width = 0.3029864F;
            // txtlblExistenciaConver1
            this.txtlblExistenciaConver1.CanShrink = true;
            this.txtlblExistenciaConver1.Height = 0.151F;
            this.txtlblExistenciaConver1.Left = 5.198F;
            this.txtlblExistenciaConver1.Name = "txtlblExistenciaConver1";
            this.txtlblExistenciaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtlblExistenciaConver1.Text = "Existencia";
            this.txtlblExistenciaConver1.Top = 7.450581E-09F;
            this.txtlblExistenciaConver1.Width = 0.7590014F;
            // txtLblUnidadMedidaConver1
            this.txtLblUnidadMedidaConver1.CanShrink = true;
            this.txtLblUnidadMedidaConver1.Height = 0.151F;
            this.txtLblUnidadMedidaConver1.Left = 6.052001F;
            this.txtLblUnidadMedidaConver1.MultiLine = false;
            this.txtLblUnidadMedidaConver1.Name = "txtLblUnidadMedidaConver1";
            this.txtLblUnidadMedidaConver1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.txtLblUnidadMedidaConver1.Text = "U/M C1";
            this.txtLblUnidadMedidaConver1.Top = 0F;
            this.txtLblUnidadMedidaConver1.Width = 0.4360134F;
            // lblCodigoProvedor
            this.lblCodigoProvedor.CanShrink = true;
            this.lblCodigoProvedor.Height = 0.151F;
            this.lblCodigoProvedor.Left = 3.434F;
            this.lblCodigoProvedor.Name = "lblCodigoProvedor";
            this.lblCodigoProvedor.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCodigoProvedor.Text = "Cod/Prov";
            this.lblCodigoProvedor.Top = 3.72529E-09F;
            this.lblCodigoProvedor.Width = 0.6539996F;
            // groupFooterEtiquetas
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // groupEmpresa
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtClaveEmpresa,
            this.textBox11,
            this.textBox1});
            this.groupEmpresa.DataField = "IdEmpresaClave";
            this.groupEmpresa.Height = 0.151F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            // textBox2
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "IdEmpresaNombre";
            this.textBox2.Height = 0.151F;
            this.textBox2.Left = 1.544F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 6.116F;
            // txtClaveEmpresa
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "IdEmpresaClave";
            this.txtClaveEmpresa.Height = 0.151F;
            this.txtClaveEmpresa.Left = 1.228F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 0F;
            this.txtClaveEmpresa.Width = 0.272F;
            // textBox11
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 7.690013F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 3.72529E-09F;
            this.textBox11.Width = 0.0439992F;
            // textBox1
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = -5.960464E-08F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox1.Text = "Empresa:";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.8120001F;
            // txtTotalEmpresa
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.DataField = "IdEmpresaClave";
            this.txtTotalEmpresa.Height = 0.125F;
            this.txtTotalEmpresa.Left = 1.228F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalEmpresa.Text = "123";
            this.txtTotalEmpresa.Top = 0.05F;
            this.txtTotalEmpresa.Width = 0.272F;
            // groupFooterEmpresa
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteEmpresa,
            this.txtExistenciaEmpresa,
            this.txtTotalEmpresa,
            this.textBox23,
            this.lblTotalEmpresa,
            this.txtExistenciaConver1EM});
            this.groupFooterEmpresa.Height = 0.404F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // txtImporteEmpresa
            this.txtImporteEmpresa.DataField = "Importe";
            this.txtImporteEmpresa.Height = 0.125F;
            this.txtImporteEmpresa.Left = 7.336999F;
            this.txtImporteEmpresa.Name = "txtImporteEmpresa";
            this.txtImporteEmpresa.OutputFormat = resources.GetString("txtImporteEmpresa.OutputFormat");
            this.txtImporteEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteEmpresa.SummaryGroup = "groupEmpresa";
            this.txtImporteEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteEmpresa.Text = "99,999,999.99";
            this.txtImporteEmpresa.Top = 0.05F;
            this.txtImporteEmpresa.Width = 0.9100004F;
            // txtExistenciaEmpresa
            this.txtExistenciaEmpresa.DataField = "Existencia";
            this.txtExistenciaEmpresa.Height = 0.125F;
            this.txtExistenciaEmpresa.Left = 4.016013F;
            this.txtExistenciaEmpresa.Name = "txtExistenciaEmpresa";
            this.txtExistenciaEmpresa.OutputFormat = resources.GetString("txtExistenciaEmpresa.OutputFormat");
            this.txtExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaEmpresa.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa.Text = "999.999.99";
            this.txtExistenciaEmpresa.Top = 0.05F;
            this.txtExistenciaEmpresa.Width = 0.7590014F;
            // textBox23
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 8.316999F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = ".";
            this.textBox23.Top = 0.05F;
            this.textBox23.Width = 0.0439992F;
            // lblTotalEmpresa
            this.lblTotalEmpresa.CanShrink = true;
            this.lblTotalEmpresa.Height = 0.151F;
            this.lblTotalEmpresa.Left = 0F;
            this.lblTotalEmpresa.Name = "lblTotalEmpresa";
            this.lblTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalEmpresa.Text = "Total Empresa:";
            this.lblTotalEmpresa.Top = 0.05F;
            this.lblTotalEmpresa.Width = 0.943F;
            // txtExistenciaConver1EM
            this.txtExistenciaConver1EM.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1EM.Height = 0.125F;
            this.txtExistenciaConver1EM.Left = 5.198F;
            this.txtExistenciaConver1EM.Name = "txtExistenciaConver1EM";
            this.txtExistenciaConver1EM.OutputFormat = resources.GetString("txtExistenciaConver1EM.OutputFormat");
            this.txtExistenciaConver1EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1EM.SummaryGroup = "groupEmpresa";
            this.txtExistenciaConver1EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1EM.Text = "999.999.99";
            this.txtExistenciaConver1EM.Top = 0.05F;
            this.txtExistenciaConver1EM.Width = 0.7590014F;
            // groupSucursal
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox3,
            this.textBox12,
            this.textBox6});
            this.groupSucursal.DataField = "IdSucursalClave";
            this.groupSucursal.Height = 0.151F;
            this.groupSucursal.Name = "groupSucursal";
            // txtClaveSucursal
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "IdSucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 1.266F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtClaveSucursal.Text = "123";
            this.txtClaveSucursal.Top = 3.72529E-09F;
            this.txtClaveSucursal.Width = 0.234F;
            // textBox3
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "IdSucursalNombre";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 1.544F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.72529E-09F;
            this.textBox3.Width = 6.116F;
            // textBox12
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.690014F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = ".";
            this.textBox12.Top = 3.72529E-09F;
            this.textBox12.Width = 0.0439992F;
            // textBox6
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.151F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox6.Text = "Sucursal:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.812F;
            // groupFooterSucursal
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteSucursal,
            this.txtExistenciaSucursal,
            this.txtTotalSucursal,
            this.textBox22,
            this.lblTotalSucursal,
            this.txtExistenciaConver1SU});
            this.groupFooterSucursal.Height = 0.404F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // txtImporteSucursal
            this.txtImporteSucursal.DataField = "Importe";
            this.txtImporteSucursal.Height = 0.125F;
            this.txtImporteSucursal.Left = 7.336999F;
            this.txtImporteSucursal.Name = "txtImporteSucursal";
            this.txtImporteSucursal.OutputFormat = resources.GetString("txtImporteSucursal.OutputFormat");
            this.txtImporteSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteSucursal.SummaryGroup = "groupSucursal";
            this.txtImporteSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSucursal.Text = "99,999,999.99";
            this.txtImporteSucursal.Top = 0.05F;
            this.txtImporteSucursal.Width = 0.9100004F;
            // txtExistenciaSucursal
            this.txtExistenciaSucursal.DataField = "Existencia";
            this.txtExistenciaSucursal.Height = 0.125F;
            this.txtExistenciaSucursal.Left = 4.016013F;
            this.txtExistenciaSucursal.Name = "txtExistenciaSucursal";
            this.txtExistenciaSucursal.OutputFormat = resources.GetString("txtExistenciaSucursal.OutputFormat");
            this.txtExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaSucursal.SummaryGroup = "groupSucursal";
            this.txtExistenciaSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSucursal.Text = "999.999.99";
            this.txtExistenciaSucursal.Top = 0.05F;
            this.txtExistenciaSucursal.Width = 0.7590014F;
            // txtTotalSucursal
            this.txtTotalSucursal.CanShrink = true;
            this.txtTotalSucursal.DataField = "IdSucursalClave";
            this.txtTotalSucursal.Height = 0.125F;
            this.txtTotalSucursal.Left = 1.266F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString("txtTotalSucursal.OutputFormat");
            this.txtTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalSucursal.Text = "123";
            this.txtTotalSucursal.Top = 0.05F;
            this.txtTotalSucursal.Width = 0.234F;
            // textBox22
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 8.316999F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0.05F;
            this.textBox22.Width = 0.0439992F;
            // lblTotalSucursal
            this.lblTotalSucursal.CanShrink = true;
            this.lblTotalSucursal.Height = 0.151F;
            this.lblTotalSucursal.Left = 0F;
            this.lblTotalSucursal.Name = "lblTotalSucursal";
            this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalSucursal.Text = "Total Sucursal:";
            this.lblTotalSucursal.Top = 0.05F;
            this.lblTotalSucursal.Width = 0.943F;
            // txtExistenciaConver1SU
            this.txtExistenciaConver1SU.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1SU.Height = 0.125F;
            this.txtExistenciaConver1SU.Left = 5.198F;
            this.txtExistenciaConver1SU.Name = "txtExistenciaConver1SU";
            this.txtExistenciaConver1SU.OutputFormat = resources.GetString("txtExistenciaConver1SU.OutputFormat");
            this.txtExistenciaConver1SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1SU.SummaryGroup = "groupSucursal";
            this.txtExistenciaConver1SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1SU.Text = "999.999.99";
            this.txtExistenciaConver1SU.Top = 0.05F;
            this.txtExistenciaConver1SU.Width = 0.7590014F;
            // groupCuentaInventario
            this.groupCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox25,
            this.textBox26,
            this.textBox14,
            this.textBox30});
            this.groupCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupCuentaInventario.Height = 0.171F;
            this.groupCuentaInventario.Name = "groupCuentaInventario";
            this.groupCuentaInventario.AfterPrint += new System.EventHandler(this.groupCuentaInventario_AfterPrint);
            // textBox5
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "IdCuentaInventarioNombre";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 1.544F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.031F;
            this.textBox5.Width = 6.116F;
            // textBox25
            this.textBox25.CanShrink = true;
            this.textBox25.DataField = "IdCuentaInventarioClave";
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 1.155F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox25.Text = "5120";
            this.textBox25.Top = 0.031F;
            this.textBox25.Width = 0.345F;
            // textBox26
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 7.690014F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0.03100001F;
            this.textBox26.Width = 0.0439992F;
            // textBox14
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.151F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta:";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.812F;
            // textBox30
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.151F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox30.Text = "Cuenta:";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.812F;
            // txtTotalLinea
            this.txtTotalLinea.CanShrink = true;
            this.txtTotalLinea.DataField = "LineaClaveNiv3";
            this.txtTotalLinea.Height = 0.125F;
            this.txtTotalLinea.Left = 0.943F;
            this.txtTotalLinea.Name = "txtTotalLinea";
            this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
            this.txtTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalLinea.Text = "5120";
            this.txtTotalLinea.Top = -9.313226E-10F;
            this.txtTotalLinea.Width = 0.557F;
            // groupFooterCuentaInventario
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCuentaInventario,
            this.txtExistenciaCuentaInventario,
            this.txtImporteCuentaInventario,
            this.textBox21,
            this.lblTotalCuenta,
            this.txtExistenciaConver1CU});
            this.groupFooterCuentaInventario.Height = 0.404F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
            // txtTotalCuentaInventario
            this.txtTotalCuentaInventario.CanShrink = true;
            this.txtTotalCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.txtTotalCuentaInventario.Height = 0.125F;
            this.txtTotalCuentaInventario.Left = 1.155F;
            this.txtTotalCuentaInventario.Name = "txtTotalCuentaInventario";
            this.txtTotalCuentaInventario.OutputFormat = resources.GetString("txtTotalCuentaInventario.OutputFormat");
            this.txtTotalCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCuentaInventario.Text = "5120";
            this.txtTotalCuentaInventario.Top = -9.313229E-10F;
            this.txtTotalCuentaInventario.Width = 0.345F;
            // txtExistenciaCuentaInventario
            this.txtExistenciaCuentaInventario.DataField = "Existencia";
            this.txtExistenciaCuentaInventario.Height = 0.125F;
            this.txtExistenciaCuentaInventario.Left = 4.016013F;
            this.txtExistenciaCuentaInventario.Name = "txtExistenciaCuentaInventario";
            this.txtExistenciaCuentaInventario.OutputFormat = resources.GetString("txtExistenciaCuentaInventario.OutputFormat");
            this.txtExistenciaCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaCuentaInventario.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario.Text = "999.999.99";
            this.txtExistenciaCuentaInventario.Top = -3.330669E-16F;
            this.txtExistenciaCuentaInventario.Width = 0.7590014F;
            // txtImporteCuentaInventario
            this.txtImporteCuentaInventario.DataField = "Importe";
            this.txtImporteCuentaInventario.Height = 0.125F;
            this.txtImporteCuentaInventario.Left = 7.336999F;
            this.txtImporteCuentaInventario.Name = "txtImporteCuentaInventario";
            this.txtImporteCuentaInventario.OutputFormat = resources.GetString("txtImporteCuentaInventario.OutputFormat");
            this.txtImporteCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteCuentaInventario.SummaryGroup = "groupCuentaInventario";
            this.txtImporteCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCuentaInventario.Text = "99,999,999.99";
            this.txtImporteCuentaInventario.Top = -1.110223E-16F;
            this.txtImporteCuentaInventario.Width = 0.9100004F;
            // textBox21
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 8.316999F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = -1.110223E-16F;
            this.textBox21.Width = 0.0439992F;
            // lblTotalCuenta
            this.lblTotalCuenta.CanShrink = true;
            this.lblTotalCuenta.Height = 0.151F;
            this.lblTotalCuenta.Left = 0F;
            this.lblTotalCuenta.Name = "lblTotalCuenta";
            this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalCuenta.Text = "Total Cuenta:";
            this.lblTotalCuenta.Top = 0F;
            this.lblTotalCuenta.Width = 0.943F;
            // txtExistenciaConver1CU
            this.txtExistenciaConver1CU.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1CU.Height = 0.125F;
            this.txtExistenciaConver1CU.Left = 5.198F;
            this.txtExistenciaConver1CU.Name = "txtExistenciaConver1CU";
            this.txtExistenciaConver1CU.OutputFormat = resources.GetString("txtExistenciaConver1CU.OutputFormat");
            this.txtExistenciaConver1CU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1CU.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaConver1CU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1CU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1CU.Text = "999.999.99";
            this.txtExistenciaConver1CU.Top = 0F;
            this.txtExistenciaConver1CU.Width = 0.7590014F;
            // txtImporteLinea
            this.txtImporteLinea.DataField = "Importe";
            this.txtImporteLinea.Height = 0.125F;
            this.txtImporteLinea.Left = 7.336999F;
            this.txtImporteLinea.Name = "txtImporteLinea";
            this.txtImporteLinea.OutputFormat = resources.GetString("txtImporteLinea.OutputFormat");
            this.txtImporteLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteLinea.SummaryGroup = "groupLinea";
            this.txtImporteLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteLinea.Text = "99,999,999.99";
            this.txtImporteLinea.Top = 9.313228E-10F;
            this.txtImporteLinea.Width = 0.9100004F;
            // txtExistenciaLinea
            this.txtExistenciaLinea.DataField = "Existencia";
            this.txtExistenciaLinea.Height = 0.125F;
            this.txtExistenciaLinea.Left = 4.016013F;
            this.txtExistenciaLinea.Name = "txtExistenciaLinea";
            this.txtExistenciaLinea.OutputFormat = resources.GetString("txtExistenciaLinea.OutputFormat");
            this.txtExistenciaLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaLinea.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea.Text = "999.999.99";
            this.txtExistenciaLinea.Top = 9.313226E-10F;
            this.txtExistenciaLinea.Width = 0.7590014F;
            // groupLinea
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveLineaEnc,
            this.txtNombreLineaEnc,
            this.textBox13,
            this.textBox20});
            this.groupLinea.DataField = "LineaClaveNiv3";
            this.groupLinea.Height = 0.14F;
            this.groupLinea.Name = "groupLinea";
            this.groupLinea.Visible = false;
            this.groupLinea.Format += new System.EventHandler(this.groupLinea_Format);
            // txtClaveLineaEnc
            this.txtClaveLineaEnc.CanShrink = true;
            this.txtClaveLineaEnc.DataField = "LineaClaveNiv3";
            this.txtClaveLineaEnc.Height = 0.125F;
            this.txtClaveLineaEnc.Left = 0.9600001F;
            this.txtClaveLineaEnc.Name = "txtClaveLineaEnc";
            this.txtClaveLineaEnc.OutputFormat = resources.GetString("txtClaveLineaEnc.OutputFormat");
            this.txtClaveLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtClaveLineaEnc.Text = "5120";
            this.txtClaveLineaEnc.Top = 0F;
            this.txtClaveLineaEnc.Width = 0.54F;
            // txtNombreLineaEnc
            this.txtNombreLineaEnc.CanShrink = true;
            this.txtNombreLineaEnc.DataField = "LineaNombreNiv3";
            this.txtNombreLineaEnc.Height = 0.125F;
            this.txtNombreLineaEnc.Left = 1.544F;
            this.txtNombreLineaEnc.MultiLine = false;
            this.txtNombreLineaEnc.Name = "txtNombreLineaEnc";
            this.txtNombreLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtNombreLineaEnc.Text = null;
            this.txtNombreLineaEnc.Top = 0F;
            this.txtNombreLineaEnc.Width = 6.116F;
            // textBox13
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 7.690013F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = ".";
            this.textBox13.Top = 3.72529E-09F;
            this.textBox13.Width = 0.0439992F;
            // textBox20
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.125F;
            this.textBox20.Left = 0F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox20.Text = "Linea:";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.812F;
            // groupFooterLinea
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalLinea,
            this.txtExistenciaLinea,
            this.txtImporteLinea,
            this.textBox19,
            this.lblTotalLinea,
            this.txtExistenciaConver1LI});
            this.groupFooterLinea.Height = 0.404F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
            // textBox19
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 8.316999F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 9.313228E-10F;
            this.textBox19.Width = 0.0439992F;
            // lblTotalLinea
            this.lblTotalLinea.CanShrink = true;
            this.lblTotalLinea.Height = 0.151F;
            this.lblTotalLinea.Left = 0F;
            this.lblTotalLinea.Name = "lblTotalLinea";
            this.lblTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalLinea.Text = "Total Linea:";
            this.lblTotalLinea.Top = 0F;
            this.lblTotalLinea.Width = 0.812F;
            // txtExistenciaConver1LI
            this.txtExistenciaConver1LI.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1LI.Height = 0.125F;
            this.txtExistenciaConver1LI.Left = 5.198F;
            this.txtExistenciaConver1LI.Name = "txtExistenciaConver1LI";
            this.txtExistenciaConver1LI.OutputFormat = resources.GetString("txtExistenciaConver1LI.OutputFormat");
            this.txtExistenciaConver1LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1LI.SummaryGroup = "groupLinea";
            this.txtExistenciaConver1LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1LI.Text = "999.999.99";
            this.txtExistenciaConver1LI.Top = 1.862645E-09F;
            this.txtExistenciaConver1LI.Width = 0.7590014F;
            // groupSubLinea
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSubLineaEnc,
            this.txtNombreSubLineaEnc,
            this.textBox15,
            this.textBox28});
            this.groupSubLinea.DataField = "LineaClaveNiv2";
            this.groupSubLinea.Height = 0.151F;
            this.groupSubLinea.Name = "groupSubLinea";
            // txtClaveSubLineaEnc
            this.txtClaveSubLineaEnc.CanShrink = true;
            this.txtClaveSubLineaEnc.DataField = "LineaClaveNiv2";
            this.txtClaveSubLineaEnc.Height = 0.125F;
            this.txtClaveSubLineaEnc.Left = 0.9600001F;
            this.txtClaveSubLineaEnc.Name = "txtClaveSubLineaEnc";
            this.txtClaveSubLineaEnc.OutputFormat = resources.GetString("txtClaveSubLineaEnc.OutputFormat");
            this.txtClaveSubLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtClaveSubLineaEnc.Text = "5120";
            this.txtClaveSubLineaEnc.Top = 0F;
            this.txtClaveSubLineaEnc.Width = 0.54F;
            // txtNombreSubLineaEnc
            this.txtNombreSubLineaEnc.CanShrink = true;
            this.txtNombreSubLineaEnc.DataField = "LineaNombreNiv2";
            this.txtNombreSubLineaEnc.Height = 0.125F;
            this.txtNombreSubLineaEnc.Left = 1.544F;
            this.txtNombreSubLineaEnc.MultiLine = false;
            this.txtNombreSubLineaEnc.Name = "txtNombreSubLineaEnc";
            this.txtNombreSubLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtNombreSubLineaEnc.Text = null;
            this.txtNombreSubLineaEnc.Top = 0F;
            this.txtNombreSubLineaEnc.Width = 6.116F;
            // textBox15
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 7.690013F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 3.72529E-09F;
            this.textBox15.Width = 0.0439992F;
            // textBox28
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.151F;
            this.textBox28.Left = 0F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox28.Text = "SubLinea:";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.812F;
            // groupFooterSubLinea
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSubLinea,
            this.txtExistenciaSubLinea,
            this.txtImporteSubLinea,
            this.textBox17,
            this.lblTotalSubLinea,
            this.txtExistenciaConver1SL});
            this.groupFooterSubLinea.Height = 0.404F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            // txtTotalSubLinea
            this.txtTotalSubLinea.CanShrink = true;
            this.txtTotalSubLinea.DataField = "LineaClaveNiv2";
            this.txtTotalSubLinea.Height = 0.125F;
            this.txtTotalSubLinea.Left = 0.96F;
            this.txtTotalSubLinea.Name = "txtTotalSubLinea";
            this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
            this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalSubLinea.Text = "5120";
            this.txtTotalSubLinea.Top = -9.313224E-10F;
            this.txtTotalSubLinea.Width = 0.54F;
            // txtExistenciaSubLinea
            this.txtExistenciaSubLinea.DataField = "Existencia";
            this.txtExistenciaSubLinea.Height = 0.125F;
            this.txtExistenciaSubLinea.Left = 4.016013F;
            this.txtExistenciaSubLinea.Name = "txtExistenciaSubLinea";
            this.txtExistenciaSubLinea.OutputFormat = resources.GetString("txtExistenciaSubLinea.OutputFormat");
            this.txtExistenciaSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaSubLinea.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea.Text = "999.999.99";
            this.txtExistenciaSubLinea.Top = 9.313226E-10F;
            this.txtExistenciaSubLinea.Width = 0.7590014F;
            // txtImporteSubLinea
            this.txtImporteSubLinea.DataField = "Importe";
            this.txtImporteSubLinea.Height = 0.125F;
            this.txtImporteSubLinea.Left = 7.336999F;
            this.txtImporteSubLinea.Name = "txtImporteSubLinea";
            this.txtImporteSubLinea.OutputFormat = resources.GetString("txtImporteSubLinea.OutputFormat");
            this.txtImporteSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteSubLinea.SummaryGroup = "groupSubLinea";
            this.txtImporteSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSubLinea.Text = "99,999,999.99";
            this.txtImporteSubLinea.Top = 9.313228E-10F;
            this.txtImporteSubLinea.Width = 0.9100004F;
            // textBox17
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 8.316999F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox17.Text = ".";
            this.textBox17.Top = 9.313228E-10F;
            this.textBox17.Width = 0.0439992F;
            // lblTotalSubLinea
            this.lblTotalSubLinea.CanShrink = true;
            this.lblTotalSubLinea.Height = 0.151F;
            this.lblTotalSubLinea.Left = 0F;
            this.lblTotalSubLinea.Name = "lblTotalSubLinea";
            this.lblTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalSubLinea.Text = "Total SubLinea:";
            this.lblTotalSubLinea.Top = 0F;
            this.lblTotalSubLinea.Width = 0.943F;
            // txtExistenciaConver1SL
            this.txtExistenciaConver1SL.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1SL.Height = 0.125F;
            this.txtExistenciaConver1SL.Left = 5.198F;
            this.txtExistenciaConver1SL.Name = "txtExistenciaConver1SL";
            this.txtExistenciaConver1SL.OutputFormat = resources.GetString("txtExistenciaConver1SL.OutputFormat");
            this.txtExistenciaConver1SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1SL.SummaryGroup = "groupSubLinea";
            this.txtExistenciaConver1SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1SL.Text = "999.999.99";
            this.txtExistenciaConver1SL.Top = 1.862645E-09F;
            this.txtExistenciaConver1SL.Width = 0.7590014F;
            // groupCategoria
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.textBox29,
            this.textBox32,
            this.textBox34});
            this.groupCategoria.DataField = "CategoriaClave";
            this.groupCategoria.Height = 0.151F;
            this.groupCategoria.Name = "groupCategoria";
            // textBox27
            this.textBox27.CanShrink = true;
            this.textBox27.DataField = "CategoriaClave";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 0.96F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox27.Text = "5120";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.54F;
            // textBox29
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.151F;
            this.textBox29.Left = 0F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox29.Text = "Categoria:";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.812F;
            // textBox32
            this.textBox32.CanShrink = true;
            this.textBox32.DataField = "CategoriaNombre";
            this.textBox32.Height = 0.125F;
            this.textBox32.Left = 1.574F;
            this.textBox32.MultiLine = false;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox32.Text = null;
            this.textBox32.Top = 0F;
            this.textBox32.Width = 6.116F;
            // textBox34
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 7.734001F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = ".";
            this.textBox34.Top = 3.72529E-09F;
            this.textBox34.Width = 0.0439992F;
            // groupFooterCategoria
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalCategoria,
            this.txtTotalCategoria,
            this.txtExistenciaCategoria,
            this.txtExistenciaConver1CA,
            this.txtImporteCategoria});
            this.groupFooterCategoria.Height = 0.404F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.BeforePrint += new System.EventHandler(this.groupFooterCategoria_BeforePrint);
            // lblTotalCategoria
            this.lblTotalCategoria.CanShrink = true;
            this.lblTotalCategoria.Height = 0.151F;
            this.lblTotalCategoria.Left = 0F;
            this.lblTotalCategoria.Name = "lblTotalCategoria";
            this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalCategoria.Text = "Total Categoria:";
            this.lblTotalCategoria.Top = 0.03F;
            this.lblTotalCategoria.Width = 0.943F;
            // txtTotalCategoria
            this.txtTotalCategoria.CanShrink = true;
            this.txtTotalCategoria.DataField = "CategoriaClave";
            this.txtTotalCategoria.Height = 0.125F;
            this.txtTotalCategoria.Left = 0.96F;
            this.txtTotalCategoria.Name = "txtTotalCategoria";
            this.txtTotalCategoria.OutputFormat = resources.GetString("txtTotalCategoria.OutputFormat");
            this.txtTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalCategoria.SummaryGroup = "groupCategoria";
            this.txtTotalCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCategoria.Text = "1";
            this.txtTotalCategoria.Top = 0.03F;
            this.txtTotalCategoria.Width = 0.54F;
            // txtExistenciaCategoria
            this.txtExistenciaCategoria.DataField = "Existencia";
            this.txtExistenciaCategoria.Height = 0.125F;
            this.txtExistenciaCategoria.Left = 4.016013F;
            this.txtExistenciaCategoria.Name = "txtExistenciaCategoria";
            this.txtExistenciaCategoria.OutputFormat = resources.GetString("txtExistenciaCategoria.OutputFormat");
            this.txtExistenciaCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaCategoria.SummaryGroup = "groupCategoria";
            this.txtExistenciaCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCategoria.Text = "999.999.99";
            this.txtExistenciaCategoria.Top = 0.03F;
            this.txtExistenciaCategoria.Width = 0.7590014F;
            // txtExistenciaConver1CA
            this.txtExistenciaConver1CA.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1CA.Height = 0.125F;
            this.txtExistenciaConver1CA.Left = 5.198F;
            this.txtExistenciaConver1CA.Name = "txtExistenciaConver1CA";
            this.txtExistenciaConver1CA.OutputFormat = resources.GetString("txtExistenciaConver1CA.OutputFormat");
            this.txtExistenciaConver1CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1CA.SummaryGroup = "groupCategoria";
            this.txtExistenciaConver1CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1CA.Text = "999.999.99";
            this.txtExistenciaConver1CA.Top = 0.03F;
            this.txtExistenciaConver1CA.Width = 0.7590014F;
            // txtImporteCategoria
            this.txtImporteCategoria.DataField = "Importe";
            this.txtImporteCategoria.Height = 0.125F;
            this.txtImporteCategoria.Left = 7.336999F;
            this.txtImporteCategoria.Name = "txtImporteCategoria";
            this.txtImporteCategoria.OutputFormat = resources.GetString("txtImporteCategoria.OutputFormat");
            this.txtImporteCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteCategoria.SummaryGroup = "groupCategoria";
            this.txtImporteCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCategoria.Text = "99,999,999.99";
            this.txtImporteCategoria.Top = 0.03F;
            this.txtImporteCategoria.Width = 0.9100004F;
            // groupHeaderProveedor
            this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37});
            this.groupHeaderProveedor.DataField = "ProveedorClave";
            this.groupHeaderProveedor.Height = 0.151F;
            this.groupHeaderProveedor.Name = "groupHeaderProveedor";
            // textBox33
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.151F;
            this.textBox33.Left = 0F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox33.Text = "Proveedor:";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.812F;
            // textBox35
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "ProveedorClave";
            this.textBox35.Height = 0.125F;
            this.textBox35.Left = 0.96F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox35.Text = "5120";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.54F;
            // textBox36
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "ProveedorNombre";
            this.textBox36.Height = 0.125F;
            this.textBox36.Left = 1.574F;
            this.textBox36.MultiLine = false;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 6.116F;
            // textBox37
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 7.734F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 3.72529E-09F;
            this.textBox37.Width = 0.0439992F;
            // groupFooterProveedor
            this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43});
            this.groupFooterProveedor.Height = 0.25F;
            this.groupFooterProveedor.Name = "groupFooterProveedor";
            // textBox38
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.151F;
            this.textBox38.Left = 0F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox38.Text = "Total Proveedor:";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.943F;
            // textBox39
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "ProveedorClave";
            this.textBox39.Height = 0.125F;
            this.textBox39.Left = 1.155F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox39.Text = "5120";
            this.textBox39.Top = -9.313229E-10F;
            this.textBox39.Width = 0.345F;
            // textBox40
            this.textBox40.DataField = "Existencia";
            this.textBox40.Height = 0.125F;
            this.textBox40.Left = 4.016013F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox40.SummaryGroup = "groupHeaderProveedor";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox40.Text = "999.999.99";
            this.textBox40.Top = -3.330669E-16F;
            this.textBox40.Width = 0.7590014F;
            // textBox41
            this.textBox41.DataField = "Importe";
            this.textBox41.Height = 0.125F;
            this.textBox41.Left = 7.336999F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox41.SummaryGroup = "groupHeaderProveedor";
            this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox41.Text = "99,999,999.99";
            this.textBox41.Top = -1.110223E-16F;
            this.textBox41.Width = 0.9100004F;
            // textBox42
            this.textBox42.CanShrink = true;
            this.textBox42.Height = 0.125F;
            this.textBox42.Left = 8.316999F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox42.Text = ".";
            this.textBox42.Top = -1.110223E-16F;
            this.textBox42.Width = 0.0439992F;
            // textBox43
            this.textBox43.DataField = "ExistenciaConver1";
            this.textBox43.Height = 0.125F;
            this.textBox43.Left = 5.198F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox43.SummaryGroup = "groupHeaderProveedor";
            this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox43.Text = "999.999.99";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.7590014F;
            // groupHeaderSubSubLinea
            this.groupHeaderSubSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSubSubLineaEnc,
            this.textBox24,
            this.txtNombreSubSubLineaEnc,
            this.textBox44});
            this.groupHeaderSubSubLinea.DataField = "LineaClaveNiv1";
            this.groupHeaderSubSubLinea.Height = 0.1833333F;
            this.groupHeaderSubSubLinea.Name = "groupHeaderSubSubLinea";
            // txtClaveSubSubLineaEnc
            this.txtClaveSubSubLineaEnc.CanShrink = true;
            this.txtClaveSubSubLineaEnc.DataField = "LineaClaveNiv1";
            this.txtClaveSubSubLineaEnc.Height = 0.125F;
            this.txtClaveSubSubLineaEnc.Left = 0.96F;
            this.txtClaveSubSubLineaEnc.Name = "txtClaveSubSubLineaEnc";
            this.txtClaveSubSubLineaEnc.OutputFormat = resources.GetString("txtClaveSubSubLineaEnc.OutputFormat");
            this.txtClaveSubSubLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtClaveSubSubLineaEnc.Text = "5120";
            this.txtClaveSubSubLineaEnc.Top = 0F;
            this.txtClaveSubSubLineaEnc.Width = 0.54F;
            // textBox24
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 7.690014F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 3.72529E-09F;
            this.textBox24.Width = 0.0439992F;
            // txtNombreSubSubLineaEnc
            this.txtNombreSubSubLineaEnc.CanShrink = true;
            this.txtNombreSubSubLineaEnc.DataField = "LineaNombreNiv1";
            this.txtNombreSubSubLineaEnc.Height = 0.125F;
            this.txtNombreSubSubLineaEnc.Left = 1.544F;
            this.txtNombreSubSubLineaEnc.MultiLine = false;
            this.txtNombreSubSubLineaEnc.Name = "txtNombreSubSubLineaEnc";
            this.txtNombreSubSubLineaEnc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtNombreSubSubLineaEnc.Text = null;
            this.txtNombreSubSubLineaEnc.Top = 0F;
            this.txtNombreSubSubLineaEnc.Width = 6.116F;
            // textBox44
            this.textBox44.CanShrink = true;
            this.textBox44.Height = 0.151F;
            this.textBox44.Left = 0F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox44.Text = "SubSubLinea:";
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.812F;
            // groupFooterSubSubLinea
            this.groupFooterSubSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalSubSubLinea,
            this.txtTotalSubSubLinea,
            this.txtExistenciaSubSubLinea,
            this.txtImporteSubSubLinea,
            this.textBox49,
            this.txtExistenciaConver1SSL});
            this.groupFooterSubSubLinea.Height = 0.25F;
            this.groupFooterSubSubLinea.Name = "groupFooterSubSubLinea";
            this.groupFooterSubSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubSubLinea_BeforePrint);
            // lblTotalSubSubLinea
            this.lblTotalSubSubLinea.CanShrink = true;
            this.lblTotalSubSubLinea.Height = 0.151F;
            this.lblTotalSubSubLinea.Left = 0F;
            this.lblTotalSubSubLinea.Name = "lblTotalSubSubLinea";
            this.lblTotalSubSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.lblTotalSubSubLinea.Text = "Total SubSubLinea:";
            this.lblTotalSubSubLinea.Top = 0F;
            this.lblTotalSubSubLinea.Width = 1.115F;
            // txtTotalSubSubLinea
            this.txtTotalSubSubLinea.CanShrink = true;
            this.txtTotalSubSubLinea.DataField = "LineaClaveNiv1";
            this.txtTotalSubSubLinea.Height = 0.125F;
            this.txtTotalSubSubLinea.Left = 1.155F;
            this.txtTotalSubSubLinea.Name = "txtTotalSubSubLinea";
            this.txtTotalSubSubLinea.OutputFormat = resources.GetString("txtTotalSubSubLinea.OutputFormat");
            this.txtTotalSubSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotalSubSubLinea.Text = "5120";
            this.txtTotalSubSubLinea.Top = -9.313222E-10F;
            this.txtTotalSubSubLinea.Width = 0.3449999F;
            // txtExistenciaSubSubLinea
            this.txtExistenciaSubSubLinea.DataField = "Existencia";
            this.txtExistenciaSubSubLinea.Height = 0.125F;
            this.txtExistenciaSubSubLinea.Left = 4.016013F;
            this.txtExistenciaSubSubLinea.Name = "txtExistenciaSubSubLinea";
            this.txtExistenciaSubSubLinea.OutputFormat = resources.GetString("txtExistenciaSubSubLinea.OutputFormat");
            this.txtExistenciaSubSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaSubSubLinea.SummaryGroup = "groupHeaderSubSubLinea";
            this.txtExistenciaSubSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubSubLinea.Text = "999.999.99";
            this.txtExistenciaSubSubLinea.Top = 9.313229E-10F;
            this.txtExistenciaSubSubLinea.Width = 0.7590014F;
            // txtImporteSubSubLinea
            this.txtImporteSubSubLinea.DataField = "Importe";
            this.txtImporteSubSubLinea.Height = 0.125F;
            this.txtImporteSubSubLinea.Left = 7.336999F;
            this.txtImporteSubSubLinea.Name = "txtImporteSubSubLinea";
            this.txtImporteSubSubLinea.OutputFormat = resources.GetString("txtImporteSubSubLinea.OutputFormat");
            this.txtImporteSubSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtImporteSubSubLinea.SummaryGroup = "groupHeaderSubSubLinea";
            this.txtImporteSubSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSubSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSubSubLinea.Text = "99,999,999.99";
            this.txtImporteSubSubLinea.Top = 9.313229E-10F;
            this.txtImporteSubSubLinea.Width = 0.9100004F;
            // textBox49
            this.textBox49.CanShrink = true;
            this.textBox49.Height = 0.125F;
            this.textBox49.Left = 8.317F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox49.Text = ".";
            this.textBox49.Top = 9.313229E-10F;
            this.textBox49.Width = 0.0439992F;
            // txtExistenciaConver1SSL
            this.txtExistenciaConver1SSL.DataField = "ExistenciaConver1";
            this.txtExistenciaConver1SSL.Height = 0.125F;
            this.txtExistenciaConver1SSL.Left = 5.198F;
            this.txtExistenciaConver1SSL.Name = "txtExistenciaConver1SSL";
            this.txtExistenciaConver1SSL.OutputFormat = resources.GetString("txtExistenciaConver1SSL.OutputFormat");
            this.txtExistenciaConver1SSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtExistenciaConver1SSL.SummaryGroup = "groupHeaderSubSubLinea";
            this.txtExistenciaConver1SSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaConver1SSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaConver1SSL.Text = "999.999.99";
            this.txtExistenciaConver1SSL.Top = 1.862645E-09F;
            this.txtExistenciaConver1SSL.Width = 0.7590014F;
            // rptMovimientosInventarioListadoInventarioCosteadoActual
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderProveedor);
            this.Sections.Add(this.groupCuentaInventario);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.groupHeaderSubSubLinea);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSubSubLinea);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterProveedor);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosInventarioListadoInventarioCosteado_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptMovimientosInventarioListadoInventarioCosteado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedidaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreArticuloDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProvedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExistencia1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnidadMedida1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtlblExistenciaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblUnidadMedidaConver1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCodigoProvedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1EM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1CA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubSubLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubSubLineaEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalSubSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1SSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
	}
        #endregion

        #endregion
    }
}
