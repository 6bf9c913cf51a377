#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptPendientesporEntregaraMovimientos
    {
        #region ActiveReport Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptPendientesporEntregaraMovimientos));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSerieFolio = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtUnidadMedida = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaRemision = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeRemision = new DataDynamics.ActiveReports.TextBox();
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
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelEmpresaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeE = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaE = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaE = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoE = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaE = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaE = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaE = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveEmpresaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtLabelSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursalH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeS = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaS = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaS = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoS = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaS = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaS = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaS = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSucursalF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCuentaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeC = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaC = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaC = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoC = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaC = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaC = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaC = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCuentaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCuenta = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreLineaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveLineaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaL = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoL = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaL = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaL = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveLineaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSubLinea = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreSubLineaH = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSubLineaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
            this.txtPorcentajeSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoSL = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaSL = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSubLineaF = new DataDynamics.ActiveReports.TextBox();
            this.txtCountSubLinea = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCategoria = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.txtLabelCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCategoriaH = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCategoria = new DataDynamics.ActiveReports.GroupFooter();
            this.txtClaveCategoriaF = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoCA = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaCA = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosCategoria = new DataDynamics.ActiveReports.TextBox();
            this.txtCountCategoria = new DataDynamics.ActiveReports.TextBox();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.groupHeaderFolioFacturaArticulo = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeFactura = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtCantidadPedidaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaFactura = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveArticuloRestante = new DataDynamics.ActiveReports.TextBox();
            this.groupfooterFolioFacturaArticulo = new DataDynamics.ActiveReports.GroupFooter();
            this.txtCantidadPedidaRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentajeRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVentaRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtCostoVentaRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteCostoRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtPrecioVentaRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtutilidadoPerdidaRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtLblRestante = new DataDynamics.ActiveReports.TextBox();
            this.txtCountFacturaArticulo = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRemision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveArticuloRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountFacturaArticulo)).BeginInit();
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
            this.txtUnidadMedida,
            this.txtCantidadPedidaRemision,
            this.txtCostoVentaRemision,
            this.txtImporteCostoRemision,
            this.txtPrecioVentaRemision,
            this.txtImporteVentaRemision,
            this.txtutilidadoPerdidaRemision,
            this.txtPorcentajeRemision});
            this.detail.Height = 0.148F;
            this.detail.Name = "detail";
            // 
            // txtSerieFolio
            // 
            this.txtSerieFolio.CanGrow = false;
            this.txtSerieFolio.DataField = "SerieFolioComprobanteRemision";
            this.txtSerieFolio.Height = 0.148F;
            this.txtSerieFolio.Left = 2.302F;
            this.txtSerieFolio.Name = "txtSerieFolio";
            this.txtSerieFolio.Style = "font-size: 8pt; vertical-align: bottom";
            this.txtSerieFolio.Tag = "";
            this.txtSerieFolio.Text = "999999";
            this.txtSerieFolio.Top = 0F;
            this.txtSerieFolio.Width = 0.8440001F;
            // 
            // txtFechaFactura
            // 
            this.txtFechaFactura.CanGrow = false;
            this.txtFechaFactura.DataField = "FechaComprobanteRemision";
            this.txtFechaFactura.Height = 0.148F;
            this.txtFechaFactura.Left = 3.146F;
            this.txtFechaFactura.Name = "txtFechaFactura";
            this.txtFechaFactura.OutputFormat = resources.GetString("txtFechaFactura.OutputFormat");
            this.txtFechaFactura.Style = "font-size: 8pt; text-align: center; vertical-align: bottom";
            this.txtFechaFactura.Tag = "";
            this.txtFechaFactura.Text = "13032013";
            this.txtFechaFactura.Top = 0F;
            this.txtFechaFactura.Width = 0.5940002F;
            // 
            // txtUnidadMedida
            // 
            this.txtUnidadMedida.CanGrow = false;
            this.txtUnidadMedida.DataField = "UnidadNombre";
            this.txtUnidadMedida.Height = 0.148F;
            this.txtUnidadMedida.Left = 3.991F;
            this.txtUnidadMedida.MultiLine = false;
            this.txtUnidadMedida.Name = "txtUnidadMedida";
            this.txtUnidadMedida.Style = "font-size: 8pt; text-align: center; vertical-align: bottom; white-space: nowrap";
            this.txtUnidadMedida.Tag = "";
            this.txtUnidadMedida.Text = "Pieza";
            this.txtUnidadMedida.Top = 0F;
            this.txtUnidadMedida.Width = 0.427F;
            // 
            // txtCantidadPedidaRemision
            // 
            this.txtCantidadPedidaRemision.CanGrow = false;
            this.txtCantidadPedidaRemision.DataField = "CantidadVentaRemision";
            this.txtCantidadPedidaRemision.Height = 0.148F;
            this.txtCantidadPedidaRemision.Left = 4.418001F;
            this.txtCantidadPedidaRemision.Name = "txtCantidadPedidaRemision";
            this.txtCantidadPedidaRemision.OutputFormat = resources.GetString("txtCantidadPedidaRemision.OutputFormat");
            this.txtCantidadPedidaRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCantidadPedidaRemision.Tag = "";
            this.txtCantidadPedidaRemision.Text = "9999.99";
            this.txtCantidadPedidaRemision.Top = 0F;
            this.txtCantidadPedidaRemision.Width = 0.603999F;
            // 
            // txtCostoVentaRemision
            // 
            this.txtCostoVentaRemision.CanGrow = false;
            this.txtCostoVentaRemision.DataField = "CostoUnitarioRemision";
            this.txtCostoVentaRemision.Height = 0.148F;
            this.txtCostoVentaRemision.Left = 5.038001F;
            this.txtCostoVentaRemision.Name = "txtCostoVentaRemision";
            this.txtCostoVentaRemision.OutputFormat = resources.GetString("txtCostoVentaRemision.OutputFormat");
            this.txtCostoVentaRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtCostoVentaRemision.Tag = "";
            this.txtCostoVentaRemision.Text = "9,999.99";
            this.txtCostoVentaRemision.Top = 0F;
            this.txtCostoVentaRemision.Width = 0.5000005F;
            // 
            // txtImporteCostoRemision
            // 
            this.txtImporteCostoRemision.CanGrow = false;
            this.txtImporteCostoRemision.DataField = "CostoVentaRemision";
            this.txtImporteCostoRemision.Height = 0.148F;
            this.txtImporteCostoRemision.Left = 5.550134F;
            this.txtImporteCostoRemision.Name = "txtImporteCostoRemision";
            this.txtImporteCostoRemision.OutputFormat = resources.GetString("txtImporteCostoRemision.OutputFormat");
            this.txtImporteCostoRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteCostoRemision.Tag = "";
            this.txtImporteCostoRemision.Text = "9,999,999.99";
            this.txtImporteCostoRemision.Top = 0F;
            this.txtImporteCostoRemision.Width = 0.6771379F;
            // 
            // txtPrecioVentaRemision
            // 
            this.txtPrecioVentaRemision.CanGrow = false;
            this.txtPrecioVentaRemision.DataField = "PrecioVentaRemision";
            this.txtPrecioVentaRemision.Height = 0.148F;
            this.txtPrecioVentaRemision.Left = 6.251134F;
            this.txtPrecioVentaRemision.Name = "txtPrecioVentaRemision";
            this.txtPrecioVentaRemision.OutputFormat = resources.GetString("txtPrecioVentaRemision.OutputFormat");
            this.txtPrecioVentaRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtPrecioVentaRemision.Tag = "";
            this.txtPrecioVentaRemision.Text = "9,999.99";
            this.txtPrecioVentaRemision.Top = 0F;
            this.txtPrecioVentaRemision.Width = 0.5000563F;
            // 
            // txtImporteVentaRemision
            // 
            this.txtImporteVentaRemision.CanGrow = false;
            this.txtImporteVentaRemision.DataField = "ImporteVentaRemision";
            this.txtImporteVentaRemision.Height = 0.148F;
            this.txtImporteVentaRemision.Left = 6.782137F;
            this.txtImporteVentaRemision.Name = "txtImporteVentaRemision";
            this.txtImporteVentaRemision.OutputFormat = resources.GetString("txtImporteVentaRemision.OutputFormat");
            this.txtImporteVentaRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtImporteVentaRemision.Tag = "";
            this.txtImporteVentaRemision.Text = "9,999,999.99";
            this.txtImporteVentaRemision.Top = 0F;
            this.txtImporteVentaRemision.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaRemision
            // 
            this.txtutilidadoPerdidaRemision.CanGrow = false;
            this.txtutilidadoPerdidaRemision.DataField = "UtilidadBrutaRemision";
            this.txtutilidadoPerdidaRemision.Height = 0.148F;
            this.txtutilidadoPerdidaRemision.Left = 7.512132F;
            this.txtutilidadoPerdidaRemision.Name = "txtutilidadoPerdidaRemision";
            this.txtutilidadoPerdidaRemision.OutputFormat = resources.GetString("txtutilidadoPerdidaRemision.OutputFormat");
            this.txtutilidadoPerdidaRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtutilidadoPerdidaRemision.Tag = "";
            this.txtutilidadoPerdidaRemision.Text = "9,999,999.99";
            this.txtutilidadoPerdidaRemision.Top = 0F;
            this.txtutilidadoPerdidaRemision.Width = 0.697958F;
            // 
            // txtPorcentajeRemision
            // 
            this.txtPorcentajeRemision.CanGrow = false;
            this.txtPorcentajeRemision.DataField = "PorcentajeRemision";
            this.txtPorcentajeRemision.Height = 0.148F;
            this.txtPorcentajeRemision.Left = 8.233137F;
            this.txtPorcentajeRemision.Name = "txtPorcentajeRemision";
            this.txtPorcentajeRemision.OutputFormat = resources.GetString("txtPorcentajeRemision.OutputFormat");
            this.txtPorcentajeRemision.Style = "font-size: 8pt; text-align: right; vertical-align: bottom";
            this.txtPorcentajeRemision.Tag = "";
            this.txtPorcentajeRemision.Text = "100.00";
            this.txtPorcentajeRemision.Top = 0F;
            this.txtPorcentajeRemision.Width = 0.3860377F;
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
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox29,
            this.textBox30});
            this.groupHeaderEtiquetas.Height = 0.273F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.273F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: to" +
                "p; ddo-char-set: 1";
            this.textBox16.Text = "S/Folio";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.605F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.273F;
            this.textBox17.Left = 0.6170003F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: to" +
                "p; ddo-char-set: 1";
            this.textBox17.Text = "Fecha";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.5940002F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.273F;
            this.textBox18.Left = 1.211F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: to" +
                "p; ddo-char-set: 1";
            this.textBox18.Text = "Código";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 1F;
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.273F;
            this.textBox19.Left = 2.211F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-size: 8pt; font-weight: bold; text-decoration: underline; vertical-align: bo" +
                "ttom; ddo-char-set: 1";
            this.textBox19.Text = "Descripción\r\nEntrega :   S/Folio          Fecha   ";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 1.729F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.273F;
            this.textBox20.Left = 3.990999F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underlin" +
                "e; vertical-align: bottom; ddo-char-set: 1";
            this.textBox20.Text = "Unidad";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.427F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.273F;
            this.textBox21.Left = 4.417999F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox21.Text = "Cantidad\r\n Ped/Ent";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.6039999F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.273F;
            this.textBox24.Left = 5.038F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox24.Text = "Costo";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.52F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.273F;
            this.textBox25.Left = 5.57F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox25.Text = "Importe\r\nCosto";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.677F;
            // 
            // textBox26
            // 
            this.textBox26.Height = 0.273F;
            this.textBox26.Left = 6.271F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox26.Text = "Precio Venta";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.5110002F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.273F;
            this.textBox27.Left = 6.802001F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox27.Text = "Importe\r\nVenta";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.71F;
            // 
            // textBox29
            // 
            this.textBox29.Height = 0.273F;
            this.textBox29.Left = 7.532001F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox29.Text = "Utilidad ó Perdida";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.7010002F;
            // 
            // textBox30
            // 
            this.textBox30.Height = 0.273F;
            this.textBox30.Left = 8.275001F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline" +
                "; vertical-align: bottom; ddo-char-set: 1";
            this.textBox30.Text = "%";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.3639994F;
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
            this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
            this.groupHeaderEmpresa.Height = 0.148F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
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
            this.txtNombreEmpresaH.Width = 2.98F;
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
            this.txtPorcentajeE,
            this.txtCantidadPedidaE,
            this.txtCostoVentaE,
            this.txtImporteCostoE,
            this.txtPrecioVentaE,
            this.txtImporteVentaE,
            this.txtutilidadoPerdidaE,
            this.txtRegistrosEmpresa,
            this.txtClaveEmpresaF,
            this.txtCountEmpresa});
            this.groupFooterEmpresa.Height = 0.3875833F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // txtPorcentajeE
            // 
            this.txtPorcentajeE.CanGrow = false;
            this.txtPorcentajeE.DataField = "Porcentaje";
            this.txtPorcentajeE.Height = 0.148F;
            this.txtPorcentajeE.Left = 8.233086F;
            this.txtPorcentajeE.Name = "txtPorcentajeE";
            this.txtPorcentajeE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtPorcentajeE.SummaryGroup = "groupHeaderEmpresa";
            this.txtPorcentajeE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeE.Tag = "";
            this.txtPorcentajeE.Text = "100.00";
            this.txtPorcentajeE.Top = 0F;
            this.txtPorcentajeE.Width = 0.3860377F;
            // 
            // txtCantidadPedidaE
            // 
            this.txtCantidadPedidaE.CanGrow = false;
            this.txtCantidadPedidaE.DataField = "CantidadVenta";
            this.txtCantidadPedidaE.Height = 0.148F;
            this.txtCantidadPedidaE.Left = 4.417946F;
            this.txtCantidadPedidaE.Name = "txtCantidadPedidaE";
            this.txtCantidadPedidaE.OutputFormat = resources.GetString("txtCantidadPedidaE.OutputFormat");
            this.txtCantidadPedidaE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtCantidadPedidaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadPedidaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaE.Tag = "";
            this.txtCantidadPedidaE.Text = "9999.99";
            this.txtCantidadPedidaE.Top = 0F;
            this.txtCantidadPedidaE.Width = 0.6041373F;
            // 
            // txtCostoVentaE
            // 
            this.txtCostoVentaE.CanGrow = false;
            this.txtCostoVentaE.DataField = "CostoUnitario";
            this.txtCostoVentaE.Height = 0.148F;
            this.txtCostoVentaE.Left = 5.046F;
            this.txtCostoVentaE.Name = "txtCostoVentaE";
            this.txtCostoVentaE.OutputFormat = resources.GetString("txtCostoVentaE.OutputFormat");
            this.txtCostoVentaE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtCostoVentaE.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtCostoVentaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaE.Tag = "";
            this.txtCostoVentaE.Text = "9,999.99";
            this.txtCostoVentaE.Top = 0F;
            this.txtCostoVentaE.Width = 0.5000005F;
            // 
            // txtImporteCostoE
            // 
            this.txtImporteCostoE.CanGrow = false;
            this.txtImporteCostoE.DataField = "CostoVenta";
            this.txtImporteCostoE.Height = 0.148F;
            this.txtImporteCostoE.Left = 5.558129F;
            this.txtImporteCostoE.Name = "txtImporteCostoE";
            this.txtImporteCostoE.OutputFormat = resources.GetString("txtImporteCostoE.OutputFormat");
            this.txtImporteCostoE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoE.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteCostoE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoE.Tag = "";
            this.txtImporteCostoE.Text = "9,999,999.99";
            this.txtImporteCostoE.Top = 0F;
            this.txtImporteCostoE.Width = 0.6771381F;
            // 
            // txtPrecioVentaE
            // 
            this.txtPrecioVentaE.CanGrow = false;
            this.txtPrecioVentaE.DataField = "PrecioVenta";
            this.txtPrecioVentaE.Height = 0.148F;
            this.txtPrecioVentaE.Left = 6.259128F;
            this.txtPrecioVentaE.Name = "txtPrecioVentaE";
            this.txtPrecioVentaE.OutputFormat = resources.GetString("txtPrecioVentaE.OutputFormat");
            this.txtPrecioVentaE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaE.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtPrecioVentaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaE.Tag = "";
            this.txtPrecioVentaE.Text = "9,999.99";
            this.txtPrecioVentaE.Top = 0F;
            this.txtPrecioVentaE.Width = 0.5000563F;
            // 
            // txtImporteVentaE
            // 
            this.txtImporteVentaE.CanGrow = false;
            this.txtImporteVentaE.DataField = "ImporteVenta";
            this.txtImporteVentaE.Height = 0.148F;
            this.txtImporteVentaE.Left = 6.790129F;
            this.txtImporteVentaE.Name = "txtImporteVentaE";
            this.txtImporteVentaE.OutputFormat = resources.GetString("txtImporteVentaE.OutputFormat");
            this.txtImporteVentaE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteVentaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaE.Tag = "";
            this.txtImporteVentaE.Text = "9,999,999.99";
            this.txtImporteVentaE.Top = 0F;
            this.txtImporteVentaE.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaE
            // 
            this.txtutilidadoPerdidaE.CanGrow = false;
            this.txtutilidadoPerdidaE.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaE.Height = 0.148F;
            this.txtutilidadoPerdidaE.Left = 7.512087F;
            this.txtutilidadoPerdidaE.Name = "txtutilidadoPerdidaE";
            this.txtutilidadoPerdidaE.OutputFormat = resources.GetString("txtutilidadoPerdidaE.OutputFormat");
            this.txtutilidadoPerdidaE.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaE.SummaryGroup = "groupHeaderEmpresa";
            this.txtutilidadoPerdidaE.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaE.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaE.Tag = "";
            this.txtutilidadoPerdidaE.Text = "9,999,999.99";
            this.txtutilidadoPerdidaE.Top = 0F;
            this.txtutilidadoPerdidaE.Width = 0.6979581F;
            // 
            // txtRegistrosEmpresa
            // 
            this.txtRegistrosEmpresa.CanGrow = false;
            this.txtRegistrosEmpresa.Height = 0.148F;
            this.txtRegistrosEmpresa.Left = 1.171F;
            this.txtRegistrosEmpresa.Name = "txtRegistrosEmpresa";
            this.txtRegistrosEmpresa.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtRegistrosEmpresa.Tag = "";
            this.txtRegistrosEmpresa.Text = "Registros :";
            this.txtRegistrosEmpresa.Top = 0F;
            this.txtRegistrosEmpresa.Width = 1.924F;
            // 
            // txtClaveEmpresaF
            // 
            this.txtClaveEmpresaF.CanGrow = false;
            this.txtClaveEmpresaF.DataField = "IdEmpresaClave";
            this.txtClaveEmpresaF.Height = 0.148F;
            this.txtClaveEmpresaF.Left = 0.667F;
            this.txtClaveEmpresaF.Name = "txtClaveEmpresaF";
            this.txtClaveEmpresaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveEmpresaF.Tag = "";
            this.txtClaveEmpresaF.Text = "999";
            this.txtClaveEmpresaF.Top = 0F;
            this.txtClaveEmpresaF.Width = 0.282F;
            // 
            // txtCountEmpresa
            // 
            this.txtCountEmpresa.CanGrow = false;
            this.txtCountEmpresa.DataField = "CantidadVentaRemision";
            this.txtCountEmpresa.Height = 0.148F;
            this.txtCountEmpresa.Left = 3.564F;
            this.txtCountEmpresa.Name = "txtCountEmpresa";
            this.txtCountEmpresa.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountEmpresa.SummaryGroup = "groupHeaderEmpresa";
            this.txtCountEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountEmpresa.Tag = "";
            this.txtCountEmpresa.Text = "Count";
            this.txtCountEmpresa.Top = 0F;
            this.txtCountEmpresa.Width = 0.427F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtLabelSucursalH,
            this.txtClaveSucursalH,
            this.txtNombreSucursalH});
            this.groupHeaderSucursal.DataField = "IdSucursalClave";
            this.groupHeaderSucursal.Height = 0.148F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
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
            this.txtNombreSucursalH.Width = 2.82F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtPorcentajeS,
            this.txtCantidadPedidaS,
            this.txtCostoVentaS,
            this.txtImporteCostoS,
            this.txtPrecioVentaS,
            this.txtImporteVentaS,
            this.txtutilidadoPerdidaS,
            this.txtRegistrosSucursal,
            this.txtClaveSucursalF,
            this.txtCountSucursal});
            this.groupFooterSucursal.Height = 0.148F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // txtPorcentajeS
            // 
            this.txtPorcentajeS.CanGrow = false;
            this.txtPorcentajeS.DataField = "Porcentaje";
            this.txtPorcentajeS.Height = 0.148F;
            this.txtPorcentajeS.Left = 8.225096F;
            this.txtPorcentajeS.Name = "txtPorcentajeS";
            this.txtPorcentajeS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtPorcentajeS.SummaryGroup = "groupHeaderSucursal";
            this.txtPorcentajeS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeS.Tag = "";
            this.txtPorcentajeS.Text = "100.00";
            this.txtPorcentajeS.Top = 0F;
            this.txtPorcentajeS.Width = 0.3860377F;
            // 
            // txtCantidadPedidaS
            // 
            this.txtCantidadPedidaS.CanGrow = false;
            this.txtCantidadPedidaS.DataField = "CantidadVenta";
            this.txtCantidadPedidaS.Height = 0.148F;
            this.txtCantidadPedidaS.Left = 4.409947F;
            this.txtCantidadPedidaS.Name = "txtCantidadPedidaS";
            this.txtCantidadPedidaS.OutputFormat = resources.GetString("txtCantidadPedidaS.OutputFormat");
            this.txtCantidadPedidaS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtCantidadPedidaS.SummaryGroup = "groupHeaderSucursal";
            this.txtCantidadPedidaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaS.Tag = "";
            this.txtCantidadPedidaS.Text = "9999.99";
            this.txtCantidadPedidaS.Top = 0F;
            this.txtCantidadPedidaS.Width = 0.6041373F;
            // 
            // txtCostoVentaS
            // 
            this.txtCostoVentaS.CanGrow = false;
            this.txtCostoVentaS.DataField = "CostoUnitario";
            this.txtCostoVentaS.Height = 0.148F;
            this.txtCostoVentaS.Left = 5.046F;
            this.txtCostoVentaS.Name = "txtCostoVentaS";
            this.txtCostoVentaS.OutputFormat = resources.GetString("txtCostoVentaS.OutputFormat");
            this.txtCostoVentaS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; dd" +
                "o-char-set: 1";
            this.txtCostoVentaS.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaS.SummaryGroup = "groupHeaderSucursal";
            this.txtCostoVentaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaS.Tag = "";
            this.txtCostoVentaS.Text = "9,999.99";
            this.txtCostoVentaS.Top = 0F;
            this.txtCostoVentaS.Width = 0.5000005F;
            // 
            // txtImporteCostoS
            // 
            this.txtImporteCostoS.CanGrow = false;
            this.txtImporteCostoS.DataField = "CostoVenta";
            this.txtImporteCostoS.Height = 0.148F;
            this.txtImporteCostoS.Left = 5.550129F;
            this.txtImporteCostoS.Name = "txtImporteCostoS";
            this.txtImporteCostoS.OutputFormat = resources.GetString("txtImporteCostoS.OutputFormat");
            this.txtImporteCostoS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoS.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteCostoS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoS.Tag = "";
            this.txtImporteCostoS.Text = "9,999,999.99";
            this.txtImporteCostoS.Top = 0F;
            this.txtImporteCostoS.Width = 0.6771381F;
            // 
            // txtPrecioVentaS
            // 
            this.txtPrecioVentaS.CanGrow = false;
            this.txtPrecioVentaS.DataField = "PrecioVenta";
            this.txtPrecioVentaS.Height = 0.148F;
            this.txtPrecioVentaS.Left = 6.251129F;
            this.txtPrecioVentaS.Name = "txtPrecioVentaS";
            this.txtPrecioVentaS.OutputFormat = resources.GetString("txtPrecioVentaS.OutputFormat");
            this.txtPrecioVentaS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaS.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaS.SummaryGroup = "groupHeaderSucursal";
            this.txtPrecioVentaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaS.Tag = "";
            this.txtPrecioVentaS.Text = "9,999.99";
            this.txtPrecioVentaS.Top = 0F;
            this.txtPrecioVentaS.Width = 0.5000563F;
            // 
            // txtImporteVentaS
            // 
            this.txtImporteVentaS.CanGrow = false;
            this.txtImporteVentaS.DataField = "ImporteVenta";
            this.txtImporteVentaS.Height = 0.148F;
            this.txtImporteVentaS.Left = 6.782131F;
            this.txtImporteVentaS.Name = "txtImporteVentaS";
            this.txtImporteVentaS.OutputFormat = resources.GetString("txtImporteVentaS.OutputFormat");
            this.txtImporteVentaS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaS.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteVentaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaS.Tag = "";
            this.txtImporteVentaS.Text = "9,999,999.99";
            this.txtImporteVentaS.Top = 0F;
            this.txtImporteVentaS.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaS
            // 
            this.txtutilidadoPerdidaS.CanGrow = false;
            this.txtutilidadoPerdidaS.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaS.Height = 0.148F;
            this.txtutilidadoPerdidaS.Left = 7.504089F;
            this.txtutilidadoPerdidaS.Name = "txtutilidadoPerdidaS";
            this.txtutilidadoPerdidaS.OutputFormat = resources.GetString("txtutilidadoPerdidaS.OutputFormat");
            this.txtutilidadoPerdidaS.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaS.SummaryGroup = "groupHeaderSucursal";
            this.txtutilidadoPerdidaS.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaS.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaS.Tag = "";
            this.txtutilidadoPerdidaS.Text = "9,999,999.99";
            this.txtutilidadoPerdidaS.Top = 0F;
            this.txtutilidadoPerdidaS.Width = 0.6979581F;
            // 
            // txtRegistrosSucursal
            // 
            this.txtRegistrosSucursal.CanGrow = false;
            this.txtRegistrosSucursal.Height = 0.148F;
            this.txtRegistrosSucursal.Left = 1.171F;
            this.txtRegistrosSucursal.Name = "txtRegistrosSucursal";
            this.txtRegistrosSucursal.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtRegistrosSucursal.Tag = "";
            this.txtRegistrosSucursal.Text = "Registros :";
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
            this.txtClaveSucursalF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveSucursalF.Tag = "";
            this.txtClaveSucursalF.Text = "999";
            this.txtClaveSucursalF.Top = 0F;
            this.txtClaveSucursalF.Width = 0.282F;
            // 
            // txtCountSucursal
            // 
            this.txtCountSucursal.CanGrow = false;
            this.txtCountSucursal.DataField = "CantidadVentaRemision";
            this.txtCountSucursal.Height = 0.148F;
            this.txtCountSucursal.Left = 3.564F;
            this.txtCountSucursal.Name = "txtCountSucursal";
            this.txtCountSucursal.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSucursal.SummaryGroup = "groupHeaderSucursal";
            this.txtCountSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSucursal.Tag = "";
            this.txtCountSucursal.Text = "Count";
            this.txtCountSucursal.Top = 0F;
            this.txtCountSucursal.Width = 0.427F;
            // 
            // groupHeaderCuentaInventario
            // 
            this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCuentaH,
            this.txtLabelCuentaH,
            this.txtClaveCuentaH});
            this.groupHeaderCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupHeaderCuentaInventario.Height = 0.148F;
            this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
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
            this.txtNombreCuentaH.Width = 2.82F;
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
            this.txtCostoVentaC,
            this.txtImporteCostoC,
            this.txtPrecioVentaC,
            this.txtImporteVentaC,
            this.txtutilidadoPerdidaC,
            this.txtRegistrosCuenta,
            this.txtClaveCuentaF,
            this.txtCountCuenta});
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
            this.txtPorcentajeC.Left = 8.232965F;
            this.txtPorcentajeC.Name = "txtPorcentajeC";
            this.txtPorcentajeC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPorcentajeC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtPorcentajeC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeC.Tag = "";
            this.txtPorcentajeC.Text = "100.00";
            this.txtPorcentajeC.Top = 0F;
            this.txtPorcentajeC.Width = 0.3860377F;
            // 
            // txtCantidadPedidaC
            // 
            this.txtCantidadPedidaC.CanGrow = false;
            this.txtCantidadPedidaC.DataField = "CantidadVenta";
            this.txtCantidadPedidaC.Height = 0.148F;
            this.txtCantidadPedidaC.Left = 4.417863F;
            this.txtCantidadPedidaC.Name = "txtCantidadPedidaC";
            this.txtCantidadPedidaC.OutputFormat = resources.GetString("txtCantidadPedidaC.OutputFormat");
            this.txtCantidadPedidaC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCantidadPedidaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidadPedidaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaC.Tag = "";
            this.txtCantidadPedidaC.Text = "9999.99";
            this.txtCantidadPedidaC.Top = 0F;
            this.txtCantidadPedidaC.Width = 0.6041373F;
            // 
            // txtCostoVentaC
            // 
            this.txtCostoVentaC.CanGrow = false;
            this.txtCostoVentaC.DataField = "CostoUnitario";
            this.txtCostoVentaC.Height = 0.148F;
            this.txtCostoVentaC.Left = 5.046F;
            this.txtCostoVentaC.Name = "txtCostoVentaC";
            this.txtCostoVentaC.OutputFormat = resources.GetString("txtCostoVentaC.OutputFormat");
            this.txtCostoVentaC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCostoVentaC.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCostoVentaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaC.Tag = "";
            this.txtCostoVentaC.Text = "9,999.99";
            this.txtCostoVentaC.Top = 0F;
            this.txtCostoVentaC.Width = 0.5000005F;
            // 
            // txtImporteCostoC
            // 
            this.txtImporteCostoC.CanGrow = false;
            this.txtImporteCostoC.DataField = "CostoVenta";
            this.txtImporteCostoC.Height = 0.148F;
            this.txtImporteCostoC.Left = 5.557995F;
            this.txtImporteCostoC.Name = "txtImporteCostoC";
            this.txtImporteCostoC.OutputFormat = resources.GetString("txtImporteCostoC.OutputFormat");
            this.txtImporteCostoC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteCostoC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoC.Tag = "";
            this.txtImporteCostoC.Text = "9,999,999.99";
            this.txtImporteCostoC.Top = 0F;
            this.txtImporteCostoC.Width = 0.6771381F;
            // 
            // txtPrecioVentaC
            // 
            this.txtPrecioVentaC.CanGrow = false;
            this.txtPrecioVentaC.DataField = "PrecioVenta";
            this.txtPrecioVentaC.Height = 0.148F;
            this.txtPrecioVentaC.Left = 6.258994F;
            this.txtPrecioVentaC.Name = "txtPrecioVentaC";
            this.txtPrecioVentaC.OutputFormat = resources.GetString("txtPrecioVentaC.OutputFormat");
            this.txtPrecioVentaC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaC.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtPrecioVentaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaC.Tag = "";
            this.txtPrecioVentaC.Text = "9,999.99";
            this.txtPrecioVentaC.Top = 0F;
            this.txtPrecioVentaC.Width = 0.5000563F;
            // 
            // txtImporteVentaC
            // 
            this.txtImporteVentaC.CanGrow = false;
            this.txtImporteVentaC.DataField = "ImporteVenta";
            this.txtImporteVentaC.Height = 0.148F;
            this.txtImporteVentaC.Left = 6.789997F;
            this.txtImporteVentaC.Name = "txtImporteVentaC";
            this.txtImporteVentaC.OutputFormat = resources.GetString("txtImporteVentaC.OutputFormat");
            this.txtImporteVentaC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteVentaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaC.Tag = "";
            this.txtImporteVentaC.Text = "9,999,999.99";
            this.txtImporteVentaC.Top = 0F;
            this.txtImporteVentaC.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaC
            // 
            this.txtutilidadoPerdidaC.CanGrow = false;
            this.txtutilidadoPerdidaC.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaC.Height = 0.148F;
            this.txtutilidadoPerdidaC.Left = 7.511956F;
            this.txtutilidadoPerdidaC.Name = "txtutilidadoPerdidaC";
            this.txtutilidadoPerdidaC.OutputFormat = resources.GetString("txtutilidadoPerdidaC.OutputFormat");
            this.txtutilidadoPerdidaC.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaC.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtutilidadoPerdidaC.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaC.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaC.Tag = "";
            this.txtutilidadoPerdidaC.Text = "9,999,999.99";
            this.txtutilidadoPerdidaC.Top = 0F;
            this.txtutilidadoPerdidaC.Width = 0.6979581F;
            // 
            // txtRegistrosCuenta
            // 
            this.txtRegistrosCuenta.CanGrow = false;
            this.txtRegistrosCuenta.Height = 0.148F;
            this.txtRegistrosCuenta.Left = 1.171F;
            this.txtRegistrosCuenta.Name = "txtRegistrosCuenta";
            this.txtRegistrosCuenta.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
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
            this.txtClaveCuentaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveCuentaF.Tag = "";
            this.txtClaveCuentaF.Text = "999";
            this.txtClaveCuentaF.Top = 0F;
            this.txtClaveCuentaF.Width = 0.282F;
            // 
            // txtCountCuenta
            // 
            this.txtCountCuenta.CanGrow = false;
            this.txtCountCuenta.DataField = "CantidadVentaRemision";
            this.txtCountCuenta.Height = 0.148F;
            this.txtCountCuenta.Left = 3.564F;
            this.txtCountCuenta.Name = "txtCountCuenta";
            this.txtCountCuenta.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCuenta.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCountCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCuenta.Tag = "";
            this.txtCountCuenta.Text = "Count";
            this.txtCountCuenta.Top = 0F;
            this.txtCountCuenta.Width = 0.427F;
            // 
            // groupHeaderLinea
            // 
            this.groupHeaderLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreLineaH,
            this.txtLabelLinea,
            this.txtClaveLineaH});
            this.groupHeaderLinea.DataField = "LineaClave";
            this.groupHeaderLinea.Height = 0.148F;
            this.groupHeaderLinea.Name = "groupHeaderLinea";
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
            this.txtNombreLineaH.Width = 2.82F;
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
            this.txtCostoVentaL,
            this.txtImporteCostoL,
            this.txtPrecioVentaL,
            this.txtImporteVentaL,
            this.txtutilidadoPerdidaL,
            this.txtRegistrosLinea,
            this.txtClaveLineaF,
            this.txtCountLinea});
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
            this.txtPorcentajeL.Left = 8.232965F;
            this.txtPorcentajeL.Name = "txtPorcentajeL";
            this.txtPorcentajeL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPorcentajeL.SummaryGroup = "groupHeaderLinea";
            this.txtPorcentajeL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeL.Tag = "";
            this.txtPorcentajeL.Text = "100.00";
            this.txtPorcentajeL.Top = 0F;
            this.txtPorcentajeL.Width = 0.3860377F;
            // 
            // txtCantidadPedidaL
            // 
            this.txtCantidadPedidaL.CanGrow = false;
            this.txtCantidadPedidaL.DataField = "CantidadVenta";
            this.txtCantidadPedidaL.Height = 0.148F;
            this.txtCantidadPedidaL.Left = 4.417863F;
            this.txtCantidadPedidaL.Name = "txtCantidadPedidaL";
            this.txtCantidadPedidaL.OutputFormat = resources.GetString("txtCantidadPedidaL.OutputFormat");
            this.txtCantidadPedidaL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCantidadPedidaL.SummaryGroup = "groupHeaderLinea";
            this.txtCantidadPedidaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaL.Tag = "";
            this.txtCantidadPedidaL.Text = "9999.99";
            this.txtCantidadPedidaL.Top = 0F;
            this.txtCantidadPedidaL.Width = 0.6041373F;
            // 
            // txtCostoVentaL
            // 
            this.txtCostoVentaL.CanGrow = false;
            this.txtCostoVentaL.DataField = "CostoUnitario";
            this.txtCostoVentaL.Height = 0.148F;
            this.txtCostoVentaL.Left = 5.046F;
            this.txtCostoVentaL.Name = "txtCostoVentaL";
            this.txtCostoVentaL.OutputFormat = resources.GetString("txtCostoVentaL.OutputFormat");
            this.txtCostoVentaL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCostoVentaL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaL.SummaryGroup = "groupHeaderLinea";
            this.txtCostoVentaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaL.Tag = "";
            this.txtCostoVentaL.Text = "9,999.99";
            this.txtCostoVentaL.Top = 0F;
            this.txtCostoVentaL.Width = 0.5000005F;
            // 
            // txtImporteCostoL
            // 
            this.txtImporteCostoL.CanGrow = false;
            this.txtImporteCostoL.DataField = "CostoVenta";
            this.txtImporteCostoL.Height = 0.148F;
            this.txtImporteCostoL.Left = 5.557995F;
            this.txtImporteCostoL.Name = "txtImporteCostoL";
            this.txtImporteCostoL.OutputFormat = resources.GetString("txtImporteCostoL.OutputFormat");
            this.txtImporteCostoL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoL.SummaryGroup = "groupHeaderLinea";
            this.txtImporteCostoL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoL.Tag = "";
            this.txtImporteCostoL.Text = "9,999,999.99";
            this.txtImporteCostoL.Top = 0F;
            this.txtImporteCostoL.Width = 0.6771381F;
            // 
            // txtPrecioVentaL
            // 
            this.txtPrecioVentaL.CanGrow = false;
            this.txtPrecioVentaL.DataField = "PrecioVenta";
            this.txtPrecioVentaL.Height = 0.148F;
            this.txtPrecioVentaL.Left = 6.258995F;
            this.txtPrecioVentaL.Name = "txtPrecioVentaL";
            this.txtPrecioVentaL.OutputFormat = resources.GetString("txtPrecioVentaL.OutputFormat");
            this.txtPrecioVentaL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaL.SummaryGroup = "groupHeaderLinea";
            this.txtPrecioVentaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaL.Tag = "";
            this.txtPrecioVentaL.Text = "9,999.99";
            this.txtPrecioVentaL.Top = 0F;
            this.txtPrecioVentaL.Width = 0.5000563F;
            // 
            // txtImporteVentaL
            // 
            this.txtImporteVentaL.CanGrow = false;
            this.txtImporteVentaL.DataField = "ImporteVenta";
            this.txtImporteVentaL.Height = 0.148F;
            this.txtImporteVentaL.Left = 6.789997F;
            this.txtImporteVentaL.Name = "txtImporteVentaL";
            this.txtImporteVentaL.OutputFormat = resources.GetString("txtImporteVentaL.OutputFormat");
            this.txtImporteVentaL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaL.SummaryGroup = "groupHeaderLinea";
            this.txtImporteVentaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaL.Tag = "";
            this.txtImporteVentaL.Text = "9,999,999.99";
            this.txtImporteVentaL.Top = 0F;
            this.txtImporteVentaL.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaL
            // 
            this.txtutilidadoPerdidaL.CanGrow = false;
            this.txtutilidadoPerdidaL.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaL.Height = 0.148F;
            this.txtutilidadoPerdidaL.Left = 7.511956F;
            this.txtutilidadoPerdidaL.Name = "txtutilidadoPerdidaL";
            this.txtutilidadoPerdidaL.OutputFormat = resources.GetString("txtutilidadoPerdidaL.OutputFormat");
            this.txtutilidadoPerdidaL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaL.SummaryGroup = "groupHeaderLinea";
            this.txtutilidadoPerdidaL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaL.Tag = "";
            this.txtutilidadoPerdidaL.Text = "9,999,999.99";
            this.txtutilidadoPerdidaL.Top = 0F;
            this.txtutilidadoPerdidaL.Width = 0.6979581F;
            // 
            // txtRegistrosLinea
            // 
            this.txtRegistrosLinea.CanGrow = false;
            this.txtRegistrosLinea.Height = 0.148F;
            this.txtRegistrosLinea.Left = 1.171F;
            this.txtRegistrosLinea.Name = "txtRegistrosLinea";
            this.txtRegistrosLinea.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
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
            this.txtClaveLineaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveLineaF.Tag = "";
            this.txtClaveLineaF.Text = "999";
            this.txtClaveLineaF.Top = 0F;
            this.txtClaveLineaF.Width = 0.282F;
            // 
            // txtCountLinea
            // 
            this.txtCountLinea.CanGrow = false;
            this.txtCountLinea.DataField = "CantidadVentaRemision";
            this.txtCountLinea.Height = 0.148F;
            this.txtCountLinea.Left = 3.564F;
            this.txtCountLinea.Name = "txtCountLinea";
            this.txtCountLinea.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountLinea.SummaryGroup = "groupHeaderLinea";
            this.txtCountLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountLinea.Tag = "";
            this.txtCountLinea.Text = "Count";
            this.txtCountLinea.Top = 0F;
            this.txtCountLinea.Width = 0.427F;
            // 
            // groupHeaderSubLinea
            // 
            this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreSubLineaH,
            this.textBox41,
            this.txtClaveSubLineaH});
            this.groupHeaderSubLinea.DataField = "LineaImpresion";
            this.groupHeaderSubLinea.Height = 0.148F;
            this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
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
            this.txtNombreSubLineaH.Width = 2.82F;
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
            this.txtPorcentajeSL,
            this.txtCantidadPedidaSL,
            this.txtCostoVentaSL,
            this.txtImporteCostoSL,
            this.txtPrecioVentaSL,
            this.txtImporteVentaSL,
            this.txtutilidadoPerdidaSL,
            this.txtRegistrosSubLinea,
            this.txtClaveSubLineaF,
            this.txtCountSubLinea});
            this.groupFooterSubLinea.Height = 0.148F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            // 
            // txtPorcentajeSL
            // 
            this.txtPorcentajeSL.CanGrow = false;
            this.txtPorcentajeSL.DataField = "Porcentaje";
            this.txtPorcentajeSL.Height = 0.148F;
            this.txtPorcentajeSL.Left = 8.225045F;
            this.txtPorcentajeSL.Name = "txtPorcentajeSL";
            this.txtPorcentajeSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPorcentajeSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtPorcentajeSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeSL.Tag = "";
            this.txtPorcentajeSL.Text = "100.00";
            this.txtPorcentajeSL.Top = 0F;
            this.txtPorcentajeSL.Width = 0.3860377F;
            // 
            // txtCantidadPedidaSL
            // 
            this.txtCantidadPedidaSL.CanGrow = false;
            this.txtCantidadPedidaSL.DataField = "CantidadVenta";
            this.txtCantidadPedidaSL.Height = 0.148F;
            this.txtCantidadPedidaSL.Left = 4.409947F;
            this.txtCantidadPedidaSL.Name = "txtCantidadPedidaSL";
            this.txtCantidadPedidaSL.OutputFormat = resources.GetString("txtCantidadPedidaSL.OutputFormat");
            this.txtCantidadPedidaSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCantidadPedidaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidadPedidaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaSL.Tag = "";
            this.txtCantidadPedidaSL.Text = "9999.99";
            this.txtCantidadPedidaSL.Top = 0F;
            this.txtCantidadPedidaSL.Width = 0.6041373F;
            // 
            // txtCostoVentaSL
            // 
            this.txtCostoVentaSL.CanGrow = false;
            this.txtCostoVentaSL.DataField = "CostoUnitario";
            this.txtCostoVentaSL.Height = 0.148F;
            this.txtCostoVentaSL.Left = 5.046F;
            this.txtCostoVentaSL.Name = "txtCostoVentaSL";
            this.txtCostoVentaSL.OutputFormat = resources.GetString("txtCostoVentaSL.OutputFormat");
            this.txtCostoVentaSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCostoVentaSL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCostoVentaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaSL.Tag = "";
            this.txtCostoVentaSL.Text = "9,999.99";
            this.txtCostoVentaSL.Top = 0F;
            this.txtCostoVentaSL.Width = 0.5000005F;
            // 
            // txtImporteCostoSL
            // 
            this.txtImporteCostoSL.CanGrow = false;
            this.txtImporteCostoSL.DataField = "CostoVenta";
            this.txtImporteCostoSL.Height = 0.148F;
            this.txtImporteCostoSL.Left = 5.550078F;
            this.txtImporteCostoSL.Name = "txtImporteCostoSL";
            this.txtImporteCostoSL.OutputFormat = resources.GetString("txtImporteCostoSL.OutputFormat");
            this.txtImporteCostoSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteCostoSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoSL.Tag = "";
            this.txtImporteCostoSL.Text = "9,999,999.99";
            this.txtImporteCostoSL.Top = 0F;
            this.txtImporteCostoSL.Width = 0.6771381F;
            // 
            // txtPrecioVentaSL
            // 
            this.txtPrecioVentaSL.CanGrow = false;
            this.txtPrecioVentaSL.DataField = "PrecioVenta";
            this.txtPrecioVentaSL.Height = 0.148F;
            this.txtPrecioVentaSL.Left = 6.251077F;
            this.txtPrecioVentaSL.Name = "txtPrecioVentaSL";
            this.txtPrecioVentaSL.OutputFormat = resources.GetString("txtPrecioVentaSL.OutputFormat");
            this.txtPrecioVentaSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaSL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtPrecioVentaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaSL.Tag = "";
            this.txtPrecioVentaSL.Text = "9,999.99";
            this.txtPrecioVentaSL.Top = 0F;
            this.txtPrecioVentaSL.Width = 0.5000563F;
            // 
            // txtImporteVentaSL
            // 
            this.txtImporteVentaSL.CanGrow = false;
            this.txtImporteVentaSL.DataField = "ImporteVenta";
            this.txtImporteVentaSL.Height = 0.148F;
            this.txtImporteVentaSL.Left = 6.78208F;
            this.txtImporteVentaSL.Name = "txtImporteVentaSL";
            this.txtImporteVentaSL.OutputFormat = resources.GetString("txtImporteVentaSL.OutputFormat");
            this.txtImporteVentaSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteVentaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaSL.Tag = "";
            this.txtImporteVentaSL.Text = "9,999,999.99";
            this.txtImporteVentaSL.Top = 0F;
            this.txtImporteVentaSL.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaSL
            // 
            this.txtutilidadoPerdidaSL.CanGrow = false;
            this.txtutilidadoPerdidaSL.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaSL.Height = 0.148F;
            this.txtutilidadoPerdidaSL.Left = 7.504038F;
            this.txtutilidadoPerdidaSL.Name = "txtutilidadoPerdidaSL";
            this.txtutilidadoPerdidaSL.OutputFormat = resources.GetString("txtutilidadoPerdidaSL.OutputFormat");
            this.txtutilidadoPerdidaSL.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtutilidadoPerdidaSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaSL.Tag = "";
            this.txtutilidadoPerdidaSL.Text = "9,999,999.99";
            this.txtutilidadoPerdidaSL.Top = 0F;
            this.txtutilidadoPerdidaSL.Width = 0.6979581F;
            // 
            // txtRegistrosSubLinea
            // 
            this.txtRegistrosSubLinea.CanGrow = false;
            this.txtRegistrosSubLinea.Height = 0.148F;
            this.txtRegistrosSubLinea.Left = 1.171F;
            this.txtRegistrosSubLinea.Name = "txtRegistrosSubLinea";
            this.txtRegistrosSubLinea.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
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
            this.txtClaveSubLineaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveSubLineaF.Tag = "";
            this.txtClaveSubLineaF.Text = "999";
            this.txtClaveSubLineaF.Top = 0F;
            this.txtClaveSubLineaF.Width = 0.282F;
            // 
            // txtCountSubLinea
            // 
            this.txtCountSubLinea.CanGrow = false;
            this.txtCountSubLinea.DataField = "CantidadVentaRemision";
            this.txtCountSubLinea.Height = 0.148F;
            this.txtCountSubLinea.Left = 3.564F;
            this.txtCountSubLinea.Name = "txtCountSubLinea";
            this.txtCountSubLinea.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountSubLinea.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSubLinea.SummaryGroup = "groupHeaderSubLinea";
            this.txtCountSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSubLinea.Tag = "";
            this.txtCountSubLinea.Text = "Count";
            this.txtCountSubLinea.Top = 0F;
            this.txtCountSubLinea.Width = 0.427F;
            // 
            // groupHeaderCategoria
            // 
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCategoriaH,
            this.txtLabelCategoriaH,
            this.txtClaveCategoriaH});
            this.groupHeaderCategoria.DataField = "CategoriaClave";
            this.groupHeaderCategoria.Height = 0.148F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            // 
            // txtNombreCategoriaH
            // 
            this.txtNombreCategoriaH.DataField = "CategoriaNombre";
            this.txtNombreCategoriaH.Height = 0.148F;
            this.txtNombreCategoriaH.Left = 1.171F;
            this.txtNombreCategoriaH.Name = "txtNombreCategoriaH";
            this.txtNombreCategoriaH.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtNombreCategoriaH.Tag = "";
            this.txtNombreCategoriaH.Text = "Nombre  de la Categoria";
            this.txtNombreCategoriaH.Top = 0F;
            this.txtNombreCategoriaH.Width = 2.82F;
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
            this.txtPorcentajeCA,
            this.txtCantidadPedidaCA,
            this.txtCostoVentaCA,
            this.txtImporteCostoCA,
            this.txtPrecioVentaCA,
            this.txtImporteVentaCA,
            this.txtutilidadoPerdidaCA,
            this.txtRegistrosCategoria,
            this.txtCountCategoria});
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
            this.txtClaveCategoriaF.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtClaveCategoriaF.Tag = "";
            this.txtClaveCategoriaF.Text = "999";
            this.txtClaveCategoriaF.Top = 0.02F;
            this.txtClaveCategoriaF.Width = 0.282F;
            // 
            // txtPorcentajeCA
            // 
            this.txtPorcentajeCA.CanGrow = false;
            this.txtPorcentajeCA.DataField = "Porcentaje";
            this.txtPorcentajeCA.Height = 0.148F;
            this.txtPorcentajeCA.Left = 8.225086F;
            this.txtPorcentajeCA.Name = "txtPorcentajeCA";
            this.txtPorcentajeCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPorcentajeCA.SummaryGroup = "groupHeaderCategoria";
            this.txtPorcentajeCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeCA.Tag = "";
            this.txtPorcentajeCA.Text = "100.00";
            this.txtPorcentajeCA.Top = 0.02F;
            this.txtPorcentajeCA.Width = 0.3860377F;
            // 
            // txtCantidadPedidaCA
            // 
            this.txtCantidadPedidaCA.CanGrow = false;
            this.txtCantidadPedidaCA.DataField = "CantidadVentaRemision";
            this.txtCantidadPedidaCA.Height = 0.148F;
            this.txtCantidadPedidaCA.Left = 4.409947F;
            this.txtCantidadPedidaCA.Name = "txtCantidadPedidaCA";
            this.txtCantidadPedidaCA.OutputFormat = resources.GetString("txtCantidadPedidaCA.OutputFormat");
            this.txtCantidadPedidaCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCantidadPedidaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtCantidadPedidaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaCA.Tag = "";
            this.txtCantidadPedidaCA.Text = "9999.99";
            this.txtCantidadPedidaCA.Top = 0.02F;
            this.txtCantidadPedidaCA.Width = 0.6040534F;
            // 
            // txtCostoVentaCA
            // 
            this.txtCostoVentaCA.CanGrow = false;
            this.txtCostoVentaCA.DataField = "CostoUnitarioRemision";
            this.txtCostoVentaCA.Height = 0.148F;
            this.txtCostoVentaCA.Left = 5.046F;
            this.txtCostoVentaCA.Name = "txtCostoVentaCA";
            this.txtCostoVentaCA.OutputFormat = resources.GetString("txtCostoVentaCA.OutputFormat");
            this.txtCostoVentaCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCostoVentaCA.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtCostoVentaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtCostoVentaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCostoVentaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCostoVentaCA.Tag = "";
            this.txtCostoVentaCA.Text = "9,999.99";
            this.txtCostoVentaCA.Top = 0.02F;
            this.txtCostoVentaCA.Width = 0.5000005F;
            // 
            // txtImporteCostoCA
            // 
            this.txtImporteCostoCA.CanGrow = false;
            this.txtImporteCostoCA.DataField = "CostoVentaRemision";
            this.txtImporteCostoCA.Height = 0.148F;
            this.txtImporteCostoCA.Left = 5.550078F;
            this.txtImporteCostoCA.Name = "txtImporteCostoCA";
            this.txtImporteCostoCA.OutputFormat = resources.GetString("txtImporteCostoCA.OutputFormat");
            this.txtImporteCostoCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteCostoCA.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteCostoCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoCA.Tag = "";
            this.txtImporteCostoCA.Text = "9,999,999.99";
            this.txtImporteCostoCA.Top = 0.02F;
            this.txtImporteCostoCA.Width = 0.6771381F;
            // 
            // txtPrecioVentaCA
            // 
            this.txtPrecioVentaCA.CanGrow = false;
            this.txtPrecioVentaCA.DataField = "PrecioVentaRemision";
            this.txtPrecioVentaCA.Height = 0.148F;
            this.txtPrecioVentaCA.Left = 6.251072F;
            this.txtPrecioVentaCA.Name = "txtPrecioVentaCA";
            this.txtPrecioVentaCA.OutputFormat = resources.GetString("txtPrecioVentaCA.OutputFormat");
            this.txtPrecioVentaCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtPrecioVentaCA.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtPrecioVentaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPrecioVentaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPrecioVentaCA.Tag = "";
            this.txtPrecioVentaCA.Text = "9,999.99";
            this.txtPrecioVentaCA.Top = 0.02F;
            this.txtPrecioVentaCA.Width = 0.5000563F;
            // 
            // txtImporteVentaCA
            // 
            this.txtImporteVentaCA.CanGrow = false;
            this.txtImporteVentaCA.DataField = "ImporteVentaRemision";
            this.txtImporteVentaCA.Height = 0.148F;
            this.txtImporteVentaCA.Left = 6.782082F;
            this.txtImporteVentaCA.Name = "txtImporteVentaCA";
            this.txtImporteVentaCA.OutputFormat = resources.GetString("txtImporteVentaCA.OutputFormat");
            this.txtImporteVentaCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtImporteVentaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtImporteVentaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaCA.Tag = "";
            this.txtImporteVentaCA.Text = "9,999,999.99";
            this.txtImporteVentaCA.Top = 0.02F;
            this.txtImporteVentaCA.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaCA
            // 
            this.txtutilidadoPerdidaCA.CanGrow = false;
            this.txtutilidadoPerdidaCA.DataField = "UtilidadBrutaRemision";
            this.txtutilidadoPerdidaCA.Height = 0.148F;
            this.txtutilidadoPerdidaCA.Left = 7.50408F;
            this.txtutilidadoPerdidaCA.Name = "txtutilidadoPerdidaCA";
            this.txtutilidadoPerdidaCA.OutputFormat = resources.GetString("txtutilidadoPerdidaCA.OutputFormat");
            this.txtutilidadoPerdidaCA.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtutilidadoPerdidaCA.SummaryGroup = "groupHeaderCategoria";
            this.txtutilidadoPerdidaCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaCA.Tag = "";
            this.txtutilidadoPerdidaCA.Text = "9,999,999.99";
            this.txtutilidadoPerdidaCA.Top = 0.02F;
            this.txtutilidadoPerdidaCA.Width = 0.6979581F;
            // 
            // txtRegistrosCategoria
            // 
            this.txtRegistrosCategoria.CanGrow = false;
            this.txtRegistrosCategoria.Height = 0.148F;
            this.txtRegistrosCategoria.Left = 1.171F;
            this.txtRegistrosCategoria.Name = "txtRegistrosCategoria";
            this.txtRegistrosCategoria.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtRegistrosCategoria.Tag = "";
            this.txtRegistrosCategoria.Text = "Registros :";
            this.txtRegistrosCategoria.Top = 0.02F;
            this.txtRegistrosCategoria.Width = 1.924F;
            // 
            // txtCountCategoria
            // 
            this.txtCountCategoria.CanGrow = false;
            this.txtCountCategoria.DataField = "CantidadVentaRemision";
            this.txtCountCategoria.Height = 0.148F;
            this.txtCountCategoria.Left = 3.564F;
            this.txtCountCategoria.Name = "txtCountCategoria";
            this.txtCountCategoria.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountCategoria.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCategoria.SummaryGroup = "groupHeaderCategoria";
            this.txtCountCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCategoria.Tag = "";
            this.txtCountCategoria.Text = "Count";
            this.txtCountCategoria.Top = 0.02F;
            this.txtCountCategoria.Width = 0.427F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 5.668132F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0F;
            this.line6.Width = 0.677002F;
            this.line6.X1 = 5.668132F;
            this.line6.X2 = 6.345134F;
            this.line6.Y1 = 0F;
            this.line6.Y2 = 0F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 6.364131F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 0.5F;
            this.line7.X1 = 6.364131F;
            this.line7.X2 = 6.864131F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 6.900134F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 0.677F;
            this.line8.X1 = 6.900134F;
            this.line8.X2 = 7.577134F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 7.622035F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0F;
            this.line9.Width = 0.6769943F;
            this.line9.X1 = 7.622035F;
            this.line9.X2 = 8.299029F;
            this.line9.Y1 = 0F;
            this.line9.Y2 = 0F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 8.33F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0F;
            this.line11.Width = 0.4060001F;
            this.line11.X1 = 8.33F;
            this.line11.X2 = 8.736F;
            this.line11.Y1 = 0F;
            this.line11.Y2 = 0F;
            // 
            // line1
            // 
            this.line1.Height = 5.587935E-09F;
            this.line1.Left = 4.465003F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.573F;
            this.line1.X1 = 4.465003F;
            this.line1.X2 = 5.038003F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 5.587935E-09F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 5.134999F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 0.5F;
            this.line4.X1 = 5.134999F;
            this.line4.X2 = 5.634999F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            // 
            // groupHeaderFolioFacturaArticulo
            // 
            this.groupHeaderFolioFacturaArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.txtPorcentajeFactura,
            this.textBox7,
            this.txtCantidadPedidaFactura,
            this.txtCostoVentaFactura,
            this.txtImporteCostoFactura,
            this.txtPrecioVentaFactura,
            this.txtImporteVentaFactura,
            this.txtutilidadoPerdidaFactura,
            this.textBox1});
            this.groupHeaderFolioFacturaArticulo.DataField = "SerieFolioComprobanteArticulo";
            this.groupHeaderFolioFacturaArticulo.Height = 0.148F;
            this.groupHeaderFolioFacturaArticulo.Name = "groupHeaderFolioFacturaArticulo";
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "ArticuloNombre";
            this.textBox2.Height = 0.148F;
            this.textBox2.Left = 2.211F;
            this.textBox2.MultiLine = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom; white-space: nowrap";
            this.textBox2.Tag = "";
            this.textBox2.Text = "Descrpción";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.729F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "FechaComprobante";
            this.textBox3.Height = 0.148F;
            this.textBox3.Left = 0.6170003F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom";
            this.textBox3.Tag = "";
            this.textBox3.Text = "13032013";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.5940002F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "SerieFolioComprobante";
            this.textBox4.Height = 0.148F;
            this.textBox4.Left = 0F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.textBox4.Tag = "";
            this.textBox4.Text = "999999";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.605F;
            // 
            // txtPorcentajeFactura
            // 
            this.txtPorcentajeFactura.CanGrow = false;
            this.txtPorcentajeFactura.DataField = "Porcentaje";
            this.txtPorcentajeFactura.Height = 0.148F;
            this.txtPorcentajeFactura.Left = 8.253F;
            this.txtPorcentajeFactura.Name = "txtPorcentajeFactura";
            this.txtPorcentajeFactura.OutputFormat = resources.GetString("txtPorcentajeFactura.OutputFormat");
            this.txtPorcentajeFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtPorcentajeFactura.Tag = "";
            this.txtPorcentajeFactura.Text = "100.00";
            this.txtPorcentajeFactura.Top = 0F;
            this.txtPorcentajeFactura.Width = 0.3860377F;
            // 
            // textBox7
            // 
            this.textBox7.CanGrow = false;
            this.textBox7.DataField = "UnidadNombre";
            this.textBox7.Height = 0.148F;
            this.textBox7.Left = 4.010866F;
            this.textBox7.MultiLine = false;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; w" +
                "hite-space: nowrap";
            this.textBox7.Tag = "";
            this.textBox7.Text = "Pieza";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.427F;
            // 
            // txtCantidadPedidaFactura
            // 
            this.txtCantidadPedidaFactura.CanGrow = false;
            this.txtCantidadPedidaFactura.DataField = "CantidadVenta";
            this.txtCantidadPedidaFactura.Height = 0.148F;
            this.txtCantidadPedidaFactura.Left = 4.437867F;
            this.txtCantidadPedidaFactura.Name = "txtCantidadPedidaFactura";
            this.txtCantidadPedidaFactura.OutputFormat = resources.GetString("txtCantidadPedidaFactura.OutputFormat");
            this.txtCantidadPedidaFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtCantidadPedidaFactura.Tag = "";
            this.txtCantidadPedidaFactura.Text = "9999.99";
            this.txtCantidadPedidaFactura.Top = 0F;
            this.txtCantidadPedidaFactura.Width = 0.603999F;
            // 
            // txtCostoVentaFactura
            // 
            this.txtCostoVentaFactura.CanGrow = false;
            this.txtCostoVentaFactura.DataField = "CostoUnitario";
            this.txtCostoVentaFactura.Height = 0.148F;
            this.txtCostoVentaFactura.Left = 5.057868F;
            this.txtCostoVentaFactura.Name = "txtCostoVentaFactura";
            this.txtCostoVentaFactura.OutputFormat = resources.GetString("txtCostoVentaFactura.OutputFormat");
            this.txtCostoVentaFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtCostoVentaFactura.Tag = "";
            this.txtCostoVentaFactura.Text = "9,999.99";
            this.txtCostoVentaFactura.Top = 0F;
            this.txtCostoVentaFactura.Width = 0.5000005F;
            // 
            // txtImporteCostoFactura
            // 
            this.txtImporteCostoFactura.CanGrow = false;
            this.txtImporteCostoFactura.DataField = "CostoVenta";
            this.txtImporteCostoFactura.Height = 0.148F;
            this.txtImporteCostoFactura.Left = 5.57F;
            this.txtImporteCostoFactura.Name = "txtImporteCostoFactura";
            this.txtImporteCostoFactura.OutputFormat = resources.GetString("txtImporteCostoFactura.OutputFormat");
            this.txtImporteCostoFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtImporteCostoFactura.Tag = "";
            this.txtImporteCostoFactura.Text = "9,999,999.99";
            this.txtImporteCostoFactura.Top = 0F;
            this.txtImporteCostoFactura.Width = 0.6771381F;
            // 
            // txtPrecioVentaFactura
            // 
            this.txtPrecioVentaFactura.CanGrow = false;
            this.txtPrecioVentaFactura.DataField = "PrecioVenta";
            this.txtPrecioVentaFactura.Height = 0.148F;
            this.txtPrecioVentaFactura.Left = 6.271F;
            this.txtPrecioVentaFactura.Name = "txtPrecioVentaFactura";
            this.txtPrecioVentaFactura.OutputFormat = resources.GetString("txtPrecioVentaFactura.OutputFormat");
            this.txtPrecioVentaFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtPrecioVentaFactura.Tag = "";
            this.txtPrecioVentaFactura.Text = "9,999.99";
            this.txtPrecioVentaFactura.Top = 0F;
            this.txtPrecioVentaFactura.Width = 0.5000563F;
            // 
            // txtImporteVentaFactura
            // 
            this.txtImporteVentaFactura.CanGrow = false;
            this.txtImporteVentaFactura.DataField = "ImporteVenta";
            this.txtImporteVentaFactura.Height = 0.148F;
            this.txtImporteVentaFactura.Left = 6.802001F;
            this.txtImporteVentaFactura.Name = "txtImporteVentaFactura";
            this.txtImporteVentaFactura.OutputFormat = resources.GetString("txtImporteVentaFactura.OutputFormat");
            this.txtImporteVentaFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtImporteVentaFactura.Tag = "";
            this.txtImporteVentaFactura.Text = "9,999,999.99";
            this.txtImporteVentaFactura.Top = 0F;
            this.txtImporteVentaFactura.Width = 0.6980554F;
            // 
            // txtutilidadoPerdidaFactura
            // 
            this.txtutilidadoPerdidaFactura.CanGrow = false;
            this.txtutilidadoPerdidaFactura.DataField = "UtilidadBruta";
            this.txtutilidadoPerdidaFactura.Height = 0.148F;
            this.txtutilidadoPerdidaFactura.Left = 7.532001F;
            this.txtutilidadoPerdidaFactura.Name = "txtutilidadoPerdidaFactura";
            this.txtutilidadoPerdidaFactura.OutputFormat = resources.GetString("txtutilidadoPerdidaFactura.OutputFormat");
            this.txtutilidadoPerdidaFactura.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtutilidadoPerdidaFactura.Tag = "";
            this.txtutilidadoPerdidaFactura.Text = "9,999,999.99";
            this.txtutilidadoPerdidaFactura.Top = 0F;
            this.txtutilidadoPerdidaFactura.Width = 0.6979581F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "ArticuloClave";
            this.textBox1.Height = 0.148F;
            this.textBox1.Left = 1.211F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.textBox1.Tag = "";
            this.textBox1.Text = "123456789012345";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1F;
            // 
            // txtClaveArticuloRestante
            // 
            this.txtClaveArticuloRestante.CanGrow = false;
            this.txtClaveArticuloRestante.DataField = "ArticuloClave";
            this.txtClaveArticuloRestante.Height = 0.148F;
            this.txtClaveArticuloRestante.Left = 1.011F;
            this.txtClaveArticuloRestante.Name = "txtClaveArticuloRestante";
            this.txtClaveArticuloRestante.Style = "font-size: 8pt; font-weight: bold; vertical-align: bottom";
            this.txtClaveArticuloRestante.Tag = "";
            this.txtClaveArticuloRestante.Text = "123456789012345";
            this.txtClaveArticuloRestante.Top = 0F;
            this.txtClaveArticuloRestante.Width = 1F;
            // 
            // groupfooterFolioFacturaArticulo
            // 
            this.groupfooterFolioFacturaArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCantidadPedidaRestante,
            this.txtPorcentajeRestante,
            this.txtImporteVentaRestante,
            this.txtCostoVentaRestante,
            this.txtImporteCostoRestante,
            this.txtPrecioVentaRestante,
            this.txtutilidadoPerdidaRestante,
            this.txtClaveArticuloRestante,
            this.txtLblRestante,
            this.line11,
            this.line4,
            this.line6,
            this.line7,
            this.line8,
            this.line9,
            this.line1,
            this.txtCountFacturaArticulo});
            this.groupfooterFolioFacturaArticulo.Height = 0.2625833F;
            this.groupfooterFolioFacturaArticulo.Name = "groupfooterFolioFacturaArticulo";
            this.groupfooterFolioFacturaArticulo.BeforePrint += new System.EventHandler(this.groupfooterFolioFacturaArticulo_BeforePrint);
            // 
            // txtCantidadPedidaRestante
            // 
            this.txtCantidadPedidaRestante.CanGrow = false;
            this.txtCantidadPedidaRestante.DataField = "CantidadVentaRemision";
            this.txtCantidadPedidaRestante.Height = 0.148F;
            this.txtCantidadPedidaRestante.Left = 4.438F;
            this.txtCantidadPedidaRestante.Name = "txtCantidadPedidaRestante";
            this.txtCantidadPedidaRestante.OutputFormat = resources.GetString("txtCantidadPedidaRestante.OutputFormat");
            this.txtCantidadPedidaRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtCantidadPedidaRestante.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtCantidadPedidaRestante.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadPedidaRestante.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadPedidaRestante.Tag = "";
            this.txtCantidadPedidaRestante.Text = "9999.99";
            this.txtCantidadPedidaRestante.Top = 0F;
            this.txtCantidadPedidaRestante.Width = 0.603999F;
            // 
            // txtPorcentajeRestante
            // 
            this.txtPorcentajeRestante.CanGrow = false;
            this.txtPorcentajeRestante.DataField = "Porcentaje";
            this.txtPorcentajeRestante.Height = 0.148F;
            this.txtPorcentajeRestante.Left = 8.253138F;
            this.txtPorcentajeRestante.Name = "txtPorcentajeRestante";
            this.txtPorcentajeRestante.OutputFormat = resources.GetString("txtPorcentajeRestante.OutputFormat");
            this.txtPorcentajeRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtPorcentajeRestante.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtPorcentajeRestante.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPorcentajeRestante.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtPorcentajeRestante.Tag = "";
            this.txtPorcentajeRestante.Text = "100.00";
            this.txtPorcentajeRestante.Top = 0F;
            this.txtPorcentajeRestante.Width = 0.3860377F;
            // 
            // txtImporteVentaRestante
            // 
            this.txtImporteVentaRestante.CanGrow = false;
            this.txtImporteVentaRestante.DataField = "ImporteVentaRemision";
            this.txtImporteVentaRestante.Height = 0.148F;
            this.txtImporteVentaRestante.Left = 6.802136F;
            this.txtImporteVentaRestante.Name = "txtImporteVentaRestante";
            this.txtImporteVentaRestante.OutputFormat = resources.GetString("txtImporteVentaRestante.OutputFormat");
            this.txtImporteVentaRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtImporteVentaRestante.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtImporteVentaRestante.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteVentaRestante.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteVentaRestante.Tag = "";
            this.txtImporteVentaRestante.Text = "9,999,999.99";
            this.txtImporteVentaRestante.Top = 0F;
            this.txtImporteVentaRestante.Width = 0.6980556F;
            // 
            // txtCostoVentaRestante
            // 
            this.txtCostoVentaRestante.CanGrow = false;
            this.txtCostoVentaRestante.DataField = "CostoUnitario";
            this.txtCostoVentaRestante.Height = 0.148F;
            this.txtCostoVentaRestante.Left = 5.058001F;
            this.txtCostoVentaRestante.Name = "txtCostoVentaRestante";
            this.txtCostoVentaRestante.OutputFormat = resources.GetString("txtCostoVentaRestante.OutputFormat");
            this.txtCostoVentaRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtCostoVentaRestante.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCostoVentaRestante.Tag = "";
            this.txtCostoVentaRestante.Text = "9,999.99";
            this.txtCostoVentaRestante.Top = 0F;
            this.txtCostoVentaRestante.Width = 0.5000005F;
            // 
            // txtImporteCostoRestante
            // 
            this.txtImporteCostoRestante.CanGrow = false;
            this.txtImporteCostoRestante.DataField = "CostoVentaRemision";
            this.txtImporteCostoRestante.Height = 0.148F;
            this.txtImporteCostoRestante.Left = 5.570133F;
            this.txtImporteCostoRestante.Name = "txtImporteCostoRestante";
            this.txtImporteCostoRestante.OutputFormat = resources.GetString("txtImporteCostoRestante.OutputFormat");
            this.txtImporteCostoRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtImporteCostoRestante.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtImporteCostoRestante.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoRestante.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoRestante.Tag = "";
            this.txtImporteCostoRestante.Text = "9,999,999.99";
            this.txtImporteCostoRestante.Top = 0F;
            this.txtImporteCostoRestante.Width = 0.6771379F;
            // 
            // txtPrecioVentaRestante
            // 
            this.txtPrecioVentaRestante.CanGrow = false;
            this.txtPrecioVentaRestante.DataField = "PrecioVenta";
            this.txtPrecioVentaRestante.Height = 0.148F;
            this.txtPrecioVentaRestante.Left = 6.271133F;
            this.txtPrecioVentaRestante.Name = "txtPrecioVentaRestante";
            this.txtPrecioVentaRestante.OutputFormat = resources.GetString("txtPrecioVentaRestante.OutputFormat");
            this.txtPrecioVentaRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtPrecioVentaRestante.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtPrecioVentaRestante.Tag = "";
            this.txtPrecioVentaRestante.Text = "9,999.99";
            this.txtPrecioVentaRestante.Top = 0F;
            this.txtPrecioVentaRestante.Width = 0.5000563F;
            // 
            // txtutilidadoPerdidaRestante
            // 
            this.txtutilidadoPerdidaRestante.CanGrow = false;
            this.txtutilidadoPerdidaRestante.DataField = "UtilidadBrutaRemision";
            this.txtutilidadoPerdidaRestante.Height = 0.148F;
            this.txtutilidadoPerdidaRestante.Left = 7.532131F;
            this.txtutilidadoPerdidaRestante.Name = "txtutilidadoPerdidaRestante";
            this.txtutilidadoPerdidaRestante.OutputFormat = resources.GetString("txtutilidadoPerdidaRestante.OutputFormat");
            this.txtutilidadoPerdidaRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom";
            this.txtutilidadoPerdidaRestante.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtutilidadoPerdidaRestante.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtutilidadoPerdidaRestante.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtutilidadoPerdidaRestante.Tag = "";
            this.txtutilidadoPerdidaRestante.Text = "9,999,999.99";
            this.txtutilidadoPerdidaRestante.Top = 0F;
            this.txtutilidadoPerdidaRestante.Width = 0.6979584F;
            // 
            // txtLblRestante
            // 
            this.txtLblRestante.CanGrow = false;
            this.txtLblRestante.Height = 0.148F;
            this.txtLblRestante.Left = 2.167F;
            this.txtLblRestante.Name = "txtLblRestante";
            this.txtLblRestante.Style = "font-size: 8pt; font-weight: bold; text-align: right; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtLblRestante.Tag = "";
            this.txtLblRestante.Text = "Restante :";
            this.txtLblRestante.Top = 0F;
            this.txtLblRestante.Width = 0.9279997F;
            // 
            // txtCountFacturaArticulo
            // 
            this.txtCountFacturaArticulo.CanGrow = false;
            this.txtCountFacturaArticulo.DataField = "CantidadVentaRemision";
            this.txtCountFacturaArticulo.Height = 0.148F;
            this.txtCountFacturaArticulo.Left = 3.564F;
            this.txtCountFacturaArticulo.Name = "txtCountFacturaArticulo";
            this.txtCountFacturaArticulo.Style = "font-size: 8pt; font-weight: bold; text-align: center; vertical-align: bottom; d" +
                "do-char-set: 1";
            this.txtCountFacturaArticulo.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountFacturaArticulo.SummaryGroup = "groupHeaderFolioFacturaArticulo";
            this.txtCountFacturaArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountFacturaArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountFacturaArticulo.Tag = "";
            this.txtCountFacturaArticulo.Text = "Count";
            this.txtCountFacturaArticulo.Top = 3.72529E-09F;
            this.txtCountFacturaArticulo.Width = 0.427F;
            // 
            // rptPendientesporEntregaraMovimientos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.736F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuentaInventario);
            this.Sections.Add(this.groupHeaderLinea);
            this.Sections.Add(this.groupHeaderSubLinea);
            this.Sections.Add(this.groupHeaderCategoria);
            this.Sections.Add(this.groupHeaderFolioFacturaArticulo);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupfooterFolioFacturaArticulo);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptPendientesporEntregaraMovimientos_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptPendientesporEntregaraMovimientos_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRemision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelEmpresaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursalH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursalF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCuentaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveLineaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSubLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSubLineaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCategoriaF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveArticuloRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidadPedidaRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoVentaRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecioVentaRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtutilidadoPerdidaRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLblRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountFacturaArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
