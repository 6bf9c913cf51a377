using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptPendientesporEntregaraDetalle.
	/// </summary>
	public partial class rptPendientesporEntregaraDetalle : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReports Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPendientesporEntregaraDetalle));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedida = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedida = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregada = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdida = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupGeneral = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteRestanteE = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeE = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaE = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaE = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteE = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoE = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaE = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaE = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.subReportEmpresa = new DataDynamics.ActiveReports.SubReport();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLabelSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteRestanteS = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeS = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaS = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaS = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteS = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoS = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaS = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaS = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSucursalF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.subReportAcumulado = new DataDynamics.ActiveReports.SubReport();
            this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeC = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaC = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaC = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteC = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoC = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaC = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteRestanteC = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaC = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCuentaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreLineaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveLineaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteRestanteL = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaL = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveLineaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreSubLineaH = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSubLineaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtImporteRestanteSL = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteSL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoSL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSubLineaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtClaveCategoriaF = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteRestanteCA = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadEntregadaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadRestanteCA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoCA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCategoria = new DataDynamics.ActiveReports.TextBox();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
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
            this.txtSerieFolio,
            this.txtFechaFactura,
            this.txtArticuloClave,
            this.txtArticuloNombre,
            this.txtUnidadMedida,
            this.txtCantidadPedida,
            this.txtCantidadEntregada,
            this.txtCantidadRestante,
            this.txtCostoVenta,
            this.txtImporteCosto,
            this.txtPrecioVenta,
            this.txtImporteVenta,
            this.txtImporteRestante,
            this.txtutilidadoPerdida,
            this.txtPorcentaje,
            this.textBox8});
            this.detail.Height = 0.148F;
            this.detail.Name = "detail";
            // 
            // txtSerieFolio
            // 
            this.txtSerieFolio.CanGrow = false;
            this.txtSerieFolio.DataField = "SerieFolioComprobante";
            this.txtSerieFolio.Height = 0.148F;
            this.txtSerieFolio.Left = 0F;
            this.txtSerieFolio.MultiLine = false;
            this.txtSerieFolio.Name = "txtSerieFolio";
            this.txtSerieFolio.Style = "font-size: 8pt; vertical-align: bottom; white-space: nowrap";
            this.txtSerieFolio.Tag = "";
            this.txtSerieFolio.Text = "999999";
            this.txtSerieFolio.Top = 0F;
            this.txtSerieFolio.Width = 0.515F;
            // 
            // txtFechaFactura
            // 
            this.txtFechaFactura.CanGrow = false;
            this.txtFechaFactura.DataField = "FechaComprobante";
            this.txtFechaFactura.Height = 0.148F;
            this.txtFechaFactura.Left = 0.717F;
            this.txtFechaFactura.Name = "txtFechaFactura";
            this.txtFechaFactura.OutputFormat = resources.GetString("txtFechaFactura.OutputFormat");
            this.txtFechaFactura.Style = "font-size: 8pt; text-align: center; vertical-align: bottom";
            this.txtFechaFactura.Tag = "";
            this.txtFechaFactura.Text = "13032013";
            this.txtFechaFactura.Top = 0F;
            this.txtFechaFactura.Width = 0.575F;
            // 
            // txtArticuloClave
            // 
            this.txtArticuloClave.CanGrow = false;
            this.txtArticuloClave.DataField = "ArticuloClave";
            this.txtArticuloClave.Height = 0.148F;
            this.txtArticuloClave.Left = 1.292F;
            this.txtArticuloClave.Name = "txtArticuloClave";
            this.txtArticuloClave.Style = "font-size: 8pt; vertical-align: bottom";
            this.txtArticuloClave.Tag = "";
            this.txtArticuloClave.Text = "123456789012345";
            this.txtArticuloClave.Top = 0F;
            this.txtArticuloClave.Width = 0.8610001F;
            // 
            // txtArticuloNombre
            // 
            this.txtArticuloNombre.CanGrow = false;
            this.txtArticuloNombre.DataField = "ArticuloNombre";
            this.txtArticuloNombre.Height = 0.148F;
            this.txtArticuloNombre.Left = 2.177F;
            this.txtArticuloNombre.MultiLine = false;
            this.txtArticuloNombre.Name = "txtArticuloNombre";
            this.txtArticuloNombre.Style = "font-size: 8pt; vertical-align: bottom; white-space: nowrap";
            this.txtArticuloNombre.Tag = "";
            this.txtArticuloNombre.Text = "Viga IPR 6x24x23.8 K/M ";
            this.txtArticuloNombre.Top = 0F;
            this.txtArticuloNombre.Width = 1.56F;
            // 
            // txtUnidadMedida
            // 
            this.txtUnidadMedida.CanGrow = false;
            this.txtUnidadMedida.DataField = "UnidadNombre";
            this.txtUnidadMedida.Height = 0.148F;
            this.txtUnidadMedida.Left = 3.721001F;
            this.txtUnidadMedida.MultiLine = false;
            this.txtUnidadMedida.Name = "txtUnidadMedida";
            this.txtUnidadMedida.Style = "font-size: 8pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.txtUnidadMedida.Tag = "";
            this.txtUnidadMedida.Text = "Pieza";
            this.txtUnidadMedida.Top = 0F;
            this.txtUnidadMedida.Width = 0.427F;
            // 
            // txtCantidadPedida
            // 
            this.txtCantidadPedida.CanGrow = false;
            this.txtCantidadPedida.DataField = "CantidadVenta";
            this.txtCantidadPedida.Height = 0.148F;
            this.txtCantidadPedida.Left = 4.148F;
            this.txtCantidadPedida.Name = "txtCantidadPedida";
            this.txtCantidadPedida.OutputFormat = resources.GetString("txtCantidadPedida.OutputFormat");
            this.txtCantidadPedida.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCantidadPedida.Tag = "";
            this.txtCantidadPedida.Text = "9999.99";
            this.txtCantidadPedida.Top = 0F;
            this.txtCantidadPedida.Width = 0.7410002F;
            // 
            // txtCantidadEntregada
            // 
            this.txtCantidadEntregada.CanGrow = false;
            this.txtCantidadEntregada.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregada.Height = 0.148F;
            this.txtCantidadEntregada.Left = 4.937001F;
            this.txtCantidadEntregada.Name = "txtCantidadEntregada";
            this.txtCantidadEntregada.OutputFormat = resources.GetString("txtCantidadEntregada.OutputFormat");
            this.txtCantidadEntregada.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCantidadEntregada.Tag = "";
            this.txtCantidadEntregada.Text = "9999.99";
            this.txtCantidadEntregada.Top = 0F;
            this.txtCantidadEntregada.Width = 0.5940013F;
            // 
            // txtCantidadRestante
            // 
            this.txtCantidadRestante.CanGrow = false;
            this.txtCantidadRestante.DataField = "CantidadVentaRestante";
            this.txtCantidadRestante.Height = 0.148F;
            this.txtCantidadRestante.Left = 5.761F;
            this.txtCantidadRestante.Name = "txtCantidadRestante";
            this.txtCantidadRestante.OutputFormat = resources.GetString("txtCantidadRestante.OutputFormat");
            this.txtCantidadRestante.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCantidadRestante.Tag = "";
            this.txtCantidadRestante.Text = "9999.99";
            this.txtCantidadRestante.Top = 0F;
            this.txtCantidadRestante.Width = 0.6330004F;
            // 
            // txtCostoVenta
            // 
            this.txtCostoVenta.CanGrow = false;
            this.txtCostoVenta.DataField = "CostoUnitario";
            this.txtCostoVenta.Height = 0.148F;
            this.txtCostoVenta.Left = 6.451001F;
            this.txtCostoVenta.Name = "txtCostoVenta";
            this.txtCostoVenta.OutputFormat = resources.GetString("txtCostoVenta.OutputFormat");
            this.txtCostoVenta.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCostoVenta.Tag = "";
            this.txtCostoVenta.Text = "99,999.99";
            this.txtCostoVenta.Top = 0F;
            this.txtCostoVenta.Width = 0.5749836F;
            // 
            // txtImporteCosto
            // 
            this.txtImporteCosto.CanGrow = false;
            this.txtImporteCosto.DataField = "CostoVenta";
            this.txtImporteCosto.Height = 0.148F;
            this.txtImporteCosto.Left = 7.111986F;
            this.txtImporteCosto.Name = "txtImporteCosto";
            this.txtImporteCosto.OutputFormat = resources.GetString("txtImporteCosto.OutputFormat");
            this.txtImporteCosto.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteCosto.Tag = "";
            this.txtImporteCosto.Text = "9,999,999.99";
            this.txtImporteCosto.Top = 0F;
            this.txtImporteCosto.Width = 0.7820416F;
            // 
            // txtPrecioVenta
            // 
            this.txtPrecioVenta.CanGrow = false;
            this.txtPrecioVenta.DataField = "PrecioVenta";
            this.txtPrecioVenta.Height = 0.148F;
            this.txtPrecioVenta.Left = 7.973001F;
            this.txtPrecioVenta.Name = "txtPrecioVenta";
            this.txtPrecioVenta.OutputFormat = resources.GetString("txtPrecioVenta.OutputFormat");
            this.txtPrecioVenta.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtPrecioVenta.Tag = "";
            this.txtPrecioVenta.Text = "9,999.99";
            this.txtPrecioVenta.Top = 0F;
            this.txtPrecioVenta.Width = 0.5110245F;
            // 
            // txtImporteVenta
            // 
            this.txtImporteVenta.CanGrow = false;
            this.txtImporteVenta.DataField = "ImporteVenta";
            this.txtImporteVenta.Height = 0.148F;
            this.txtImporteVenta.Left = 8.531F;
            this.txtImporteVenta.Name = "txtImporteVenta";
            this.txtImporteVenta.OutputFormat = resources.GetString("txtImporteVenta.OutputFormat");
            this.txtImporteVenta.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteVenta.Tag = "";
            this.txtImporteVenta.Text = "9,999,999.99";
            this.txtImporteVenta.Top = 0F;
            this.txtImporteVenta.Width = 0.8030006F;
            // 
            // txtImporteRestante
            // 
            this.txtImporteRestante.CanGrow = false;
            this.txtImporteRestante.DataField = "ImporteVentaRestante";
            this.txtImporteRestante.Height = 0.148F;
            this.txtImporteRestante.Left = 10.27606F;
            this.txtImporteRestante.Name = "txtImporteRestante";
            this.txtImporteRestante.OutputFormat = resources.GetString("txtImporteRestante.OutputFormat");
            this.txtImporteRestante.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteRestante.Tag = "";
            this.txtImporteRestante.Text = "9,999,999.99";
            this.txtImporteRestante.Top = 0F;
            this.txtImporteRestante.Width = 0.8440429F;
            // 
            // txtutilidadoPerdida
            // 
            this.txtutilidadoPerdida.CanGrow = false;
            this.txtutilidadoPerdida.DataField = "UtilidadBruta";
            this.txtutilidadoPerdida.Height = 0.148F;
            this.txtutilidadoPerdida.Left = 11.3711F;
            this.txtutilidadoPerdida.Name = "txtutilidadoPerdida";
            this.txtutilidadoPerdida.OutputFormat = resources.GetString("txtutilidadoPerdida.OutputFormat");
            this.txtutilidadoPerdida.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtutilidadoPerdida.Tag = "";
            this.txtutilidadoPerdida.Text = "9,999,999.99";
            this.txtutilidadoPerdida.Top = 0F;
            this.txtutilidadoPerdida.Width = 0.6770344F;
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.CanGrow = false;
            this.txtPorcentaje.DataField = "Porcentaje";
            this.txtPorcentaje.Height = 0.148F;
            this.txtPorcentaje.Left = 12.05614F;
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.OutputFormat = resources.GetString("txtPorcentaje.OutputFormat");
            this.txtPorcentaje.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtPorcentaje.Tag = "";
            this.txtPorcentaje.Text = "100.00";
            this.txtPorcentaje.Top = 0F;
            this.txtPorcentaje.Width = 0.3808622F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "CostoVentaRestante";
            this.textBox8.Height = 0.148F;
            this.textBox8.Left = 9.419056F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.textBox8.Tag = "";
            this.textBox8.Text = "999,999.99";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.7500401F;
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
            // groupGeneral
            // 
            this.groupGeneral.Height = 0F;
            this.groupGeneral.Name = "groupGeneral";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox1});
            this.groupHeaderEtiquetas.Height = 0.273F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.273F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: bo" +
    "ttom; ddo-char-set: 1";
            this.textBox16.Text = "S/Folio";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.515F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.273F;
            this.textBox17.Left = 0.717F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: bo" +
    "ttom; ddo-char-set: 1";
            this.textBox17.Text = "Fecha";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.575F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.273F;
            this.textBox18.Left = 1.292F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: bo" +
    "ttom; ddo-char-set: 1";
            this.textBox18.Text = "Código";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.8610001F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.273F;
            this.textBox19.Left = 2.177F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: bo" +
    "ttom; ddo-char-set: 1";
            this.textBox19.Text = "Descripción";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 1.536F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.273F;
            this.textBox20.Left = 3.721F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
    "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox20.Text = "Unidad";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.427F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.273F;
            this.textBox21.Left = 4.147998F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
    "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox21.Text = "Cantidad Pedida";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.7410011F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.273F;
            this.textBox22.Left = 4.937F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
    "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox22.Text = "Cantidad Entregada";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.741F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.273F;
            this.textBox23.Left = 5.761F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline" +
    "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox23.Text = "Cantidad Restante";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.6330002F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.273F;
            this.textBox24.Left = 6.451F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox24.Text = "Costo";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.5749979F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.273F;
            this.textBox25.Left = 7.112F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox25.Text = "Importe\r\nCosto";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.7820002F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.273F;
            this.textBox26.Left = 7.972971F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox26.Text = "Precio Venta";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.5110245F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.273F;
            this.textBox27.Left = 8.531F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox27.Text = "Importe\r\nVenta";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.8030006F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.273F;
            this.textBox28.Left = 10.276F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox28.Text = "Importe\r\nRestante";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.844001F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.273F;
            this.textBox29.Left = 11.37101F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox29.Text = "Utilidad ó Perdida";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.6769935F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.273F;
            this.textBox30.Left = 12.056F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox30.Text = "%";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.3810005F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.273F;
            this.textBox1.Left = 9.419001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline;" +
    " vertical-align: bottom; ddo-char-set: 1";
            this.textBox1.Text = "Costo \r\nRestante";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.7499981F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0.21875F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreEmpresaH,
            this.txtClaveEmpresaH,
            this.txtLabelEmpresaH});
            this.groupHeaderEmpresa.Height = 0.148F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
            // 
            // txtNombreEmpresaH
            // 
            this.txtNombreEmpresaH.DataField = "IdEmpresaNombre";
            this.txtNombreEmpresaH.Height = 0.148F;
            this.txtNombreEmpresaH.Left = 1.011F;
            this.txtNombreEmpresaH.Name = "txtNombreEmpresaH";
            this.txtNombreEmpresaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreEmpresaH.Tag = "";
            this.txtNombreEmpresaH.Text = "Nombre  Empresa";
            this.txtNombreEmpresaH.Top = 0F;
            this.txtNombreEmpresaH.Width = 3.93F;
            // 
            // txtClaveEmpresaH
            // 
            this.txtClaveEmpresaH.DataField = "IdEmpresaClave";
            this.txtClaveEmpresaH.Height = 0.148F;
            this.txtClaveEmpresaH.Left = 0.6670001F;
            this.txtClaveEmpresaH.Name = "txtClaveEmpresaH";
            this.txtClaveEmpresaH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveEmpresaH.Tag = "";
            this.txtClaveEmpresaH.Text = "999";
            this.txtClaveEmpresaH.Top = 0F;
            this.txtClaveEmpresaH.Width = 0.282F;
            // 
            // txtLabelEmpresaH
            // 
            this.txtLabelEmpresaH.Height = 0.148F;
            this.txtLabelEmpresaH.Left = 0F;
            this.txtLabelEmpresaH.Name = "txtLabelEmpresaH";
            this.txtLabelEmpresaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtLabelEmpresaH.Tag = "";
            this.txtLabelEmpresaH.Text = "Empresa :";
            this.txtLabelEmpresaH.Top = 0F;
            this.txtLabelEmpresaH.Width = 0.605F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteRestanteE,
            this.txtPorcentajeE,
            this.txtCantidadPedidaE,
            this.txtCantidadEntregadaE,
            this.txtCantidadRestanteE,
            this.txtImporteCostoE,
            this.txtImporteVentaE,
            this.txtutilidadoPerdidaE,
            this.txtRegistrosEmpresa,
            this.txtClaveEmpresaF,
            this.txtCountEmpresa,
            this.textBox7,
            this.subReportEmpresa});
            this.groupFooterEmpresa.Height = 0.239F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // txtImporteRestanteE
            // 
            this.txtImporteRestanteE.CanGrow = false;
            this.txtImporteRestanteE.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteE.Height = 0.148F;
            this.txtImporteRestanteE.Left = 10.276F;
            this.txtImporteRestanteE.Name = "txtImporteRestanteE";
            this.txtImporteRestanteE.OutputFormat = resources.GetString("txtImporteRestanteE.OutputFormat");
            this.txtImporteRestanteE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteE.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteRestanteE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteE.Tag = "";
            this.txtImporteRestanteE.Text = "9,999,999.99";
            this.txtImporteRestanteE.Top = 0F;
            this.txtImporteRestanteE.Width = 0.8440426F;
            // 
            // txtPorcentajeE
            // 
            this.txtPorcentajeE.CanGrow = false;
            this.txtPorcentajeE.DataField = "Porcentaje";
            this.txtPorcentajeE.Height = 0.148F;
            this.txtPorcentajeE.Left = 12.05612F;
            this.txtPorcentajeE.Name = "txtPorcentajeE";
            this.txtPorcentajeE.OutputFormat = resources.GetString("txtPorcentajeE.OutputFormat");
            this.txtPorcentajeE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeE.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPorcentajeE.SummaryGroup = "groupHeaderEmpresa";
            this.txtPorcentajeE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeE.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtPorcentajeE.Tag = "";
            this.txtPorcentajeE.Text = "100.00";
            this.txtPorcentajeE.Top = 0F;
            this.txtPorcentajeE.Width = 0.3808622F;
            // 
            // txtCantidadPedidaE
            // 
            this.txtCantidadPedidaE.CanGrow = false;
            this.txtCantidadPedidaE.DataField = "CantidadVenta";
            this.txtCantidadPedidaE.Height = 0.148F;
            this.txtCantidadPedidaE.Left = 4.232999F;
            this.txtCantidadPedidaE.Name = "txtCantidadPedidaE";
            this.txtCantidadPedidaE.OutputFormat = resources.GetString("txtCantidadPedidaE.OutputFormat");
            this.txtCantidadPedidaE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadPedidaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaE.Tag = "";
            this.txtCantidadPedidaE.Text = "9999.99";
            this.txtCantidadPedidaE.Top = 0F;
            this.txtCantidadPedidaE.Width = 0.6559463F;
            // 
            // txtCantidadEntregadaE
            // 
            this.txtCantidadEntregadaE.CanGrow = false;
            this.txtCantidadEntregadaE.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaE.Height = 0.148F;
            this.txtCantidadEntregadaE.Left = 4.937001F;
            this.txtCantidadEntregadaE.Name = "txtCantidadEntregadaE";
            this.txtCantidadEntregadaE.OutputFormat = resources.GetString("txtCantidadEntregadaE.OutputFormat");
            this.txtCantidadEntregadaE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadEntregadaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaE.Tag = "";
            this.txtCantidadEntregadaE.Text = "9999.99";
            this.txtCantidadEntregadaE.Top = 0F;
            this.txtCantidadEntregadaE.Width = 0.5940013F;
            // 
            // txtCantidadRestanteE
            // 
            this.txtCantidadRestanteE.CanGrow = false;
            this.txtCantidadRestanteE.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteE.Height = 0.148F;
            this.txtCantidadRestanteE.Left = 5.761001F;
            this.txtCantidadRestanteE.Name = "txtCantidadRestanteE";
            this.txtCantidadRestanteE.OutputFormat = resources.GetString("txtCantidadRestanteE.OutputFormat");
            this.txtCantidadRestanteE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteE.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadRestanteE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteE.Tag = "";
            this.txtCantidadRestanteE.Text = "9999.99";
            this.txtCantidadRestanteE.Top = 0F;
            this.txtCantidadRestanteE.Width = 0.6329994F;
            // 
            // txtImporteCostoE
            // 
            this.txtImporteCostoE.CanGrow = false;
            this.txtImporteCostoE.DataField = "CostoVenta";
            this.txtImporteCostoE.Height = 0.148F;
            this.txtImporteCostoE.Left = 7.111982F;
            this.txtImporteCostoE.Name = "txtImporteCostoE";
            this.txtImporteCostoE.OutputFormat = resources.GetString("txtImporteCostoE.OutputFormat");
            this.txtImporteCostoE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoE.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteCostoE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoE.Tag = "";
            this.txtImporteCostoE.Text = "9,999,999.99";
            this.txtImporteCostoE.Top = 0F;
            this.txtImporteCostoE.Width = 0.7820419F;
            // 
            // txtImporteVentaE
            // 
            this.txtImporteVentaE.CanGrow = false;
            this.txtImporteVentaE.DataField = "ImporteVenta";
            this.txtImporteVentaE.Height = 0.148F;
            this.txtImporteVentaE.Left = 8.530993F;
            this.txtImporteVentaE.Name = "txtImporteVentaE";
            this.txtImporteVentaE.OutputFormat = resources.GetString("txtImporteVentaE.OutputFormat");
            this.txtImporteVentaE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteVentaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaE.Tag = "";
            this.txtImporteVentaE.Text = "9,999,999.99";
            this.txtImporteVentaE.Top = 0F;
            this.txtImporteVentaE.Width = 0.8030006F;
            // 
            // txtutilidadoPerdidaE
            // 
            this.txtutilidadoPerdidaE.CanGrow = false;
            this.txtutilidadoPerdidaE.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaE.Height = 0.148F;
            this.txtutilidadoPerdidaE.Left = 11.37109F;
            this.txtutilidadoPerdidaE.Name = "txtutilidadoPerdidaE";
            this.txtutilidadoPerdidaE.OutputFormat = resources.GetString("txtutilidadoPerdidaE.OutputFormat");
            this.txtutilidadoPerdidaE.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtutilidadoPerdidaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaE.Tag = "";
            this.txtutilidadoPerdidaE.Text = "9,999,999.99";
            this.txtutilidadoPerdidaE.Top = 0F;
            this.txtutilidadoPerdidaE.Width = 0.6770345F;
            // 
            // txtRegistrosEmpresa
            // 
            this.txtRegistrosEmpresa.CanGrow = false;
            this.txtRegistrosEmpresa.Height = 0.148F;
            this.txtRegistrosEmpresa.Left = 1.171F;
            this.txtRegistrosEmpresa.Name = "txtRegistrosEmpresa";
            this.txtRegistrosEmpresa.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosEmpresa.Tag = "";
            this.txtRegistrosEmpresa.Text = "Empresa, Total Registros :";
            this.txtRegistrosEmpresa.Top = 0F;
            this.txtRegistrosEmpresa.Width = 1.924F;
            // 
            // txtClaveEmpresaF
            // 
            this.txtClaveEmpresaF.CanGrow = false;
            this.txtClaveEmpresaF.DataField = "IdEmpresaClave";
            this.txtClaveEmpresaF.Height = 0.148F;
            this.txtClaveEmpresaF.Left = 0.8270003F;
            this.txtClaveEmpresaF.Name = "txtClaveEmpresaF";
            this.txtClaveEmpresaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveEmpresaF.Tag = "";
            this.txtClaveEmpresaF.Text = "999";
            this.txtClaveEmpresaF.Top = 1.862645E-09F;
            this.txtClaveEmpresaF.Width = 0.282F;
            // 
            // txtCountEmpresa
            // 
            this.txtCountEmpresa.CanGrow = false;
            this.txtCountEmpresa.DataField = "UnidadNombre";
            this.txtCountEmpresa.Height = 0.148F;
            this.txtCountEmpresa.Left = 3.47F;
            this.txtCountEmpresa.Name = "txtCountEmpresa";
            this.txtCountEmpresa.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtCountEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountEmpresa.Tag = "";
            this.txtCountEmpresa.Text = "Count";
            this.txtCountEmpresa.Top = 1.862645E-09F;
            this.txtCountEmpresa.Width = 0.4410002F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.DataField = "CostoVentaRestante";
            this.textBox7.Height = 0.148F;
            this.textBox7.Left = 9.419049F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox7.SummaryGroup = "groupHeaderEmpresa";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Tag = "";
            this.textBox7.Text = "999,999.99";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.7500401F;
            // 
            // subReportEmpresa
            // 
            this.subReportEmpresa.CloseBorder = false;
            this.subReportEmpresa.Height = 0.417F;
            this.subReportEmpresa.Left = 1.579F;
            this.subReportEmpresa.Name = "subReportEmpresa";
            this.subReportEmpresa.Report = null;
            this.subReportEmpresa.ReportName = "subReportEmpresa";
            this.subReportEmpresa.Top = 0.325F;
            this.subReportEmpresa.Width = 9.018F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelSucursalH,
            this.txtClaveSucursalH,
            this.txtNombreSucursalH});
            this.groupHeaderSucursal.Height = 0.148F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            this.groupHeaderSucursal.DataField = "IdSucursalClave";
            this.groupHeaderSucursal.AfterPrint += new System.EventHandler(this.groupHeaderSucursal_AfterPrint);
            // 
            // txtLabelSucursalH
            // 
            this.txtLabelSucursalH.Height = 0.148F;
            this.txtLabelSucursalH.Left = 0F;
            this.txtLabelSucursalH.Name = "txtLabelSucursalH";
            this.txtLabelSucursalH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtLabelSucursalH.Tag = "";
            this.txtLabelSucursalH.Text = "Sucursal :";
            this.txtLabelSucursalH.Top = 0F;
            this.txtLabelSucursalH.Width = 0.761F;
            // 
            // txtClaveSucursalH
            // 
            this.txtClaveSucursalH.DataField = "IdSucursalClave";
            this.txtClaveSucursalH.Height = 0.148F;
            this.txtClaveSucursalH.Left = 0.827F;
            this.txtClaveSucursalH.Name = "txtClaveSucursalH";
            this.txtClaveSucursalH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveSucursalH.Tag = "";
            this.txtClaveSucursalH.Text = "999";
            this.txtClaveSucursalH.Top = 0F;
            this.txtClaveSucursalH.Width = 0.282F;
            // 
            // txtNombreSucursalH
            // 
            this.txtNombreSucursalH.DataField = "IdSucursalNombre";
            this.txtNombreSucursalH.Height = 0.148F;
            this.txtNombreSucursalH.Left = 1.171F;
            this.txtNombreSucursalH.Name = "txtNombreSucursalH";
            this.txtNombreSucursalH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreSucursalH.Tag = "";
            this.txtNombreSucursalH.Text = "Nombre  Sucursal";
            this.txtNombreSucursalH.Top = 0F;
            this.txtNombreSucursalH.Width = 3.77F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteRestanteS,
            this.txtPorcentajeS,
            this.txtCantidadPedidaS,
            this.txtCantidadEntregadaS,
            this.txtCantidadRestanteS,
            this.txtImporteCostoS,
            this.txtImporteVentaS,
            this.txtutilidadoPerdidaS,
            this.txtRegistrosSucursal,
            this.txtClaveSucursalF,
            this.txtCountSucursal,
            this.textBox6,
            this.subReportAcumulado});
            this.groupFooterSucursal.Height = 1.164F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            this.groupFooterSucursal.AfterPrint += new System.EventHandler(this.groupFooterSucursal_AfterPrint);
            // 
            // txtImporteRestanteS
            // 
            this.txtImporteRestanteS.CanGrow = false;
            this.txtImporteRestanteS.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteS.Height = 0.148F;
            this.txtImporteRestanteS.Left = 10.26805F;
            this.txtImporteRestanteS.Name = "txtImporteRestanteS";
            this.txtImporteRestanteS.OutputFormat = resources.GetString("txtImporteRestanteS.OutputFormat");
            this.txtImporteRestanteS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteS.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteRestanteS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteS.Tag = "";
            this.txtImporteRestanteS.Text = "9,999,999.99";
            this.txtImporteRestanteS.Top = 0F;
            this.txtImporteRestanteS.Width = 0.8440426F;
            // 
            // txtPorcentajeS
            // 
            this.txtPorcentajeS.CanGrow = false;
            this.txtPorcentajeS.DataField = "Porcentaje";
            this.txtPorcentajeS.Height = 0.148F;
            this.txtPorcentajeS.Left = 12.04813F;
            this.txtPorcentajeS.Name = "txtPorcentajeS";
            this.txtPorcentajeS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeS.SummaryGroup = "groupHeaderSucursal";
            this.txtPorcentajeS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeS.Tag = "";
            this.txtPorcentajeS.Text = "100.00";
            this.txtPorcentajeS.Top = 0F;
            this.txtPorcentajeS.Width = 0.3808622F;
            // 
            // txtCantidadPedidaS
            // 
            this.txtCantidadPedidaS.CanGrow = false;
            this.txtCantidadPedidaS.DataField = "CantidadVenta";
            this.txtCantidadPedidaS.Height = 0.148F;
            this.txtCantidadPedidaS.Left = 4.148F;
            this.txtCantidadPedidaS.Name = "txtCantidadPedidaS";
            this.txtCantidadPedidaS.OutputFormat = resources.GetString("txtCantidadPedidaS.OutputFormat");
            this.txtCantidadPedidaS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaS.SummaryGroup = "groupHeaderSucursal";
            this.txtCantidadPedidaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaS.Tag = "";
            this.txtCantidadPedidaS.Text = "9999.99";
            this.txtCantidadPedidaS.Top = 0F;
            this.txtCantidadPedidaS.Width = 0.7329459F;
            // 
            // txtCantidadEntregadaS
            // 
            this.txtCantidadEntregadaS.CanGrow = false;
            this.txtCantidadEntregadaS.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaS.Height = 0.148F;
            this.txtCantidadEntregadaS.Left = 4.937001F;
            this.txtCantidadEntregadaS.Name = "txtCantidadEntregadaS";
            this.txtCantidadEntregadaS.OutputFormat = resources.GetString("txtCantidadEntregadaS.OutputFormat");
            this.txtCantidadEntregadaS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaS.SummaryGroup = "groupHeaderSucursal";
            this.txtCantidadEntregadaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaS.Tag = "";
            this.txtCantidadEntregadaS.Text = "9999.99";
            this.txtCantidadEntregadaS.Top = 0F;
            this.txtCantidadEntregadaS.Width = 0.5940013F;
            // 
            // txtCantidadRestanteS
            // 
            this.txtCantidadRestanteS.CanGrow = false;
            this.txtCantidadRestanteS.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteS.Height = 0.148F;
            this.txtCantidadRestanteS.Left = 5.761001F;
            this.txtCantidadRestanteS.Name = "txtCantidadRestanteS";
            this.txtCantidadRestanteS.OutputFormat = resources.GetString("txtCantidadRestanteS.OutputFormat");
            this.txtCantidadRestanteS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteS.SummaryGroup = "groupHeaderSucursal";
            this.txtCantidadRestanteS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteS.Tag = "";
            this.txtCantidadRestanteS.Text = "9999.99";
            this.txtCantidadRestanteS.Top = 0F;
            this.txtCantidadRestanteS.Width = 0.6329994F;
            // 
            // txtImporteCostoS
            // 
            this.txtImporteCostoS.CanGrow = false;
            this.txtImporteCostoS.DataField = "CostoVenta";
            this.txtImporteCostoS.Height = 0.148F;
            this.txtImporteCostoS.Left = 7.103983F;
            this.txtImporteCostoS.Name = "txtImporteCostoS";
            this.txtImporteCostoS.OutputFormat = resources.GetString("txtImporteCostoS.OutputFormat");
            this.txtImporteCostoS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoS.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteCostoS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoS.Tag = "";
            this.txtImporteCostoS.Text = "9,999,999.99";
            this.txtImporteCostoS.Top = 0F;
            this.txtImporteCostoS.Width = 0.7820419F;
            // 
            // txtImporteVentaS
            // 
            this.txtImporteVentaS.CanGrow = false;
            this.txtImporteVentaS.DataField = "ImporteVenta";
            this.txtImporteVentaS.Height = 0.148F;
            this.txtImporteVentaS.Left = 8.522995F;
            this.txtImporteVentaS.Name = "txtImporteVentaS";
            this.txtImporteVentaS.OutputFormat = resources.GetString("txtImporteVentaS.OutputFormat");
            this.txtImporteVentaS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaS.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteVentaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaS.Tag = "";
            this.txtImporteVentaS.Text = "9,999,999.99";
            this.txtImporteVentaS.Top = 0F;
            this.txtImporteVentaS.Width = 0.8030006F;
            // 
            // txtutilidadoPerdidaS
            // 
            this.txtutilidadoPerdidaS.CanGrow = false;
            this.txtutilidadoPerdidaS.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaS.Height = 0.148F;
            this.txtutilidadoPerdidaS.Left = 11.3631F;
            this.txtutilidadoPerdidaS.Name = "txtutilidadoPerdidaS";
            this.txtutilidadoPerdidaS.OutputFormat = resources.GetString("txtutilidadoPerdidaS.OutputFormat");
            this.txtutilidadoPerdidaS.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaS.SummaryGroup = "groupHeaderSucursal";
            this.txtutilidadoPerdidaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaS.Tag = "";
            this.txtutilidadoPerdidaS.Text = "9,999,999.99";
            this.txtutilidadoPerdidaS.Top = 0F;
            this.txtutilidadoPerdidaS.Width = 0.6770345F;
            // 
            // txtRegistrosSucursal
            // 
            this.txtRegistrosSucursal.CanGrow = false;
            this.txtRegistrosSucursal.Height = 0.148F;
            this.txtRegistrosSucursal.Left = 1.171F;
            this.txtRegistrosSucursal.Name = "txtRegistrosSucursal";
            this.txtRegistrosSucursal.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosSucursal.Tag = "";
            this.txtRegistrosSucursal.Text = "Sucursal, Total  Registros :";
            this.txtRegistrosSucursal.Top = 0F;
            this.txtRegistrosSucursal.Width = 1.924F;
            // 
            // txtClaveSucursalF
            // 
            this.txtClaveSucursalF.CanGrow = false;
            this.txtClaveSucursalF.DataField = "IdSucursalClave";
            this.txtClaveSucursalF.Height = 0.148F;
            this.txtClaveSucursalF.Left = 0.8270003F;
            this.txtClaveSucursalF.Name = "txtClaveSucursalF";
            this.txtClaveSucursalF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveSucursalF.Tag = "";
            this.txtClaveSucursalF.Text = "999";
            this.txtClaveSucursalF.Top = 1.862645E-09F;
            this.txtClaveSucursalF.Width = 0.282F;
            // 
            // txtCountSucursal
            // 
            this.txtCountSucursal.CanGrow = false;
            this.txtCountSucursal.DataField = "UnidadNombre";
            this.txtCountSucursal.Height = 0.148F;
            this.txtCountSucursal.Left = 3.47F;
            this.txtCountSucursal.Name = "txtCountSucursal";
            this.txtCountSucursal.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtCountSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSucursal.Tag = "";
            this.txtCountSucursal.Text = "Count";
            this.txtCountSucursal.Top = 1.862645E-09F;
            this.txtCountSucursal.Width = 0.4410002F;
            // 
            // textBox6
            // 
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "CostoVentaRestante";
            this.textBox6.Height = 0.148F;
            this.textBox6.Left = 9.411049F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox6.SummaryGroup = "groupHeaderSucursal";
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Tag = "";
            this.textBox6.Text = "999,999.99";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.7500401F;
            // 
            // subReportAcumulado
            // 
            this.subReportAcumulado.CloseBorder = false;
            this.subReportAcumulado.Height = 0.417F;
            this.subReportAcumulado.Left = 0.887F;
            this.subReportAcumulado.Name = "subReportAcumulado";
            this.subReportAcumulado.Report = null;
            this.subReportAcumulado.ReportName = "subReport1";
            this.subReportAcumulado.Top = 0.388F;
            this.subReportAcumulado.Width = 10.476F;
            // 
            // groupHeaderCuentaInventario
            // 
            this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCuentaH,
            this.txtLabelCuentaH,
            this.txtClaveCuentaH});
            this.groupHeaderCuentaInventario.Height = 0.148F;
            this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
            this.groupHeaderCuentaInventario.DataField = "IdCuentaInventarioClave";
            // 
            // txtNombreCuentaH
            // 
            this.txtNombreCuentaH.DataField = "IdCuentaInventarioNombre";
            this.txtNombreCuentaH.Height = 0.148F;
            this.txtNombreCuentaH.Left = 1.171F;
            this.txtNombreCuentaH.Name = "txtNombreCuentaH";
            this.txtNombreCuentaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreCuentaH.Tag = "";
            this.txtNombreCuentaH.Text = "Nombre  de la Cuenta de Inventario";
            this.txtNombreCuentaH.Top = 0F;
            this.txtNombreCuentaH.Width = 3.77F;
            // 
            // txtLabelCuentaH
            // 
            this.txtLabelCuentaH.Height = 0.148F;
            this.txtLabelCuentaH.Left = 0F;
            this.txtLabelCuentaH.Name = "txtLabelCuentaH";
            this.txtLabelCuentaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtLabelCuentaH.Tag = "";
            this.txtLabelCuentaH.Text = "Cuenta :";
            this.txtLabelCuentaH.Top = 0F;
            this.txtLabelCuentaH.Width = 0.761F;
            // 
            // txtClaveCuentaH
            // 
            this.txtClaveCuentaH.DataField = "IdCuentaInventarioClave";
            this.txtClaveCuentaH.Height = 0.148F;
            this.txtClaveCuentaH.Left = 0.827F;
            this.txtClaveCuentaH.Name = "txtClaveCuentaH";
            this.txtClaveCuentaH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveCuentaH.Tag = "";
            this.txtClaveCuentaH.Text = "999";
            this.txtClaveCuentaH.Top = 0F;
            this.txtClaveCuentaH.Width = 0.282F;
            // 
            // groupFooterCuentaInventario
            // 
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPorcentajeC,
            this.txtCantidadPedidaC,
            this.txtCantidadEntregadaC,
            this.txtCantidadRestanteC,
            this.txtImporteCostoC,
            this.txtImporteVentaC,
            this.txtImporteRestanteC,
            this.txtutilidadoPerdidaC,
            this.txtRegistrosCuenta,
            this.txtClaveCuentaF,
            this.txtCountCuenta,
            this.textBox5});
            this.groupFooterCuentaInventario.Height = 0.148F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
            // 
            // txtPorcentajeC
            // 
            this.txtPorcentajeC.CanGrow = false;
            this.txtPorcentajeC.DataField = "Porcentaje";
            this.txtPorcentajeC.Height = 0.148F;
            this.txtPorcentajeC.Left = 12.056F;
            this.txtPorcentajeC.Name = "txtPorcentajeC";
            this.txtPorcentajeC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtPorcentajeC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeC.Tag = "";
            this.txtPorcentajeC.Text = "100.00";
            this.txtPorcentajeC.Top = 0F;
            this.txtPorcentajeC.Width = 0.3808622F;
            // 
            // txtCantidadPedidaC
            // 
            this.txtCantidadPedidaC.CanGrow = false;
            this.txtCantidadPedidaC.DataField = "CantidadVenta";
            this.txtCantidadPedidaC.Height = 0.148F;
            this.txtCantidadPedidaC.Left = 4.155916F;
            this.txtCantidadPedidaC.Name = "txtCantidadPedidaC";
            this.txtCantidadPedidaC.OutputFormat = resources.GetString("txtCantidadPedidaC.OutputFormat");
            this.txtCantidadPedidaC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidadPedidaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaC.Tag = "";
            this.txtCantidadPedidaC.Text = "9999.99";
            this.txtCantidadPedidaC.Top = 0F;
            this.txtCantidadPedidaC.Width = 0.7329459F;
            // 
            // txtCantidadEntregadaC
            // 
            this.txtCantidadEntregadaC.CanGrow = false;
            this.txtCantidadEntregadaC.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaC.Height = 0.148F;
            this.txtCantidadEntregadaC.Left = 4.937001F;
            this.txtCantidadEntregadaC.Name = "txtCantidadEntregadaC";
            this.txtCantidadEntregadaC.OutputFormat = resources.GetString("txtCantidadEntregadaC.OutputFormat");
            this.txtCantidadEntregadaC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidadEntregadaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaC.Tag = "";
            this.txtCantidadEntregadaC.Text = "9999.99";
            this.txtCantidadEntregadaC.Top = 0F;
            this.txtCantidadEntregadaC.Width = 0.5940013F;
            // 
            // txtCantidadRestanteC
            // 
            this.txtCantidadRestanteC.CanGrow = false;
            this.txtCantidadRestanteC.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteC.Height = 0.148F;
            this.txtCantidadRestanteC.Left = 5.761001F;
            this.txtCantidadRestanteC.Name = "txtCantidadRestanteC";
            this.txtCantidadRestanteC.OutputFormat = resources.GetString("txtCantidadRestanteC.OutputFormat");
            this.txtCantidadRestanteC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidadRestanteC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteC.Tag = "";
            this.txtCantidadRestanteC.Text = "9999.99";
            this.txtCantidadRestanteC.Top = 0F;
            this.txtCantidadRestanteC.Width = 0.6329994F;
            // 
            // txtImporteCostoC
            // 
            this.txtImporteCostoC.CanGrow = false;
            this.txtImporteCostoC.DataField = "CostoVenta";
            this.txtImporteCostoC.Height = 0.148F;
            this.txtImporteCostoC.Left = 7.111849F;
            this.txtImporteCostoC.Name = "txtImporteCostoC";
            this.txtImporteCostoC.OutputFormat = resources.GetString("txtImporteCostoC.OutputFormat");
            this.txtImporteCostoC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteCostoC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoC.Tag = "";
            this.txtImporteCostoC.Text = "9,999,999.99";
            this.txtImporteCostoC.Top = 0F;
            this.txtImporteCostoC.Width = 0.7820419F;
            // 
            // txtImporteVentaC
            // 
            this.txtImporteVentaC.CanGrow = false;
            this.txtImporteVentaC.DataField = "ImporteVenta";
            this.txtImporteVentaC.Height = 0.148F;
            this.txtImporteVentaC.Left = 8.53086F;
            this.txtImporteVentaC.Name = "txtImporteVentaC";
            this.txtImporteVentaC.OutputFormat = resources.GetString("txtImporteVentaC.OutputFormat");
            this.txtImporteVentaC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteVentaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaC.Tag = "";
            this.txtImporteVentaC.Text = "9,999,999.99";
            this.txtImporteVentaC.Top = 0F;
            this.txtImporteVentaC.Width = 0.8030006F;
            // 
            // txtImporteRestanteC
            // 
            this.txtImporteRestanteC.CanGrow = false;
            this.txtImporteRestanteC.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteC.Height = 0.148F;
            this.txtImporteRestanteC.Left = 10.27592F;
            this.txtImporteRestanteC.Name = "txtImporteRestanteC";
            this.txtImporteRestanteC.OutputFormat = resources.GetString("txtImporteRestanteC.OutputFormat");
            this.txtImporteRestanteC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteRestanteC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteC.Tag = "";
            this.txtImporteRestanteC.Text = "9,999,999.99";
            this.txtImporteRestanteC.Top = 0F;
            this.txtImporteRestanteC.Width = 0.8440426F;
            // 
            // txtutilidadoPerdidaC
            // 
            this.txtutilidadoPerdidaC.CanGrow = false;
            this.txtutilidadoPerdidaC.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaC.Height = 0.148F;
            this.txtutilidadoPerdidaC.Left = 11.37096F;
            this.txtutilidadoPerdidaC.Name = "txtutilidadoPerdidaC";
            this.txtutilidadoPerdidaC.OutputFormat = resources.GetString("txtutilidadoPerdidaC.OutputFormat");
            this.txtutilidadoPerdidaC.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtutilidadoPerdidaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaC.Tag = "";
            this.txtutilidadoPerdidaC.Text = "9,999,999.99";
            this.txtutilidadoPerdidaC.Top = 0F;
            this.txtutilidadoPerdidaC.Width = 0.6770345F;
            // 
            // txtRegistrosCuenta
            // 
            this.txtRegistrosCuenta.CanGrow = false;
            this.txtRegistrosCuenta.Height = 0.148F;
            this.txtRegistrosCuenta.Left = 1.171F;
            this.txtRegistrosCuenta.Name = "txtRegistrosCuenta";
            this.txtRegistrosCuenta.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosCuenta.Tag = "";
            this.txtRegistrosCuenta.Text = "Registros :";
            this.txtRegistrosCuenta.Top = 0F;
            this.txtRegistrosCuenta.Width = 1.924F;
            // 
            // txtClaveCuentaF
            // 
            this.txtClaveCuentaF.CanGrow = false;
            this.txtClaveCuentaF.DataField = "CuentaInventarioClave";
            this.txtClaveCuentaF.Height = 0.148F;
            this.txtClaveCuentaF.Left = 0.8270002F;
            this.txtClaveCuentaF.Name = "txtClaveCuentaF";
            this.txtClaveCuentaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveCuentaF.Tag = "";
            this.txtClaveCuentaF.Text = "999";
            this.txtClaveCuentaF.Top = 1.862645E-09F;
            this.txtClaveCuentaF.Width = 0.282F;
            // 
            // txtCountCuenta
            // 
            this.txtCountCuenta.CanGrow = false;
            this.txtCountCuenta.DataField = "UnidadNombre";
            this.txtCountCuenta.Height = 0.148F;
            this.txtCountCuenta.Left = 3.47F;
            this.txtCountCuenta.Name = "txtCountCuenta";
            this.txtCountCuenta.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCuenta.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCountCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCuenta.Tag = "";
            this.txtCountCuenta.Text = "Count";
            this.txtCountCuenta.Top = 1.862645E-09F;
            this.txtCountCuenta.Width = 0.4410002F;
            // 
            // textBox5
            // 
            this.textBox5.CanGrow = false;
            this.textBox5.DataField = "CostoVentaRestante";
            this.textBox5.Height = 0.148F;
            this.textBox5.Left = 9.418918F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox5.SummaryGroup = "groupHeaderCuentaInventario";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Tag = "";
            this.textBox5.Text = "999,999.99";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.7500401F;
            // 
            // groupHeaderLinea
            // 
            this.groupHeaderLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreLineaH,
            this.txtLabelLinea,
            this.txtClaveLineaH});
            this.groupHeaderLinea.Height = 0.148F;
            this.groupHeaderLinea.Name = "groupHeaderLinea";
            this.groupHeaderLinea.DataField = "LineaClave";
            // 
            // txtNombreLineaH
            // 
            this.txtNombreLineaH.DataField = "LineaNombre";
            this.txtNombreLineaH.Height = 0.148F;
            this.txtNombreLineaH.Left = 1.171F;
            this.txtNombreLineaH.Name = "txtNombreLineaH";
            this.txtNombreLineaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreLineaH.Tag = "";
            this.txtNombreLineaH.Text = "Nombre  de la Linea";
            this.txtNombreLineaH.Top = 0F;
            this.txtNombreLineaH.Width = 3.77F;
            // 
            // txtLabelLinea
            // 
            this.txtLabelLinea.Height = 0.148F;
            this.txtLabelLinea.Left = 0F;
            this.txtLabelLinea.Name = "txtLabelLinea";
            this.txtLabelLinea.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtLabelLinea.Tag = "";
            this.txtLabelLinea.Text = "Linea :";
            this.txtLabelLinea.Top = 0F;
            this.txtLabelLinea.Width = 0.761F;
            // 
            // txtClaveLineaH
            // 
            this.txtClaveLineaH.DataField = "LineaClave";
            this.txtClaveLineaH.Height = 0.148F;
            this.txtClaveLineaH.Left = 0.827F;
            this.txtClaveLineaH.Name = "txtClaveLineaH";
            this.txtClaveLineaH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveLineaH.Tag = "";
            this.txtClaveLineaH.Text = "999";
            this.txtClaveLineaH.Top = 0F;
            this.txtClaveLineaH.Width = 0.282F;
            // 
            // groupFooterLinea
            // 
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPorcentajeL,
            this.txtCantidadPedidaL,
            this.txtCantidadEntregadaL,
            this.txtCantidadRestanteL,
            this.txtImporteCostoL,
            this.txtImporteVentaL,
            this.txtImporteRestanteL,
            this.txtutilidadoPerdidaL,
            this.txtRegistrosLinea,
            this.txtClaveLineaF,
            this.txtCountLinea,
            this.textBox4});
            this.groupFooterLinea.Height = 0.148F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
            // 
            // txtPorcentajeL
            // 
            this.txtPorcentajeL.CanGrow = false;
            this.txtPorcentajeL.DataField = "Porcentaje";
            this.txtPorcentajeL.Height = 0.148F;
            this.txtPorcentajeL.Left = 12.056F;
            this.txtPorcentajeL.Name = "txtPorcentajeL";
            this.txtPorcentajeL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeL.SummaryGroup = "groupHeaderLinea";
            this.txtPorcentajeL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeL.Tag = "";
            this.txtPorcentajeL.Text = "100.00";
            this.txtPorcentajeL.Top = 0F;
            this.txtPorcentajeL.Width = 0.3808622F;
            // 
            // txtCantidadPedidaL
            // 
            this.txtCantidadPedidaL.CanGrow = false;
            this.txtCantidadPedidaL.DataField = "CantidadVenta";
            this.txtCantidadPedidaL.Height = 0.148F;
            this.txtCantidadPedidaL.Left = 4.155916F;
            this.txtCantidadPedidaL.Name = "txtCantidadPedidaL";
            this.txtCantidadPedidaL.OutputFormat = resources.GetString("txtCantidadPedidaL.OutputFormat");
            this.txtCantidadPedidaL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaL.SummaryGroup = "groupHeaderLinea";
            this.txtCantidadPedidaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaL.Tag = "";
            this.txtCantidadPedidaL.Text = "9999.99";
            this.txtCantidadPedidaL.Top = 0F;
            this.txtCantidadPedidaL.Width = 0.7329459F;
            // 
            // txtCantidadEntregadaL
            // 
            this.txtCantidadEntregadaL.CanGrow = false;
            this.txtCantidadEntregadaL.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaL.Height = 0.148F;
            this.txtCantidadEntregadaL.Left = 4.937001F;
            this.txtCantidadEntregadaL.Name = "txtCantidadEntregadaL";
            this.txtCantidadEntregadaL.OutputFormat = resources.GetString("txtCantidadEntregadaL.OutputFormat");
            this.txtCantidadEntregadaL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaL.SummaryGroup = "groupHeaderLinea";
            this.txtCantidadEntregadaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaL.Tag = "";
            this.txtCantidadEntregadaL.Text = "9999.99";
            this.txtCantidadEntregadaL.Top = 0F;
            this.txtCantidadEntregadaL.Width = 0.5940013F;
            // 
            // txtCantidadRestanteL
            // 
            this.txtCantidadRestanteL.CanGrow = false;
            this.txtCantidadRestanteL.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteL.Height = 0.148F;
            this.txtCantidadRestanteL.Left = 5.761001F;
            this.txtCantidadRestanteL.Name = "txtCantidadRestanteL";
            this.txtCantidadRestanteL.OutputFormat = resources.GetString("txtCantidadRestanteL.OutputFormat");
            this.txtCantidadRestanteL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteL.SummaryGroup = "groupHeaderLinea";
            this.txtCantidadRestanteL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteL.Tag = "";
            this.txtCantidadRestanteL.Text = "9999.99";
            this.txtCantidadRestanteL.Top = 0F;
            this.txtCantidadRestanteL.Width = 0.6329994F;
            // 
            // txtImporteCostoL
            // 
            this.txtImporteCostoL.CanGrow = false;
            this.txtImporteCostoL.DataField = "CostoVenta";
            this.txtImporteCostoL.Height = 0.148F;
            this.txtImporteCostoL.Left = 7.111849F;
            this.txtImporteCostoL.Name = "txtImporteCostoL";
            this.txtImporteCostoL.OutputFormat = resources.GetString("txtImporteCostoL.OutputFormat");
            this.txtImporteCostoL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoL.SummaryGroup = "groupHeaderLinea";
            this.txtImporteCostoL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoL.Tag = "";
            this.txtImporteCostoL.Text = "9,999,999.99";
            this.txtImporteCostoL.Top = 0F;
            this.txtImporteCostoL.Width = 0.7820419F;
            // 
            // txtImporteVentaL
            // 
            this.txtImporteVentaL.CanGrow = false;
            this.txtImporteVentaL.DataField = "ImporteVenta";
            this.txtImporteVentaL.Height = 0.148F;
            this.txtImporteVentaL.Left = 8.53086F;
            this.txtImporteVentaL.Name = "txtImporteVentaL";
            this.txtImporteVentaL.OutputFormat = resources.GetString("txtImporteVentaL.OutputFormat");
            this.txtImporteVentaL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaL.SummaryGroup = "groupHeaderLinea";
            this.txtImporteVentaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaL.Tag = "";
            this.txtImporteVentaL.Text = "9,999,999.99";
            this.txtImporteVentaL.Top = 0F;
            this.txtImporteVentaL.Width = 0.8030006F;
            // 
            // txtImporteRestanteL
            // 
            this.txtImporteRestanteL.CanGrow = false;
            this.txtImporteRestanteL.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteL.Height = 0.148F;
            this.txtImporteRestanteL.Left = 10.27592F;
            this.txtImporteRestanteL.Name = "txtImporteRestanteL";
            this.txtImporteRestanteL.OutputFormat = resources.GetString("txtImporteRestanteL.OutputFormat");
            this.txtImporteRestanteL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteL.SummaryGroup = "groupHeaderLinea";
            this.txtImporteRestanteL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteL.Tag = "";
            this.txtImporteRestanteL.Text = "9,999,999.99";
            this.txtImporteRestanteL.Top = 0F;
            this.txtImporteRestanteL.Width = 0.8440426F;
            // 
            // txtutilidadoPerdidaL
            // 
            this.txtutilidadoPerdidaL.CanGrow = false;
            this.txtutilidadoPerdidaL.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaL.Height = 0.148F;
            this.txtutilidadoPerdidaL.Left = 11.37096F;
            this.txtutilidadoPerdidaL.Name = "txtutilidadoPerdidaL";
            this.txtutilidadoPerdidaL.OutputFormat = resources.GetString("txtutilidadoPerdidaL.OutputFormat");
            this.txtutilidadoPerdidaL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaL.SummaryGroup = "groupHeaderLinea";
            this.txtutilidadoPerdidaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaL.Tag = "";
            this.txtutilidadoPerdidaL.Text = "9,999,999.99";
            this.txtutilidadoPerdidaL.Top = 0F;
            this.txtutilidadoPerdidaL.Width = 0.6770345F;
            // 
            // txtRegistrosLinea
            // 
            this.txtRegistrosLinea.CanGrow = false;
            this.txtRegistrosLinea.Height = 0.148F;
            this.txtRegistrosLinea.Left = 1.171F;
            this.txtRegistrosLinea.Name = "txtRegistrosLinea";
            this.txtRegistrosLinea.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosLinea.Tag = "";
            this.txtRegistrosLinea.Text = "Registros :";
            this.txtRegistrosLinea.Top = 0F;
            this.txtRegistrosLinea.Width = 1.924F;
            // 
            // txtClaveLineaF
            // 
            this.txtClaveLineaF.CanGrow = false;
            this.txtClaveLineaF.DataField = "LineaClave";
            this.txtClaveLineaF.Height = 0.148F;
            this.txtClaveLineaF.Left = 0.8270002F;
            this.txtClaveLineaF.Name = "txtClaveLineaF";
            this.txtClaveLineaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveLineaF.Tag = "";
            this.txtClaveLineaF.Text = "999";
            this.txtClaveLineaF.Top = 1.862645E-09F;
            this.txtClaveLineaF.Width = 0.282F;
            // 
            // txtCountLinea
            // 
            this.txtCountLinea.CanGrow = false;
            this.txtCountLinea.DataField = "UnidadNombre";
            this.txtCountLinea.Height = 0.148F;
            this.txtCountLinea.Left = 3.47F;
            this.txtCountLinea.Name = "txtCountLinea";
            this.txtCountLinea.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountLinea.SummaryGroup = "groupHeaderLinea";
            this.txtCountLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountLinea.Tag = "";
            this.txtCountLinea.Text = "Count";
            this.txtCountLinea.Top = 1.862645E-09F;
            this.txtCountLinea.Width = 0.4410002F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "CostoVentaRestante";
            this.textBox4.Height = 0.148F;
            this.textBox4.Left = 9.418918F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox4.SummaryGroup = "groupHeaderLinea";
            this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox4.Tag = "";
            this.textBox4.Text = "999,999.99";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.7500401F;
            // 
            // groupHeaderSubLinea
            // 
            this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreSubLineaH,
            this.textBox41,
            this.txtClaveSubLineaH});
            this.groupHeaderSubLinea.Height = 0.148F;
            this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
            this.groupHeaderSubLinea.DataField = "LineaImpresion";
            // 
            // txtNombreSubLineaH
            // 
            this.txtNombreSubLineaH.DataField = "LineaImpresionNombre";
            this.txtNombreSubLineaH.Height = 0.148F;
            this.txtNombreSubLineaH.Left = 1.171F;
            this.txtNombreSubLineaH.Name = "txtNombreSubLineaH";
            this.txtNombreSubLineaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreSubLineaH.Tag = "";
            this.txtNombreSubLineaH.Text = "Nombre  de la SubLinea";
            this.txtNombreSubLineaH.Top = 0F;
            this.txtNombreSubLineaH.Width = 3.77F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.148F;
            this.textBox41.Left = 1.192093E-07F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.textBox41.Tag = "";
            this.textBox41.Text = "SubLinea :";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 0.761F;
            // 
            // txtClaveSubLineaH
            // 
            this.txtClaveSubLineaH.DataField = "NivelClave";
            this.txtClaveSubLineaH.Height = 0.148F;
            this.txtClaveSubLineaH.Left = 0.8270001F;
            this.txtClaveSubLineaH.Name = "txtClaveSubLineaH";
            this.txtClaveSubLineaH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveSubLineaH.Tag = "";
            this.txtClaveSubLineaH.Text = "999";
            this.txtClaveSubLineaH.Top = 0F;
            this.txtClaveSubLineaH.Width = 0.282F;
            // 
            // groupFooterSubLinea
            // 
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtImporteRestanteSL,
            this.txtPorcentajeSL,
            this.txtCantidadPedidaSL,
            this.txtCantidadEntregadaSL,
            this.txtCantidadRestanteSL,
            this.txtImporteCostoSL,
            this.txtImporteVentaSL,
            this.txtutilidadoPerdidaSL,
            this.txtRegistrosSubLinea,
            this.txtClaveSubLineaF,
            this.txtCountSubLinea,
            this.textBox3});
            this.groupFooterSubLinea.Height = 0.148F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            // 
            // txtImporteRestanteSL
            // 
            this.txtImporteRestanteSL.CanGrow = false;
            this.txtImporteRestanteSL.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteSL.Height = 0.148F;
            this.txtImporteRestanteSL.Left = 10.268F;
            this.txtImporteRestanteSL.Name = "txtImporteRestanteSL";
            this.txtImporteRestanteSL.OutputFormat = resources.GetString("txtImporteRestanteSL.OutputFormat");
            this.txtImporteRestanteSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteRestanteSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteSL.Tag = "";
            this.txtImporteRestanteSL.Text = "9,999,999.99";
            this.txtImporteRestanteSL.Top = 0F;
            this.txtImporteRestanteSL.Width = 0.8440426F;
            // 
            // txtPorcentajeSL
            // 
            this.txtPorcentajeSL.CanGrow = false;
            this.txtPorcentajeSL.DataField = "Porcentaje";
            this.txtPorcentajeSL.Height = 0.148F;
            this.txtPorcentajeSL.Left = 12.04808F;
            this.txtPorcentajeSL.Name = "txtPorcentajeSL";
            this.txtPorcentajeSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtPorcentajeSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeSL.Tag = "";
            this.txtPorcentajeSL.Text = "100.00";
            this.txtPorcentajeSL.Top = 0F;
            this.txtPorcentajeSL.Width = 0.3808622F;
            // 
            // txtCantidadPedidaSL
            // 
            this.txtCantidadPedidaSL.CanGrow = false;
            this.txtCantidadPedidaSL.DataField = "CantidadVenta";
            this.txtCantidadPedidaSL.Height = 0.148F;
            this.txtCantidadPedidaSL.Left = 4.148F;
            this.txtCantidadPedidaSL.Name = "txtCantidadPedidaSL";
            this.txtCantidadPedidaSL.OutputFormat = resources.GetString("txtCantidadPedidaSL.OutputFormat");
            this.txtCantidadPedidaSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidadPedidaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaSL.Tag = "";
            this.txtCantidadPedidaSL.Text = "9999.99";
            this.txtCantidadPedidaSL.Top = 0F;
            this.txtCantidadPedidaSL.Width = 0.7329459F;
            // 
            // txtCantidadEntregadaSL
            // 
            this.txtCantidadEntregadaSL.CanGrow = false;
            this.txtCantidadEntregadaSL.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaSL.Height = 0.148F;
            this.txtCantidadEntregadaSL.Left = 4.937001F;
            this.txtCantidadEntregadaSL.Name = "txtCantidadEntregadaSL";
            this.txtCantidadEntregadaSL.OutputFormat = resources.GetString("txtCantidadEntregadaSL.OutputFormat");
            this.txtCantidadEntregadaSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidadEntregadaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaSL.Tag = "";
            this.txtCantidadEntregadaSL.Text = "9999.99";
            this.txtCantidadEntregadaSL.Top = 0F;
            this.txtCantidadEntregadaSL.Width = 0.5940013F;
            // 
            // txtCantidadRestanteSL
            // 
            this.txtCantidadRestanteSL.CanGrow = false;
            this.txtCantidadRestanteSL.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteSL.Height = 0.148F;
            this.txtCantidadRestanteSL.Left = 5.761001F;
            this.txtCantidadRestanteSL.Name = "txtCantidadRestanteSL";
            this.txtCantidadRestanteSL.OutputFormat = resources.GetString("txtCantidadRestanteSL.OutputFormat");
            this.txtCantidadRestanteSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidadRestanteSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteSL.Tag = "";
            this.txtCantidadRestanteSL.Text = "9999.99";
            this.txtCantidadRestanteSL.Top = 0F;
            this.txtCantidadRestanteSL.Width = 0.6329994F;
            // 
            // txtImporteCostoSL
            // 
            this.txtImporteCostoSL.CanGrow = false;
            this.txtImporteCostoSL.DataField = "CostoVenta";
            this.txtImporteCostoSL.Height = 0.148F;
            this.txtImporteCostoSL.Left = 7.103931F;
            this.txtImporteCostoSL.Name = "txtImporteCostoSL";
            this.txtImporteCostoSL.OutputFormat = resources.GetString("txtImporteCostoSL.OutputFormat");
            this.txtImporteCostoSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteCostoSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoSL.Tag = "";
            this.txtImporteCostoSL.Text = "9,999,999.99";
            this.txtImporteCostoSL.Top = 0F;
            this.txtImporteCostoSL.Width = 0.7820419F;
            // 
            // txtImporteVentaSL
            // 
            this.txtImporteVentaSL.CanGrow = false;
            this.txtImporteVentaSL.DataField = "ImporteVenta";
            this.txtImporteVentaSL.Height = 0.148F;
            this.txtImporteVentaSL.Left = 8.522943F;
            this.txtImporteVentaSL.Name = "txtImporteVentaSL";
            this.txtImporteVentaSL.OutputFormat = resources.GetString("txtImporteVentaSL.OutputFormat");
            this.txtImporteVentaSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteVentaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaSL.Tag = "";
            this.txtImporteVentaSL.Text = "9,999,999.99";
            this.txtImporteVentaSL.Top = 0F;
            this.txtImporteVentaSL.Width = 0.8030006F;
            // 
            // txtutilidadoPerdidaSL
            // 
            this.txtutilidadoPerdidaSL.CanGrow = false;
            this.txtutilidadoPerdidaSL.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaSL.Height = 0.148F;
            this.txtutilidadoPerdidaSL.Left = 11.36305F;
            this.txtutilidadoPerdidaSL.Name = "txtutilidadoPerdidaSL";
            this.txtutilidadoPerdidaSL.OutputFormat = resources.GetString("txtutilidadoPerdidaSL.OutputFormat");
            this.txtutilidadoPerdidaSL.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtutilidadoPerdidaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaSL.Tag = "";
            this.txtutilidadoPerdidaSL.Text = "9,999,999.99";
            this.txtutilidadoPerdidaSL.Top = 0F;
            this.txtutilidadoPerdidaSL.Width = 0.6770345F;
            // 
            // txtRegistrosSubLinea
            // 
            this.txtRegistrosSubLinea.CanGrow = false;
            this.txtRegistrosSubLinea.Height = 0.148F;
            this.txtRegistrosSubLinea.Left = 1.171F;
            this.txtRegistrosSubLinea.Name = "txtRegistrosSubLinea";
            this.txtRegistrosSubLinea.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosSubLinea.Tag = "";
            this.txtRegistrosSubLinea.Text = "Registros :";
            this.txtRegistrosSubLinea.Top = 0F;
            this.txtRegistrosSubLinea.Width = 1.924F;
            // 
            // txtClaveSubLineaF
            // 
            this.txtClaveSubLineaF.CanGrow = false;
            this.txtClaveSubLineaF.DataField = "NivelClave";
            this.txtClaveSubLineaF.Height = 0.148F;
            this.txtClaveSubLineaF.Left = 0.8270001F;
            this.txtClaveSubLineaF.Name = "txtClaveSubLineaF";
            this.txtClaveSubLineaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveSubLineaF.Tag = "";
            this.txtClaveSubLineaF.Text = "999";
            this.txtClaveSubLineaF.Top = 1.862645E-09F;
            this.txtClaveSubLineaF.Width = 0.282F;
            // 
            // txtCountSubLinea
            // 
            this.txtCountSubLinea.CanGrow = false;
            this.txtCountSubLinea.DataField = "UnidadNombre";
            this.txtCountSubLinea.Height = 0.148F;
            this.txtCountSubLinea.Left = 3.47F;
            this.txtCountSubLinea.Name = "txtCountSubLinea";
            this.txtCountSubLinea.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountSubLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSubLinea.SummaryGroup = "groupHeaderSubLinea";
            this.txtCountSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSubLinea.Tag = "";
            this.txtCountSubLinea.Text = "Count";
            this.txtCountSubLinea.Top = 1.862645E-09F;
            this.txtCountSubLinea.Width = 0.4410002F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "CostoVentaRestante";
            this.textBox3.Height = 0.148F;
            this.textBox3.Left = 9.411F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox3.SummaryGroup = "groupHeaderSubLinea";
            this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox3.Tag = "";
            this.textBox3.Text = "999,999.99";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7500401F;
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCategoriaH,
            this.txtLabelCategoriaH,
            this.txtClaveCategoriaH});
            this.groupHeaderCategoria.Height = 0.148F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            this.groupHeaderCategoria.DataField = "CategoriaClave";
            // 
            // txtNombreCategoriaH
            // 
            this.txtNombreCategoriaH.DataField = "CategoriaNombre";
            this.txtNombreCategoriaH.Height = 0.148F;
            this.txtNombreCategoriaH.Left = 1.167F;
            this.txtNombreCategoriaH.Name = "txtNombreCategoriaH";
            this.txtNombreCategoriaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreCategoriaH.Tag = "";
            this.txtNombreCategoriaH.Text = "Nombre  de la Categoria";
            this.txtNombreCategoriaH.Top = 0F;
            this.txtNombreCategoriaH.Width = 3.77F;
            // 
            // txtLabelCategoriaH
            // 
            this.txtLabelCategoriaH.Height = 0.148F;
            this.txtLabelCategoriaH.Left = 1.192093E-07F;
            this.txtLabelCategoriaH.Name = "txtLabelCategoriaH";
            this.txtLabelCategoriaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtLabelCategoriaH.Tag = "";
            this.txtLabelCategoriaH.Text = "Categoria :";
            this.txtLabelCategoriaH.Top = 0F;
            this.txtLabelCategoriaH.Width = 0.761F;
            // 
            // txtClaveCategoriaH
            // 
            this.txtClaveCategoriaH.DataField = "CategoriaClave";
            this.txtClaveCategoriaH.Height = 0.148F;
            this.txtClaveCategoriaH.Left = 0.8270001F;
            this.txtClaveCategoriaH.Name = "txtClaveCategoriaH";
            this.txtClaveCategoriaH.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtClaveCategoriaH.Tag = "";
            this.txtClaveCategoriaH.Text = "999";
            this.txtClaveCategoriaH.Top = 0F;
            this.txtClaveCategoriaH.Width = 0.282F;
            // 
            // groupFooterCategoria
            // 
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveCategoriaF,
            this.txtImporteRestanteCA,
            this.txtPorcentajeCA,
            this.txtCantidadPedidaCA,
            this.txtCantidadEntregadaCA,
            this.txtCantidadRestanteCA,
            this.txtImporteCostoCA,
            this.txtImporteVentaCA,
            this.txtutilidadoPerdidaCA,
            this.txtRegistrosCategoria,
            this.txtCountCategoria,
            this.line6,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.line1,
            this.line2,
            this.line3,
            this.textBox2,
            this.line5});
            this.groupFooterCategoria.Height = 0.168F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.BeforePrint += new System.EventHandler(this.groupFooterCategoria_BeforePrint);
            // 
            // txtClaveCategoriaF
            // 
            this.txtClaveCategoriaF.CanGrow = false;
            this.txtClaveCategoriaF.DataField = "CategoriaClave";
            this.txtClaveCategoriaF.Height = 0.148F;
            this.txtClaveCategoriaF.Left = 0.827F;
            this.txtClaveCategoriaF.Name = "txtClaveCategoriaF";
            this.txtClaveCategoriaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtClaveCategoriaF.Tag = "";
            this.txtClaveCategoriaF.Text = "999";
            this.txtClaveCategoriaF.Top = 0.02F;
            this.txtClaveCategoriaF.Width = 0.282F;
            // 
            // txtImporteRestanteCA
            // 
            this.txtImporteRestanteCA.CanGrow = false;
            this.txtImporteRestanteCA.DataField = "ImporteVentaRestante";
            this.txtImporteRestanteCA.Height = 0.148F;
            this.txtImporteRestanteCA.Left = 10.268F;
            this.txtImporteRestanteCA.Name = "txtImporteRestanteCA";
            this.txtImporteRestanteCA.OutputFormat = resources.GetString("txtImporteRestanteCA.OutputFormat");
            this.txtImporteRestanteCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteRestanteCA.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteRestanteCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteRestanteCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteRestanteCA.Tag = "";
            this.txtImporteRestanteCA.Text = "9,999,999.99";
            this.txtImporteRestanteCA.Top = 0.02F;
            this.txtImporteRestanteCA.Width = 0.8440426F;
            // 
            // txtPorcentajeCA
            // 
            this.txtPorcentajeCA.CanGrow = false;
            this.txtPorcentajeCA.DataField = "Porcentaje";
            this.txtPorcentajeCA.Height = 0.148F;
            this.txtPorcentajeCA.Left = 12.04808F;
            this.txtPorcentajeCA.Name = "txtPorcentajeCA";
            this.txtPorcentajeCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtPorcentajeCA.SummaryGroup = "groupHeaderCategoria";
            this.txtPorcentajeCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeCA.Tag = "";
            this.txtPorcentajeCA.Text = "100.00";
            this.txtPorcentajeCA.Top = 0.02F;
            this.txtPorcentajeCA.Width = 0.3808622F;
            // 
            // txtCantidadPedidaCA
            // 
            this.txtCantidadPedidaCA.CanGrow = false;
            this.txtCantidadPedidaCA.DataField = "CantidadVenta";
            this.txtCantidadPedidaCA.Height = 0.148F;
            this.txtCantidadPedidaCA.Left = 4.148F;
            this.txtCantidadPedidaCA.Name = "txtCantidadPedidaCA";
            this.txtCantidadPedidaCA.OutputFormat = resources.GetString("txtCantidadPedidaCA.OutputFormat");
            this.txtCantidadPedidaCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadPedidaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadPedidaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaCA.Tag = "";
            this.txtCantidadPedidaCA.Text = "9999.99";
            this.txtCantidadPedidaCA.Top = 0.02F;
            this.txtCantidadPedidaCA.Width = 0.7329459F;
            // 
            // txtCantidadEntregadaCA
            // 
            this.txtCantidadEntregadaCA.CanGrow = false;
            this.txtCantidadEntregadaCA.DataField = "CantidadVentaEntregada";
            this.txtCantidadEntregadaCA.Height = 0.148F;
            this.txtCantidadEntregadaCA.Left = 4.937001F;
            this.txtCantidadEntregadaCA.Name = "txtCantidadEntregadaCA";
            this.txtCantidadEntregadaCA.OutputFormat = resources.GetString("txtCantidadEntregadaCA.OutputFormat");
            this.txtCantidadEntregadaCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadEntregadaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadEntregadaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadEntregadaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadEntregadaCA.Tag = "";
            this.txtCantidadEntregadaCA.Text = "9999.99";
            this.txtCantidadEntregadaCA.Top = 0.02F;
            this.txtCantidadEntregadaCA.Width = 0.5940013F;
            // 
            // txtCantidadRestanteCA
            // 
            this.txtCantidadRestanteCA.CanGrow = false;
            this.txtCantidadRestanteCA.DataField = "CantidadVentaRestante";
            this.txtCantidadRestanteCA.Height = 0.148F;
            this.txtCantidadRestanteCA.Left = 5.761001F;
            this.txtCantidadRestanteCA.Name = "txtCantidadRestanteCA";
            this.txtCantidadRestanteCA.OutputFormat = resources.GetString("txtCantidadRestanteCA.OutputFormat");
            this.txtCantidadRestanteCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtCantidadRestanteCA.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadRestanteCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadRestanteCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadRestanteCA.Tag = "";
            this.txtCantidadRestanteCA.Text = "9999.99";
            this.txtCantidadRestanteCA.Top = 0.02F;
            this.txtCantidadRestanteCA.Width = 0.6329995F;
            // 
            // txtImporteCostoCA
            // 
            this.txtImporteCostoCA.CanGrow = false;
            this.txtImporteCostoCA.DataField = "CostoVenta";
            this.txtImporteCostoCA.Height = 0.148F;
            this.txtImporteCostoCA.Left = 7.103931F;
            this.txtImporteCostoCA.Name = "txtImporteCostoCA";
            this.txtImporteCostoCA.OutputFormat = resources.GetString("txtImporteCostoCA.OutputFormat");
            this.txtImporteCostoCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteCostoCA.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteCostoCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoCA.Tag = "";
            this.txtImporteCostoCA.Text = "9,999,999.99";
            this.txtImporteCostoCA.Top = 0.02F;
            this.txtImporteCostoCA.Width = 0.7820419F;
            // 
            // txtImporteVentaCA
            // 
            this.txtImporteVentaCA.CanGrow = false;
            this.txtImporteVentaCA.DataField = "ImporteVenta";
            this.txtImporteVentaCA.Height = 0.148F;
            this.txtImporteVentaCA.Left = 8.522945F;
            this.txtImporteVentaCA.Name = "txtImporteVentaCA";
            this.txtImporteVentaCA.OutputFormat = resources.GetString("txtImporteVentaCA.OutputFormat");
            this.txtImporteVentaCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtImporteVentaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteVentaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaCA.Tag = "";
            this.txtImporteVentaCA.Text = "9,999,999.99";
            this.txtImporteVentaCA.Top = 0.02F;
            this.txtImporteVentaCA.Width = 0.8030006F;
            // 
            // txtutilidadoPerdidaCA
            // 
            this.txtutilidadoPerdidaCA.CanGrow = false;
            this.txtutilidadoPerdidaCA.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaCA.Height = 0.148F;
            this.txtutilidadoPerdidaCA.Left = 11.36305F;
            this.txtutilidadoPerdidaCA.Name = "txtutilidadoPerdidaCA";
            this.txtutilidadoPerdidaCA.OutputFormat = resources.GetString("txtutilidadoPerdidaCA.OutputFormat");
            this.txtutilidadoPerdidaCA.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtutilidadoPerdidaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtutilidadoPerdidaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaCA.Tag = "";
            this.txtutilidadoPerdidaCA.Text = "9,999,999.99";
            this.txtutilidadoPerdidaCA.Top = 0.02F;
            this.txtutilidadoPerdidaCA.Width = 0.6770345F;
            // 
            // txtRegistrosCategoria
            // 
            this.txtRegistrosCategoria.CanGrow = false;
            this.txtRegistrosCategoria.Height = 0.148F;
            this.txtRegistrosCategoria.Left = 1.171F;
            this.txtRegistrosCategoria.Name = "txtRegistrosCategoria";
            this.txtRegistrosCategoria.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.txtRegistrosCategoria.Tag = "";
            this.txtRegistrosCategoria.Text = "Registros :";
            this.txtRegistrosCategoria.Top = 0.02F;
            this.txtRegistrosCategoria.Width = 1.924F;
            // 
            // txtCountCategoria
            // 
            this.txtCountCategoria.CanGrow = false;
            this.txtCountCategoria.DataField = "UnidadNombre";
            this.txtCountCategoria.Height = 0.148F;
            this.txtCountCategoria.Left = 3.47F;
            this.txtCountCategoria.Name = "txtCountCategoria";
            this.txtCountCategoria.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.txtCountCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtCountCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCategoria.Tag = "";
            this.txtCountCategoria.Text = "Count";
            this.txtCountCategoria.Top = 0.02F;
            this.txtCountCategoria.Width = 0.4410002F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 7.147986F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0F;
            this.line6.Width = 0.6440001F;
            this.line6.X1 = 7.147986F;
            this.line6.X2 = 7.791986F;
            this.line6.Y1 = 0F;
            this.line6.Y2 = 0F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 8.547F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 0.6769972F;
            this.line8.X1 = 8.547F;
            this.line8.X2 = 9.223997F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 11.377F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0F;
            this.line9.Width = 0.6570005F;
            this.line9.X1 = 11.377F;
            this.line9.X2 = 12.034F;
            this.line9.Y1 = 0F;
            this.line9.Y2 = 0F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 10.27205F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0F;
            this.line10.Width = 0.677F;
            this.line10.X1 = 10.27205F;
            this.line10.X2 = 10.94905F;
            this.line10.Y1 = 0F;
            this.line10.Y2 = 0F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 12.075F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0F;
            this.line11.Width = 0.3330002F;
            this.line11.X1 = 12.075F;
            this.line11.X2 = 12.408F;
            this.line11.Y1 = 0F;
            this.line11.Y2 = 0F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.156F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.7249999F;
            this.line1.X1 = 4.156F;
            this.line1.X2 = 4.881F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 5.039001F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 0.5F;
            this.line2.X1 = 5.039001F;
            this.line2.X2 = 5.539001F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.815F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.6869998F;
            this.line3.X1 = 5.815F;
            this.line3.X2 = 6.502F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "CostoVentaRestante";
            this.textBox2.Height = 0.148F;
            this.textBox2.Left = 9.411F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox2.SummaryGroup = "groupHeaderCategoria";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox2.Tag = "";
            this.textBox2.Text = "999,999.99";
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 0.7500401F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 9.519053F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 0.6769962F;
            this.line5.X1 = 9.519053F;
            this.line5.X2 = 10.19605F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 0F;
            // 
            // groupHeaderCliente
            // 
            this.groupHeaderCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox11});
            this.groupHeaderCliente.Height = 0.25F;
            this.groupHeaderCliente.Name = "groupHeaderCliente";
            this.groupHeaderCliente.DataField = "ClienteClave";
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.148F;
            this.textBox9.Left = 1.421085E-14F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.textBox9.Tag = "";
            this.textBox9.Text = "Cliente :";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.515F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "ClienteNombre";
            this.textBox10.Height = 0.148F;
            this.textBox10.Left = 1.171F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.textBox10.Tag = "";
            this.textBox10.Text = "Nombre  del Cliente";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 3.77F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ClienteClave";
            this.textBox11.Height = 0.148F;
            this.textBox11.Left = 0.515F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.textBox11.Tag = "";
            this.textBox11.Text = "999";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.5939999F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox31,
            this.textBox33,
            this.textBox35,
            this.textBox36,
            this.textBox37,
            this.textBox38,
            this.textBox39,
            this.textBox40});
            this.groupFooterCliente.Height = 0.25F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = "ClienteClave";
            this.textBox12.Height = 0.148F;
            this.textBox12.Left = 0.285F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox12.Tag = "";
            this.textBox12.Text = "999";
            this.textBox12.Top = 1.862645E-09F;
            this.textBox12.Width = 0.8239998F;
            // 
            // textBox13
            // 
            this.textBox13.CanGrow = false;
            this.textBox13.DataField = "Porcentaje";
            this.textBox13.Height = 0.148F;
            this.textBox13.Left = 12.056F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox13.SummaryGroup = "groupHeaderCliente";
            this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox13.Tag = "";
            this.textBox13.Text = "100.00";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.3808622F;
            // 
            // textBox14
            // 
            this.textBox14.CanGrow = false;
            this.textBox14.DataField = "CantidadVenta";
            this.textBox14.Height = 0.148F;
            this.textBox14.Left = 4.155916F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox14.SummaryGroup = "groupHeaderCliente";
            this.textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox14.Tag = "";
            this.textBox14.Text = "9999.99";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.7329459F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = "CantidadVentaEntregada";
            this.textBox15.Height = 0.148F;
            this.textBox15.Left = 4.937001F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox15.SummaryGroup = "groupHeaderCliente";
            this.textBox15.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox15.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox15.Tag = "";
            this.textBox15.Text = "9999.99";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.5940013F;
            // 
            // textBox31
            // 
            this.textBox31.CanGrow = false;
            this.textBox31.DataField = "CantidadVentaRestante";
            this.textBox31.Height = 0.148F;
            this.textBox31.Left = 5.761002F;
            this.textBox31.Name = "textBox31";
            this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
            this.textBox31.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox31.SummaryGroup = "groupHeaderCliente";
            this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox31.Tag = "";
            this.textBox31.Text = "9999.99";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.6329995F;
            // 
            // textBox33
            // 
            this.textBox33.CanGrow = false;
            this.textBox33.DataField = "CostoVenta";
            this.textBox33.Height = 0.148F;
            this.textBox33.Left = 7.111849F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox33.SummaryGroup = "groupHeaderCliente";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Tag = "";
            this.textBox33.Text = "9,999,999.99";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.7820419F;
            // 
            // textBox35
            // 
            this.textBox35.CanGrow = false;
            this.textBox35.DataField = "ImporteVenta";
            this.textBox35.Height = 0.148F;
            this.textBox35.Left = 8.530861F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox35.SummaryGroup = "groupHeaderCliente";
            this.textBox35.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox35.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox35.Tag = "";
            this.textBox35.Text = "9,999,999.99";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.8030006F;
            // 
            // textBox36
            // 
            this.textBox36.CanGrow = false;
            this.textBox36.DataField = "ImporteVentaRestante";
            this.textBox36.Height = 0.148F;
            this.textBox36.Left = 10.27592F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeaderCliente";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Tag = "";
            this.textBox36.Text = "9,999,999.99";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.8440427F;
            // 
            // textBox37
            // 
            this.textBox37.CanGrow = false;
            this.textBox37.DataField = "UtilidadBruta";
            this.textBox37.Height = 0.148F;
            this.textBox37.Left = 11.37096F;
            this.textBox37.Name = "textBox37";
            this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
            this.textBox37.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox37.SummaryGroup = "groupHeaderCliente";
            this.textBox37.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox37.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox37.Tag = "";
            this.textBox37.Text = "9,999,999.99";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.6770345F;
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.Height = 0.148F;
            this.textBox38.Left = 1.171F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox38.Tag = "";
            this.textBox38.Text = "Registros :";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 1.924F;
            // 
            // textBox39
            // 
            this.textBox39.CanGrow = false;
            this.textBox39.DataField = "UnidadNombre";
            this.textBox39.Height = 0.148F;
            this.textBox39.Left = 3.47F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; dd" +
    "o-char-set: 1";
            this.textBox39.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox39.SummaryGroup = "groupHeaderCliente";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Tag = "";
            this.textBox39.Text = "Count";
            this.textBox39.Top = 1.862645E-09F;
            this.textBox39.Width = 0.4410002F;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = "CostoVentaRestante";
            this.textBox40.Height = 0.148F;
            this.textBox40.Left = 9.418918F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-size: 7pt; font-weight: bold; text-align: right; vertical-align: bottom; ddo" +
    "-char-set: 1";
            this.textBox40.SummaryGroup = "groupHeaderCliente";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox40.Tag = "";
            this.textBox40.Text = "999,999.99";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.7500401F;
            // 
            // rptPendientesporEntregaraDetalle
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 12.56672F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderCuentaInventario);
            this.Sections.Add(this.groupHeaderLinea);
            this.Sections.Add(this.groupHeaderSubLinea);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
                        ": italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptPendientesporEntregaraDetalle_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptPendientesporEntregaraDetalle_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteRestanteCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadEntregadaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadRestanteCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
