namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta : DataDynamics.ActiveReports.ActiveReport {
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta));
			this.GroupGeneral = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtCostoFinal = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMovimiento = new DataDynamics.ActiveReports.TextBox();
			this.txtCostoUnitario = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtDescripcionConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveConcepto = new DataDynamics.ActiveReports.TextBox();
			this.txtFechaMovto = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
			this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.txtMovtoCancelado = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.txtExistenciaAnterior = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeaderReport = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.GroupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.FechaMovimientoInventario = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.lblSubtotal = new DataDynamics.ActiveReports.TextBox();
			this.lblIva = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
			this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
			this.txtConceptoEntradaSalida = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalEmpresaEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEmpresaSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterEmpresaLabel = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterEmpresaClave = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalSucursalEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSucursalSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasSucursal = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterSucursalClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterSucursalLabel = new DataDynamics.ActiveReports.TextBox();
			this.textBox51 = new DataDynamics.ActiveReports.TextBox();
			this.textBox52 = new DataDynamics.ActiveReports.TextBox();
			this.groupCuentaInventario = new DataDynamics.ActiveReports.GroupHeader();
			this.txtCuentaInventario = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCuentaInventario = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalCuentaEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalCuentaSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasCuentaInventarios = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasCuentaInventarios = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterCuentaClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterCuentaLabel = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.groupArticuloServicio = new DataDynamics.ActiveReports.GroupHeader();
			this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteCostoAnterior = new DataDynamics.ActiveReports.TextBox();
			this.txtCostoAnterior = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterArticuloServicio = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalArticulosEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticulosEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticulosSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalArticulosSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterClaveArticulo = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.groupLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.txtFooterClaveLinea = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineaEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineaEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineaSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalLineaSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasLinea = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasLinea = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterLabelLinea = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSubLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalSubLineaEntradasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubLineaEntradasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubLineaSalidasCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSubLineaSalidasImporte = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalEntradasSubLinea = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSalidasSubLinea = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterClaveSubLinea = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.txtFooterLabelSubLinea = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMovimiento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescripcionConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaMovto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMovtoCancelado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterEmpresaLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterEmpresaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasCuentaInventarios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasCuentaInventarios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterCuentaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterCuentaLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterLabelLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaEntradasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaEntradasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaSalidasCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaSalidasImporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSubLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasSubLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSubLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterLabelSubLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// GroupGeneral
			// 
			this.GroupGeneral.Height = 0F;
			this.GroupGeneral.Name = "GroupGeneral";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCostoFinal,
            this.txtImporteMovimiento,
            this.txtCostoUnitario,
            this.txtCantidad,
            this.txtDescripcionConcepto,
            this.txtClaveConcepto,
            this.txtFechaMovto,
            this.txtImporteInventario,
            this.txtExistencia,
            this.textBox8,
            this.textBox14,
            this.textBox19,
            this.txtMovtoCancelado,
            this.textBox39,
            this.textBox42});
			this.detail.Height = 0.14F;
			this.detail.Name = "detail";
			// 
			// txtCostoFinal
			// 
			this.txtCostoFinal.DataField = "CostoFinal";
			this.txtCostoFinal.Height = 0.125F;
			this.txtCostoFinal.Left = 8.719017F;
			this.txtCostoFinal.Name = "txtCostoFinal";
			this.txtCostoFinal.OutputFormat = resources.GetString("txtCostoFinal.OutputFormat");
			this.txtCostoFinal.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCostoFinal.Text = "999,999.99";
			this.txtCostoFinal.Top = 0F;
			this.txtCostoFinal.Width = 0.7350001F;
			// 
			// txtImporteMovimiento
			// 
			this.txtImporteMovimiento.DataField = "=(CantidadCargo+CantidadAbono)*Costo";
			this.txtImporteMovimiento.Height = 0.125F;
			this.txtImporteMovimiento.Left = 7.089F;
			this.txtImporteMovimiento.Name = "txtImporteMovimiento";
			this.txtImporteMovimiento.OutputFormat = resources.GetString("txtImporteMovimiento.OutputFormat");
			this.txtImporteMovimiento.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtImporteMovimiento.Text = "999,999,999.99";
			this.txtImporteMovimiento.Top = 0F;
			this.txtImporteMovimiento.Width = 0.8500004F;
			// 
			// txtCostoUnitario
			// 
			this.txtCostoUnitario.DataField = "=MovimientoInventarioDetalleAfecta.ComprobanteFolio > 0 ? (MovimientoInventarioDetalleAfecta.PrecioVentaBase";
			this.txtCostoUnitario.Height = 0.125F;
			this.txtCostoUnitario.Left = 4.925F;
			this.txtCostoUnitario.Name = "txtCostoUnitario";
			this.txtCostoUnitario.OutputFormat = resources.GetString("txtCostoUnitario.OutputFormat");
			this.txtCostoUnitario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCostoUnitario.Text = "999,999.99";
			this.txtCostoUnitario.Top = 0F;
			this.txtCostoUnitario.Width = 0.609983F;
			// 
			// txtCantidad
			// 
			this.txtCantidad.CanShrink = true;
			this.txtCantidad.DataField = "=(CantidadCargo+CantidadAbono)";
			this.txtCantidad.Height = 0.125F;
			this.txtCantidad.Left = 4.362F;
			this.txtCantidad.Name = "txtCantidad";
			this.txtCantidad.OutputFormat = resources.GetString("txtCantidad.OutputFormat");
			this.txtCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtCantidad.Text = "99.999.99";
			this.txtCantidad.Top = 0F;
			this.txtCantidad.Width = 0.54F;
			// 
			// txtDescripcionConcepto
			// 
			this.txtDescripcionConcepto.CanShrink = true;
			this.txtDescripcionConcepto.DataField = "MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Nombre";
			this.txtDescripcionConcepto.Height = 0.125F;
			this.txtDescripcionConcepto.Left = 2.337F;
			this.txtDescripcionConcepto.MultiLine = false;
			this.txtDescripcionConcepto.Name = "txtDescripcionConcepto";
			this.txtDescripcionConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtDescripcionConcepto.Text = null;
			this.txtDescripcionConcepto.Top = 0F;
			this.txtDescripcionConcepto.Width = 1.719F;
			// 
			// txtClaveConcepto
			// 
			this.txtClaveConcepto.CanShrink = true;
			this.txtClaveConcepto.DataField = "MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave";
			this.txtClaveConcepto.Height = 0.13F;
			this.txtClaveConcepto.Left = 2.058F;
			this.txtClaveConcepto.Name = "txtClaveConcepto";
			this.txtClaveConcepto.OutputFormat = resources.GetString("txtClaveConcepto.OutputFormat");
			this.txtClaveConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtClaveConcepto.Text = "123";
			this.txtClaveConcepto.Top = 0F;
			this.txtClaveConcepto.Width = 0.244F;
			// 
			// txtFechaMovto
			// 
			this.txtFechaMovto.CanShrink = true;
			this.txtFechaMovto.DataField = "Fecha";
			this.txtFechaMovto.Height = 0.125F;
			this.txtFechaMovto.Left = 0.798F;
			this.txtFechaMovto.Name = "txtFechaMovto";
			this.txtFechaMovto.OutputFormat = resources.GetString("txtFechaMovto.OutputFormat");
			this.txtFechaMovto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtFechaMovto.Text = "230512";
			this.txtFechaMovto.Top = 0F;
			this.txtFechaMovto.Width = 0.456F;
			// 
			// txtImporteInventario
			// 
			this.txtImporteInventario.DataField = "=Existencia*CostoFinal";
			this.txtImporteInventario.Height = 0.125F;
			this.txtImporteInventario.Left = 9.490036F;
			this.txtImporteInventario.Name = "txtImporteInventario";
			this.txtImporteInventario.OutputFormat = resources.GetString("txtImporteInventario.OutputFormat");
			this.txtImporteInventario.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtImporteInventario.Text = "99,999,999.99";
			this.txtImporteInventario.Top = 2.997602E-15F;
			this.txtImporteInventario.Width = 0.8499994F;
			// 
			// txtExistencia
			// 
			this.txtExistencia.DataField = "Existencia";
			this.txtExistencia.Height = 0.125F;
			this.txtExistencia.Left = 7.978992F;
			this.txtExistencia.Name = "txtExistencia";
			this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
			this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtExistencia.Text = "999.999.99";
			this.txtExistencia.Top = 0F;
			this.txtExistencia.Width = 0.6990004F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = resources.GetString("textBox8.DataField");
			this.textBox8.Height = 0.125F;
			this.textBox8.Left = 0F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox8.Text = "1234567890";
			this.textBox8.Top = 1.862645E-09F;
			this.textBox8.Width = 0.711F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 10.36004F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = ".";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.0439992F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.DataField = "=MovimientoInventarioDetalleAfecta.MovimientoInventario.Clave > 0 ? ( MovimientoI" +
    "nventarioDetalleAfecta.MovimientoInventario.Clave)  :  \"\"";
			this.textBox19.Height = 0.125F;
			this.textBox19.Left = 1.306F;
			this.textBox19.MultiLine = false;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox19.Text = "1234567890";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.711F;
			// 
			// txtMovtoCancelado
			// 
			this.txtMovtoCancelado.CanShrink = true;
			this.txtMovtoCancelado.DataField = "=(FechaCancelado != null && CantidadAbono > 0 || FechaCancelado != null && Cantid" +
    "adCargo < 0) ? \"C\":\"\"";
			this.txtMovtoCancelado.Height = 0.13F;
			this.txtMovtoCancelado.Left = 4.056F;
			this.txtMovtoCancelado.Name = "txtMovtoCancelado";
			this.txtMovtoCancelado.OutputFormat = resources.GetString("txtMovtoCancelado.OutputFormat");
			this.txtMovtoCancelado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.txtMovtoCancelado.Text = null;
			this.txtMovtoCancelado.Top = 0F;
			this.txtMovtoCancelado.Width = 0.3059998F;
			// 
			// textBox39
			// 
			this.textBox39.DataField = "Costo";
			this.textBox39.Height = 0.125F;
			this.textBox39.Left = 6.419F;
			this.textBox39.Name = "textBox39";
			this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox39.Text = "999,999.99";
			this.textBox39.Top = 0F;
			this.textBox39.Width = 0.609983F;
			// 
			// textBox42
			// 
			this.textBox42.DataField = "=(CantidadCargo+CantidadAbono)*(MovimientoInventarioDetalleAfecta.PrecioVentaBase)" +
    "";
			this.textBox42.Height = 0.125F;
			this.textBox42.Left = 5.579F;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox42.Text = "999,999,999.99";
			this.textBox42.Top = 0F;
			this.textBox42.Width = 0.85F;
			// 
			// txtExistenciaAnterior
			// 
			this.txtExistenciaAnterior.CanGrow = false;
			this.txtExistenciaAnterior.DataField = "ExistenciaAnterior";
			this.txtExistenciaAnterior.Height = 0.125F;
			this.txtExistenciaAnterior.Left = 7.978992F;
			this.txtExistenciaAnterior.Name = "txtExistenciaAnterior";
			this.txtExistenciaAnterior.OutputFormat = resources.GetString("txtExistenciaAnterior.OutputFormat");
			this.txtExistenciaAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaAnterior.Text = "999.999.99";
			this.txtExistenciaAnterior.Top = 0F;
			this.txtExistenciaAnterior.Width = 0.6989999F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// reportHeaderReport
			// 
			this.reportHeaderReport.Height = 0F;
			this.reportHeaderReport.Name = "reportHeaderReport";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Height = 0.25F;
			this.reportFooter1.Name = "reportFooter1";
			// 
			// GroupEtiquetas
			// 
			this.GroupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.FechaMovimientoInventario,
            this.lblArticuloServicioClave,
            this.lblArticuloServicioDescripcion,
            this.lblSubtotal,
            this.lblIva,
            this.textBox23,
            this.textBox24,
            this.lblCostoFinal,
            this.lblImporteImporteInv,
            this.txtConceptoEntradaSalida,
            this.textBox6,
            this.textBox18,
            this.textBox38,
            this.textBox40,
            this.textBox41});
			this.GroupEtiquetas.Height = 0.151F;
			this.GroupEtiquetas.Name = "GroupEtiquetas";
			this.GroupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			// 
			// FechaMovimientoInventario
			// 
			this.FechaMovimientoInventario.CanShrink = true;
			this.FechaMovimientoInventario.Height = 0.151F;
			this.FechaMovimientoInventario.Left = 0.798F;
			this.FechaMovimientoInventario.Name = "FechaMovimientoInventario";
			this.FechaMovimientoInventario.OutputFormat = resources.GetString("FechaMovimientoInventario.OutputFormat");
			this.FechaMovimientoInventario.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; tex" +
    "t-decoration: underline; ddo-char-set: 0";
			this.FechaMovimientoInventario.Text = "Fecha";
			this.FechaMovimientoInventario.Top = 0F;
			this.FechaMovimientoInventario.Width = 0.456F;
			// 
			// lblArticuloServicioClave
			// 
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 1.306F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblArticuloServicioClave.Text = "Movimiento ";
			this.lblArticuloServicioClave.Top = 0F;
			this.lblArticuloServicioClave.Width = 0.699F;
			// 
			// lblArticuloServicioDescripcion
			// 
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 2.337F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblArticuloServicioDescripcion.Text = "Descripción";
			this.lblArticuloServicioDescripcion.Top = 0F;
			this.lblArticuloServicioDescripcion.Width = 1.719F;
			// 
			// lblSubtotal
			// 
			this.lblSubtotal.CanShrink = true;
			this.lblSubtotal.Height = 0.151F;
			this.lblSubtotal.Left = 4.362F;
			this.lblSubtotal.Name = "lblSubtotal";
			this.lblSubtotal.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblSubtotal.Text = "Cantidad";
			this.lblSubtotal.Top = 0F;
			this.lblSubtotal.Width = 0.54F;
			// 
			// lblIva
			// 
			this.lblIva.CanShrink = true;
			this.lblIva.Height = 0.151F;
			this.lblIva.Left = 7.089F;
			this.lblIva.Name = "lblIva";
			this.lblIva.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblIva.Text = "Importe Costo";
			this.lblIva.Top = 0F;
			this.lblIva.Width = 0.8500004F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.151F;
			this.textBox23.Left = 4.925F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.textBox23.Text = "Precio Vta.";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.6099916F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.151F;
			this.textBox24.Left = 7.978992F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.textBox24.Text = "Existencia";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.6990004F;
			// 
			// lblCostoFinal
			// 
			this.lblCostoFinal.CanShrink = true;
			this.lblCostoFinal.Height = 0.151F;
			this.lblCostoFinal.Left = 8.719017F;
			this.lblCostoFinal.Name = "lblCostoFinal";
			this.lblCostoFinal.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblCostoFinal.Text = "Costo Final";
			this.lblCostoFinal.Top = 0F;
			this.lblCostoFinal.Width = 0.7350001F;
			// 
			// lblImporteImporteInv
			// 
			this.lblImporteImporteInv.CanShrink = true;
			this.lblImporteImporteInv.Height = 0.151F;
			this.lblImporteImporteInv.Left = 9.490036F;
			this.lblImporteImporteInv.Name = "lblImporteImporteInv";
			this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.lblImporteImporteInv.Text = "Importe Inv";
			this.lblImporteImporteInv.Top = 0F;
			this.lblImporteImporteInv.Width = 0.85F;
			// 
			// txtConceptoEntradaSalida
			// 
			this.txtConceptoEntradaSalida.CanShrink = true;
			this.txtConceptoEntradaSalida.Height = 0.151F;
			this.txtConceptoEntradaSalida.Left = 2.058F;
			this.txtConceptoEntradaSalida.Name = "txtConceptoEntradaSalida";
			this.txtConceptoEntradaSalida.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 0";
			this.txtConceptoEntradaSalida.Text = "Cto";
			this.txtConceptoEntradaSalida.Top = 0F;
			this.txtConceptoEntradaSalida.Width = 0.244F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.151F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: justify;" +
    " text-decoration: underline; ddo-char-set: 0";
			this.textBox6.Text = "Serie/Folio";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.71F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 10.38005F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.151F;
			this.textBox38.Left = 4.056F;
			this.textBox38.Name = "textBox38";
			this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
			this.textBox38.Text = "C";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.3059998F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.Height = 0.151F;
			this.textBox40.Left = 6.419F;
			this.textBox40.Name = "textBox40";
			this.textBox40.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.textBox40.Text = "Costo Unit";
			this.textBox40.Top = 0F;
			this.textBox40.Width = 0.6099916F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.Height = 0.151F;
			this.textBox41.Left = 5.579F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.textBox41.Text = "Importe Vta.";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 0.85F;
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
            this.textBox7,
            this.textBox37});
			this.groupEmpresa.DataField = "EmpresaClave";
			this.groupEmpresa.Height = 0.14F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
			this.groupEmpresa.BeforePrint += new System.EventHandler(this.groupEmpresa_BeforePrint);
			// 
			// txtNombreEmpresa
			// 
			this.txtNombreEmpresa.CanGrow = false;
			this.txtNombreEmpresa.DataField = "IdEmpresa.Nombre";
			this.txtNombreEmpresa.Height = 0.125F;
			this.txtNombreEmpresa.Left = 1.254F;
			this.txtNombreEmpresa.MultiLine = false;
			this.txtNombreEmpresa.Name = "txtNombreEmpresa";
			this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtNombreEmpresa.Text = null;
			this.txtNombreEmpresa.Top = 0F;
			this.txtNombreEmpresa.Width = 6.996F;
			// 
			// txtClaveEmpresa
			// 
			this.txtClaveEmpresa.CanGrow = false;
			this.txtClaveEmpresa.DataField = "IdEmpresa.Clave";
			this.txtClaveEmpresa.Height = 0.12F;
			this.txtClaveEmpresa.Left = 0.8779998F;
			this.txtClaveEmpresa.Name = "txtClaveEmpresa";
			this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
			this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtClaveEmpresa.Text = "123";
			this.txtClaveEmpresa.Top = 0F;
			this.txtClaveEmpresa.Width = 0.323F;
			// 
			// textBox7
			// 
			this.textBox7.CanGrow = false;
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 8.27F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox7.Text = ".";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.0439992F;
			// 
			// textBox37
			// 
			this.textBox37.CanGrow = false;
			this.textBox37.Height = 0.125F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox37.Text = "Empresa:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 0.798F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalEmpresaEntradasImporte,
            this.txtTotalEmpresaEntradasCantidad,
            this.txtTotalEmpresaSalidasCantidad,
            this.txtTotalEmpresaSalidasImporte,
            this.txtTotalEntradasEmpresa,
            this.txtTotalSalidasEmpresa,
            this.textBox32,
            this.textBox33,
            this.txtFooterEmpresaLabel,
            this.txtFooterEmpresaClave});
			this.groupFooterEmpresa.Height = 0.6416667F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
			// 
			// txtTotalEmpresaEntradasImporte
			// 
			this.txtTotalEmpresaEntradasImporte.DataField = "ImporteCargo";
			this.txtTotalEmpresaEntradasImporte.Height = 0.125F;
			this.txtTotalEmpresaEntradasImporte.Left = 5.579F;
			this.txtTotalEmpresaEntradasImporte.Name = "txtTotalEmpresaEntradasImporte";
			this.txtTotalEmpresaEntradasImporte.OutputFormat = resources.GetString("txtTotalEmpresaEntradasImporte.OutputFormat");
			this.txtTotalEmpresaEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalEmpresaEntradasImporte.SummaryGroup = "groupEmpresa";
			this.txtTotalEmpresaEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpresaEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpresaEntradasImporte.Text = "99,999,999.99";
			this.txtTotalEmpresaEntradasImporte.Top = 0F;
			this.txtTotalEmpresaEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalEmpresaEntradasCantidad
			// 
			this.txtTotalEmpresaEntradasCantidad.CanShrink = true;
			this.txtTotalEmpresaEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalEmpresaEntradasCantidad.Height = 0.125F;
			this.txtTotalEmpresaEntradasCantidad.Left = 4.362F;
			this.txtTotalEmpresaEntradasCantidad.Name = "txtTotalEmpresaEntradasCantidad";
			this.txtTotalEmpresaEntradasCantidad.OutputFormat = resources.GetString("txtTotalEmpresaEntradasCantidad.OutputFormat");
			this.txtTotalEmpresaEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalEmpresaEntradasCantidad.SummaryGroup = "groupEmpresa";
			this.txtTotalEmpresaEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpresaEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpresaEntradasCantidad.Text = "99.999.99";
			this.txtTotalEmpresaEntradasCantidad.Top = 0F;
			this.txtTotalEmpresaEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalEmpresaSalidasCantidad
			// 
			this.txtTotalEmpresaSalidasCantidad.CanShrink = true;
			this.txtTotalEmpresaSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalEmpresaSalidasCantidad.Height = 0.125F;
			this.txtTotalEmpresaSalidasCantidad.Left = 4.362F;
			this.txtTotalEmpresaSalidasCantidad.Name = "txtTotalEmpresaSalidasCantidad";
			this.txtTotalEmpresaSalidasCantidad.OutputFormat = resources.GetString("txtTotalEmpresaSalidasCantidad.OutputFormat");
			this.txtTotalEmpresaSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalEmpresaSalidasCantidad.SummaryGroup = "groupEmpresa";
			this.txtTotalEmpresaSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpresaSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpresaSalidasCantidad.Text = "99.999.99";
			this.txtTotalEmpresaSalidasCantidad.Top = 0.125F;
			this.txtTotalEmpresaSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalEmpresaSalidasImporte
			// 
			this.txtTotalEmpresaSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalEmpresaSalidasImporte.Height = 0.125F;
			this.txtTotalEmpresaSalidasImporte.Left = 5.579F;
			this.txtTotalEmpresaSalidasImporte.Name = "txtTotalEmpresaSalidasImporte";
			this.txtTotalEmpresaSalidasImporte.OutputFormat = resources.GetString("txtTotalEmpresaSalidasImporte.OutputFormat");
			this.txtTotalEmpresaSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalEmpresaSalidasImporte.SummaryGroup = "groupEmpresa";
			this.txtTotalEmpresaSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalEmpresaSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalEmpresaSalidasImporte.Text = "99,999,999.99";
			this.txtTotalEmpresaSalidasImporte.Top = 0.125F;
			this.txtTotalEmpresaSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasEmpresa
			// 
			this.txtTotalEntradasEmpresa.CanShrink = true;
			this.txtTotalEntradasEmpresa.Height = 0.125F;
			this.txtTotalEntradasEmpresa.Left = 2.426001F;
			this.txtTotalEntradasEmpresa.Name = "txtTotalEntradasEmpresa";
			this.txtTotalEntradasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasEmpresa.Text = "Total Entradas";
			this.txtTotalEntradasEmpresa.Top = 0.06F;
			this.txtTotalEntradasEmpresa.Width = 1.157F;
			// 
			// txtTotalSalidasEmpresa
			// 
			this.txtTotalSalidasEmpresa.CanShrink = true;
			this.txtTotalSalidasEmpresa.Height = 0.125F;
			this.txtTotalSalidasEmpresa.Left = 2.426001F;
			this.txtTotalSalidasEmpresa.Name = "txtTotalSalidasEmpresa";
			this.txtTotalSalidasEmpresa.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasEmpresa.Text = "Total Salidas";
			this.txtTotalSalidasEmpresa.Top = 0.185F;
			this.txtTotalSalidasEmpresa.Width = 1.157F;
			// 
			// textBox32
			// 
			this.textBox32.CanShrink = true;
			this.textBox32.Height = 0.125F;
			this.textBox32.Left = 6.665001F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox32.Text = ".";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 0.0439992F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.Height = 0.125F;
			this.textBox33.Left = 6.665001F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox33.Text = ".";
			this.textBox33.Top = 0.125F;
			this.textBox33.Width = 0.0439992F;
			// 
			// txtFooterEmpresaLabel
			// 
			this.txtFooterEmpresaLabel.CanShrink = true;
			this.txtFooterEmpresaLabel.Height = 0.125F;
			this.txtFooterEmpresaLabel.Left = 0F;
			this.txtFooterEmpresaLabel.Name = "txtFooterEmpresaLabel";
			this.txtFooterEmpresaLabel.OutputFormat = resources.GetString("txtFooterEmpresaLabel.OutputFormat");
			this.txtFooterEmpresaLabel.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtFooterEmpresaLabel.Text = "Empresa:";
			this.txtFooterEmpresaLabel.Top = 0.06F;
			this.txtFooterEmpresaLabel.Width = 0.798F;
			// 
			// txtFooterEmpresaClave
			// 
			this.txtFooterEmpresaClave.CanShrink = true;
			this.txtFooterEmpresaClave.DataField = "IdEmpresa.Clave";
			this.txtFooterEmpresaClave.Height = 0.125F;
			this.txtFooterEmpresaClave.Left = 0.8779998F;
			this.txtFooterEmpresaClave.Name = "txtFooterEmpresaClave";
			this.txtFooterEmpresaClave.OutputFormat = resources.GetString("txtFooterEmpresaClave.OutputFormat");
			this.txtFooterEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFooterEmpresaClave.Text = "123";
			this.txtFooterEmpresaClave.Top = 0.06F;
			this.txtFooterEmpresaClave.Width = 0.271F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.txtNombreSucursal,
            this.textBox9,
            this.textBox36});
			this.groupSucursal.DataField = "SucursalClave";
			this.groupSucursal.Height = 0.14F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// txtClaveSucursal
			// 
			this.txtClaveSucursal.CanGrow = false;
			this.txtClaveSucursal.DataField = "IdSucursal.Clave";
			this.txtClaveSucursal.Height = 0.125F;
			this.txtClaveSucursal.Left = 0.878F;
			this.txtClaveSucursal.Name = "txtClaveSucursal";
			this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
			this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtClaveSucursal.Text = "123";
			this.txtClaveSucursal.Top = 0F;
			this.txtClaveSucursal.Width = 0.323F;
			// 
			// txtNombreSucursal
			// 
			this.txtNombreSucursal.CanGrow = false;
			this.txtNombreSucursal.DataField = "IdSucursal.Nombre";
			this.txtNombreSucursal.Height = 0.125F;
			this.txtNombreSucursal.Left = 1.254F;
			this.txtNombreSucursal.MultiLine = false;
			this.txtNombreSucursal.Name = "txtNombreSucursal";
			this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtNombreSucursal.Text = null;
			this.txtNombreSucursal.Top = 0F;
			this.txtNombreSucursal.Width = 6.996F;
			// 
			// textBox9
			// 
			this.textBox9.CanGrow = false;
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 8.27F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox9.Text = ".";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.0439992F;
			// 
			// textBox36
			// 
			this.textBox36.CanGrow = false;
			this.textBox36.Height = 0.125F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox36.Text = "Sucursal:";
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.798F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSucursalEntradasCantidad,
            this.txtTotalSucursalEntradasImporte,
            this.txtTotalSucursalSalidasCantidad,
            this.txtTotalSucursalSalidasImporte,
            this.txtTotalEntradasSucursal,
            this.txtTotalSalidasSucursal,
            this.txtFooterSucursalClave,
            this.textBox30,
            this.textBox31,
            this.txtFooterSucursalLabel,
            this.textBox51,
            this.textBox52});
			this.groupFooterSucursal.Height = 0.5625F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
			// 
			// txtTotalSucursalEntradasCantidad
			// 
			this.txtTotalSucursalEntradasCantidad.CanShrink = true;
			this.txtTotalSucursalEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalSucursalEntradasCantidad.Height = 0.125F;
			this.txtTotalSucursalEntradasCantidad.Left = 4.362F;
			this.txtTotalSucursalEntradasCantidad.Name = "txtTotalSucursalEntradasCantidad";
			this.txtTotalSucursalEntradasCantidad.OutputFormat = resources.GetString("txtTotalSucursalEntradasCantidad.OutputFormat");
			this.txtTotalSucursalEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSucursalEntradasCantidad.SummaryGroup = "groupSucursal";
			this.txtTotalSucursalEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalEntradasCantidad.Text = "99.999.99";
			this.txtTotalSucursalEntradasCantidad.Top = 0.07F;
			this.txtTotalSucursalEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalSucursalEntradasImporte
			// 
			this.txtTotalSucursalEntradasImporte.DataField = "ImporteCargo";
			this.txtTotalSucursalEntradasImporte.Height = 0.125F;
			this.txtTotalSucursalEntradasImporte.Left = 9.5F;
			this.txtTotalSucursalEntradasImporte.Name = "txtTotalSucursalEntradasImporte";
			this.txtTotalSucursalEntradasImporte.OutputFormat = resources.GetString("txtTotalSucursalEntradasImporte.OutputFormat");
			this.txtTotalSucursalEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSucursalEntradasImporte.SummaryGroup = "groupSucursal";
			this.txtTotalSucursalEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalEntradasImporte.Text = "99,999,999.99";
			this.txtTotalSucursalEntradasImporte.Top = 0.06500001F;
			this.txtTotalSucursalEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalSucursalSalidasCantidad
			// 
			this.txtTotalSucursalSalidasCantidad.CanShrink = true;
			this.txtTotalSucursalSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalSucursalSalidasCantidad.Height = 0.125F;
			this.txtTotalSucursalSalidasCantidad.Left = 4.362F;
			this.txtTotalSucursalSalidasCantidad.Name = "txtTotalSucursalSalidasCantidad";
			this.txtTotalSucursalSalidasCantidad.OutputFormat = resources.GetString("txtTotalSucursalSalidasCantidad.OutputFormat");
			this.txtTotalSucursalSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSucursalSalidasCantidad.SummaryGroup = "groupSucursal";
			this.txtTotalSucursalSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalSalidasCantidad.Text = "99.999.99";
			this.txtTotalSucursalSalidasCantidad.Top = 0.195F;
			this.txtTotalSucursalSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalSucursalSalidasImporte
			// 
			this.txtTotalSucursalSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalSucursalSalidasImporte.Height = 0.125F;
			this.txtTotalSucursalSalidasImporte.Left = 9.5F;
			this.txtTotalSucursalSalidasImporte.Name = "txtTotalSucursalSalidasImporte";
			this.txtTotalSucursalSalidasImporte.OutputFormat = resources.GetString("txtTotalSucursalSalidasImporte.OutputFormat");
			this.txtTotalSucursalSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSucursalSalidasImporte.SummaryGroup = "groupSucursal";
			this.txtTotalSucursalSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSucursalSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSucursalSalidasImporte.Text = "99,999,999.99";
			this.txtTotalSucursalSalidasImporte.Top = 0.19F;
			this.txtTotalSucursalSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasSucursal
			// 
			this.txtTotalEntradasSucursal.CanShrink = true;
			this.txtTotalEntradasSucursal.Height = 0.125F;
			this.txtTotalEntradasSucursal.Left = 2.337F;
			this.txtTotalEntradasSucursal.Name = "txtTotalEntradasSucursal";
			this.txtTotalEntradasSucursal.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasSucursal.Text = "Total Entradas";
			this.txtTotalEntradasSucursal.Top = 0.07F;
			this.txtTotalEntradasSucursal.Width = 1.719F;
			// 
			// txtTotalSalidasSucursal
			// 
			this.txtTotalSalidasSucursal.CanShrink = true;
			this.txtTotalSalidasSucursal.Height = 0.125F;
			this.txtTotalSalidasSucursal.Left = 2.337F;
			this.txtTotalSalidasSucursal.Name = "txtTotalSalidasSucursal";
			this.txtTotalSalidasSucursal.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasSucursal.Text = "Total Salidas";
			this.txtTotalSalidasSucursal.Top = 0.195F;
			this.txtTotalSalidasSucursal.Width = 1.719F;
			// 
			// txtFooterSucursalClave
			// 
			this.txtFooterSucursalClave.CanShrink = true;
			this.txtFooterSucursalClave.DataField = "IdSucursal.Clave";
			this.txtFooterSucursalClave.Height = 0.125F;
			this.txtFooterSucursalClave.Left = 0.878F;
			this.txtFooterSucursalClave.Name = "txtFooterSucursalClave";
			this.txtFooterSucursalClave.OutputFormat = resources.GetString("txtFooterSucursalClave.OutputFormat");
			this.txtFooterSucursalClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFooterSucursalClave.Text = "123";
			this.txtFooterSucursalClave.Top = 0.07F;
			this.txtFooterSucursalClave.Width = 0.222F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.125F;
			this.textBox30.Left = 10.71002F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox30.Text = ".";
			this.textBox30.Top = 0.06500001F;
			this.textBox30.Width = 0.0439992F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.Height = 0.125F;
			this.textBox31.Left = 10.71002F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox31.Text = ".";
			this.textBox31.Top = 0.19F;
			this.textBox31.Width = 0.0439992F;
			// 
			// txtFooterSucursalLabel
			// 
			this.txtFooterSucursalLabel.CanShrink = true;
			this.txtFooterSucursalLabel.Height = 0.125F;
			this.txtFooterSucursalLabel.Left = 0F;
			this.txtFooterSucursalLabel.Name = "txtFooterSucursalLabel";
			this.txtFooterSucursalLabel.OutputFormat = resources.GetString("txtFooterSucursalLabel.OutputFormat");
			this.txtFooterSucursalLabel.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.txtFooterSucursalLabel.Text = "Sucursal:";
			this.txtFooterSucursalLabel.Top = 0.07F;
			this.txtFooterSucursalLabel.Width = 0.798F;
			// 
			// textBox51
			// 
			this.textBox51.DataField = "ImporteVentaCargo";
			this.textBox51.Height = 0.125F;
			this.textBox51.Left = 5.579F;
			this.textBox51.Name = "textBox51";
			this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
			this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox51.SummaryGroup = "groupSucursal";
			this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox51.Text = "99,999,999.99";
			this.textBox51.Top = 0.07F;
			this.textBox51.Width = 0.85F;
			// 
			// textBox52
			// 
			this.textBox52.DataField = "ImporteVentaAbono";
			this.textBox52.Height = 0.125F;
			this.textBox52.Left = 5.579F;
			this.textBox52.Name = "textBox52";
			this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
			this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox52.SummaryGroup = "groupSucursal";
			this.textBox52.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox52.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox52.Text = "99,999,999.99";
			this.textBox52.Top = 0.195F;
			this.textBox52.Width = 0.85F;
			// 
			// groupCuentaInventario
			// 
			this.groupCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaInventario,
            this.textBox5,
            this.textBox10,
            this.textBox3});
			this.groupCuentaInventario.DataField = "CuentaInventarioClave";
			this.groupCuentaInventario.Height = 0.15F;
			this.groupCuentaInventario.Name = "groupCuentaInventario";
			// 
			// txtCuentaInventario
			// 
			this.txtCuentaInventario.CanGrow = false;
			this.txtCuentaInventario.DataField = "IdCuentaInventario.Clave";
			this.txtCuentaInventario.Height = 0.15F;
			this.txtCuentaInventario.Left = 0.878F;
			this.txtCuentaInventario.Name = "txtCuentaInventario";
			this.txtCuentaInventario.OutputFormat = resources.GetString("txtCuentaInventario.OutputFormat");
			this.txtCuentaInventario.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: center; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.txtCuentaInventario.Text = "5120";
			this.txtCuentaInventario.Top = 0F;
			this.txtCuentaInventario.Width = 0.323F;
			// 
			// textBox5
			// 
			this.textBox5.CanGrow = false;
			this.textBox5.DataField = "IdCuentaInventario.Nombre";
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 1.254F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 0";
			this.textBox5.Text = "Cuenta";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 6.996F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 8.27F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox10.Text = ".";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.0439992F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 0F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox3.Text = "Cuenta:";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.798F;
			// 
			// groupFooterCuentaInventario
			// 
			this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCuentaEntradasCantidad,
            this.txtTotalCuentaEntradasImporte,
            this.txtTotalCuentaSalidasCantidad,
            this.txtTotalCuentaSalidasImporte,
            this.txtTotalEntradasCuentaInventarios,
            this.txtTotalSalidasCuentaInventarios,
            this.txtFooterCuentaClave,
            this.textBox28,
            this.textBox29,
            this.txtFooterCuentaLabel,
            this.textBox49,
            this.textBox50});
			this.groupFooterCuentaInventario.Height = 0.4791667F;
			this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
			this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
			this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
			// 
			// txtTotalCuentaEntradasCantidad
			// 
			this.txtTotalCuentaEntradasCantidad.CanShrink = true;
			this.txtTotalCuentaEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalCuentaEntradasCantidad.Height = 0.125F;
			this.txtTotalCuentaEntradasCantidad.Left = 4.362F;
			this.txtTotalCuentaEntradasCantidad.Name = "txtTotalCuentaEntradasCantidad";
			this.txtTotalCuentaEntradasCantidad.OutputFormat = resources.GetString("txtTotalCuentaEntradasCantidad.OutputFormat");
			this.txtTotalCuentaEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalCuentaEntradasCantidad.SummaryGroup = "groupCuentaInventario";
			this.txtTotalCuentaEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCuentaEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCuentaEntradasCantidad.Text = "99.999.99";
			this.txtTotalCuentaEntradasCantidad.Top = 0.04F;
			this.txtTotalCuentaEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalCuentaEntradasImporte
			// 
			this.txtTotalCuentaEntradasImporte.DataField = "ImporteCargo";
			this.txtTotalCuentaEntradasImporte.Height = 0.125F;
			this.txtTotalCuentaEntradasImporte.Left = 7.089F;
			this.txtTotalCuentaEntradasImporte.Name = "txtTotalCuentaEntradasImporte";
			this.txtTotalCuentaEntradasImporte.OutputFormat = resources.GetString("txtTotalCuentaEntradasImporte.OutputFormat");
			this.txtTotalCuentaEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalCuentaEntradasImporte.SummaryGroup = "groupCuentaInventario";
			this.txtTotalCuentaEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCuentaEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCuentaEntradasImporte.Text = "99,999,999.99";
			this.txtTotalCuentaEntradasImporte.Top = 0.035F;
			this.txtTotalCuentaEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalCuentaSalidasCantidad
			// 
			this.txtTotalCuentaSalidasCantidad.CanShrink = true;
			this.txtTotalCuentaSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalCuentaSalidasCantidad.Height = 0.125F;
			this.txtTotalCuentaSalidasCantidad.Left = 4.362F;
			this.txtTotalCuentaSalidasCantidad.Name = "txtTotalCuentaSalidasCantidad";
			this.txtTotalCuentaSalidasCantidad.OutputFormat = resources.GetString("txtTotalCuentaSalidasCantidad.OutputFormat");
			this.txtTotalCuentaSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalCuentaSalidasCantidad.SummaryGroup = "groupCuentaInventario";
			this.txtTotalCuentaSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCuentaSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCuentaSalidasCantidad.Text = "99.999.99";
			this.txtTotalCuentaSalidasCantidad.Top = 0.165F;
			this.txtTotalCuentaSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalCuentaSalidasImporte
			// 
			this.txtTotalCuentaSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalCuentaSalidasImporte.Height = 0.125F;
			this.txtTotalCuentaSalidasImporte.Left = 7.089F;
			this.txtTotalCuentaSalidasImporte.Name = "txtTotalCuentaSalidasImporte";
			this.txtTotalCuentaSalidasImporte.OutputFormat = resources.GetString("txtTotalCuentaSalidasImporte.OutputFormat");
			this.txtTotalCuentaSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalCuentaSalidasImporte.SummaryGroup = "groupCuentaInventario";
			this.txtTotalCuentaSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalCuentaSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCuentaSalidasImporte.Text = "99,999,999.99";
			this.txtTotalCuentaSalidasImporte.Top = 0.16F;
			this.txtTotalCuentaSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasCuentaInventarios
			// 
			this.txtTotalEntradasCuentaInventarios.CanShrink = true;
			this.txtTotalEntradasCuentaInventarios.Height = 0.125F;
			this.txtTotalEntradasCuentaInventarios.Left = 2.337F;
			this.txtTotalEntradasCuentaInventarios.Name = "txtTotalEntradasCuentaInventarios";
			this.txtTotalEntradasCuentaInventarios.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasCuentaInventarios.Text = "Total Entradas";
			this.txtTotalEntradasCuentaInventarios.Top = 0.04F;
			this.txtTotalEntradasCuentaInventarios.Width = 1.719F;
			// 
			// txtTotalSalidasCuentaInventarios
			// 
			this.txtTotalSalidasCuentaInventarios.CanShrink = true;
			this.txtTotalSalidasCuentaInventarios.Height = 0.125F;
			this.txtTotalSalidasCuentaInventarios.Left = 2.337F;
			this.txtTotalSalidasCuentaInventarios.Name = "txtTotalSalidasCuentaInventarios";
			this.txtTotalSalidasCuentaInventarios.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasCuentaInventarios.Text = "Total Salidas";
			this.txtTotalSalidasCuentaInventarios.Top = 0.165F;
			this.txtTotalSalidasCuentaInventarios.Width = 1.719F;
			// 
			// txtFooterCuentaClave
			// 
			this.txtFooterCuentaClave.CanShrink = true;
			this.txtFooterCuentaClave.DataField = "IdCuentaInventario.Clave";
			this.txtFooterCuentaClave.Height = 0.125F;
			this.txtFooterCuentaClave.Left = 0.878F;
			this.txtFooterCuentaClave.Name = "txtFooterCuentaClave";
			this.txtFooterCuentaClave.OutputFormat = resources.GetString("txtFooterCuentaClave.OutputFormat");
			this.txtFooterCuentaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFooterCuentaClave.Text = "5120";
			this.txtFooterCuentaClave.Top = 0.04F;
			this.txtFooterCuentaClave.Width = 0.28F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.125F;
			this.textBox28.Left = 10.71003F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox28.Text = ".";
			this.textBox28.Top = 0.035F;
			this.textBox28.Width = 0.0439992F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.125F;
			this.textBox29.Left = 10.71003F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox29.Text = ".";
			this.textBox29.Top = 0.16F;
			this.textBox29.Width = 0.0439992F;
			// 
			// txtFooterCuentaLabel
			// 
			this.txtFooterCuentaLabel.CanShrink = true;
			this.txtFooterCuentaLabel.Height = 0.125F;
			this.txtFooterCuentaLabel.Left = 0F;
			this.txtFooterCuentaLabel.Name = "txtFooterCuentaLabel";
			this.txtFooterCuentaLabel.OutputFormat = resources.GetString("txtFooterCuentaLabel.OutputFormat");
			this.txtFooterCuentaLabel.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtFooterCuentaLabel.Text = "Cuenta:";
			this.txtFooterCuentaLabel.Top = 0.04F;
			this.txtFooterCuentaLabel.Width = 0.798F;
			// 
			// textBox49
			// 
			this.textBox49.DataField = "ImporteVentaCargo";
			this.textBox49.Height = 0.125F;
			this.textBox49.Left = 5.579F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox49.SummaryGroup = "groupCuentaInventario";
			this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox49.Text = "99,999,999.99";
			this.textBox49.Top = 0.04F;
			this.textBox49.Width = 0.85F;
			// 
			// textBox50
			// 
			this.textBox50.DataField = "ImporteVentaAbono";
			this.textBox50.Height = 0.125F;
			this.textBox50.Left = 5.579F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox50.SummaryGroup = "groupCuentaInventario";
			this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox50.Text = "99,999,999.99";
			this.textBox50.Top = 0.165F;
			this.textBox50.Width = 0.85F;
			// 
			// groupArticuloServicio
			// 
			this.groupArticuloServicio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtArticuloServicio,
            this.textBox4,
            this.txtExistenciaAnterior,
            this.txtImporteCostoAnterior,
            this.txtCostoAnterior,
            this.textBox13,
            this.textBox20});
			this.groupArticuloServicio.DataField = "ArticuloClave";
			this.groupArticuloServicio.Height = 0.146F;
			this.groupArticuloServicio.Name = "groupArticuloServicio";
			// 
			// txtArticuloServicio
			// 
			this.txtArticuloServicio.CanGrow = false;
			this.txtArticuloServicio.DataField = "ArticuloClave";
			this.txtArticuloServicio.Height = 0.125F;
			this.txtArticuloServicio.Left = 0.8380001F;
			this.txtArticuloServicio.Name = "txtArticuloServicio";
			this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtArticuloServicio.Text = null;
			this.txtArticuloServicio.Top = 0F;
			this.txtArticuloServicio.Width = 1.127F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.DataField = "Articulo.Nombre";
			this.textBox4.Height = 0.125F;
			this.textBox4.Left = 2.026F;
			this.textBox4.MultiLine = false;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 3.823001F;
			// 
			// txtImporteCostoAnterior
			// 
			this.txtImporteCostoAnterior.CanGrow = false;
			this.txtImporteCostoAnterior.DataField = "=ExistenciaAnterior*CostoFinalAnterior";
			this.txtImporteCostoAnterior.Height = 0.125F;
			this.txtImporteCostoAnterior.Left = 9.490036F;
			this.txtImporteCostoAnterior.Name = "txtImporteCostoAnterior";
			this.txtImporteCostoAnterior.OutputFormat = resources.GetString("txtImporteCostoAnterior.OutputFormat");
			this.txtImporteCostoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtImporteCostoAnterior.Text = "99,999,999.99";
			this.txtImporteCostoAnterior.Top = 0F;
			this.txtImporteCostoAnterior.Width = 0.8499994F;
			// 
			// txtCostoAnterior
			// 
			this.txtCostoAnterior.CanGrow = false;
			this.txtCostoAnterior.DataField = "CostoFinalAnterior";
			this.txtCostoAnterior.Height = 0.125F;
			this.txtCostoAnterior.Left = 8.719017F;
			this.txtCostoAnterior.Name = "txtCostoAnterior";
			this.txtCostoAnterior.OutputFormat = resources.GetString("txtCostoAnterior.OutputFormat");
			this.txtCostoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtCostoAnterior.Text = "999,999.99";
			this.txtCostoAnterior.Top = 0F;
			this.txtCostoAnterior.Width = 0.7350001F;
			// 
			// textBox13
			// 
			this.textBox13.CanGrow = false;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 10.35005F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = ".";
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.0439992F;
			// 
			// textBox20
			// 
			this.textBox20.CanGrow = false;
			this.textBox20.Height = 0.125F;
			this.textBox20.Left = 0F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox20.Text = "Artículo/Serv.:";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.798F;
			// 
			// groupFooterArticuloServicio
			// 
			this.groupFooterArticuloServicio.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalArticulosEntradasCantidad,
            this.txtTotalArticulosEntradasImporte,
            this.txtTotalArticulosSalidasCantidad,
            this.txtTotalArticulosSalidasImporte,
            this.txtTotalEntradasArticulo,
            this.txtTotalSalidasArticulo,
            this.txtFooterClaveArticulo,
            this.line1,
            this.line2,
            this.textBox15,
            this.textBox16,
            this.textBox43,
            this.textBox44,
            this.line3});
			this.groupFooterArticuloServicio.Height = 0.3379166F;
			this.groupFooterArticuloServicio.Name = "groupFooterArticuloServicio";
			this.groupFooterArticuloServicio.Format += new System.EventHandler(this.groupFooterArticuloServicio_Format);
			this.groupFooterArticuloServicio.BeforePrint += new System.EventHandler(this.groupFooterArticuloServicio_BeforePrint);
			// 
			// txtTotalArticulosEntradasCantidad
			// 
			this.txtTotalArticulosEntradasCantidad.CanShrink = true;
			this.txtTotalArticulosEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalArticulosEntradasCantidad.Height = 0.125F;
			this.txtTotalArticulosEntradasCantidad.Left = 4.362F;
			this.txtTotalArticulosEntradasCantidad.Name = "txtTotalArticulosEntradasCantidad";
			this.txtTotalArticulosEntradasCantidad.OutputFormat = resources.GetString("txtTotalArticulosEntradasCantidad.OutputFormat");
			this.txtTotalArticulosEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalArticulosEntradasCantidad.SummaryGroup = "groupArticuloServicio";
			this.txtTotalArticulosEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalArticulosEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalArticulosEntradasCantidad.Text = "99.999.99";
			this.txtTotalArticulosEntradasCantidad.Top = 0.02F;
			this.txtTotalArticulosEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalArticulosEntradasImporte
			// 
			this.txtTotalArticulosEntradasImporte.DataField = "ImporteCargo ";
			this.txtTotalArticulosEntradasImporte.Height = 0.125F;
			this.txtTotalArticulosEntradasImporte.Left = 7.089F;
			this.txtTotalArticulosEntradasImporte.Name = "txtTotalArticulosEntradasImporte";
			this.txtTotalArticulosEntradasImporte.OutputFormat = resources.GetString("txtTotalArticulosEntradasImporte.OutputFormat");
			this.txtTotalArticulosEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalArticulosEntradasImporte.SummaryGroup = "groupArticuloServicio";
			this.txtTotalArticulosEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalArticulosEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalArticulosEntradasImporte.Text = "99,999,999.99";
			this.txtTotalArticulosEntradasImporte.Top = 0.015F;
			this.txtTotalArticulosEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalArticulosSalidasCantidad
			// 
			this.txtTotalArticulosSalidasCantidad.CanShrink = true;
			this.txtTotalArticulosSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalArticulosSalidasCantidad.Height = 0.125F;
			this.txtTotalArticulosSalidasCantidad.Left = 4.362F;
			this.txtTotalArticulosSalidasCantidad.Name = "txtTotalArticulosSalidasCantidad";
			this.txtTotalArticulosSalidasCantidad.OutputFormat = resources.GetString("txtTotalArticulosSalidasCantidad.OutputFormat");
			this.txtTotalArticulosSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalArticulosSalidasCantidad.SummaryGroup = "groupArticuloServicio";
			this.txtTotalArticulosSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalArticulosSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalArticulosSalidasCantidad.Text = "99.999.99";
			this.txtTotalArticulosSalidasCantidad.Top = 0.14F;
			this.txtTotalArticulosSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalArticulosSalidasImporte
			// 
			this.txtTotalArticulosSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalArticulosSalidasImporte.Height = 0.125F;
			this.txtTotalArticulosSalidasImporte.Left = 7.089F;
			this.txtTotalArticulosSalidasImporte.Name = "txtTotalArticulosSalidasImporte";
			this.txtTotalArticulosSalidasImporte.OutputFormat = resources.GetString("txtTotalArticulosSalidasImporte.OutputFormat");
			this.txtTotalArticulosSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalArticulosSalidasImporte.SummaryGroup = "groupArticuloServicio";
			this.txtTotalArticulosSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalArticulosSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalArticulosSalidasImporte.Text = "99,999,999.99";
			this.txtTotalArticulosSalidasImporte.Top = 0.135F;
			this.txtTotalArticulosSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasArticulo
			// 
			this.txtTotalEntradasArticulo.CanShrink = true;
			this.txtTotalEntradasArticulo.Height = 0.12F;
			this.txtTotalEntradasArticulo.Left = 2.337F;
			this.txtTotalEntradasArticulo.Name = "txtTotalEntradasArticulo";
			this.txtTotalEntradasArticulo.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasArticulo.Text = "Total Entradas";
			this.txtTotalEntradasArticulo.Top = 0.02F;
			this.txtTotalEntradasArticulo.Width = 1.719F;
			// 
			// txtTotalSalidasArticulo
			// 
			this.txtTotalSalidasArticulo.CanShrink = true;
			this.txtTotalSalidasArticulo.Height = 0.12F;
			this.txtTotalSalidasArticulo.Left = 2.337F;
			this.txtTotalSalidasArticulo.Name = "txtTotalSalidasArticulo";
			this.txtTotalSalidasArticulo.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasArticulo.Text = "Total Salidas";
			this.txtTotalSalidasArticulo.Top = 0.14F;
			this.txtTotalSalidasArticulo.Width = 1.719F;
			// 
			// txtFooterClaveArticulo
			// 
			this.txtFooterClaveArticulo.CanShrink = true;
			this.txtFooterClaveArticulo.DataField = "Articulo.Clave";
			this.txtFooterClaveArticulo.Height = 0.125F;
			this.txtFooterClaveArticulo.Left = 0.8380001F;
			this.txtFooterClaveArticulo.Name = "txtFooterClaveArticulo";
			this.txtFooterClaveArticulo.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: center; ddo-char-set: 1";
			this.txtFooterClaveArticulo.Text = null;
			this.txtFooterClaveArticulo.Top = 0.02F;
			this.txtFooterClaveArticulo.Width = 1.127F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 4.392F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.02F;
			this.line1.Width = 0.502007F;
			this.line1.X1 = 4.392F;
			this.line1.X2 = 4.894007F;
			this.line1.Y1 = 0.02F;
			this.line1.Y2 = 0.02F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 7.229003F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.015F;
			this.line2.Width = 0.699017F;
			this.line2.X1 = 7.229003F;
			this.line2.X2 = 7.92802F;
			this.line2.Y1 = 0.015F;
			this.line2.Y2 = 0.015F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.125F;
			this.textBox15.Left = 10.65003F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = ".";
			this.textBox15.Top = 0.015F;
			this.textBox15.Width = 0.0439992F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 10.65003F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 0.135F;
			this.textBox16.Width = 0.0439992F;
			// 
			// textBox43
			// 
			this.textBox43.DataField = "ImporteVentaCargo";
			this.textBox43.Height = 0.125F;
			this.textBox43.Left = 5.579F;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox43.SummaryGroup = "groupArticuloServicio";
			this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox43.Text = "99,999,999.99";
			this.textBox43.Top = 0.02F;
			this.textBox43.Width = 0.85F;
			// 
			// textBox44
			// 
			this.textBox44.DataField = "ImporteVentaAbono";
			this.textBox44.Height = 0.125F;
			this.textBox44.Left = 5.579F;
			this.textBox44.Name = "textBox44";
			this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox44.SummaryGroup = "groupArticuloServicio";
			this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox44.Text = "99,999,999.99";
			this.textBox44.Top = 0.14F;
			this.textBox44.Width = 0.85F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 5.709F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0.02F;
			this.line3.Width = 0.6989999F;
			this.line3.X1 = 5.709F;
			this.line3.X2 = 6.408F;
			this.line3.Y1 = 0.02F;
			this.line3.Y2 = 0.02F;
			// 
			// groupLinea
			// 
			this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox22,
            this.textBox1,
            this.textBox11,
            this.textBox34});
			this.groupLinea.DataField = "LineaClave";
			this.groupLinea.Height = 0.1458333F;
			this.groupLinea.Name = "groupLinea";
			// 
			// textBox22
			// 
			this.textBox22.CanGrow = false;
			this.textBox22.DataField = "Articulo.Linea.Padre.Nombre";
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 1.254F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 6.996F;
			// 
			// textBox1
			// 
			this.textBox1.CanGrow = false;
			this.textBox1.DataField = "LineaClave";
			this.textBox1.Height = 0.125F;
			this.textBox1.Left = 0.878F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox1.Text = "5120";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.323F;
			// 
			// textBox11
			// 
			this.textBox11.CanGrow = false;
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 8.27F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = ".";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.0439992F;
			// 
			// textBox34
			// 
			this.textBox34.CanGrow = false;
			this.textBox34.Height = 0.125F;
			this.textBox34.Left = 0F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox34.Text = "Línea:";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.798F;
			// 
			// groupFooterLinea
			// 
			this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFooterClaveLinea,
            this.txtTotalLineaEntradasCantidad,
            this.txtTotalLineaEntradasImporte,
            this.txtTotalLineaSalidasCantidad,
            this.txtTotalLineaSalidasImporte,
            this.txtTotalEntradasLinea,
            this.txtTotalSalidasLinea,
            this.textBox25,
            this.textBox27,
            this.txtFooterLabelLinea,
            this.textBox47,
            this.textBox48});
			this.groupFooterLinea.Height = 0.34375F;
			this.groupFooterLinea.Name = "groupFooterLinea";
			this.groupFooterLinea.Visible = false;
			this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
			this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
			// 
			// txtFooterClaveLinea
			// 
			this.txtFooterClaveLinea.CanShrink = true;
			this.txtFooterClaveLinea.DataField = "LineaClave";
			this.txtFooterClaveLinea.Height = 0.12F;
			this.txtFooterClaveLinea.Left = 0.878F;
			this.txtFooterClaveLinea.Name = "txtFooterClaveLinea";
			this.txtFooterClaveLinea.OutputFormat = resources.GetString("txtFooterClaveLinea.OutputFormat");
			this.txtFooterClaveLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFooterClaveLinea.Text = "5120";
			this.txtFooterClaveLinea.Top = 0.04F;
			this.txtFooterClaveLinea.Width = 0.3230001F;
			// 
			// txtTotalLineaEntradasCantidad
			// 
			this.txtTotalLineaEntradasCantidad.CanShrink = true;
			this.txtTotalLineaEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalLineaEntradasCantidad.Height = 0.12F;
			this.txtTotalLineaEntradasCantidad.Left = 4.362F;
			this.txtTotalLineaEntradasCantidad.Name = "txtTotalLineaEntradasCantidad";
			this.txtTotalLineaEntradasCantidad.OutputFormat = resources.GetString("txtTotalLineaEntradasCantidad.OutputFormat");
			this.txtTotalLineaEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalLineaEntradasCantidad.SummaryGroup = "groupLinea";
			this.txtTotalLineaEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalLineaEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalLineaEntradasCantidad.Text = "99.999.99";
			this.txtTotalLineaEntradasCantidad.Top = 0.04F;
			this.txtTotalLineaEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalLineaEntradasImporte
			// 
			this.txtTotalLineaEntradasImporte.DataField = "ImporteCargo";
			this.txtTotalLineaEntradasImporte.Height = 0.12F;
			this.txtTotalLineaEntradasImporte.Left = 7.089F;
			this.txtTotalLineaEntradasImporte.Name = "txtTotalLineaEntradasImporte";
			this.txtTotalLineaEntradasImporte.OutputFormat = resources.GetString("txtTotalLineaEntradasImporte.OutputFormat");
			this.txtTotalLineaEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalLineaEntradasImporte.SummaryGroup = "groupLinea";
			this.txtTotalLineaEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalLineaEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalLineaEntradasImporte.Text = "99,999,999.99";
			this.txtTotalLineaEntradasImporte.Top = 0.035F;
			this.txtTotalLineaEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalLineaSalidasCantidad
			// 
			this.txtTotalLineaSalidasCantidad.CanShrink = true;
			this.txtTotalLineaSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalLineaSalidasCantidad.Height = 0.125F;
			this.txtTotalLineaSalidasCantidad.Left = 4.362F;
			this.txtTotalLineaSalidasCantidad.Name = "txtTotalLineaSalidasCantidad";
			this.txtTotalLineaSalidasCantidad.OutputFormat = resources.GetString("txtTotalLineaSalidasCantidad.OutputFormat");
			this.txtTotalLineaSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalLineaSalidasCantidad.SummaryGroup = "groupLinea";
			this.txtTotalLineaSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalLineaSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalLineaSalidasCantidad.Text = "99.999.99";
			this.txtTotalLineaSalidasCantidad.Top = 0.165F;
			this.txtTotalLineaSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalLineaSalidasImporte
			// 
			this.txtTotalLineaSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalLineaSalidasImporte.Height = 0.125F;
			this.txtTotalLineaSalidasImporte.Left = 7.089F;
			this.txtTotalLineaSalidasImporte.Name = "txtTotalLineaSalidasImporte";
			this.txtTotalLineaSalidasImporte.OutputFormat = resources.GetString("txtTotalLineaSalidasImporte.OutputFormat");
			this.txtTotalLineaSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalLineaSalidasImporte.SummaryGroup = "groupLinea";
			this.txtTotalLineaSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalLineaSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalLineaSalidasImporte.Text = "99,999,999.99";
			this.txtTotalLineaSalidasImporte.Top = 0.16F;
			this.txtTotalLineaSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasLinea
			// 
			this.txtTotalEntradasLinea.CanShrink = true;
			this.txtTotalEntradasLinea.Height = 0.12F;
			this.txtTotalEntradasLinea.Left = 2.337F;
			this.txtTotalEntradasLinea.Name = "txtTotalEntradasLinea";
			this.txtTotalEntradasLinea.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasLinea.Text = "Total Entradas";
			this.txtTotalEntradasLinea.Top = 0.04F;
			this.txtTotalEntradasLinea.Width = 1.719F;
			// 
			// txtTotalSalidasLinea
			// 
			this.txtTotalSalidasLinea.CanShrink = true;
			this.txtTotalSalidasLinea.Height = 0.125F;
			this.txtTotalSalidasLinea.Left = 2.337F;
			this.txtTotalSalidasLinea.Name = "txtTotalSalidasLinea";
			this.txtTotalSalidasLinea.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasLinea.Text = "Total Salidas";
			this.txtTotalSalidasLinea.Top = 0.165F;
			this.txtTotalSalidasLinea.Width = 1.719F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.12F;
			this.textBox25.Left = 10.71003F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox25.Text = ".";
			this.textBox25.Top = 0.035F;
			this.textBox25.Width = 0.0439992F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.125F;
			this.textBox27.Left = 10.71003F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox27.Text = ".";
			this.textBox27.Top = 0.16F;
			this.textBox27.Width = 0.0439992F;
			// 
			// txtFooterLabelLinea
			// 
			this.txtFooterLabelLinea.CanShrink = true;
			this.txtFooterLabelLinea.Height = 0.12F;
			this.txtFooterLabelLinea.Left = 0F;
			this.txtFooterLabelLinea.Name = "txtFooterLabelLinea";
			this.txtFooterLabelLinea.OutputFormat = resources.GetString("txtFooterLabelLinea.OutputFormat");
			this.txtFooterLabelLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtFooterLabelLinea.Text = "Línea:";
			this.txtFooterLabelLinea.Top = 0.04F;
			this.txtFooterLabelLinea.Width = 0.798F;
			// 
			// textBox47
			// 
			this.textBox47.DataField = "ImporteVentaCargo";
			this.textBox47.Height = 0.12F;
			this.textBox47.Left = 5.579F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox47.SummaryGroup = "groupLinea";
			this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox47.Text = "99,999,999.99";
			this.textBox47.Top = 0.04F;
			this.textBox47.Width = 0.85F;
			// 
			// textBox48
			// 
			this.textBox48.DataField = "ImporteVentaAbono";
			this.textBox48.Height = 0.125F;
			this.textBox48.Left = 5.579F;
			this.textBox48.Name = "textBox48";
			this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox48.SummaryGroup = "groupLinea";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = "99,999,999.99";
			this.textBox48.Top = 0.165F;
			this.textBox48.Width = 0.85F;
			// 
			// groupSubLinea
			// 
			this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.textBox2,
            this.textBox12,
            this.textBox35});
			this.groupSubLinea.DataField = "SubLineaClave";
			this.groupSubLinea.Height = 0.14F;
			this.groupSubLinea.Name = "groupSubLinea";
			// 
			// textBox26
			// 
			this.textBox26.CanGrow = false;
			this.textBox26.DataField = "Articulo.Linea.Nombre";
			this.textBox26.Height = 0.125F;
			this.textBox26.Left = 1.254F;
			this.textBox26.MultiLine = false;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 6.996F;
			// 
			// textBox2
			// 
			this.textBox2.CanGrow = false;
			this.textBox2.DataField = "SubLineaClave";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 0.59F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox2.Text = "5120";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.6109999F;
			// 
			// textBox12
			// 
			this.textBox12.CanGrow = false;
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 8.27F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = ".";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.0439992F;
			// 
			// textBox35
			// 
			this.textBox35.CanGrow = false;
			this.textBox35.Height = 0.125F;
			this.textBox35.Left = 0F;
			this.textBox35.Name = "textBox35";
			this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox35.Text = "SubLínea:";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.59F;
			// 
			// groupFooterSubLinea
			// 
			this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSubLineaEntradasCantidad,
            this.txtTotalSubLineaEntradasImporte,
            this.txtTotalSubLineaSalidasCantidad,
            this.txtTotalSubLineaSalidasImporte,
            this.txtTotalEntradasSubLinea,
            this.txtTotalSalidasSubLinea,
            this.txtFooterClaveSubLinea,
            this.textBox17,
            this.textBox21,
            this.txtFooterLabelSubLinea,
            this.textBox45,
            this.textBox46});
			this.groupFooterSubLinea.Height = 0.34375F;
			this.groupFooterSubLinea.Name = "groupFooterSubLinea";
			this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
			this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
			// 
			// txtTotalSubLineaEntradasCantidad
			// 
			this.txtTotalSubLineaEntradasCantidad.CanShrink = true;
			this.txtTotalSubLineaEntradasCantidad.DataField = "CantidadCargo";
			this.txtTotalSubLineaEntradasCantidad.Height = 0.125F;
			this.txtTotalSubLineaEntradasCantidad.Left = 4.362F;
			this.txtTotalSubLineaEntradasCantidad.Name = "txtTotalSubLineaEntradasCantidad";
			this.txtTotalSubLineaEntradasCantidad.OutputFormat = resources.GetString("txtTotalSubLineaEntradasCantidad.OutputFormat");
			this.txtTotalSubLineaEntradasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSubLineaEntradasCantidad.SummaryGroup = "groupSubLinea";
			this.txtTotalSubLineaEntradasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSubLineaEntradasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubLineaEntradasCantidad.Text = "99.999.99";
			this.txtTotalSubLineaEntradasCantidad.Top = 0.04F;
			this.txtTotalSubLineaEntradasCantidad.Width = 0.54F;
			// 
			// txtTotalSubLineaEntradasImporte
			// 
			this.txtTotalSubLineaEntradasImporte.DataField = "ImporteCargo";
			this.txtTotalSubLineaEntradasImporte.Height = 0.125F;
			this.txtTotalSubLineaEntradasImporte.Left = 7.089F;
			this.txtTotalSubLineaEntradasImporte.Name = "txtTotalSubLineaEntradasImporte";
			this.txtTotalSubLineaEntradasImporte.OutputFormat = resources.GetString("txtTotalSubLineaEntradasImporte.OutputFormat");
			this.txtTotalSubLineaEntradasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSubLineaEntradasImporte.SummaryGroup = "groupSubLinea";
			this.txtTotalSubLineaEntradasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSubLineaEntradasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubLineaEntradasImporte.Text = "99,999,999.99";
			this.txtTotalSubLineaEntradasImporte.Top = 0.035F;
			this.txtTotalSubLineaEntradasImporte.Width = 0.8499999F;
			// 
			// txtTotalSubLineaSalidasCantidad
			// 
			this.txtTotalSubLineaSalidasCantidad.CanShrink = true;
			this.txtTotalSubLineaSalidasCantidad.DataField = "CantidadAbono";
			this.txtTotalSubLineaSalidasCantidad.Height = 0.125F;
			this.txtTotalSubLineaSalidasCantidad.Left = 4.362F;
			this.txtTotalSubLineaSalidasCantidad.Name = "txtTotalSubLineaSalidasCantidad";
			this.txtTotalSubLineaSalidasCantidad.OutputFormat = resources.GetString("txtTotalSubLineaSalidasCantidad.OutputFormat");
			this.txtTotalSubLineaSalidasCantidad.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSubLineaSalidasCantidad.SummaryGroup = "groupSubLinea";
			this.txtTotalSubLineaSalidasCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSubLineaSalidasCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubLineaSalidasCantidad.Text = "99.999.99";
			this.txtTotalSubLineaSalidasCantidad.Top = 0.165F;
			this.txtTotalSubLineaSalidasCantidad.Width = 0.54F;
			// 
			// txtTotalSubLineaSalidasImporte
			// 
			this.txtTotalSubLineaSalidasImporte.DataField = "ImporteAbono";
			this.txtTotalSubLineaSalidasImporte.Height = 0.125F;
			this.txtTotalSubLineaSalidasImporte.Left = 7.089F;
			this.txtTotalSubLineaSalidasImporte.Name = "txtTotalSubLineaSalidasImporte";
			this.txtTotalSubLineaSalidasImporte.OutputFormat = resources.GetString("txtTotalSubLineaSalidasImporte.OutputFormat");
			this.txtTotalSubLineaSalidasImporte.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.txtTotalSubLineaSalidasImporte.SummaryGroup = "groupSubLinea";
			this.txtTotalSubLineaSalidasImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTotalSubLineaSalidasImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSubLineaSalidasImporte.Text = "99,999,999.99";
			this.txtTotalSubLineaSalidasImporte.Top = 0.16F;
			this.txtTotalSubLineaSalidasImporte.Width = 0.8499999F;
			// 
			// txtTotalEntradasSubLinea
			// 
			this.txtTotalEntradasSubLinea.CanShrink = true;
			this.txtTotalEntradasSubLinea.Height = 0.125F;
			this.txtTotalEntradasSubLinea.Left = 2.337F;
			this.txtTotalEntradasSubLinea.Name = "txtTotalEntradasSubLinea";
			this.txtTotalEntradasSubLinea.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalEntradasSubLinea.Text = "Total Entradas";
			this.txtTotalEntradasSubLinea.Top = 0.04F;
			this.txtTotalEntradasSubLinea.Width = 1.719F;
			// 
			// txtTotalSalidasSubLinea
			// 
			this.txtTotalSalidasSubLinea.CanShrink = true;
			this.txtTotalSalidasSubLinea.Height = 0.125F;
			this.txtTotalSalidasSubLinea.Left = 2.337F;
			this.txtTotalSalidasSubLinea.Name = "txtTotalSalidasSubLinea";
			this.txtTotalSalidasSubLinea.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text" +
    "-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtTotalSalidasSubLinea.Text = "Total Salidas";
			this.txtTotalSalidasSubLinea.Top = 0.165F;
			this.txtTotalSalidasSubLinea.Width = 1.719F;
			// 
			// txtFooterClaveSubLinea
			// 
			this.txtFooterClaveSubLinea.CanShrink = true;
			this.txtFooterClaveSubLinea.DataField = "SubLineaClave";
			this.txtFooterClaveSubLinea.Height = 0.125F;
			this.txtFooterClaveSubLinea.Left = 0.878F;
			this.txtFooterClaveSubLinea.Name = "txtFooterClaveSubLinea";
			this.txtFooterClaveSubLinea.OutputFormat = resources.GetString("txtFooterClaveSubLinea.OutputFormat");
			this.txtFooterClaveSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
			this.txtFooterClaveSubLinea.Text = "5120";
			this.txtFooterClaveSubLinea.Top = 0.04F;
			this.txtFooterClaveSubLinea.Width = 0.3230001F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 10.71003F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = ".";
			this.textBox17.Top = 0.035F;
			this.textBox17.Width = 0.0439992F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 10.71003F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0.16F;
			this.textBox21.Width = 0.0439992F;
			// 
			// txtFooterLabelSubLinea
			// 
			this.txtFooterLabelSubLinea.CanShrink = true;
			this.txtFooterLabelSubLinea.Height = 0.125F;
			this.txtFooterLabelSubLinea.Left = 0F;
			this.txtFooterLabelSubLinea.Name = "txtFooterLabelSubLinea";
			this.txtFooterLabelSubLinea.OutputFormat = resources.GetString("txtFooterLabelSubLinea.OutputFormat");
			this.txtFooterLabelSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtFooterLabelSubLinea.Text = "SubLínea:";
			this.txtFooterLabelSubLinea.Top = 0.04F;
			this.txtFooterLabelSubLinea.Width = 0.798F;
			// 
			// textBox45
			// 
			this.textBox45.DataField = "ImporteVentaCargo";
			this.textBox45.Height = 0.125F;
			this.textBox45.Left = 5.579F;
			this.textBox45.Name = "textBox45";
			this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox45.SummaryGroup = "groupSubLinea";
			this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox45.Text = "99,999,999.99";
			this.textBox45.Top = 0.04F;
			this.textBox45.Width = 0.85F;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "ImporteVentaAbono";
			this.textBox46.Height = 0.125F;
			this.textBox46.Left = 5.579F;
			this.textBox46.Name = "textBox46";
			this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-style: normal; font-weight: bold; text-" +
    "align: right; ddo-char-set: 1";
			this.textBox46.SummaryGroup = "groupSubLinea";
			this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox46.Text = "99,999,999.99";
			this.textBox46.Top = 0.165F;
			this.textBox46.Width = 0.85F;
			// 
			// rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 10.75403F;
			this.Sections.Add(this.reportHeaderReport);
			this.Sections.Add(this.GroupGeneral);
			this.Sections.Add(this.GroupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupCuentaInventario);
			this.Sections.Add(this.groupLinea);
			this.Sections.Add(this.groupSubLinea);
			this.Sections.Add(this.groupArticuloServicio);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterArticuloServicio);
			this.Sections.Add(this.groupFooterSubLinea);
			this.Sections.Add(this.groupFooterLinea);
			this.Sections.Add(this.groupFooterCuentaInventario);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosInventarioHistoricoMovimientos_FetchData);
			this.DataInitialize += new System.EventHandler(this.rptMovimientosInventarioHistoricoMovimientos_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMovimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescripcionConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaMovto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMovtoCancelado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FechaMovimientoInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresaSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterEmpresaLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterEmpresaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursalSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterSucursalLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCuentaSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasCuentaInventarios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasCuentaInventarios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterCuentaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterCuentaLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteCostoAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalArticulosSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalLineaSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterLabelLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaEntradasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaEntradasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaSalidasCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLineaSalidasImporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalEntradasSubLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSalidasSubLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterClaveSubLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFooterLabelSubLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
