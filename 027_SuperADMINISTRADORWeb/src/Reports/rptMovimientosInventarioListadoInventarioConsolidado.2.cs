/*
 * Builds a fixed ActiveReports layout for an inventory listing. Each detail row shows an article's
 * key and name, seven existence columns (C1–C7), a total existence, a cost and an amount at cost.
 * Those rows are nested inside headers that break on company, inventory account, line, print line
 * and category. The matching footers repeat the same numeric fields as subtotals for their own
 * group. Format, BeforePrint and DataInitialize handlers are attached to several sections, and the
 * control tree must be fully built before EndInit is called.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : DataDynamics.ActiveReports.ActiveReport
    {

        #region ActiveReports Designer generated code
        /// <summary>
        /// Page header, page footer and report header are all given zero height, so they take no
        /// space on the page.
        /// </summary>
        private PageHeader pageHeader = null;
        private Detail detail = null;
        /// <summary>
        /// The detail row's numeric boxes share one column grid with the header labels and every
        /// footer. The existence columns start at 3.29 and step about 0.612 inches, each 0.592
        /// wide. Total sits at 8.106, cost at 8.729 and amount at 9.51.
        /// </summary>
        private TextBox txtCostoFinal = null;
        private TextBox txtExistencia = null;
        private TextBox txtImporteInventario = null;
        private TextBox txtArticuloServicio = null;
        private TextBox textBox4 = null;
        private TextBox textBox13 = null;
        private TextBox textBox22 = null;
        private TextBox textBox30 = null;
        private TextBox textBox37 = null;
        private TextBox textBox44 = null;
        private TextBox textBox51 = null;
        private TextBox textBox58 = null;
        private PageFooter pageFooter = null;
        private ReportHeader reportHeader1 = null;
        private ReportFooter reportFooter1 = null;
        /// <summary>
        /// This header has no DataField and RepeatStyle OnPageIncludeNoDetail, so the column
        /// captions repeat at the top of every page.
        /// </summary>
        private GroupHeader groupEtiquetas = null;
        private TextBox lblArticuloServicioClave = null;
        private TextBox lblArticuloServicioDescripcion = null;
        private TextBox txtCol1 = null;
        private TextBox lblCostoFinal = null;
        private TextBox lblImporteImporteInv = null;
        private TextBox txtCol2 = null;
        private TextBox txtCol3 = null;
        private TextBox txtCol4 = null;
        private TextBox txtCol5 = null;
        private TextBox txtCol6 = null;
        private TextBox txtCol7 = null;
        private TextBox txtExistenciaTotal = null;
        private GroupFooter groupFooterEtiquetas = null;
        /// <summary>
        /// Breaks on IdEmpresaClave. Its footer's SubTotal boxes set SummaryRunning.Group, so they
        /// restart at each new company: two rows with C1 of 10 and 5 print 15.
        /// </summary>
        private GroupHeader groupEmpresa = null;
        private TextBox txtNombreEmpresa = null;
        private TextBox txtClaveEmpresa = null;
        private TextBox textBox1 = null;
        private TextBox txtTotalEmpresa = null;
        private GroupFooter groupFooterEmpresa = null;
        private TextBox txtImporteEmpresa = null;
        private TextBox txtExistenciaEmpresa = null;
        private TextBox txtExistenciaEmpresa2 = null;
        private TextBox txtExistenciaEmpresa3 = null;
        private TextBox txtExistenciaEmpresa4 = null;
        private TextBox txtExistenciaEmpresa5 = null;
        private TextBox txtExistenciaEmpresa6 = null;
        private TextBox txtExistenciaEmpresa7 = null;
        private TextBox txtExistenciaEmpresaTotal = null;
        /// <summary>
        /// No DataField is set and both header and footer are zero height, so this section prints
        /// nothing visible.
        /// </summary>
        private GroupHeader groupSucursal = null;
        private TextBox txtClaveSucursal = null;
        private TextBox textBox3 = null;
        private GroupFooter groupFooterSucursal = null;
        /// <summary>
        /// Breaks on IdCuentaInventarioClave. Its footer places the import subtotal at 9.208 with
        /// width 1.135.
        /// </summary>
        private GroupHeader groupCuentaInventario = null;
        private TextBox textBox5 = null;
        private TextBox textBox6 = null;
        private TextBox textBox12 = null;
        private TextBox txtTotalLinea = null;
        private GroupFooter groupFooterCuentaInventario = null;
        private TextBox txtTotalCuenta = null;
        private TextBox txtExistenciaCuentaInventario = null;
        private TextBox txtImporteCuentaInventario = null;
        private TextBox txtExistenciaCuentaInventario2 = null;
        private TextBox txtExistenciaCuentaInventario3 = null;
        private TextBox txtExistenciaCuentaInventario4 = null;
        private TextBox txtExistenciaCuentaInventario5 = null;
        private TextBox txtExistenciaCuentaInventario6 = null;
        private TextBox txtExistenciaCuentaInventario7 = null;
        private TextBox txtExistenciaCuentaInventarioTotal = null;
        private TextBox txtImporteLinea = null;
        private TextBox txtExistenciaLinea = null;
        /// <summary>
        /// Breaks on LineaClave, but both this header and its footer have Visible set to false.
        /// Their subtotals are therefore never shown.
        /// </summary>
        private GroupHeader groupLinea = null;
        private TextBox textBox7 = null;
        private TextBox textBox8 = null;
        private TextBox textBox14 = null;
        private GroupFooter groupFooterLinea = null;
        private TextBox txtExistenciaLinea2 = null;
        private TextBox txtExistenciaLinea3 = null;
        private TextBox txtExistenciaLinea4 = null;
        private TextBox txtExistenciaLinea5 = null;
        private TextBox txtExistenciaLinea6 = null;
        private TextBox txtExistenciaLinea7 = null;
        private TextBox txtExistenciaLineaTotal = null;
        /// <summary>
        /// Breaks on LineaImpresion. Its footer's import box is at 9.208 with width 1.152, ending
        /// at 10.36, which equals PrintWidth.
        /// </summary>
        private GroupHeader groupSubLinea = null;
        private TextBox textBox9 = null;
        private TextBox textBox10 = null;
        private TextBox textBox15 = null;
        private GroupFooter groupFooterSubLinea = null;
        private TextBox txtTotalSubLinea = null;
        private TextBox txtExistenciaSubLinea = null;
        private TextBox txtImporteSubLinea = null;
        private TextBox txtExistenciaSubLinea2 = null;
        private TextBox txtExistenciaSubLinea3 = null;
        private TextBox txtExistenciaSubLinea4 = null;
        private TextBox txtExistenciaSubLinea5 = null;
        private TextBox txtExistenciaSubLinea6 = null;
        private TextBox txtExistenciaSubLinea7 = null;
        private TextBox txtExistenciaSubLineaTotal = null;
        /// <summary>
        /// This is the innermost break, on CategoriaClave, directly above the detail. Its 0.25-inch
        /// footer subtotals every numeric column for the category.
        /// </summary>
        private GroupHeader groupCategoria = null;
        private TextBox textBox2 = null;
        private TextBox textBox11 = null;
        private TextBox textBox16 = null;
        private GroupFooter groupFooterCategoria = null;
        private TextBox textBox17 = null;
        private TextBox textBox18 = null;
        private TextBox textBox19 = null;
        private TextBox textBox20 = null;
        private TextBox textBox21 = null;
        private TextBox textBox23 = null;
        private TextBox textBox24 = null;
        private TextBox textBox25 = null;
        private TextBox textBox26 = null;
        private TextBox textBox27 = null;
        /// <summary>
        /// These are fixed caption boxes. Each is placed at the left edge of the footer of the same
        /// name.
        /// </summary>
        private TextBox txtEtiquetaFooterCategoria = null;
        private TextBox txtEtiquetaFooterSubLinea = null;
        private TextBox txtEtiquetaFooterLinea = null;
        private TextBox txtEtiquetaFooterCuetaInventario = null;

        /// <summary>
        /// Sections are added outermost header first and footers in reverse order. This makes each
        /// group's footer close inside the footer of the group that encloses it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventarioListadoInventarioConsolidado));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.txtCol1 = new DataDynamics.ActiveReports.TextBox();
            this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
            this.txtCol2 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol3 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol4 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol5 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol6 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol7 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaTotal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa2 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa3 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa4 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa5 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa6 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresa7 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaEmpresaTotal = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.groupCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario2 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario3 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario4 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario5 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario6 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventario7 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaCuentaInventarioTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtExistenciaLinea2 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea3 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea4 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea5 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea6 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLinea7 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaLineaTotal = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea2 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea3 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea4 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea5 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea6 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLinea7 = new DataDynamics.ActiveReports.TextBox();
            this.txtExistenciaSubLineaTotal = new DataDynamics.ActiveReports.TextBox();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaFooterCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaFooterSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaFooterLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaFooterCuetaInventario = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresaTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventarioTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLineaTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLineaTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterCuetaInventario)).BeginInit();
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
                        this.txtCostoFinal,
                        this.txtExistencia,
                        this.txtImporteInventario,
                        this.txtArticuloServicio,
                        this.textBox4,
                        this.textBox13,
                        this.textBox22,
                        this.textBox30,
                        this.textBox37,
                        this.textBox44,
                        this.textBox51,
                        this.textBox58});
            this.detail.Height = 0.125F;
            this.detail.Name = "detail";
            // 
            // txtCostoFinal
            // 
            this.txtCostoFinal.DataField = "Costo";
            this.txtCostoFinal.Height = 0.125F;
            this.txtCostoFinal.Left = 8.729F;
            this.txtCostoFinal.Name = "txtCostoFinal";
            this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
            this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCostoFinal.Text = "999,999.99";
            this.txtCostoFinal.Top = 0F;
            this.txtCostoFinal.Width = 0.735F;
            // 
            // txtExistencia
            // 
            this.txtExistencia.DataField = "C1_Existencia";
            this.txtExistencia.Height = 0.125F;
            this.txtExistencia.Left = 3.29F;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistencia.Text = "999.999.99";
            this.txtExistencia.Top = 0F;
            this.txtExistencia.Width = 0.5919991F;
            // 
            // txtImporteInventario
            // 
            this.txtImporteInventario.DataField = "ImporteACosto";
            this.txtImporteInventario.Height = 0.125F;
            this.txtImporteInventario.Left = 9.51F;
            this.txtImporteInventario.Name = "txtImporteInventario";
            this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
            this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteInventario.Text = "99,999,999.99";
            this.txtImporteInventario.Top = 0F;
            this.txtImporteInventario.Width = 0.85F;
            // 
            // txtArticuloServicio
            // 
            this.txtArticuloServicio.CanShrink = true;
            this.txtArticuloServicio.DataField = "ArticuloClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtArticuloServicio.Text = null;
            this.txtArticuloServicio.Top = 0F;
            this.txtArticuloServicio.Width = 0.988F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "ArticuloNombre";
            this.textBox4.Height = 0.125F;
            this.textBox4.Left = 0.955F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 2.279F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "C2_Existencia";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 3.907991F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox13.Text = "999.999.99";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.5919992F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "C3_Existencia";
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 4.519989F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox22.Text = "999.999.99";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5919992F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "C4_Existencia";
            this.textBox30.Height = 0.125F;
            this.textBox30.Left = 5.131989F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox30.Text = "999.999.99";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.5919992F;
            // 
            // textBox37
            // 
            this.textBox37.DataField = "C5_Existencia";
            this.textBox37.Height = 0.125F;
            this.textBox37.Left = 5.747989F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox37.Text = "999.999.99";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.5919992F;
            // 
            // textBox44
            // 
            this.textBox44.DataField = "C6_Existencia";
            this.textBox44.Height = 0.125F;
            this.textBox44.Left = 6.366989F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox44.Text = "999.999.99";
            this.textBox44.Top = 3.72529E-09F;
            this.textBox44.Width = 0.5919992F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "C7_Existencia";
            this.textBox51.Height = 0.125F;
            this.textBox51.Left = 6.978989F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox51.Text = "999.999.99";
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.5919992F;
            // 
            // textBox58
            // 
            this.textBox58.DataField = "TotalExistencia";
            this.textBox58.Height = 0.125F;
            this.textBox58.Left = 8.106F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox58.Text = "999.999.99";
            this.textBox58.Top = 0F;
            this.textBox58.Width = 0.5919992F;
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
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.lblArticuloServicioClave,
                        this.lblArticuloServicioDescripcion,
                        this.txtCol1,
                        this.lblCostoFinal,
                        this.lblImporteImporteInv,
                        this.txtCol2,
                        this.txtCol3,
                        this.txtCol4,
                        this.txtCol5,
                        this.txtCol6,
                        this.txtCol7,
                        this.txtExistenciaTotal});
            this.groupEtiquetas.Height = 0.151F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Artículo";
            this.lblArticuloServicioClave.Top = 0F;
            this.lblArticuloServicioClave.Width = 0.988F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 0.955F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0F;
            this.lblArticuloServicioDescripcion.Width = 2.279F;
            // 
            // txtCol1
            // 
            this.txtCol1.CanShrink = true;
            this.txtCol1.Height = 0.151F;
            this.txtCol1.Left = 3.289F;
            this.txtCol1.Name = "txtCol1";
            this.txtCol1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol1.Text = "No Suc.";
            this.txtCol1.Top = 0F;
            this.txtCol1.Width = 0.5919999F;
            // 
            // lblCostoFinal
            // 
            this.lblCostoFinal.CanShrink = true;
            this.lblCostoFinal.Height = 0.151F;
            this.lblCostoFinal.Left = 8.729F;
            this.lblCostoFinal.Name = "lblCostoFinal";
            this.lblCostoFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCostoFinal.Text = "Costo";
            this.lblCostoFinal.Top = 0F;
            this.lblCostoFinal.Width = 0.7349997F;
            // 
            // lblImporteImporteInv
            // 
            this.lblImporteImporteInv.CanShrink = true;
            this.lblImporteImporteInv.Height = 0.151F;
            this.lblImporteImporteInv.Left = 9.51F;
            this.lblImporteImporteInv.Name = "lblImporteImporteInv";
            this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblImporteImporteInv.Text = "Importe Inv.";
            this.lblImporteImporteInv.Top = 0F;
            this.lblImporteImporteInv.Width = 0.8330002F;
            // 
            // txtCol2
            // 
            this.txtCol2.CanShrink = true;
            this.txtCol2.Height = 0.15F;
            this.txtCol2.Left = 3.907991F;
            this.txtCol2.Name = "txtCol2";
            this.txtCol2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol2.Text = "No Suc.";
            this.txtCol2.Top = 0F;
            this.txtCol2.Width = 0.59F;
            // 
            // txtCol3
            // 
            this.txtCol3.CanShrink = true;
            this.txtCol3.Height = 0.15F;
            this.txtCol3.Left = 4.519989F;
            this.txtCol3.Name = "txtCol3";
            this.txtCol3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol3.Text = "No Suc.";
            this.txtCol3.Top = 0F;
            this.txtCol3.Width = 0.59F;
            // 
            // txtCol4
            // 
            this.txtCol4.CanShrink = true;
            this.txtCol4.Height = 0.15F;
            this.txtCol4.Left = 5.131989F;
            this.txtCol4.Name = "txtCol4";
            this.txtCol4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol4.Text = "No Suc.";
            this.txtCol4.Top = 0F;
            this.txtCol4.Width = 0.59F;
            // 
            // txtCol5
            // 
            this.txtCol5.CanShrink = true;
            this.txtCol5.Height = 0.15F;
            this.txtCol5.Left = 5.747989F;
            this.txtCol5.Name = "txtCol5";
            this.txtCol5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol5.Text = "No Suc.";
            this.txtCol5.Top = 0F;
            this.txtCol5.Width = 0.59F;
            // 
            // txtCol6
            // 
            this.txtCol6.CanShrink = true;
            this.txtCol6.Height = 0.15F;
            this.txtCol6.Left = 6.36699F;
            this.txtCol6.Name = "txtCol6";
            this.txtCol6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol6.Text = "No Suc.";
            this.txtCol6.Top = 0F;
            this.txtCol6.Width = 0.59F;
            // 
            // txtCol7
            // 
            this.txtCol7.CanShrink = true;
            this.txtCol7.Height = 0.15F;
            this.txtCol7.Left = 6.97899F;
            this.txtCol7.Name = "txtCol7";
            this.txtCol7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtCol7.Text = "No Suc.";
            this.txtCol7.Top = 0F;
            this.txtCol7.Width = 0.59F;
            // 
            // txtExistenciaTotal
            // 
            this.txtExistenciaTotal.CanShrink = true;
            this.txtExistenciaTotal.Height = 0.15F;
            this.txtExistenciaTotal.Left = 8.106F;
            this.txtExistenciaTotal.Name = "txtExistenciaTotal";
            this.txtExistenciaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.txtExistenciaTotal.Text = "Exist-Total";
            this.txtExistenciaTotal.Top = 0F;
            this.txtExistenciaTotal.Width = 0.59F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtNombreEmpresa,
                        this.txtClaveEmpresa,
                        this.textBox1});
            this.groupEmpresa.DataField = "IdEmpresaClave";
            this.groupEmpresa.Height = 0.151F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            this.groupEmpresa.BeforePrint += new System.EventHandler(this.groupEmpresa_BeforePrint);
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.CanShrink = true;
            this.txtNombreEmpresa.DataField = "IdEmpresaNombre";
            this.txtNombreEmpresa.Height = 0.125F;
            this.txtNombreEmpresa.Left = 1.27F;
            this.txtNombreEmpresa.MultiLine = false;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 3.72529E-09F;
            this.txtNombreEmpresa.Width = 5.98F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "IdEmpresaClave";
            this.txtClaveEmpresa.Height = 0.125F;
            this.txtClaveEmpresa.Left = 0.8710001F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 3.72529E-09F;
            this.txtClaveEmpresa.Width = 0.3789999F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.125F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox1.Text = "Empresa:";
            this.textBox1.Top = 3.72529E-09F;
            this.textBox1.Width = 0.8710001F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.DataField = "IdEmpresaClave";
            this.txtTotalEmpresa.Height = 0.125F;
            this.txtTotalEmpresa.Left = 0F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtTotalEmpresa.Text = "123";
            this.txtTotalEmpresa.Top = 0.07F;
            this.txtTotalEmpresa.Width = 0.272F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtImporteEmpresa,
                        this.txtExistenciaEmpresa,
                        this.txtTotalEmpresa,
                        this.txtExistenciaEmpresa2,
                        this.txtExistenciaEmpresa3,
                        this.txtExistenciaEmpresa4,
                        this.txtExistenciaEmpresa5,
                        this.txtExistenciaEmpresa6,
                        this.txtExistenciaEmpresa7,
                        this.txtExistenciaEmpresaTotal});
            this.groupFooterEmpresa.Height = 0.1825F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // txtImporteEmpresa
            // 
            this.txtImporteEmpresa.DataField = "ImporteACosto";
            this.txtImporteEmpresa.Height = 0.125F;
            this.txtImporteEmpresa.Left = 9.208F;
            this.txtImporteEmpresa.Name = "txtImporteEmpresa";
            this.txtImporteEmpresa.OutputFormat = resources.GetString("txtImporteEmpresa.OutputFormat");
            this.txtImporteEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtImporteEmpresa.SummaryGroup = "groupEmpresa";
            this.txtImporteEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteEmpresa.Text = "99,999,999.99";
            this.txtImporteEmpresa.Top = 0.05F;
            this.txtImporteEmpresa.Width = 1.152F;
            // 
            // txtExistenciaEmpresa
            // 
            this.txtExistenciaEmpresa.DataField = "C1_Existencia";
            this.txtExistenciaEmpresa.Height = 0.125F;
            this.txtExistenciaEmpresa.Left = 3.29F;
            this.txtExistenciaEmpresa.Name = "txtExistenciaEmpresa";
            this.txtExistenciaEmpresa.OutputFormat = resources.GetString("txtExistenciaEmpresa.OutputFormat");
            this.txtExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa.Text = "999.999.99";
            this.txtExistenciaEmpresa.Top = 0.04F;
            this.txtExistenciaEmpresa.Width = 0.5920014F;
            // 
            // txtExistenciaEmpresa2
            // 
            this.txtExistenciaEmpresa2.DataField = "C2_Existencia";
            this.txtExistenciaEmpresa2.Height = 0.125F;
            this.txtExistenciaEmpresa2.Left = 3.907991F;
            this.txtExistenciaEmpresa2.Name = "txtExistenciaEmpresa2";
            this.txtExistenciaEmpresa2.OutputFormat = resources.GetString("txtExistenciaEmpresa2.OutputFormat");
            this.txtExistenciaEmpresa2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa2.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa2.Text = "999.999.99";
            this.txtExistenciaEmpresa2.Top = 0.04F;
            this.txtExistenciaEmpresa2.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresa3
            // 
            this.txtExistenciaEmpresa3.DataField = "C3_Existencia";
            this.txtExistenciaEmpresa3.Height = 0.125F;
            this.txtExistenciaEmpresa3.Left = 4.519989F;
            this.txtExistenciaEmpresa3.Name = "txtExistenciaEmpresa3";
            this.txtExistenciaEmpresa3.OutputFormat = resources.GetString("txtExistenciaEmpresa3.OutputFormat");
            this.txtExistenciaEmpresa3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa3.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa3.Text = "999.999.99";
            this.txtExistenciaEmpresa3.Top = 0.04F;
            this.txtExistenciaEmpresa3.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresa4
            // 
            this.txtExistenciaEmpresa4.DataField = "C4_Existencia";
            this.txtExistenciaEmpresa4.Height = 0.125F;
            this.txtExistenciaEmpresa4.Left = 5.131989F;
            this.txtExistenciaEmpresa4.Name = "txtExistenciaEmpresa4";
            this.txtExistenciaEmpresa4.OutputFormat = resources.GetString("txtExistenciaEmpresa4.OutputFormat");
            this.txtExistenciaEmpresa4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa4.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa4.Text = "999.999.99";
            this.txtExistenciaEmpresa4.Top = 0.04F;
            this.txtExistenciaEmpresa4.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresa5
            // 
            this.txtExistenciaEmpresa5.DataField = "C5_Existencia";
            this.txtExistenciaEmpresa5.Height = 0.125F;
            this.txtExistenciaEmpresa5.Left = 5.747989F;
            this.txtExistenciaEmpresa5.Name = "txtExistenciaEmpresa5";
            this.txtExistenciaEmpresa5.OutputFormat = resources.GetString("txtExistenciaEmpresa5.OutputFormat");
            this.txtExistenciaEmpresa5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa5.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa5.Text = "999.999.99";
            this.txtExistenciaEmpresa5.Top = 0.04F;
            this.txtExistenciaEmpresa5.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresa6
            // 
            this.txtExistenciaEmpresa6.DataField = "C6_Existencia";
            this.txtExistenciaEmpresa6.Height = 0.125F;
            this.txtExistenciaEmpresa6.Left = 6.366989F;
            this.txtExistenciaEmpresa6.Name = "txtExistenciaEmpresa6";
            this.txtExistenciaEmpresa6.OutputFormat = resources.GetString("txtExistenciaEmpresa6.OutputFormat");
            this.txtExistenciaEmpresa6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa6.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa6.Text = "999.999.99";
            this.txtExistenciaEmpresa6.Top = 0.04F;
            this.txtExistenciaEmpresa6.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresa7
            // 
            this.txtExistenciaEmpresa7.DataField = "C7_Existencia";
            this.txtExistenciaEmpresa7.Height = 0.125F;
            this.txtExistenciaEmpresa7.Left = 6.978989F;
            this.txtExistenciaEmpresa7.Name = "txtExistenciaEmpresa7";
            this.txtExistenciaEmpresa7.OutputFormat = resources.GetString("txtExistenciaEmpresa7.OutputFormat");
            this.txtExistenciaEmpresa7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresa7.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresa7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresa7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresa7.Text = "999.999.99";
            this.txtExistenciaEmpresa7.Top = 0.04F;
            this.txtExistenciaEmpresa7.Width = 0.5920013F;
            // 
            // txtExistenciaEmpresaTotal
            // 
            this.txtExistenciaEmpresaTotal.DataField = "TotalExistencia";
            this.txtExistenciaEmpresaTotal.Height = 0.125F;
            this.txtExistenciaEmpresaTotal.Left = 8.106F;
            this.txtExistenciaEmpresaTotal.Name = "txtExistenciaEmpresaTotal";
            this.txtExistenciaEmpresaTotal.OutputFormat = resources.GetString("txtExistenciaEmpresaTotal.OutputFormat");
            this.txtExistenciaEmpresaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaEmpresaTotal.SummaryGroup = "groupEmpresa";
            this.txtExistenciaEmpresaTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaEmpresaTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaEmpresaTotal.Text = "999.999.99";
            this.txtExistenciaEmpresaTotal.Top = 0.04F;
            this.txtExistenciaEmpresaTotal.Width = 0.5920013F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtClaveSucursal,
                        this.textBox3});
            this.groupSucursal.Height = 0F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 0.31F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtClaveSucursal.Text = null;
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 0.571F;
            this.textBox3.MultiLine = false;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 3.72529E-09F;
            this.textBox3.Width = 6.369F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Height = 0F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // groupCuentaInventario
            // 
            this.groupCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox5,
                        this.textBox6,
                        this.textBox12});
            this.groupCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupCuentaInventario.Height = 0.156F;
            this.groupCuentaInventario.Name = "groupCuentaInventario";
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "IdCuentaInventarioNombre";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 1.28F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.031F;
            this.textBox5.Width = 5.97F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "IdCuentaInventarioClave";
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 0.8710001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox6.Text = "5120";
            this.textBox6.Top = 0.031F;
            this.textBox6.Width = 0.379F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 0F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox12.Text = "Cta. Inventario:";
            this.textBox12.Top = 0.031F;
            this.textBox12.Width = 0.871F;
            // 
            // txtTotalLinea
            // 
            this.txtTotalLinea.CanShrink = true;
            this.txtTotalLinea.DataField = "LineaClave";
            this.txtTotalLinea.Height = 0.125F;
            this.txtTotalLinea.Left = 0.6840001F;
            this.txtTotalLinea.Name = "txtTotalLinea";
            this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
            this.txtTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalLinea.Text = "5120";
            this.txtTotalLinea.Top = -9.313226E-10F;
            this.txtTotalLinea.Width = 0.566F;
            // 
            // groupFooterCuentaInventario
            // 
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtTotalCuenta,
                        this.txtExistenciaCuentaInventario,
                        this.txtImporteCuentaInventario,
                        this.txtExistenciaCuentaInventario2,
                        this.txtExistenciaCuentaInventario3,
                        this.txtExistenciaCuentaInventario4,
                        this.txtExistenciaCuentaInventario5,
                        this.txtExistenciaCuentaInventario6,
                        this.txtExistenciaCuentaInventario7,
                        this.txtExistenciaCuentaInventarioTotal,
                        this.txtEtiquetaFooterCuetaInventario});
            this.groupFooterCuentaInventario.Height = 0.1875F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
            // 
            // txtTotalCuenta
            // 
            this.txtTotalCuenta.CanShrink = true;
            this.txtTotalCuenta.DataField = "IdCuentaInventarioClave";
            this.txtTotalCuenta.Height = 0.125F;
            this.txtTotalCuenta.Left = 0.6840001F;
            this.txtTotalCuenta.Name = "txtTotalCuenta";
            this.txtTotalCuenta.OutputFormat = resources.GetString("txtTotalCuenta.OutputFormat");
            this.txtTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalCuenta.Text = "5120";
            this.txtTotalCuenta.Top = -9.313229E-10F;
            this.txtTotalCuenta.Width = 0.566F;
            // 
            // txtExistenciaCuentaInventario
            // 
            this.txtExistenciaCuentaInventario.DataField = "C1_Existencia";
            this.txtExistenciaCuentaInventario.Height = 0.125F;
            this.txtExistenciaCuentaInventario.Left = 3.29F;
            this.txtExistenciaCuentaInventario.Name = "txtExistenciaCuentaInventario";
            this.txtExistenciaCuentaInventario.OutputFormat = resources.GetString("txtExistenciaCuentaInventario.OutputFormat");
            this.txtExistenciaCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario.Text = "999.999.99";
            this.txtExistenciaCuentaInventario.Top = 0.04F;
            this.txtExistenciaCuentaInventario.Width = 0.5920006F;
            // 
            // txtImporteCuentaInventario
            // 
            this.txtImporteCuentaInventario.DataField = "ImporteACosto";
            this.txtImporteCuentaInventario.Height = 0.125F;
            this.txtImporteCuentaInventario.Left = 9.208F;
            this.txtImporteCuentaInventario.Name = "txtImporteCuentaInventario";
            this.txtImporteCuentaInventario.OutputFormat = resources.GetString("txtImporteCuentaInventario.OutputFormat");
            this.txtImporteCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtImporteCuentaInventario.SummaryGroup = "groupCuentaInventario";
            this.txtImporteCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCuentaInventario.Text = "99,999,999.99";
            this.txtImporteCuentaInventario.Top = 0.04F;
            this.txtImporteCuentaInventario.Width = 1.135F;
            // 
            // txtExistenciaCuentaInventario2
            // 
            this.txtExistenciaCuentaInventario2.DataField = "C2_Existencia";
            this.txtExistenciaCuentaInventario2.Height = 0.125F;
            this.txtExistenciaCuentaInventario2.Left = 3.907991F;
            this.txtExistenciaCuentaInventario2.Name = "txtExistenciaCuentaInventario2";
            this.txtExistenciaCuentaInventario2.OutputFormat = resources.GetString("txtExistenciaCuentaInventario2.OutputFormat");
            this.txtExistenciaCuentaInventario2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario2.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario2.Text = "999.999.99";
            this.txtExistenciaCuentaInventario2.Top = 0.04F;
            this.txtExistenciaCuentaInventario2.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventario3
            // 
            this.txtExistenciaCuentaInventario3.DataField = "C3_Existencia";
            this.txtExistenciaCuentaInventario3.Height = 0.125F;
            this.txtExistenciaCuentaInventario3.Left = 4.519989F;
            this.txtExistenciaCuentaInventario3.Name = "txtExistenciaCuentaInventario3";
            this.txtExistenciaCuentaInventario3.OutputFormat = resources.GetString("txtExistenciaCuentaInventario3.OutputFormat");
            this.txtExistenciaCuentaInventario3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario3.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario3.Text = "999.999.99";
            this.txtExistenciaCuentaInventario3.Top = 0.04F;
            this.txtExistenciaCuentaInventario3.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventario4
            // 
            this.txtExistenciaCuentaInventario4.DataField = "C4_Existencia";
            this.txtExistenciaCuentaInventario4.Height = 0.125F;
            this.txtExistenciaCuentaInventario4.Left = 5.131989F;
            this.txtExistenciaCuentaInventario4.Name = "txtExistenciaCuentaInventario4";
            this.txtExistenciaCuentaInventario4.OutputFormat = resources.GetString("txtExistenciaCuentaInventario4.OutputFormat");
            this.txtExistenciaCuentaInventario4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario4.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario4.Text = "999.999.99";
            this.txtExistenciaCuentaInventario4.Top = 0.04F;
            this.txtExistenciaCuentaInventario4.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventario5
            // 
            this.txtExistenciaCuentaInventario5.DataField = "C5_Existencia";
            this.txtExistenciaCuentaInventario5.Height = 0.125F;
            this.txtExistenciaCuentaInventario5.Left = 5.747989F;
            this.txtExistenciaCuentaInventario5.Name = "txtExistenciaCuentaInventario5";
            this.txtExistenciaCuentaInventario5.OutputFormat = resources.GetString("txtExistenciaCuentaInventario5.OutputFormat");
            this.txtExistenciaCuentaInventario5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario5.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario5.Text = "999.999.99";
            this.txtExistenciaCuentaInventario5.Top = 0.04F;
            this.txtExistenciaCuentaInventario5.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventario6
            // 
            this.txtExistenciaCuentaInventario6.DataField = "C6_Existencia";
            this.txtExistenciaCuentaInventario6.Height = 0.125F;
            this.txtExistenciaCuentaInventario6.Left = 6.366989F;
            this.txtExistenciaCuentaInventario6.Name = "txtExistenciaCuentaInventario6";
            this.txtExistenciaCuentaInventario6.OutputFormat = resources.GetString("txtExistenciaCuentaInventario6.OutputFormat");
            this.txtExistenciaCuentaInventario6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario6.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario6.Text = "999.999.99";
            this.txtExistenciaCuentaInventario6.Top = 0.04F;
            this.txtExistenciaCuentaInventario6.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventario7
            // 
            this.txtExistenciaCuentaInventario7.DataField = "C7_Existencia";
            this.txtExistenciaCuentaInventario7.Height = 0.125F;
            this.txtExistenciaCuentaInventario7.Left = 6.978989F;
            this.txtExistenciaCuentaInventario7.Name = "txtExistenciaCuentaInventario7";
            this.txtExistenciaCuentaInventario7.OutputFormat = resources.GetString("txtExistenciaCuentaInventario7.OutputFormat");
            this.txtExistenciaCuentaInventario7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventario7.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventario7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventario7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventario7.Text = "999.999.99";
            this.txtExistenciaCuentaInventario7.Top = 0.04F;
            this.txtExistenciaCuentaInventario7.Width = 0.5920007F;
            // 
            // txtExistenciaCuentaInventarioTotal
            // 
            this.txtExistenciaCuentaInventarioTotal.DataField = "TotalExistencia";
            this.txtExistenciaCuentaInventarioTotal.Height = 0.125F;
            this.txtExistenciaCuentaInventarioTotal.Left = 8.106F;
            this.txtExistenciaCuentaInventarioTotal.Name = "txtExistenciaCuentaInventarioTotal";
            this.txtExistenciaCuentaInventarioTotal.OutputFormat = resources.GetString("txtExistenciaCuentaInventarioTotal.OutputFormat");
            this.txtExistenciaCuentaInventarioTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaCuentaInventarioTotal.SummaryGroup = "groupCuentaInventario";
            this.txtExistenciaCuentaInventarioTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaCuentaInventarioTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaCuentaInventarioTotal.Text = "999.999.99";
            this.txtExistenciaCuentaInventarioTotal.Top = 0.04F;
            this.txtExistenciaCuentaInventarioTotal.Width = 0.5920007F;
            // 
            // txtImporteLinea
            // 
            this.txtImporteLinea.DataField = "ImporteACosto";
            this.txtImporteLinea.Height = 0.125F;
            this.txtImporteLinea.Left = 9.208F;
            this.txtImporteLinea.Name = "txtImporteLinea";
            this.txtImporteLinea.OutputFormat = resources.GetString("txtImporteLinea.OutputFormat");
            this.txtImporteLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtImporteLinea.SummaryGroup = "groupLinea";
            this.txtImporteLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteLinea.Text = "99,999,999.99";
            this.txtImporteLinea.Top = 0.04F;
            this.txtImporteLinea.Width = 1.135F;
            // 
            // txtExistenciaLinea
            // 
            this.txtExistenciaLinea.DataField = "C1_Existencia";
            this.txtExistenciaLinea.Height = 0.125F;
            this.txtExistenciaLinea.Left = 3.29F;
            this.txtExistenciaLinea.Name = "txtExistenciaLinea";
            this.txtExistenciaLinea.OutputFormat = resources.GetString("txtExistenciaLinea.OutputFormat");
            this.txtExistenciaLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea.Text = "999.999.99";
            this.txtExistenciaLinea.Top = 0.04F;
            this.txtExistenciaLinea.Width = 0.5920005F;
            // 
            // groupLinea
            // 
            this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox7,
                        this.textBox8,
                        this.textBox14});
            this.groupLinea.DataField = "LineaClave";
            this.groupLinea.Height = 0.125F;
            this.groupLinea.Name = "groupLinea";
            this.groupLinea.Visible = false;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "LineaClave";
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 0.684F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox7.Text = "5120";
            this.textBox7.Top = 2.220446E-16F;
            this.textBox7.Width = 0.566F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "LineaNombre";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 1.28F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 2.220446E-16F;
            this.textBox8.Width = 5.97F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.125F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox14.Text = "Linea:";
            this.textBox14.Top = 2.220446E-16F;
            this.textBox14.Width = 0.631F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtTotalLinea,
                        this.txtExistenciaLinea,
                        this.txtImporteLinea,
                        this.txtExistenciaLinea2,
                        this.txtExistenciaLinea3,
                        this.txtExistenciaLinea4,
                        this.txtExistenciaLinea5,
                        this.txtExistenciaLinea6,
                        this.txtExistenciaLinea7,
                        this.txtExistenciaLineaTotal,
                        this.txtEtiquetaFooterLinea});
            this.groupFooterLinea.Height = 0.1875F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Visible = false;
            this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
            // 
            // txtExistenciaLinea2
            // 
            this.txtExistenciaLinea2.DataField = "C2_Existencia";
            this.txtExistenciaLinea2.Height = 0.125F;
            this.txtExistenciaLinea2.Left = 3.907991F;
            this.txtExistenciaLinea2.Name = "txtExistenciaLinea2";
            this.txtExistenciaLinea2.OutputFormat = resources.GetString("txtExistenciaLinea2.OutputFormat");
            this.txtExistenciaLinea2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea2.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea2.Text = "999.999.99";
            this.txtExistenciaLinea2.Top = 0.04F;
            this.txtExistenciaLinea2.Width = 0.5920007F;
            // 
            // txtExistenciaLinea3
            // 
            this.txtExistenciaLinea3.DataField = "C3_Existencia";
            this.txtExistenciaLinea3.Height = 0.125F;
            this.txtExistenciaLinea3.Left = 4.519989F;
            this.txtExistenciaLinea3.Name = "txtExistenciaLinea3";
            this.txtExistenciaLinea3.OutputFormat = resources.GetString("txtExistenciaLinea3.OutputFormat");
            this.txtExistenciaLinea3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea3.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea3.Text = "999.999.99";
            this.txtExistenciaLinea3.Top = 0.04F;
            this.txtExistenciaLinea3.Width = 0.5920007F;
            // 
            // txtExistenciaLinea4
            // 
            this.txtExistenciaLinea4.DataField = "C4_Existencia";
            this.txtExistenciaLinea4.Height = 0.125F;
            this.txtExistenciaLinea4.Left = 5.131989F;
            this.txtExistenciaLinea4.Name = "txtExistenciaLinea4";
            this.txtExistenciaLinea4.OutputFormat = resources.GetString("txtExistenciaLinea4.OutputFormat");
            this.txtExistenciaLinea4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea4.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea4.Text = "999.999.99";
            this.txtExistenciaLinea4.Top = 0.04F;
            this.txtExistenciaLinea4.Width = 0.5920007F;
            // 
            // txtExistenciaLinea5
            // 
            this.txtExistenciaLinea5.DataField = "C5_Existencia";
            this.txtExistenciaLinea5.Height = 0.125F;
            this.txtExistenciaLinea5.Left = 5.747989F;
            this.txtExistenciaLinea5.Name = "txtExistenciaLinea5";
            this.txtExistenciaLinea5.OutputFormat = resources.GetString("txtExistenciaLinea5.OutputFormat");
            this.txtExistenciaLinea5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea5.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea5.Text = "999.999.99";
            this.txtExistenciaLinea5.Top = 0.04F;
            this.txtExistenciaLinea5.Width = 0.5920007F;
            // 
            // txtExistenciaLinea6
            // 
            this.txtExistenciaLinea6.DataField = "C6_Existencia";
            this.txtExistenciaLinea6.Height = 0.125F;
            this.txtExistenciaLinea6.Left = 6.366989F;
            this.txtExistenciaLinea6.Name = "txtExistenciaLinea6";
            this.txtExistenciaLinea6.OutputFormat = resources.GetString("txtExistenciaLinea6.OutputFormat");
            this.txtExistenciaLinea6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea6.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea6.Text = "999.999.99";
            this.txtExistenciaLinea6.Top = 0.04F;
            this.txtExistenciaLinea6.Width = 0.5920007F;
            // 
            // txtExistenciaLinea7
            // 
            this.txtExistenciaLinea7.DataField = "C7_Existencia";
            this.txtExistenciaLinea7.Height = 0.125F;
            this.txtExistenciaLinea7.Left = 6.978989F;
            this.txtExistenciaLinea7.Name = "txtExistenciaLinea7";
            this.txtExistenciaLinea7.OutputFormat = resources.GetString("txtExistenciaLinea7.OutputFormat");
            this.txtExistenciaLinea7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLinea7.SummaryGroup = "groupLinea";
            this.txtExistenciaLinea7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLinea7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLinea7.Text = "999.999.99";
            this.txtExistenciaLinea7.Top = 0.04F;
            this.txtExistenciaLinea7.Width = 0.5920007F;
            // 
            // txtExistenciaLineaTotal
            // 
            this.txtExistenciaLineaTotal.DataField = "TotalExistencia";
            this.txtExistenciaLineaTotal.Height = 0.125F;
            this.txtExistenciaLineaTotal.Left = 8.106F;
            this.txtExistenciaLineaTotal.Name = "txtExistenciaLineaTotal";
            this.txtExistenciaLineaTotal.OutputFormat = resources.GetString("txtExistenciaLineaTotal.OutputFormat");
            this.txtExistenciaLineaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaLineaTotal.SummaryGroup = "groupLinea";
            this.txtExistenciaLineaTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaLineaTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaLineaTotal.Text = "999.999.99";
            this.txtExistenciaLineaTotal.Top = 0.04F;
            this.txtExistenciaLineaTotal.Width = 0.5920007F;
            // 
            // groupSubLinea
            // 
            this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox9,
                        this.textBox10,
                        this.textBox15});
            this.groupSubLinea.DataField = "LineaImpresion";
            this.groupSubLinea.Height = 0.1354167F;
            this.groupSubLinea.Name = "groupSubLinea";
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "LineaImpresion";
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 0.684F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox9.Text = "5120";
            this.textBox9.Top = 2.220446E-16F;
            this.textBox9.Width = 0.566F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "LineaImpresionNombre";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 1.27F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 2.220446E-16F;
            this.textBox10.Width = 5.97F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox15.Text = "SubLinea:";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.631F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.txtTotalSubLinea,
                        this.txtExistenciaSubLinea,
                        this.txtImporteSubLinea,
                        this.txtExistenciaSubLinea2,
                        this.txtExistenciaSubLinea3,
                        this.txtExistenciaSubLinea4,
                        this.txtExistenciaSubLinea5,
                        this.txtExistenciaSubLinea6,
                        this.txtExistenciaSubLinea7,
                        this.txtExistenciaSubLineaTotal,
                        this.txtEtiquetaFooterSubLinea});
            this.groupFooterSubLinea.Height = 0.1875F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            // 
            // txtTotalSubLinea
            // 
            this.txtTotalSubLinea.CanShrink = true;
            this.txtTotalSubLinea.DataField = "LineaImpresion";
            this.txtTotalSubLinea.Height = 0.125F;
            this.txtTotalSubLinea.Left = 0.701F;
            this.txtTotalSubLinea.Name = "txtTotalSubLinea";
            this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
            this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalSubLinea.Text = "5120";
            this.txtTotalSubLinea.Top = -9.313224E-10F;
            this.txtTotalSubLinea.Width = 0.566F;
            // 
            // txtExistenciaSubLinea
            // 
            this.txtExistenciaSubLinea.DataField = "C1_Existencia";
            this.txtExistenciaSubLinea.Height = 0.125F;
            this.txtExistenciaSubLinea.Left = 3.29F;
            this.txtExistenciaSubLinea.Name = "txtExistenciaSubLinea";
            this.txtExistenciaSubLinea.OutputFormat = resources.GetString("txtExistenciaSubLinea.OutputFormat");
            this.txtExistenciaSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea.Text = "999.999.99";
            this.txtExistenciaSubLinea.Top = 0.04F;
            this.txtExistenciaSubLinea.Width = 0.5920006F;
            // 
            // txtImporteSubLinea
            // 
            this.txtImporteSubLinea.DataField = "ImporteACosto";
            this.txtImporteSubLinea.Height = 0.125F;
            this.txtImporteSubLinea.Left = 9.208F;
            this.txtImporteSubLinea.Name = "txtImporteSubLinea";
            this.txtImporteSubLinea.OutputFormat = resources.GetString("txtImporteSubLinea.OutputFormat");
            this.txtImporteSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtImporteSubLinea.SummaryGroup = "groupSubLinea";
            this.txtImporteSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteSubLinea.Text = "99,999,999.99";
            this.txtImporteSubLinea.Top = 0.04F;
            this.txtImporteSubLinea.Width = 1.152F;
            // 
            // txtExistenciaSubLinea2
            // 
            this.txtExistenciaSubLinea2.DataField = "C2_Existencia";
            this.txtExistenciaSubLinea2.Height = 0.125F;
            this.txtExistenciaSubLinea2.Left = 3.907991F;
            this.txtExistenciaSubLinea2.Name = "txtExistenciaSubLinea2";
            this.txtExistenciaSubLinea2.OutputFormat = resources.GetString("txtExistenciaSubLinea2.OutputFormat");
            this.txtExistenciaSubLinea2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea2.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea2.Text = "999.999.99";
            this.txtExistenciaSubLinea2.Top = 0.04F;
            this.txtExistenciaSubLinea2.Width = 0.5920007F;
            // 
            // txtExistenciaSubLinea3
            // 
            this.txtExistenciaSubLinea3.DataField = "C3_Existencia";
            this.txtExistenciaSubLinea3.Height = 0.125F;
            this.txtExistenciaSubLinea3.Left = 4.519989F;
            this.txtExistenciaSubLinea3.Name = "txtExistenciaSubLinea3";
            this.txtExistenciaSubLinea3.OutputFormat = resources.GetString("txtExistenciaSubLinea3.OutputFormat");
            this.txtExistenciaSubLinea3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea3.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea3.Text = "999.999.99";
            this.txtExistenciaSubLinea3.Top = 0.04F;
            this.txtExistenciaSubLinea3.Width = 0.5920007F;
            // 
            // txtExistenciaSubLinea4
            // 
            this.txtExistenciaSubLinea4.DataField = "C4_Existencia";
            this.txtExistenciaSubLinea4.Height = 0.125F;
            this.txtExistenciaSubLinea4.Left = 5.131989F;
            this.txtExistenciaSubLinea4.Name = "txtExistenciaSubLinea4";
            this.txtExistenciaSubLinea4.OutputFormat = resources.GetString("txtExistenciaSubLinea4.OutputFormat");
            this.txtExistenciaSubLinea4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea4.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea4.Text = "999.999.99";
            this.txtExistenciaSubLinea4.Top = 0.04F;
            this.txtExistenciaSubLinea4.Width = 0.5920007F;
            // 
            // txtExistenciaSubLinea5
            // 
            this.txtExistenciaSubLinea5.DataField = "C5_Existencia";
            this.txtExistenciaSubLinea5.Height = 0.125F;
            this.txtExistenciaSubLinea5.Left = 5.747989F;
            this.txtExistenciaSubLinea5.Name = "txtExistenciaSubLinea5";
            this.txtExistenciaSubLinea5.OutputFormat = resources.GetString("txtExistenciaSubLinea5.OutputFormat");
            this.txtExistenciaSubLinea5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea5.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea5.Text = "999.999.99";
            this.txtExistenciaSubLinea5.Top = 0.04F;
            this.txtExistenciaSubLinea5.Width = 0.5920007F;
            // 
            // txtExistenciaSubLinea6
            // 
            this.txtExistenciaSubLinea6.DataField = "C6_Existencia";
            this.txtExistenciaSubLinea6.Height = 0.125F;
            this.txtExistenciaSubLinea6.Left = 6.366989F;
            this.txtExistenciaSubLinea6.Name = "txtExistenciaSubLinea6";
            this.txtExistenciaSubLinea6.OutputFormat = resources.GetString("txtExistenciaSubLinea6.OutputFormat");
            this.txtExistenciaSubLinea6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea6.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea6.Text = "999.999.99";
            this.txtExistenciaSubLinea6.Top = 0.04F;
            this.txtExistenciaSubLinea6.Width = 0.5920007F;
            // 
            // txtExistenciaSubLinea7
            // 
            this.txtExistenciaSubLinea7.DataField = "C7_Existencia";
            this.txtExistenciaSubLinea7.Height = 0.125F;
            this.txtExistenciaSubLinea7.Left = 6.978989F;
            this.txtExistenciaSubLinea7.Name = "txtExistenciaSubLinea7";
            this.txtExistenciaSubLinea7.OutputFormat = resources.GetString("txtExistenciaSubLinea7.OutputFormat");
            this.txtExistenciaSubLinea7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLinea7.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLinea7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLinea7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLinea7.Text = "999.999.99";
            this.txtExistenciaSubLinea7.Top = 0.04F;
            this.txtExistenciaSubLinea7.Width = 0.5920007F;
            // 
            // txtExistenciaSubLineaTotal
            // 
            this.txtExistenciaSubLineaTotal.DataField = "TotalExistencia";
            this.txtExistenciaSubLineaTotal.Height = 0.125F;
            this.txtExistenciaSubLineaTotal.Left = 8.106F;
            this.txtExistenciaSubLineaTotal.Name = "txtExistenciaSubLineaTotal";
            this.txtExistenciaSubLineaTotal.OutputFormat = resources.GetString("txtExistenciaSubLineaTotal.OutputFormat");
            this.txtExistenciaSubLineaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtExistenciaSubLineaTotal.SummaryGroup = "groupSubLinea";
            this.txtExistenciaSubLineaTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtExistenciaSubLineaTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtExistenciaSubLineaTotal.Text = "999.999.99";
            this.txtExistenciaSubLineaTotal.Top = 0.04F;
            this.txtExistenciaSubLineaTotal.Width = 0.5920007F;
            // 
            // groupCategoria
            // 
            this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox2,
                        this.textBox11,
                        this.textBox16});
            this.groupCategoria.DataField = "CategoriaClave";
            this.groupCategoria.Height = 0.125F;
            this.groupCategoria.Name = "groupCategoria";
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "CategoriaNombre";
            this.textBox2.Height = 0.125F;
            this.textBox2.Left = 1.28F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 3.72529E-09F;
            this.textBox2.Width = 5.97F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "CategoriaClave";
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 0.8710001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox11.Text = "5120";
            this.textBox11.Top = 3.72529E-09F;
            this.textBox11.Width = 0.379F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox16.Text = "Categoria:";
            this.textBox16.Top = 3.72529E-09F;
            this.textBox16.Width = 0.871F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox17,
                        this.textBox18,
                        this.textBox19,
                        this.textBox20,
                        this.textBox21,
                        this.textBox23,
                        this.textBox24,
                        this.textBox25,
                        this.textBox26,
                        this.textBox27,
                        this.txtEtiquetaFooterCategoria});
            this.groupFooterCategoria.Height = 0.25F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "CategoriaClave";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 0.701F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox17.Text = "5120";
            this.textBox17.Top = -9.313222E-10F;
            this.textBox17.Width = 0.566F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "C1_Existencia";
            this.textBox18.Height = 0.125F;
            this.textBox18.Left = 3.29F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox18.SummaryGroup = "groupCategoria";
            this.textBox18.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox18.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox18.Text = "999.999.99";
            this.textBox18.Top = 0.04F;
            this.textBox18.Width = 0.5920006F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "ImporteACosto";
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 9.207999F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox19.SummaryGroup = "groupCategoria";
            this.textBox19.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = "99,999,999.99";
            this.textBox19.Top = 0.04F;
            this.textBox19.Width = 1.152F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "C2_Existencia";
            this.textBox20.Height = 0.125F;
            this.textBox20.Left = 3.907991F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox20.SummaryGroup = "groupCategoria";
            this.textBox20.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox20.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox20.Text = "999.999.99";
            this.textBox20.Top = 0.04F;
            this.textBox20.Width = 0.5920007F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "C3_Existencia";
            this.textBox21.Height = 0.125F;
            this.textBox21.Left = 4.519989F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox21.SummaryGroup = "groupCategoria";
            this.textBox21.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox21.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox21.Text = "999.999.99";
            this.textBox21.Top = 0.04F;
            this.textBox21.Width = 0.5920007F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "C4_Existencia";
            this.textBox23.Height = 0.125F;
            this.textBox23.Left = 5.131988F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox23.SummaryGroup = "groupCategoria";
            this.textBox23.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox23.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox23.Text = "999.999.99";
            this.textBox23.Top = 0.04F;
            this.textBox23.Width = 0.5920007F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "C5_Existencia";
            this.textBox24.Height = 0.125F;
            this.textBox24.Left = 5.747989F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox24.SummaryGroup = "groupCategoria";
            this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox24.Text = "999.999.99";
            this.textBox24.Top = 0.04F;
            this.textBox24.Width = 0.5920007F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "C6_Existencia";
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 6.36699F;
            this.textBox25.Name = "textBox25";
            this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox25.SummaryGroup = "groupCategoria";
            this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox25.Text = "999.999.99";
            this.textBox25.Top = 0.04F;
            this.textBox25.Width = 0.5920007F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "C7_Existencia";
            this.textBox26.Height = 0.125F;
            this.textBox26.Left = 6.978986F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox26.SummaryGroup = "groupCategoria";
            this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox26.Text = "999.999.99";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 0.5920007F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "TotalExistencia";
            this.textBox27.Height = 0.125F;
            this.textBox27.Left = 8.106F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox27.SummaryGroup = "groupCategoria";
            this.textBox27.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox27.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox27.Text = "999.999.99";
            this.textBox27.Top = 0.04F;
            this.textBox27.Width = 0.5920007F;
            // 
            // txtEtiquetaFooterCategoria
            // 
            this.txtEtiquetaFooterCategoria.CanShrink = true;
            this.txtEtiquetaFooterCategoria.Height = 0.125F;
            this.txtEtiquetaFooterCategoria.Left = 0F;
            this.txtEtiquetaFooterCategoria.Name = "txtEtiquetaFooterCategoria";
            this.txtEtiquetaFooterCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.txtEtiquetaFooterCategoria.Text = "Categoria:";
            this.txtEtiquetaFooterCategoria.Top = 3.72529E-09F;
            this.txtEtiquetaFooterCategoria.Width = 0.871F;
            // 
            // txtEtiquetaFooterSubLinea
            // 
            this.txtEtiquetaFooterSubLinea.CanShrink = true;
            this.txtEtiquetaFooterSubLinea.Height = 0.125F;
            this.txtEtiquetaFooterSubLinea.Left = 0.053F;
            this.txtEtiquetaFooterSubLinea.Name = "txtEtiquetaFooterSubLinea";
            this.txtEtiquetaFooterSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.txtEtiquetaFooterSubLinea.Text = "SubLinea:";
            this.txtEtiquetaFooterSubLinea.Top = 0F;
            this.txtEtiquetaFooterSubLinea.Width = 0.631F;
            // 
            // txtEtiquetaFooterLinea
            // 
            this.txtEtiquetaFooterLinea.CanShrink = true;
            this.txtEtiquetaFooterLinea.Height = 0.125F;
            this.txtEtiquetaFooterLinea.Left = 0F;
            this.txtEtiquetaFooterLinea.Name = "txtEtiquetaFooterLinea";
            this.txtEtiquetaFooterLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.txtEtiquetaFooterLinea.Text = "Linea:";
            this.txtEtiquetaFooterLinea.Top = 2.220446E-16F;
            this.txtEtiquetaFooterLinea.Width = 0.631F;
            // 
            // txtEtiquetaFooterCuetaInventario
            // 
            this.txtEtiquetaFooterCuetaInventario.CanShrink = true;
            this.txtEtiquetaFooterCuetaInventario.Height = 0.125F;
            this.txtEtiquetaFooterCuetaInventario.Left = 0F;
            this.txtEtiquetaFooterCuetaInventario.Name = "txtEtiquetaFooterCuetaInventario";
            this.txtEtiquetaFooterCuetaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.txtEtiquetaFooterCuetaInventario.Text = "Cta. Inventario:";
            this.txtEtiquetaFooterCuetaInventario.Top = -3.72529E-09F;
            this.txtEtiquetaFooterCuetaInventario.Width = 0.871F;
            // 
            // rptMovimientosInventarioListadoInventarioConsolidado
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 10.36F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuentaInventario);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.rptMovimientosInventarioListadoInventarioConsolidado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresa7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaEmpresaTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventario7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaCuentaInventarioTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLinea7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaLineaTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLinea7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistenciaSubLineaTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaFooterCuetaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
