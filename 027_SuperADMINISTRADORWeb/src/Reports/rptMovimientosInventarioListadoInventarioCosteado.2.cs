/*
 * Lays out a grouped inventory cost report whose group footers subtotal stock, amounts and serial
 * counts per group.
 */
using DataDynamics.ActiveReports;
using System.Collections.Generic;
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosInventarioListadoInventarioCosteado.
	/// </summary>
	public partial class rptMovimientosInventarioListadoInventarioCosteado : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// The order of Sections.Add sets the group nesting, and the footers are added in reverse
		/// order of their headers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMovimientosInventarioListadoInventarioCosteado));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtCostoUSD = new DataDynamics.ActiveReports.TextBox();
			this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteUSD = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtUnidadMedida1 = new DataDynamics.ActiveReports.TextBox();
			this.txtCostoMNX = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMNX = new DataDynamics.ActiveReports.TextBox();
			this.txtPrecioSugerido = new DataDynamics.ActiveReports.TextBox();
			this.txtSerieArticulo = new DataDynamics.ActiveReports.TextBox();
			this.textBox44 = new DataDynamics.ActiveReports.TextBox();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreCorto = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.lblExistencia = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoUSD = new DataDynamics.ActiveReports.TextBox();
			this.lblImporteUSD = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.lblUnidadMEdida = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoMNX = new DataDynamics.ActiveReports.TextBox();
			this.lblImporteMNX = new DataDynamics.ActiveReports.TextBox();
			this.lblPrecioSugerido = new DataDynamics.ActiveReports.TextBox();
			this.lblSerieArticulo = new DataDynamics.ActiveReports.TextBox();
			this.textBox45 = new DataDynamics.ActiveReports.TextBox();
			this.lblNombreCorto = new DataDynamics.ActiveReports.TextBox();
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
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterLinea = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalLinea = new DataDynamics.ActiveReports.TextBox();
			this.txtExistenciaConver1LI = new DataDynamics.ActiveReports.TextBox();
			this.groupSubLinea = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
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
			this.txtExistenciaProveedor = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.textBox43 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderArticulo = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterArticulo = new DataDynamics.ActiveReports.GroupFooter();
			this.grupoArticulolblTotal = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteUSDArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtExistenciaArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtImporteMXArticulo = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveArticuloGrupoArticulo = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox40 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoUSD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteUSD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoMNX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMNX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrecioSugerido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCorto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExistencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoUSD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteUSD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnidadMEdida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoMNX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteMNX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioSugerido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCorto)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grupoArticulolblTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteUSDArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMXArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveArticuloGrupoArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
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
						this.txtCostoUSD,
						this.txtExistencia,
						this.txtImporteUSD,
						this.txtArticuloServicio,
						this.textBox16,
						this.txtUnidadMedida1,
						this.txtCostoMNX,
						this.txtImporteMNX,
						this.txtPrecioSugerido,
						this.txtSerieArticulo,
						this.textBox44,
						this.textBox46,
						this.txtNombreCorto});
			this.detail.Height = 0.151F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtCostoUSD
			// 
			this.txtCostoUSD.DataField = "CostoUSD";
			this.txtCostoUSD.Height = 0.125F;
			this.txtCostoUSD.Left = 7.579F;
			this.txtCostoUSD.Name = "txtCostoUSD";
			this.txtCostoUSD.OutputFormat = resources.GetString("txtCostoUSD.OutputFormat");
			this.txtCostoUSD.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCostoUSD.Text = "999,999.99";
			this.txtCostoUSD.Top = 1.955777E-08F;
			this.txtCostoUSD.Width = 0.7879996F;
			// 
			// txtExistencia
			// 
			this.txtExistencia.DataField = "Existencia";
			this.txtExistencia.Height = 0.125F;
			this.txtExistencia.Left = 3.62F;
			this.txtExistencia.Name = "txtExistencia";
			this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
			this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtExistencia.Text = "999.999.99";
			this.txtExistencia.Top = 0F;
			this.txtExistencia.Width = 0.5720136F;
			// 
			// txtImporteUSD
			// 
			this.txtImporteUSD.DataField = "ImporteCostoUSD";
			this.txtImporteUSD.Height = 0.125F;
			this.txtImporteUSD.Left = 8.415005F;
			this.txtImporteUSD.Name = "txtImporteUSD";
			this.txtImporteUSD.OutputFormat = resources.GetString("txtImporteUSD.OutputFormat");
			this.txtImporteUSD.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtImporteUSD.Text = "99,999,999.99";
			this.txtImporteUSD.Top = 0F;
			this.txtImporteUSD.Width = 0.7600002F;
			// 
			// txtArticuloServicio
			// 
			this.txtArticuloServicio.CanShrink = true;
			this.txtArticuloServicio.DataField = "ArticuloClave";
			this.txtArticuloServicio.Height = 0.125F;
			this.txtArticuloServicio.Left = 0F;
			this.txtArticuloServicio.Name = "txtArticuloServicio";
			this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtArticuloServicio.Text = null;
			this.txtArticuloServicio.Top = 0F;
			this.txtArticuloServicio.Width = 1.062F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 10.60801F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 1.862645E-09F;
			this.textBox16.Width = 0.0439992F;
			// 
			// txtUnidadMedida1
			// 
			this.txtUnidadMedida1.CanGrow = false;
			this.txtUnidadMedida1.DataField = "UnidadMedida1";
			this.txtUnidadMedida1.Height = 0.125F;
			this.txtUnidadMedida1.Left = 4.234F;
			this.txtUnidadMedida1.MultiLine = false;
			this.txtUnidadMedida1.Name = "txtUnidadMedida1";
			this.txtUnidadMedida1.OutputFormat = resources.GetString("txtUnidadMedida1.OutputFormat");
			this.txtUnidadMedida1.Style = "font-family: Arial; font-size: 8pt; text-align: center; vertical-align: top; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.txtUnidadMedida1.Text = "pieza";
			this.txtUnidadMedida1.Top = 8.381902E-09F;
			this.txtUnidadMedida1.Width = 0.303F;
			// 
			// txtCostoMNX
			// 
			this.txtCostoMNX.DataField = "Costo";
			this.txtCostoMNX.Height = 0.125F;
			this.txtCostoMNX.Left = 6.072014F;
			this.txtCostoMNX.Name = "txtCostoMNX";
			this.txtCostoMNX.OutputFormat = resources.GetString("txtCostoMNX.OutputFormat");
			this.txtCostoMNX.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCostoMNX.Text = "999.999.99";
			this.txtCostoMNX.Top = 7.450581E-09F;
			this.txtCostoMNX.Width = 0.6990004F;
			// 
			// txtImporteMNX
			// 
			this.txtImporteMNX.CanGrow = false;
			this.txtImporteMNX.DataField = "Importe";
			this.txtImporteMNX.Height = 0.125F;
			this.txtImporteMNX.Left = 6.801002F;
			this.txtImporteMNX.MultiLine = false;
			this.txtImporteMNX.Name = "txtImporteMNX";
			this.txtImporteMNX.OutputFormat = resources.GetString("txtImporteMNX.OutputFormat");
			this.txtImporteMNX.Style = "font-family: Arial; font-size: 8pt; text-align: right; vertical-align: top; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.txtImporteMNX.Text = "999.999.99";
			this.txtImporteMNX.Top = 0F;
			this.txtImporteMNX.Width = 0.7189999F;
			// 
			// txtPrecioSugerido
			// 
			this.txtPrecioSugerido.DataField = "PrecioSugeridoUtilidad";
			this.txtPrecioSugerido.Height = 0.125F;
			this.txtPrecioSugerido.Left = 9.229006F;
			this.txtPrecioSugerido.Name = "txtPrecioSugerido";
			this.txtPrecioSugerido.OutputFormat = resources.GetString("txtPrecioSugerido.OutputFormat");
			this.txtPrecioSugerido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtPrecioSugerido.Text = "99,999,999.99";
			this.txtPrecioSugerido.Top = 0F;
			this.txtPrecioSugerido.Width = 0.677F;
			// 
			// txtSerieArticulo
			// 
			this.txtSerieArticulo.CanShrink = true;
			this.txtSerieArticulo.DataField = "SerieArticulo";
			this.txtSerieArticulo.Height = 0.151F;
			this.txtSerieArticulo.Left = 4.589F;
			this.txtSerieArticulo.Name = "txtSerieArticulo";
			this.txtSerieArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtSerieArticulo.Text = "WH3K5H234KJ";
			this.txtSerieArticulo.Top = 0F;
			this.txtSerieArticulo.Width = 1.427001F;
			// 
			// textBox44
			// 
			this.textBox44.DataField = "PrecioSugeridoUtilidadDolares";
			this.textBox44.Height = 0.125F;
			this.textBox44.Left = 9.931004F;
			this.textBox44.Name = "textBox44";
			this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
			this.textBox44.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.textBox44.Text = "99,999,999.99";
			this.textBox44.Top = 0F;
			this.textBox44.Width = 0.6770001F;
			// 
			// textBox46
			// 
			this.textBox46.CanShrink = true;
			this.textBox46.DataField = "ArticuloNombre";
			this.textBox46.Height = 0.125F;
			this.textBox46.Left = 1.134F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox46.Text = null;
			this.textBox46.Top = 0F;
			this.textBox46.Width = 2.246F;
			// 
			// txtNombreCorto
			// 
			this.txtNombreCorto.CanShrink = true;
			this.txtNombreCorto.Height = 0.125F;
			this.txtNombreCorto.Left = 3.399F;
			this.txtNombreCorto.Name = "txtNombreCorto";
			this.txtNombreCorto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.txtNombreCorto.Text = null;
			this.txtNombreCorto.Top = 0F;
			this.txtNombreCorto.Width = 0.2209997F;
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
						this.lblExistencia,
						this.lblCostoUSD,
						this.lblImporteUSD,
						this.textBox18,
						this.lblUnidadMEdida,
						this.lblCostoMNX,
						this.lblImporteMNX,
						this.lblPrecioSugerido,
						this.lblSerieArticulo,
						this.textBox45,
						this.lblNombreCorto});
			this.groupEtiquetas.Height = 0.151F;
			this.groupEtiquetas.Name = "groupEtiquetas";
			this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
			// 
			// lblArticuloServicioClave
			// 
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 0.02000004F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblArticuloServicioClave.Text = "Artículo";
			this.lblArticuloServicioClave.Top = 0F;
			this.lblArticuloServicioClave.Width = 1.062F;
			// 
			// lblArticuloServicioDescripcion
			// 
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 1.115F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.lblArticuloServicioDescripcion.Text = "Descripción";
			this.lblArticuloServicioDescripcion.Top = 3.72529E-09F;
			this.lblArticuloServicioDescripcion.Width = 2.246F;
			// 
			// lblExistencia
			// 
			this.lblExistencia.CanShrink = true;
			this.lblExistencia.Height = 0.151F;
			this.lblExistencia.Left = 3.62F;
			this.lblExistencia.Name = "lblExistencia";
			this.lblExistencia.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblExistencia.Text = "Existencia";
			this.lblExistencia.Top = 0F;
			this.lblExistencia.Width = 0.5720136F;
			// 
			// lblCostoUSD
			// 
			this.lblCostoUSD.CanShrink = true;
			this.lblCostoUSD.Height = 0.151F;
			this.lblCostoUSD.Left = 7.579F;
			this.lblCostoUSD.Name = "lblCostoUSD";
			this.lblCostoUSD.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblCostoUSD.Text = "Costo USD";
			this.lblCostoUSD.Top = 0F;
			this.lblCostoUSD.Width = 0.7880001F;
			// 
			// lblImporteUSD
			// 
			this.lblImporteUSD.CanShrink = true;
			this.lblImporteUSD.Height = 0.151F;
			this.lblImporteUSD.Left = 8.415007F;
			this.lblImporteUSD.Name = "lblImporteUSD";
			this.lblImporteUSD.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblImporteUSD.Text = "Importe USD";
			this.lblImporteUSD.Top = 0F;
			this.lblImporteUSD.Width = 0.7599988F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 10.65201F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0.011F;
			this.textBox18.Width = 0.0439992F;
			// 
			// lblUnidadMEdida
			// 
			this.lblUnidadMEdida.CanShrink = true;
			this.lblUnidadMEdida.Height = 0.151F;
			this.lblUnidadMEdida.Left = 4.233987F;
			this.lblUnidadMEdida.Name = "lblUnidadMEdida";
			this.lblUnidadMEdida.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblUnidadMEdida.Text = "U/M";
			this.lblUnidadMEdida.Top = 8.381902E-09F;
			this.lblUnidadMEdida.Width = 0.3029864F;
			// 
			// lblCostoMNX
			// 
			this.lblCostoMNX.CanShrink = true;
			this.lblCostoMNX.Height = 0.151F;
			this.lblCostoMNX.Left = 6.072F;
			this.lblCostoMNX.Name = "lblCostoMNX";
			this.lblCostoMNX.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblCostoMNX.Text = "Costo MNX";
			this.lblCostoMNX.Top = 7.450581E-09F;
			this.lblCostoMNX.Width = 0.6990007F;
			// 
			// lblImporteMNX
			// 
			this.lblImporteMNX.CanShrink = true;
			this.lblImporteMNX.Height = 0.151F;
			this.lblImporteMNX.Left = 6.800989F;
			this.lblImporteMNX.MultiLine = false;
			this.lblImporteMNX.Name = "lblImporteMNX";
			this.lblImporteMNX.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.lblImporteMNX.Text = "Importe MNX";
			this.lblImporteMNX.Top = 8.381902E-09F;
			this.lblImporteMNX.Width = 0.7190134F;
			// 
			// lblPrecioSugerido
			// 
			this.lblPrecioSugerido.CanShrink = true;
			this.lblPrecioSugerido.Height = 0.151F;
			this.lblPrecioSugerido.Left = 9.229006F;
			this.lblPrecioSugerido.Name = "lblPrecioSugerido";
			this.lblPrecioSugerido.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblPrecioSugerido.Text = "Precio Sug.";
			this.lblPrecioSugerido.Top = 0F;
			this.lblPrecioSugerido.Width = 0.6769981F;
			// 
			// lblSerieArticulo
			// 
			this.lblSerieArticulo.CanShrink = true;
			this.lblSerieArticulo.Height = 0.151F;
			this.lblSerieArticulo.Left = 4.589F;
			this.lblSerieArticulo.Name = "lblSerieArticulo";
			this.lblSerieArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblSerieArticulo.Text = "Serie Articulo";
			this.lblSerieArticulo.Top = 0F;
			this.lblSerieArticulo.Width = 1.427002F;
			// 
			// textBox45
			// 
			this.textBox45.CanShrink = true;
			this.textBox45.Height = 0.151F;
			this.textBox45.Left = 9.931004F;
			this.textBox45.Name = "textBox45";
			this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox45.Text = "P.Sug.USD";
			this.textBox45.Top = 0F;
			this.textBox45.Width = 0.6769981F;
			// 
			// lblNombreCorto
			// 
			this.lblNombreCorto.CanShrink = true;
			this.lblNombreCorto.Height = 0.151F;
			this.lblNombreCorto.Left = 3.38F;
			this.lblNombreCorto.Name = "lblNombreCorto";
			this.lblNombreCorto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.lblNombreCorto.Text = null;
			this.lblNombreCorto.Top = 3.72529E-09F;
			this.lblNombreCorto.Width = 0.221F;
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
						this.textBox11,
						this.textBox1});
			this.groupEmpresa.DataField = "IdEmpresaClave";
			this.groupEmpresa.Height = 0.151F;
			this.groupEmpresa.Name = "groupEmpresa";
			this.groupEmpresa.Visible = false;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "IdEmpresaNombre";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 1.544F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 3.72529E-09F;
			this.textBox2.Width = 6.116F;
			// 
			// txtClaveEmpresa
			// 
			this.txtClaveEmpresa.CanShrink = true;
			this.txtClaveEmpresa.DataField = "IdEmpresaClave";
			this.txtClaveEmpresa.Height = 0.125F;
			this.txtClaveEmpresa.Left = 1.228F;
			this.txtClaveEmpresa.Name = "txtClaveEmpresa";
			this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
			this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtClaveEmpresa.Text = "123";
			this.txtClaveEmpresa.Top = 3.72529E-09F;
			this.txtClaveEmpresa.Width = 0.272F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 7.690013F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = ".";
			this.textBox11.Top = 3.72529E-09F;
			this.textBox11.Width = 0.0439992F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.151F;
			this.textBox1.Left = -5.960464E-08F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox1.Text = "Empresa:";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.8120001F;
			// 
			// txtTotalEmpresa
			// 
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
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtImporteEmpresa,
						this.txtExistenciaEmpresa,
						this.txtTotalEmpresa,
						this.textBox23,
						this.lblTotalEmpresa,
						this.txtExistenciaConver1EM});
			this.groupFooterEmpresa.Height = 0.2706667F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
			this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
			// 
			// txtImporteEmpresa
			// 
			this.txtImporteEmpresa.DataField = "ImporteCostoUSD";
			this.txtImporteEmpresa.Height = 0.125F;
			this.txtImporteEmpresa.Left = 8.480991F;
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
			// 
			// txtExistenciaEmpresa
			// 
			this.txtExistenciaEmpresa.DataField = "Existencia";
			this.txtExistenciaEmpresa.Height = 0.125F;
			this.txtExistenciaEmpresa.Left = 3.62F;
			this.txtExistenciaEmpresa.Name = "txtExistenciaEmpresa";
			this.txtExistenciaEmpresa.OutputFormat = resources.GetString("txtExistenciaEmpresa.OutputFormat");
			this.txtExistenciaEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaEmpresa.SummaryGroup = "groupEmpresa";
			this.txtExistenciaEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaEmpresa.Text = "999.999.99";
			this.txtExistenciaEmpresa.Top = 0.05F;
			this.txtExistenciaEmpresa.Width = 0.5720136F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.125F;
			this.textBox23.Left = 10.652F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox23.Text = ".";
			this.textBox23.Top = 0.026F;
			this.textBox23.Width = 0.0439992F;
			// 
			// lblTotalEmpresa
			// 
			this.lblTotalEmpresa.CanShrink = true;
			this.lblTotalEmpresa.Height = 0.151F;
			this.lblTotalEmpresa.Left = 0F;
			this.lblTotalEmpresa.Name = "lblTotalEmpresa";
			this.lblTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalEmpresa.Text = "Total Empresa:";
			this.lblTotalEmpresa.Top = 0.05F;
			this.lblTotalEmpresa.Width = 0.943F;
			// 
			// txtExistenciaConver1EM
			// 
			this.txtExistenciaConver1EM.DataField = "Importe";
			this.txtExistenciaConver1EM.Height = 0.125F;
			this.txtExistenciaConver1EM.Left = 6.761F;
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
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtClaveSucursal,
						this.textBox3,
						this.textBox12,
						this.textBox6});
			this.groupSucursal.DataField = "IdSucursalClave";
			this.groupSucursal.Height = 0.151F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// txtClaveSucursal
			// 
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
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "IdSucursalNombre";
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 1.544F;
			this.textBox3.MultiLine = false;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 3.72529E-09F;
			this.textBox3.Width = 6.116F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 7.690014F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = ".";
			this.textBox12.Top = 3.72529E-09F;
			this.textBox12.Width = 0.0439992F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.151F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox6.Text = "Sucursal:";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.812F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtImporteSucursal,
						this.txtExistenciaSucursal,
						this.txtTotalSucursal,
						this.textBox22,
						this.lblTotalSucursal,
						this.txtExistenciaConver1SU,
						this.textBox48});
			this.groupFooterSucursal.Height = 0.404F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
			this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
			// 
			// txtImporteSucursal
			// 
			this.txtImporteSucursal.DataField = "ImporteCostoUSD";
			this.txtImporteSucursal.Height = 0.125F;
			this.txtImporteSucursal.Left = 8.265005F;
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
			// 
			// txtExistenciaSucursal
			// 
			this.txtExistenciaSucursal.DataField = "Existencia";
			this.txtExistenciaSucursal.Height = 0.125F;
			this.txtExistenciaSucursal.Left = 3.62F;
			this.txtExistenciaSucursal.Name = "txtExistenciaSucursal";
			this.txtExistenciaSucursal.OutputFormat = resources.GetString("txtExistenciaSucursal.OutputFormat");
			this.txtExistenciaSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaSucursal.SummaryGroup = "groupSucursal";
			this.txtExistenciaSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaSucursal.Text = "999.999.99";
			this.txtExistenciaSucursal.Top = 0.05F;
			this.txtExistenciaSucursal.Width = 0.5720136F;
			// 
			// txtTotalSucursal
			// 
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
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 10.60801F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = ".";
			this.textBox22.Top = 0.076F;
			this.textBox22.Width = 0.0439992F;
			// 
			// lblTotalSucursal
			// 
			this.lblTotalSucursal.CanShrink = true;
			this.lblTotalSucursal.Height = 0.151F;
			this.lblTotalSucursal.Left = 0F;
			this.lblTotalSucursal.Name = "lblTotalSucursal";
			this.lblTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalSucursal.Text = "Total Sucursal:";
			this.lblTotalSucursal.Top = 0.05F;
			this.lblTotalSucursal.Width = 0.943F;
			// 
			// txtExistenciaConver1SU
			// 
			this.txtExistenciaConver1SU.DataField = "Importe";
			this.txtExistenciaConver1SU.Height = 0.125F;
			this.txtExistenciaConver1SU.Left = 6.761F;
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
			// 
			// groupCuentaInventario
			// 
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
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.DataField = "IdCuentaInventarioNombre";
			this.textBox5.Height = 0.125F;
			this.textBox5.Left = 1.544F;
			this.textBox5.MultiLine = false;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0.031F;
			this.textBox5.Width = 6.116F;
			// 
			// textBox25
			// 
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
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 7.690014F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox26.Text = ".";
			this.textBox26.Top = 0.03100001F;
			this.textBox26.Width = 0.0439992F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.Height = 0.151F;
			this.textBox14.Left = 0F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox14.Text = "Cuenta:";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.812F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.151F;
			this.textBox30.Left = 0F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox30.Text = "Cuenta:";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.812F;
			// 
			// txtTotalLinea
			// 
			this.txtTotalLinea.CanShrink = true;
			this.txtTotalLinea.DataField = "LineaClave";
			this.txtTotalLinea.Height = 0.125F;
			this.txtTotalLinea.Left = 0.943F;
			this.txtTotalLinea.Name = "txtTotalLinea";
			this.txtTotalLinea.OutputFormat = resources.GetString("txtTotalLinea.OutputFormat");
			this.txtTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtTotalLinea.Text = "5120";
			this.txtTotalLinea.Top = -9.313226E-10F;
			this.txtTotalLinea.Width = 0.557F;
			// 
			// groupFooterCuentaInventario
			// 
			this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtTotalCuentaInventario,
						this.txtExistenciaCuentaInventario,
						this.txtImporteCuentaInventario,
						this.textBox21,
						this.lblTotalCuenta,
						this.txtExistenciaConver1CU,
						this.textBox47});
			this.groupFooterCuentaInventario.Height = 0.404F;
			this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
			this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
			this.groupFooterCuentaInventario.BeforePrint += new System.EventHandler(this.groupFooterCuentaInventario_BeforePrint);
			// 
			// txtTotalCuentaInventario
			// 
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
			// 
			// txtExistenciaCuentaInventario
			// 
			this.txtExistenciaCuentaInventario.DataField = "Existencia";
			this.txtExistenciaCuentaInventario.Height = 0.125F;
			this.txtExistenciaCuentaInventario.Left = 3.62F;
			this.txtExistenciaCuentaInventario.Name = "txtExistenciaCuentaInventario";
			this.txtExistenciaCuentaInventario.OutputFormat = resources.GetString("txtExistenciaCuentaInventario.OutputFormat");
			this.txtExistenciaCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaCuentaInventario.SummaryGroup = "groupCuentaInventario";
			this.txtExistenciaCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaCuentaInventario.Text = "999.999.99";
			this.txtExistenciaCuentaInventario.Top = -3.330669E-16F;
			this.txtExistenciaCuentaInventario.Width = 0.5720136F;
			// 
			// txtImporteCuentaInventario
			// 
			this.txtImporteCuentaInventario.DataField = "ImporteCostoUSD";
			this.txtImporteCuentaInventario.Height = 0.125F;
			this.txtImporteCuentaInventario.Left = 8.265005F;
			this.txtImporteCuentaInventario.Name = "txtImporteCuentaInventario";
			this.txtImporteCuentaInventario.OutputFormat = resources.GetString("txtImporteCuentaInventario.OutputFormat");
			this.txtImporteCuentaInventario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteCuentaInventario.SummaryGroup = "groupCuentaInventario";
			this.txtImporteCuentaInventario.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCuentaInventario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCuentaInventario.Text = "99,999,999.99";
			this.txtImporteCuentaInventario.Top = 1.862645E-09F;
			this.txtImporteCuentaInventario.Width = 0.9100004F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 10.60801F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0.026F;
			this.textBox21.Width = 0.0439992F;
			// 
			// lblTotalCuenta
			// 
			this.lblTotalCuenta.CanShrink = true;
			this.lblTotalCuenta.Height = 0.151F;
			this.lblTotalCuenta.Left = 0F;
			this.lblTotalCuenta.Name = "lblTotalCuenta";
			this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalCuenta.Text = "Total Cuenta:";
			this.lblTotalCuenta.Top = 0F;
			this.lblTotalCuenta.Width = 0.943F;
			// 
			// txtExistenciaConver1CU
			// 
			this.txtExistenciaConver1CU.DataField = "Importe";
			this.txtExistenciaConver1CU.Height = 0.125F;
			this.txtExistenciaConver1CU.Left = 6.761F;
			this.txtExistenciaConver1CU.Name = "txtExistenciaConver1CU";
			this.txtExistenciaConver1CU.OutputFormat = resources.GetString("txtExistenciaConver1CU.OutputFormat");
			this.txtExistenciaConver1CU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaConver1CU.SummaryGroup = "groupCuentaInventario";
			this.txtExistenciaConver1CU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaConver1CU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaConver1CU.Text = "999.999.99";
			this.txtExistenciaConver1CU.Top = 1.862645E-09F;
			this.txtExistenciaConver1CU.Width = 0.7590014F;
			// 
			// txtImporteLinea
			// 
			this.txtImporteLinea.DataField = "ImporteCostoUSD";
			this.txtImporteLinea.Height = 0.125F;
			this.txtImporteLinea.Left = 8.265005F;
			this.txtImporteLinea.Name = "txtImporteLinea";
			this.txtImporteLinea.OutputFormat = resources.GetString("txtImporteLinea.OutputFormat");
			this.txtImporteLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteLinea.SummaryGroup = "groupLinea";
			this.txtImporteLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteLinea.Text = "99,999,999.99";
			this.txtImporteLinea.Top = 2.793968E-09F;
			this.txtImporteLinea.Width = 0.9100004F;
			// 
			// txtExistenciaLinea
			// 
			this.txtExistenciaLinea.DataField = "Existencia";
			this.txtExistenciaLinea.Height = 0.125F;
			this.txtExistenciaLinea.Left = 3.62F;
			this.txtExistenciaLinea.Name = "txtExistenciaLinea";
			this.txtExistenciaLinea.OutputFormat = resources.GetString("txtExistenciaLinea.OutputFormat");
			this.txtExistenciaLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaLinea.SummaryGroup = "groupLinea";
			this.txtExistenciaLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaLinea.Text = "999.999.99";
			this.txtExistenciaLinea.Top = 9.313226E-10F;
			this.txtExistenciaLinea.Width = 0.5720136F;
			// 
			// groupLinea
			// 
			this.groupLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox7,
						this.textBox8,
						this.textBox13,
						this.textBox20});
			this.groupLinea.DataField = "LineaClave";
			this.groupLinea.Height = 0.151F;
			this.groupLinea.Name = "groupLinea";
			this.groupLinea.Visible = false;
			this.groupLinea.Format += new System.EventHandler(this.groupLinea_Format);
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "LineaClave";
			this.textBox7.Height = 0.125F;
			this.textBox7.Left = 0.9600001F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox7.Text = "5120";
			this.textBox7.Top = -3.72529E-09F;
			this.textBox7.Width = 0.54F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "LineaNombre";
			this.textBox8.Height = 0.125F;
			this.textBox8.Left = 1.544F;
			this.textBox8.MultiLine = false;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox8.Text = null;
			this.textBox8.Top = 0F;
			this.textBox8.Width = 6.116F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 7.690013F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = ".";
			this.textBox13.Top = 3.72529E-09F;
			this.textBox13.Width = 0.0439992F;
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.Height = 0.151F;
			this.textBox20.Left = 0F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox20.Text = "Linea:";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.812F;
			// 
			// groupFooterLinea
			// 
			this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtTotalLinea,
						this.txtExistenciaLinea,
						this.txtImporteLinea,
						this.textBox19,
						this.lblTotalLinea,
						this.txtExistenciaConver1LI,
						this.textBox31});
			this.groupFooterLinea.Height = 0.404F;
			this.groupFooterLinea.Name = "groupFooterLinea";
			this.groupFooterLinea.BeforePrint += new System.EventHandler(this.groupFooterLinea_BeforePrint);
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.Height = 0.125F;
			this.textBox19.Left = 10.60801F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox19.Text = ".";
			this.textBox19.Top = 0.026F;
			this.textBox19.Width = 0.0439992F;
			// 
			// lblTotalLinea
			// 
			this.lblTotalLinea.CanShrink = true;
			this.lblTotalLinea.Height = 0.151F;
			this.lblTotalLinea.Left = 0F;
			this.lblTotalLinea.Name = "lblTotalLinea";
			this.lblTotalLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalLinea.Text = "Total Linea:";
			this.lblTotalLinea.Top = 0F;
			this.lblTotalLinea.Width = 0.812F;
			// 
			// txtExistenciaConver1LI
			// 
			this.txtExistenciaConver1LI.DataField = "Importe";
			this.txtExistenciaConver1LI.Height = 0.125F;
			this.txtExistenciaConver1LI.Left = 6.761F;
			this.txtExistenciaConver1LI.Name = "txtExistenciaConver1LI";
			this.txtExistenciaConver1LI.OutputFormat = resources.GetString("txtExistenciaConver1LI.OutputFormat");
			this.txtExistenciaConver1LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaConver1LI.SummaryGroup = "groupLinea";
			this.txtExistenciaConver1LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaConver1LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaConver1LI.Text = "999.999.99";
			this.txtExistenciaConver1LI.Top = 3.72529E-09F;
			this.txtExistenciaConver1LI.Width = 0.7590014F;
			// 
			// groupSubLinea
			// 
			this.groupSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox9,
						this.textBox10,
						this.textBox15,
						this.textBox28});
			this.groupSubLinea.DataField = "LineaImpresion";
			this.groupSubLinea.Height = 0.151F;
			this.groupSubLinea.Name = "groupSubLinea";
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "LineaImpresion";
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 0.9600001F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox9.Text = "5120";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.54F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "LineaImpresionNombre";
			this.textBox10.Height = 0.125F;
			this.textBox10.Left = 1.544F;
			this.textBox10.MultiLine = false;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 6.116F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.14F;
			this.textBox15.Left = 7.690013F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = ".";
			this.textBox15.Top = 3.72529E-09F;
			this.textBox15.Width = 0.0439992F;
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.151F;
			this.textBox28.Left = 0F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox28.Text = "SubLinea:";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.812F;
			// 
			// groupFooterSubLinea
			// 
			this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.txtTotalSubLinea,
						this.txtExistenciaSubLinea,
						this.txtImporteSubLinea,
						this.textBox17,
						this.lblTotalSubLinea,
						this.txtExistenciaConver1SL,
						this.textBox24});
			this.groupFooterSubLinea.Height = 0.404F;
			this.groupFooterSubLinea.Name = "groupFooterSubLinea";
			this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
			// 
			// txtTotalSubLinea
			// 
			this.txtTotalSubLinea.CanShrink = true;
			this.txtTotalSubLinea.DataField = "LineaImpresion";
			this.txtTotalSubLinea.Height = 0.125F;
			this.txtTotalSubLinea.Left = 0.96F;
			this.txtTotalSubLinea.Name = "txtTotalSubLinea";
			this.txtTotalSubLinea.OutputFormat = resources.GetString("txtTotalSubLinea.OutputFormat");
			this.txtTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtTotalSubLinea.Text = "5120";
			this.txtTotalSubLinea.Top = -9.313224E-10F;
			this.txtTotalSubLinea.Width = 0.54F;
			// 
			// txtExistenciaSubLinea
			// 
			this.txtExistenciaSubLinea.DataField = "Existencia";
			this.txtExistenciaSubLinea.Height = 0.125F;
			this.txtExistenciaSubLinea.Left = 3.62F;
			this.txtExistenciaSubLinea.Name = "txtExistenciaSubLinea";
			this.txtExistenciaSubLinea.OutputFormat = resources.GetString("txtExistenciaSubLinea.OutputFormat");
			this.txtExistenciaSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaSubLinea.SummaryGroup = "groupSubLinea";
			this.txtExistenciaSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaSubLinea.Text = "999.999.99";
			this.txtExistenciaSubLinea.Top = 9.313226E-10F;
			this.txtExistenciaSubLinea.Width = 0.5720136F;
			// 
			// txtImporteSubLinea
			// 
			this.txtImporteSubLinea.DataField = "ImporteCostoUSD";
			this.txtImporteSubLinea.Height = 0.125F;
			this.txtImporteSubLinea.Left = 8.265005F;
			this.txtImporteSubLinea.Name = "txtImporteSubLinea";
			this.txtImporteSubLinea.OutputFormat = resources.GetString("txtImporteSubLinea.OutputFormat");
			this.txtImporteSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteSubLinea.SummaryGroup = "groupSubLinea";
			this.txtImporteSubLinea.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteSubLinea.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteSubLinea.Text = "99,999,999.99";
			this.txtImporteSubLinea.Top = 2.793968E-09F;
			this.txtImporteSubLinea.Width = 0.9100004F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 10.60801F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = ".";
			this.textBox17.Top = 0.026F;
			this.textBox17.Width = 0.0439992F;
			// 
			// lblTotalSubLinea
			// 
			this.lblTotalSubLinea.CanShrink = true;
			this.lblTotalSubLinea.Height = 0.151F;
			this.lblTotalSubLinea.Left = 0F;
			this.lblTotalSubLinea.Name = "lblTotalSubLinea";
			this.lblTotalSubLinea.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalSubLinea.Text = "Total SubLinea:";
			this.lblTotalSubLinea.Top = 0F;
			this.lblTotalSubLinea.Width = 0.943F;
			// 
			// txtExistenciaConver1SL
			// 
			this.txtExistenciaConver1SL.DataField = "Importe";
			this.txtExistenciaConver1SL.Height = 0.125F;
			this.txtExistenciaConver1SL.Left = 6.761F;
			this.txtExistenciaConver1SL.Name = "txtExistenciaConver1SL";
			this.txtExistenciaConver1SL.OutputFormat = resources.GetString("txtExistenciaConver1SL.OutputFormat");
			this.txtExistenciaConver1SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaConver1SL.SummaryGroup = "groupSubLinea";
			this.txtExistenciaConver1SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaConver1SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaConver1SL.Text = "999.999.99";
			this.txtExistenciaConver1SL.Top = 3.72529E-09F;
			this.txtExistenciaConver1SL.Width = 0.7590014F;
			// 
			// groupCategoria
			// 
			this.groupCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox27,
						this.textBox29,
						this.textBox32,
						this.textBox34});
			this.groupCategoria.DataField = "CategoriaClave";
			this.groupCategoria.Height = 0.151F;
			this.groupCategoria.Name = "groupCategoria";
			// 
			// textBox27
			// 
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
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.Height = 0.151F;
			this.textBox29.Left = 0F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox29.Text = "Categoria:";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.812F;
			// 
			// textBox32
			// 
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
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 7.734001F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox34.Text = ".";
			this.textBox34.Top = 3.72529E-09F;
			this.textBox34.Width = 0.0439992F;
			// 
			// groupFooterCategoria
			// 
			this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.lblTotalCategoria,
						this.txtTotalCategoria,
						this.txtExistenciaCategoria,
						this.txtExistenciaConver1CA,
						this.txtImporteCategoria,
						this.textBox40});
			this.groupFooterCategoria.Height = 0.404F;
			this.groupFooterCategoria.Name = "groupFooterCategoria";
			this.groupFooterCategoria.BeforePrint += new System.EventHandler(this.groupFooterCategoria_BeforePrint);
			// 
			// lblTotalCategoria
			// 
			this.lblTotalCategoria.CanShrink = true;
			this.lblTotalCategoria.Height = 0.151F;
			this.lblTotalCategoria.Left = 0F;
			this.lblTotalCategoria.Name = "lblTotalCategoria";
			this.lblTotalCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.lblTotalCategoria.Text = "Total Categoria:";
			this.lblTotalCategoria.Top = 0.03F;
			this.lblTotalCategoria.Width = 0.943F;
			// 
			// txtTotalCategoria
			// 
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
			// 
			// txtExistenciaCategoria
			// 
			this.txtExistenciaCategoria.DataField = "Existencia";
			this.txtExistenciaCategoria.Height = 0.125F;
			this.txtExistenciaCategoria.Left = 3.62F;
			this.txtExistenciaCategoria.Name = "txtExistenciaCategoria";
			this.txtExistenciaCategoria.OutputFormat = resources.GetString("txtExistenciaCategoria.OutputFormat");
			this.txtExistenciaCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaCategoria.SummaryGroup = "groupCategoria";
			this.txtExistenciaCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaCategoria.Text = "999.999.99";
			this.txtExistenciaCategoria.Top = 0.03F;
			this.txtExistenciaCategoria.Width = 0.5720136F;
			// 
			// txtExistenciaConver1CA
			// 
			this.txtExistenciaConver1CA.DataField = "Importe";
			this.txtExistenciaConver1CA.Height = 0.125F;
			this.txtExistenciaConver1CA.Left = 6.761F;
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
			// 
			// txtImporteCategoria
			// 
			this.txtImporteCategoria.DataField = "ImporteCostoUSD";
			this.txtImporteCategoria.Height = 0.125F;
			this.txtImporteCategoria.Left = 8.265005F;
			this.txtImporteCategoria.Name = "txtImporteCategoria";
			this.txtImporteCategoria.OutputFormat = resources.GetString("txtImporteCategoria.OutputFormat");
			this.txtImporteCategoria.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteCategoria.SummaryGroup = "groupCategoria";
			this.txtImporteCategoria.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteCategoria.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteCategoria.Text = "99,999,999.99";
			this.txtImporteCategoria.Top = 0.03F;
			this.txtImporteCategoria.Width = 0.9100007F;
			// 
			// groupHeaderProveedor
			// 
			this.groupHeaderProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox33,
						this.textBox35,
						this.textBox36,
						this.textBox37});
			this.groupHeaderProveedor.DataField = "ProveedorClave";
			this.groupHeaderProveedor.Height = 0.151F;
			this.groupHeaderProveedor.Name = "groupHeaderProveedor";
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.Height = 0.151F;
			this.textBox33.Left = 0F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox33.Text = "Proveedor:";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.812F;
			// 
			// textBox35
			// 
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
			// 
			// textBox36
			// 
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
			// 
			// textBox37
			// 
			this.textBox37.CanShrink = true;
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 7.734F;
			this.textBox37.Name = "textBox37";
			this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox37.Text = ".";
			this.textBox37.Top = 3.72529E-09F;
			this.textBox37.Width = 0.0439992F;
			// 
			// groupFooterProveedor
			// 
			this.groupFooterProveedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.textBox38,
						this.textBox39,
						this.txtExistenciaProveedor,
						this.textBox41,
						this.textBox42,
						this.textBox43});
			this.groupFooterProveedor.Height = 0.25F;
			this.groupFooterProveedor.Name = "groupFooterProveedor";
			// 
			// textBox38
			// 
			this.textBox38.CanShrink = true;
			this.textBox38.Height = 0.151F;
			this.textBox38.Left = 0F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox38.Text = "Total Proveedor:";
			this.textBox38.Top = 0F;
			this.textBox38.Width = 0.943F;
			// 
			// textBox39
			// 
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
			// 
			// txtExistenciaProveedor
			// 
			this.txtExistenciaProveedor.DataField = "Existencia";
			this.txtExistenciaProveedor.Height = 0.125F;
			this.txtExistenciaProveedor.Left = 3.62F;
			this.txtExistenciaProveedor.Name = "txtExistenciaProveedor";
			this.txtExistenciaProveedor.OutputFormat = resources.GetString("txtExistenciaProveedor.OutputFormat");
			this.txtExistenciaProveedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaProveedor.SummaryGroup = "groupHeaderProveedor";
			this.txtExistenciaProveedor.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaProveedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaProveedor.Text = "999.999.99";
			this.txtExistenciaProveedor.Top = -3.330669E-16F;
			this.txtExistenciaProveedor.Width = 0.5720136F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "ImporteCostoUSD";
			this.textBox41.Height = 0.125F;
			this.textBox41.Left = 8.265005F;
			this.textBox41.Name = "textBox41";
			this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox41.SummaryGroup = "groupHeaderProveedor";
			this.textBox41.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox41.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox41.Text = "99,999,999.99";
			this.textBox41.Top = 1.862645E-09F;
			this.textBox41.Width = 0.9100007F;
			// 
			// textBox42
			// 
			this.textBox42.CanShrink = true;
			this.textBox42.Height = 0.125F;
			this.textBox42.Left = 10.60801F;
			this.textBox42.Name = "textBox42";
			this.textBox42.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox42.Text = ".";
			this.textBox42.Top = 0.026F;
			this.textBox42.Width = 0.0439992F;
			// 
			// textBox43
			// 
			this.textBox43.DataField = "Importe";
			this.textBox43.Height = 0.125F;
			this.textBox43.Left = 6.761F;
			this.textBox43.Name = "textBox43";
			this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
			this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox43.SummaryGroup = "groupHeaderProveedor";
			this.textBox43.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox43.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox43.Text = "999.999.99";
			this.textBox43.Top = 1.862645E-09F;
			this.textBox43.Width = 0.7590014F;
			// 
			// groupHeaderArticulo
			// 
			this.groupHeaderArticulo.DataField = "Articulo";
			this.groupHeaderArticulo.Height = 0F;
			this.groupHeaderArticulo.Name = "groupHeaderArticulo";
			// 
			// groupFooterArticulo
			// 
			this.groupFooterArticulo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
						this.grupoArticulolblTotal,
						this.txtImporteUSDArticulo,
						this.txtExistenciaArticulo,
						this.txtImporteMXArticulo,
						this.txtClaveArticuloGrupoArticulo,
						this.textBox4});
			this.groupFooterArticulo.Height = 0.2176667F;
			this.groupFooterArticulo.Name = "groupFooterArticulo";
			this.groupFooterArticulo.Format += new System.EventHandler(this.groupFooterArticulo_Format);
			this.groupFooterArticulo.BeforePrint += new System.EventHandler(this.groupFooterArticulo_BeforePrint);
			// 
			// grupoArticulolblTotal
			// 
			this.grupoArticulolblTotal.CanShrink = true;
			this.grupoArticulolblTotal.Height = 0.151F;
			this.grupoArticulolblTotal.Left = 0F;
			this.grupoArticulolblTotal.Name = "grupoArticulolblTotal";
			this.grupoArticulolblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.grupoArticulolblTotal.Text = "Total Articulo:";
			this.grupoArticulolblTotal.Top = 0F;
			this.grupoArticulolblTotal.Width = 0.943F;
			// 
			// txtImporteUSDArticulo
			// 
			this.txtImporteUSDArticulo.DataField = "ImporteCostoUSD";
			this.txtImporteUSDArticulo.Height = 0.151F;
			this.txtImporteUSDArticulo.Left = 8.265005F;
			this.txtImporteUSDArticulo.Name = "txtImporteUSDArticulo";
			this.txtImporteUSDArticulo.OutputFormat = resources.GetString("txtImporteUSDArticulo.OutputFormat");
			this.txtImporteUSDArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteUSDArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtImporteUSDArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteUSDArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteUSDArticulo.Text = "99,999,999.99";
			this.txtImporteUSDArticulo.Top = 0F;
			this.txtImporteUSDArticulo.Width = 0.9100007F;
			// 
			// txtExistenciaArticulo
			// 
			this.txtExistenciaArticulo.DataField = "Existencia";
			this.txtExistenciaArticulo.Height = 0.151F;
			this.txtExistenciaArticulo.Left = 3.62F;
			this.txtExistenciaArticulo.Name = "txtExistenciaArticulo";
			this.txtExistenciaArticulo.OutputFormat = resources.GetString("txtExistenciaArticulo.OutputFormat");
			this.txtExistenciaArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtExistenciaArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtExistenciaArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtExistenciaArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtExistenciaArticulo.Text = "999.999.99";
			this.txtExistenciaArticulo.Top = 0F;
			this.txtExistenciaArticulo.Width = 0.5720136F;
			// 
			// txtImporteMXArticulo
			// 
			this.txtImporteMXArticulo.DataField = "Importe";
			this.txtImporteMXArticulo.Height = 0.151F;
			this.txtImporteMXArticulo.Left = 6.761F;
			this.txtImporteMXArticulo.Name = "txtImporteMXArticulo";
			this.txtImporteMXArticulo.OutputFormat = resources.GetString("txtImporteMXArticulo.OutputFormat");
			this.txtImporteMXArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtImporteMXArticulo.SummaryGroup = "groupHeaderArticulo";
			this.txtImporteMXArticulo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtImporteMXArticulo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtImporteMXArticulo.Text = "999.999.99";
			this.txtImporteMXArticulo.Top = 0F;
			this.txtImporteMXArticulo.Width = 0.7590014F;
			// 
			// txtClaveArticuloGrupoArticulo
			// 
			this.txtClaveArticuloGrupoArticulo.CanShrink = true;
			this.txtClaveArticuloGrupoArticulo.DataField = "ArticuloClaveTotales";
			this.txtClaveArticuloGrupoArticulo.Height = 0.151F;
			this.txtClaveArticuloGrupoArticulo.Left = 0.943F;
			this.txtClaveArticuloGrupoArticulo.Name = "txtClaveArticuloGrupoArticulo";
			this.txtClaveArticuloGrupoArticulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.txtClaveArticuloGrupoArticulo.Text = "ArticuloClaveTotales";
			this.txtClaveArticuloGrupoArticulo.Top = 0F;
			this.txtClaveArticuloGrupoArticulo.Width = 1.062F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "SerieArticulo";
			this.textBox4.Height = 0.151F;
			this.textBox4.Left = 4.589F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox4.SummaryGroup = "groupHeaderArticulo";
			this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.427001F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.DataField = "SerieArticulo";
			this.textBox24.Height = 0.151F;
			this.textBox24.Left = 4.589F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox24.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox24.SummaryGroup = "groupSubLinea";
			this.textBox24.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox24.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox24.Top = 0F;
			this.textBox24.Width = 1.427001F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "SerieArticulo";
			this.textBox31.Height = 0.151F;
			this.textBox31.Left = 4.589F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox31.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox31.SummaryGroup = "groupLinea";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 1.427001F;
			// 
			// textBox40
			// 
			this.textBox40.CanShrink = true;
			this.textBox40.DataField = "SerieArticulo";
			this.textBox40.Height = 0.151F;
			this.textBox40.Left = 4.589F;
			this.textBox40.Name = "textBox40";
			this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
			this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox40.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox40.SummaryGroup = "groupCategoria";
			this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox40.Top = 0F;
			this.textBox40.Width = 1.427001F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.DataField = "SerieArticulo";
			this.textBox47.Height = 0.151F;
			this.textBox47.Left = 4.589F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox47.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox47.SummaryGroup = "groupCuentaInventario";
			this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox47.Top = 0F;
			this.textBox47.Width = 1.427001F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "SerieArticulo";
			this.textBox48.Height = 0.151F;
			this.textBox48.Left = 4.589F;
			this.textBox48.Name = "textBox48";
			this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.textBox48.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox48.SummaryGroup = "groupSucursal";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Top = 0F;
			this.textBox48.Width = 1.427001F;
			// 
			// rptMovimientosInventarioListadoInventarioCosteado
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 10.76F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupEtiquetas);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupHeaderProveedor);
			this.Sections.Add(this.groupCuentaInventario);
			this.Sections.Add(this.groupLinea);
			this.Sections.Add(this.groupSubLinea);
			this.Sections.Add(this.groupCategoria);
			this.Sections.Add(this.groupHeaderArticulo);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterArticulo);
			this.Sections.Add(this.groupFooterCategoria);
			this.Sections.Add(this.groupFooterSubLinea);
			this.Sections.Add(this.groupFooterLinea);
			this.Sections.Add(this.groupFooterCuentaInventario);
			this.Sections.Add(this.groupFooterProveedor);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
						"t: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
						"tyle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosInventarioListadoInventarioCosteado_FetchData);
			this.ReportStart += new System.EventHandler(this.rptMovimientosInventarioListadoInventarioCosteado_ReportStart);
			this.DataInitialize += new System.EventHandler(this.rptMovimientosInventarioListadoInventarioCosteado_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.txtCostoUSD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteUSD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidadMedida1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCostoMNX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMNX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrecioSugerido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerieArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCorto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExistencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoUSD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteUSD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnidadMEdida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoMNX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblImporteMNX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPrecioSugerido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreCorto)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalLinea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaConver1LI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grupoArticulolblTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteUSDArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExistenciaArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteMXArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveArticuloGrupoArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
