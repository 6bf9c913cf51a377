/*
 * Builds the layout of a grouped sales report that shows, for each article, the quantity, sale
 * amount, unit and average cost, cost of sale, gross profit and percentage. Column captions repeat
 * at the top of every page. Rows are grouped by IdEmpresaClave, and that group's footer holds
 * subtotals taken from the detail fields. The report declares further group levels for Sucursal,
 * CuentaInventario, Linea, SubLinea, Categoria, SerieFolio, Vendedor, Trabajador and Concepto.
 * InitializeComponent creates every control, sets up the page, detail, caption and Empresa bands,
 * and then hands off to InitializeComponentPart2, Part3 and Part4, in that order.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Creates all controls first, then calls BeginInit on each control and on the report so
		/// that properties can be set as a batch; under the ISupportInitialize contract each
		/// BeginInit must be paired with an EndInit. Captions and data fields in the same column
		/// share a right edge. For example, lblCostoFinal ends at 4.659 + 0.635 ≈ 5.294, and so
		/// does txtCostoFinal at 4.559 + 0.735. In the detail band, txtImporteVentaNeta and
		/// imgCantidad start with Visible = false. The last three statements must stay in order,
		/// because txtTextoTotalEmpresa is only half configured when Part2 is called.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptAcumuladodeVentasCosteado));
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
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.imgCantidad = new DataDynamics.ActiveReports.Picture();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
            this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.lblCuentaInventario = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaCostoVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporteVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtCountEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtPPVPPCPromEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelPromedioEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtPPVEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtPPCEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalPorcenjate = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtPPC = new DataDynamics.ActiveReports.TextBox();
            this.txtEtiquetaPromedios = new DataDynamics.ActiveReports.TextBox();
            this.txtPPV = new DataDynamics.ActiveReports.TextBox();
            this.txtPPVPPCPorc = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalesRestar = new DataDynamics.ActiveReports.TextBox();
            this.groupCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtLineaImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtCountLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtLineaImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtSubLineaImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.groupCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCategoria = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.txtCategoriaImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSerieFolio = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox72 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSerieFolio = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCountFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterSFFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterSFTextoTotalFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterSFTextoRegistros = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioCostoVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtFolioImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            this.txtFooterSFSerie = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderTrabajador = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTrabajador = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox61 = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox63 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox65 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox67 = new DataDynamics.ActiveReports.TextBox();
            this.textBox68 = new DataDynamics.ActiveReports.TextBox();
            this.textBox69 = new DataDynamics.ActiveReports.TextBox();
            this.textBox70 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderConcepto = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterConcepto = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.txtTextoTotalConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCconcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtCountConcepto = new DataDynamics.ActiveReports.TextBox();
            this.textBox78 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoImporteVentaNeta = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuentaInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCostoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporteVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVPPCPromEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelPromedioEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPCEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPorcenjate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaPromedios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVPPCPorc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesRestar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFTextoTotalFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFTextoRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioCostoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioImporteVentaNeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCconcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporteVentaNeta)).BeginInit();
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
            this.textBox11,
            this.textBox25,
            this.txtImporteVentaNeta,
            this.imgCantidad});
            this.detail.Height = 0.1296667F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCostoFinal
            // 
            this.txtCostoFinal.DataField = "CostoUnitario";
            this.txtCostoFinal.Height = 0.125F;
            this.txtCostoFinal.Left = 4.558979F;
            this.txtCostoFinal.Name = "txtCostoFinal";
            this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
            this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCostoFinal.Text = "999,999.99";
            this.txtCostoFinal.Top = 1.490116E-08F;
            this.txtCostoFinal.Width = 0.735F;
            // 
            // txtExistencia
            // 
            this.txtExistencia.DataField = "Cantidad";
            this.txtExistencia.Height = 0.125F;
            this.txtExistencia.Left = 3.059014F;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistencia.Text = "999.999.99";
            this.txtExistencia.Top = 1.490116E-08F;
            this.txtExistencia.Width = 0.6990007F;
            // 
            // txtImporteInventario
            // 
            this.txtImporteInventario.DataField = "CostoVenta";
            this.txtImporteInventario.Height = 0.125F;
            this.txtImporteInventario.Left = 6.024F;
            this.txtImporteInventario.Name = "txtImporteInventario";
            this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
            this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteInventario.Text = "99,999,999.99";
            this.txtImporteInventario.Top = 1.490116E-08F;
            this.txtImporteInventario.Width = 0.7759995F;
            // 
            // txtArticuloServicio
            // 
            this.txtArticuloServicio.CanShrink = true;
            this.txtArticuloServicio.DataField = "ArticuloClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0.272F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtArticuloServicio.Text = "AAAAAAAAAAAAAAA";
            this.txtArticuloServicio.Top = 1.490116E-08F;
            this.txtArticuloServicio.Width = 1.208F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "ArticuloNombre";
            this.textBox4.Height = 0.125F;
            this.textBox4.Left = 1.505F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 1.490116E-08F;
            this.textBox4.Width = 1.541F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "ImporteVenta";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 3.834983F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox13.Text = "999.999.99";
            this.textBox13.Top = 1.490116E-08F;
            this.textBox13.Width = 0.7890171F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "UtilidadBruta";
            this.textBox22.Height = 0.125F;
            this.textBox22.Left = 6.83F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox22.Text = "99,999,999.99";
            this.textBox22.Top = 1.490116E-08F;
            this.textBox22.Width = 0.85F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "Porcentaje";
            this.textBox30.Height = 0.125F;
            this.textBox30.Left = 7.69F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox30.Text = "999.99";
            this.textBox30.Top = 1.490116E-08F;
            this.textBox30.Width = 0.4310155F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "CostoPromedio";
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 5.354F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox11.Text = "999,999.99";
            this.textBox11.Top = 1.490116E-08F;
            this.textBox11.Width = 0.6130004F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.125F;
            this.textBox25.Left = 8.18F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 1.490116E-08F;
            this.textBox25.Width = 0.0439992F;
            // 
            // txtImporteVentaNeta
            // 
            this.txtImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtImporteVentaNeta.Height = 0.125F;
            this.txtImporteVentaNeta.Left = 4.695021F;
            this.txtImporteVentaNeta.Name = "txtImporteVentaNeta";
            this.txtImporteVentaNeta.OutputFormat = resources.GetString("txtImporteVentaNeta.OutputFormat");
            this.txtImporteVentaNeta.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteVentaNeta.Text = "999.999.99";
            this.txtImporteVentaNeta.Top = -8.881784E-16F;
            this.txtImporteVentaNeta.Visible = false;
            this.txtImporteVentaNeta.Width = 0.5989795F;
            // 
            // imgCantidad
            // 
            this.imgCantidad.Height = 0.125F;
            this.imgCantidad.ImageData = ((System.IO.Stream)(resources.GetObject("imgCantidad.ImageData")));
            this.imgCantidad.Left = 3.059F;
            this.imgCantidad.Name = "imgCantidad";
            this.imgCantidad.SizeMode = DataDynamics.ActiveReports.SizeModes.Stretch;
            this.imgCantidad.Top = 0.008F;
            this.imgCantidad.Visible = false;
            this.imgCantidad.Width = 0.13F;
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
            this.textBox24,
            this.lblCostoFinal,
            this.lblImporteImporteInv,
            this.textBox20,
            this.lblCuentaInventario,
            this.textBox1,
            this.textBox12,
            this.textBox21,
            this.textBox29,
            this.textBox14,
            this.textBox15});
            this.groupEtiquetas.Height = 0.1614167F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0.98F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Artículo";
            this.lblArticuloServicioClave.Top = 0F;
            this.lblArticuloServicioClave.Width = 0.5F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 1.505F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0F;
            this.lblArticuloServicioDescripcion.Width = 1.541F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.151F;
            this.textBox24.Left = 3.059014F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cantidad";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.6990007F;
            // 
            // lblCostoFinal
            // 
            this.lblCostoFinal.CanShrink = true;
            this.lblCostoFinal.Height = 0.151F;
            this.lblCostoFinal.Left = 4.659F;
            this.lblCostoFinal.Name = "lblCostoFinal";
            this.lblCostoFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblCostoFinal.Text = "Cto/unit";
            this.lblCostoFinal.Top = 0F;
            this.lblCostoFinal.Width = 0.6349788F;
            // 
            // lblImporteImporteInv
            // 
            this.lblImporteImporteInv.CanShrink = true;
            this.lblImporteImporteInv.Height = 0.151F;
            this.lblImporteImporteInv.Left = 6.024F;
            this.lblImporteImporteInv.Name = "lblImporteImporteInv";
            this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.lblImporteImporteInv.Text = "Costo Venta";
            this.lblImporteImporteInv.Top = 0F;
            this.lblImporteImporteInv.Width = 0.7759995F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.151F;
            this.textBox20.Left = 0.31F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.234F;
            // 
            // lblCuentaInventario
            // 
            this.lblCuentaInventario.CanShrink = true;
            this.lblCuentaInventario.Height = 0.151F;
            this.lblCuentaInventario.Left = 0.561F;
            this.lblCuentaInventario.Name = "lblCuentaInventario";
            this.lblCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.lblCuentaInventario.Text = "Cta";
            this.lblCuentaInventario.Top = 0F;
            this.lblCuentaInventario.Width = 0.379F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Emp";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.31F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.151F;
            this.textBox12.Left = 3.834983F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Importe";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.7890171F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.151F;
            this.textBox21.Left = 6.83F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Utilidad Bruta";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.85F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.151F;
            this.textBox29.Left = 7.69F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "%";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.4310155F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.151F;
            this.textBox14.Left = 5.354F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Cto/Prom";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.6130004F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.151F;
            this.textBox15.Left = 8.18F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = ".";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtClaveEmpresa,
            this.textBox16});
            this.groupEmpresa.DataField = "IdEmpresaClave";
            this.groupEmpresa.Height = 0.125F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "IdEmpresaNombre";
            this.textBox2.Height = 0.125F;
            this.textBox2.Left = 0.33F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 3.72529E-09F;
            this.textBox2.Width = 7.360001F;
            // 
            // txtClaveEmpresa
            // 
            this.txtClaveEmpresa.CanShrink = true;
            this.txtClaveEmpresa.DataField = "IdEmpresaClave";
            this.txtClaveEmpresa.Height = 0.125F;
            this.txtClaveEmpresa.Left = 0F;
            this.txtClaveEmpresa.Name = "txtClaveEmpresa";
            this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
            this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtClaveEmpresa.Text = "123";
            this.txtClaveEmpresa.Top = 3.72529E-09F;
            this.txtClaveEmpresa.Width = 0.272F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 8.18F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = ".";
            this.textBox16.Top = 3.72529E-09F;
            this.textBox16.Width = 0.0439992F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.DataField = "IdEmpresaClave";
            this.txtTotalEmpresa.Height = 0.125F;
            this.txtTotalEmpresa.Left = 0.0380143F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtTotalEmpresa.Text = "123";
            this.txtTotalEmpresa.Top = 0F;
            this.txtTotalEmpresa.Width = 0.272F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaCostoVenta,
            this.txtEmpresaCantidad,
            this.txtTotalEmpresa,
            this.txtEmpresaImporteVenta,
            this.txtEmpresaUtilidad,
            this.txtEmpresaPorcentaje,
            this.txtTextoTotalEmpresa,
            this.txtRegistrosEmpresa,
            this.txtCountEmpresa,
            this.txtPPVPPCPromEmpresa,
            this.txtLabelPromedioEmpresa,
            this.txtPPVEmpresa,
            this.txtPPCEmpresa,
            this.textBox33,
            this.txtEmpresaImporteVentaNeta});
            this.groupFooterEmpresa.Height = 0.1440833F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // txtEmpresaCostoVenta
            // 
            this.txtEmpresaCostoVenta.DataField = "CostoVenta";
            this.txtEmpresaCostoVenta.Height = 0.125F;
            this.txtEmpresaCostoVenta.Left = 6.024F;
            this.txtEmpresaCostoVenta.Name = "txtEmpresaCostoVenta";
            this.txtEmpresaCostoVenta.OutputFormat = resources.GetString("txtEmpresaCostoVenta.OutputFormat");
            this.txtEmpresaCostoVenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaCostoVenta.SummaryGroup = "groupEmpresa";
            this.txtEmpresaCostoVenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaCostoVenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaCostoVenta.Text = "99,999,999.99";
            this.txtEmpresaCostoVenta.Top = 0F;
            this.txtEmpresaCostoVenta.Width = 0.7759995F;
            // 
            // txtEmpresaCantidad
            // 
            this.txtEmpresaCantidad.DataField = "Cantidad";
            this.txtEmpresaCantidad.Height = 0.125F;
            this.txtEmpresaCantidad.Left = 3.059014F;
            this.txtEmpresaCantidad.Name = "txtEmpresaCantidad";
            this.txtEmpresaCantidad.OutputFormat = resources.GetString("txtEmpresaCantidad.OutputFormat");
            this.txtEmpresaCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaCantidad.SummaryGroup = "groupEmpresa";
            this.txtEmpresaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaCantidad.Text = "999.999.99";
            this.txtEmpresaCantidad.Top = 0F;
            this.txtEmpresaCantidad.Width = 0.6819875F;
            // 
            // txtEmpresaImporteVenta
            // 
            this.txtEmpresaImporteVenta.DataField = "ImporteVenta";
            this.txtEmpresaImporteVenta.Height = 0.125F;
            this.txtEmpresaImporteVenta.Left = 3.834983F;
            this.txtEmpresaImporteVenta.Name = "txtEmpresaImporteVenta";
            this.txtEmpresaImporteVenta.OutputFormat = resources.GetString("txtEmpresaImporteVenta.OutputFormat");
            this.txtEmpresaImporteVenta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaImporteVenta.SummaryGroup = "groupEmpresa";
            this.txtEmpresaImporteVenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaImporteVenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaImporteVenta.Text = "999.999.99";
            this.txtEmpresaImporteVenta.Top = 0F;
            this.txtEmpresaImporteVenta.Width = 0.8490185F;
            // 
            // txtEmpresaUtilidad
            // 
            this.txtEmpresaUtilidad.DataField = "UtilidadBruta";
            this.txtEmpresaUtilidad.Height = 0.125F;
            this.txtEmpresaUtilidad.Left = 6.83F;
            this.txtEmpresaUtilidad.Name = "txtEmpresaUtilidad";
            this.txtEmpresaUtilidad.OutputFormat = resources.GetString("txtEmpresaUtilidad.OutputFormat");
            this.txtEmpresaUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaUtilidad.SummaryGroup = "groupEmpresa";
            this.txtEmpresaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaUtilidad.Text = "99,999,999.99";
            this.txtEmpresaUtilidad.Top = 0F;
            this.txtEmpresaUtilidad.Width = 0.85F;
            // 
            // txtEmpresaPorcentaje
            // 
            this.txtEmpresaPorcentaje.DataField = "Porcentaje";
            this.txtEmpresaPorcentaje.Height = 0.125F;
            this.txtEmpresaPorcentaje.Left = 7.69F;
            this.txtEmpresaPorcentaje.Name = "txtEmpresaPorcentaje";
            this.txtEmpresaPorcentaje.OutputFormat = resources.GetString("txtEmpresaPorcentaje.OutputFormat");
            this.txtEmpresaPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtEmpresaPorcentaje.SummaryGroup = "groupEmpresa";
            this.txtEmpresaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaPorcentaje.Text = "999.99";
            this.txtEmpresaPorcentaje.Top = 0F;
            this.txtEmpresaPorcentaje.Width = 0.4310155F;
            // 
            // txtTextoTotalEmpresa
            // 
            this.txtTextoTotalEmpresa.CanShrink = true;
            this.txtTextoTotalEmpresa.Height = 0.125F;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
		}

        #region ActiveReports Designer generated code
        /// <summary>
        /// The page header and page footer are both given a height of 0, so neither takes up space
        /// on the page.
        /// </summary>
        internal DataDynamics.ActiveReports.PageHeader pageHeader;
        /// <summary>
        /// Shows one row per data record, bound by DataField. Its Format event is wired to
        /// detail_Format, so any change that handler makes to a row's controls happens before that
        /// row is laid out.
        /// </summary>
        internal DataDynamics.ActiveReports.Detail detail;
        internal DataDynamics.ActiveReports.PageFooter pageFooter;
        internal DataDynamics.ActiveReports.ReportHeader reportHeader1;
        internal DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// Holds the underlined column captions. RepeatStyle.OnPageIncludeNoDetail reprints the
        /// captions at the top of each new page, so the column titles stay visible when a group
        /// spills onto the next page.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        internal DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        internal DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        internal DataDynamics.ActiveReports.TextBox textBox24;
        internal DataDynamics.ActiveReports.TextBox lblCostoFinal;
        internal DataDynamics.ActiveReports.TextBox lblImporteImporteInv;
        internal DataDynamics.ActiveReports.TextBox textBox20;
        internal DataDynamics.ActiveReports.TextBox lblCuentaInventario;
        internal DataDynamics.ActiveReports.TextBox textBox1;
        internal DataDynamics.ActiveReports.TextBox textBox12;
        internal DataDynamics.ActiveReports.TextBox textBox21;
        internal DataDynamics.ActiveReports.TextBox textBox29;
        internal DataDynamics.ActiveReports.TextBox textBox14;
        internal DataDynamics.ActiveReports.TextBox textBox15;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        /// <summary>
        /// Starts a new group whenever IdEmpresaClave changes between consecutive records. The data
        /// therefore has to arrive sorted by that key, or one company will be split into several
        /// groups, each with its own subtotals.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        internal DataDynamics.ActiveReports.TextBox textBox2;
        internal DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        /// <summary>
        /// Prints a "." in Transparent colour at Left 8.18 with a width of about 0.044. The detail
        /// band and the caption band have matching boxes, textBox25 and textBox15, at the same
        /// position.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox textBox16;
        /// <summary>
        /// Although declared next to the Empresa header fields, this box is placed in
        /// groupFooterEmpresa. There it repeats IdEmpresaClave in a smaller 7pt font beside the
        /// company totals.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        /// <summary>
        /// Prints the company subtotals. Its Format and BeforePrint events are wired to
        /// groupFooterEmpresa_Format and groupFooterEmpresa_BeforePrint, so those handlers see the
        /// summary values once they have been computed for the group.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        /// <summary>
        /// Sums CostoVenta over the rows of the current company group (SubTotal with
        /// SummaryRunning.Group), and the sum restarts at the next IdEmpresaClave. For example,
        /// rows with cost of sale 100 and 250 give a footer value of 350. The Cantidad,
        /// ImporteVenta and UtilidadBruta footers use the same settings.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtEmpresaCostoVenta;
        internal DataDynamics.ActiveReports.TextBox txtEmpresaCantidad;
        internal DataDynamics.ActiveReports.TextBox txtEmpresaImporteVenta;
        internal DataDynamics.ActiveReports.TextBox txtEmpresaUtilidad;
        /// <summary>
        /// Uses SummaryFunc.Avg, so this footer shows the mean of the row percentages, not their
        /// sum. For example, rows at 20 and 40 print 30, not 60. That mean is generally not the
        /// same as dividing the group's total profit by its total sales.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtEmpresaPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtCountEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtPPVPPCPromEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtLabelPromedioEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtPPVEmpresa;
        internal DataDynamics.ActiveReports.TextBox txtPPCEmpresa;
        internal DataDynamics.ActiveReports.TextBox textBox33;
        internal DataDynamics.ActiveReports.TextBox txtEmpresaImporteVentaNeta;
        /// <summary>
        /// The Sucursal header and footer pairs, along with the other group pairs declared below
        /// it, are created in InitializeComponent but receive no property values there. Their
        /// grouping fields and controls are assigned in the Part methods it calls.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupSucursal;
        internal DataDynamics.ActiveReports.TextBox txtClaveSucursal;
        internal DataDynamics.ActiveReports.TextBox textBox3;
        internal DataDynamics.ActiveReports.TextBox textBox17;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        internal DataDynamics.ActiveReports.TextBox txtSucursalCosto;
        internal DataDynamics.ActiveReports.TextBox txtSucursalCantidad;
        internal DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        internal DataDynamics.ActiveReports.TextBox txtSucursalImporte;
        internal DataDynamics.ActiveReports.TextBox txtSucursalUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtSucursalPorcenjate;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalSucursal;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosSucursal;
        internal DataDynamics.ActiveReports.TextBox txtCountSucursal;
        internal DataDynamics.ActiveReports.TextBox txtPPC;
        internal DataDynamics.ActiveReports.TextBox txtEtiquetaPromedios;
        internal DataDynamics.ActiveReports.TextBox txtPPV;
        internal DataDynamics.ActiveReports.TextBox txtPPVPPCPorc;
        internal DataDynamics.ActiveReports.TextBox textBox31;
        internal DataDynamics.ActiveReports.TextBox textBox32;
        internal DataDynamics.ActiveReports.TextBox txtSucursalImporteVentaNeta;
        /// <summary>
        /// txtTotalesRestar is instantiated and given BeginInit in InitializeComponent, but none of
        /// its properties are set in that method.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtTotalesRestar;
        internal DataDynamics.ActiveReports.GroupHeader groupCuentaInventario;
        internal DataDynamics.ActiveReports.TextBox textBox5;
        internal DataDynamics.ActiveReports.TextBox textBox6;
        internal DataDynamics.ActiveReports.TextBox textBox18;
        internal DataDynamics.ActiveReports.TextBox txtTotalLinea;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterCuentaInventario;
        internal DataDynamics.ActiveReports.TextBox txtTotalCuenta;
        internal DataDynamics.ActiveReports.TextBox txtCuentaCantidad;
        internal DataDynamics.ActiveReports.TextBox txtCuentaCosto;
        internal DataDynamics.ActiveReports.TextBox txtCuentaImporte;
        internal DataDynamics.ActiveReports.TextBox txtCuentaUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtCuentaPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalCuenta;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosCuenta;
        internal DataDynamics.ActiveReports.TextBox txtCountCuenta;
        internal DataDynamics.ActiveReports.TextBox textBox28;
        internal DataDynamics.ActiveReports.TextBox txtCuentaImporteVentaNeta;
        internal DataDynamics.ActiveReports.TextBox txtLineaCosto;
        internal DataDynamics.ActiveReports.TextBox txtLineaCantidad;
        internal DataDynamics.ActiveReports.GroupHeader groupLinea;
        internal DataDynamics.ActiveReports.TextBox textBox7;
        internal DataDynamics.ActiveReports.TextBox textBox8;
        internal DataDynamics.ActiveReports.TextBox textBox19;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterLinea;
        internal DataDynamics.ActiveReports.TextBox txtLineaImporte;
        internal DataDynamics.ActiveReports.TextBox txtLineaUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtLineaPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalLinea;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosLinea;
        internal DataDynamics.ActiveReports.TextBox txtCountLinea;
        internal DataDynamics.ActiveReports.TextBox textBox27;
        internal DataDynamics.ActiveReports.TextBox txtLineaImporteVentaNeta;
        internal DataDynamics.ActiveReports.GroupHeader groupSubLinea;
        internal DataDynamics.ActiveReports.TextBox textBox9;
        internal DataDynamics.ActiveReports.TextBox textBox10;
        internal DataDynamics.ActiveReports.TextBox textBox23;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterSubLinea;
        internal DataDynamics.ActiveReports.TextBox txtTotalSubLinea;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaCantidad;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaCosto;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaImporte;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalSubLinea;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosSubLinea;
        internal DataDynamics.ActiveReports.TextBox txtCountSubLinea;
        /// <summary>
        /// The five Line controls are created in InitializeComponent, but none of their position or
        /// style properties are set there.
        /// </summary>
        internal DataDynamics.ActiveReports.Line line1;
        internal DataDynamics.ActiveReports.Line line2;
        internal DataDynamics.ActiveReports.Line line3;
        internal DataDynamics.ActiveReports.Line line4;
        internal DataDynamics.ActiveReports.Line line5;
        internal DataDynamics.ActiveReports.TextBox textBox26;
        internal DataDynamics.ActiveReports.TextBox txtSubLineaImporteVentaNeta;
        internal DataDynamics.ActiveReports.GroupHeader groupCategoria;
        internal DataDynamics.ActiveReports.TextBox textBox34;
        internal DataDynamics.ActiveReports.TextBox textBox35;
        internal DataDynamics.ActiveReports.TextBox textBox36;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterCategoria;
        internal DataDynamics.ActiveReports.TextBox txtTotalCategoria;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaCantidad;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaCosto;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaImporte;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalCategoria;
        internal DataDynamics.ActiveReports.TextBox txtRegistrosCategoria;
        internal DataDynamics.ActiveReports.TextBox txtCountCategoria;
        internal DataDynamics.ActiveReports.TextBox textBox46;
        internal DataDynamics.ActiveReports.TextBox txtCategoriaImporteVentaNeta;
        /// <summary>
        /// SerieFolio has its own footer set, with count, quantity, amount, cost of sale, profit,
        /// percentage and net-amount boxes. This mirrors the company footer that
        /// InitializeComponent configures, but here only the controls are created and no properties
        /// are set.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupHeaderSerieFolio;
        internal DataDynamics.ActiveReports.TextBox textBox38;
        internal DataDynamics.ActiveReports.TextBox textBox71;
        internal DataDynamics.ActiveReports.TextBox textBox72;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterSerieFolio;
        internal DataDynamics.ActiveReports.TextBox txtCountFolio;
        internal DataDynamics.ActiveReports.TextBox txtFooterSFFolio;
        internal DataDynamics.ActiveReports.TextBox txtFooterSFTextoTotalFolio;
        internal DataDynamics.ActiveReports.TextBox txtFooterSFTextoRegistros;
        internal DataDynamics.ActiveReports.TextBox txtFolioCantidad;
        internal DataDynamics.ActiveReports.TextBox txtFolioImporte;
        internal DataDynamics.ActiveReports.TextBox txtFolioCostoVenta;
        internal DataDynamics.ActiveReports.TextBox txtFolioUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtFolioPorcentaje;
        internal DataDynamics.ActiveReports.TextBox txtFolioImporteVentaNeta;
        internal DataDynamics.ActiveReports.TextBox txtFooterSFSerie;
        internal DataDynamics.ActiveReports.GroupHeader groupHeaderVendedor;
        internal DataDynamics.ActiveReports.TextBox textBox37;
        internal DataDynamics.ActiveReports.TextBox textBox42;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        internal DataDynamics.ActiveReports.TextBox textBox43;
        internal DataDynamics.ActiveReports.TextBox textBox48;
        internal DataDynamics.ActiveReports.TextBox textBox49;
        internal DataDynamics.ActiveReports.TextBox textBox50;
        internal DataDynamics.ActiveReports.TextBox textBox51;
        internal DataDynamics.ActiveReports.TextBox textBox52;
        internal DataDynamics.ActiveReports.TextBox textBox53;
        internal DataDynamics.ActiveReports.TextBox textBox54;
        internal DataDynamics.ActiveReports.TextBox textBox55;
        internal DataDynamics.ActiveReports.TextBox textBox56;
        internal DataDynamics.ActiveReports.TextBox textBox57;
        /// <summary>
        /// In InitializeComponent, the Vendedor and Trabajador footers each receive eleven text
        /// boxes that are created and given BeginInit. None of those boxes gets any property value
        /// in that method.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupHeaderTrabajador;
        internal DataDynamics.ActiveReports.TextBox textBox58;
        internal DataDynamics.ActiveReports.TextBox textBox59;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador;
        internal DataDynamics.ActiveReports.TextBox textBox60;
        internal DataDynamics.ActiveReports.TextBox textBox61;
        internal DataDynamics.ActiveReports.TextBox textBox62;
        internal DataDynamics.ActiveReports.TextBox textBox63;
        internal DataDynamics.ActiveReports.TextBox textBox64;
        internal DataDynamics.ActiveReports.TextBox textBox65;
        internal DataDynamics.ActiveReports.TextBox textBox66;
        internal DataDynamics.ActiveReports.TextBox textBox67;
        internal DataDynamics.ActiveReports.TextBox textBox68;
        internal DataDynamics.ActiveReports.TextBox textBox69;
        internal DataDynamics.ActiveReports.TextBox textBox70;
        /// <summary>
        /// The Concepto header and footer are created in InitializeComponent, but neither is given
        /// any properties or child controls in that method.
        /// </summary>
        internal DataDynamics.ActiveReports.GroupHeader groupHeaderConcepto;
        internal DataDynamics.ActiveReports.GroupFooter groupFooterConcepto;
        internal DataDynamics.ActiveReports.TextBox textBox39;
        internal DataDynamics.ActiveReports.TextBox textBox40;
        internal DataDynamics.ActiveReports.TextBox txtTextoTotalConcepto;
        internal DataDynamics.ActiveReports.TextBox txtTotalConcepto;
        internal DataDynamics.ActiveReports.TextBox txtConceptoCantidad;
        internal DataDynamics.ActiveReports.TextBox txtConceptoCosto;
        internal DataDynamics.ActiveReports.TextBox txtConceptoImporte;
        internal DataDynamics.ActiveReports.TextBox txtConceptoUtilidad;
        internal DataDynamics.ActiveReports.TextBox txtConceptoPorcentaje;
        /// <summary>
        /// txtRegistrosCconcepto keeps this exact spelling. Any lookup or handler that refers to
        /// the field must use this name.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtRegistrosCconcepto;
        internal DataDynamics.ActiveReports.TextBox txtCountConcepto;
        internal DataDynamics.ActiveReports.TextBox textBox78;
        /// <summary>
        /// Each group level has an ImporteVentaNeta box, just as the company footer does. Its
        /// detail counterpart, txtImporteVentaNeta, is bound to ImporteVentaNeta and starts hidden.
        /// </summary>
        internal DataDynamics.ActiveReports.TextBox txtConceptoImporteVentaNeta;
        #endregion
	}
}
