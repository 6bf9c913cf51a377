#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptTotalAcumuladodeVentasCosteado.
    /// </summary>
    public partial class rptTotalAcumuladodeVentasCosteado {
		#region ActiveReports Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTotalAcumuladodeVentasCosteado));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtExistencia = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteInventario = new DataDynamics.ActiveReports.TextBox();
            this.txtArticuloServicio = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtImporteVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleConceptoEntrada = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoNotadeCredito = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.lblImporteImporteInv = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSucursalCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalPorcenjate = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalNuevoSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalTotalRegistros = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalCount = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEmpresaNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtEmpresaPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaFooter = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaRegistros = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaCount = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaCosto = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderConceptos = new DataDynamics.ActiveReports.GroupHeader();
            this.txtConceptos = new DataDynamics.ActiveReports.TextBox();
            this.txtEsEntrada = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoNombreHeader = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterConceptos = new DataDynamics.ActiveReports.GroupFooter();
            this.txtConceptoPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoCantidad = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoCostoVenta = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoUtilidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtEsEntradaFooter = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleConceptoEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoNotadeCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPorcenjate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNuevoSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotalRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEntrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoNombreHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCostoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoUtilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEntradaFooter)).BeginInit();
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
            this.txtExistencia,
            this.txtImporteInventario,
            this.txtArticuloServicio,
            this.textBox4,
            this.txtImporteVenta,
            this.txtUtilidad,
            this.textBox30,
            this.textBox1,
            this.textBox9,
            this.txtDetalleConceptoEntrada,
            this.txtTipoNotadeCredito});
            this.detail.Height = 0.1191667F;
            this.detail.Name = "detail";
            // 
            // txtExistencia
            // 
            this.txtExistencia.DataField = "Cantidad";
            this.txtExistencia.Height = 0.125F;
            this.txtExistencia.Left = 3.295007F;
            this.txtExistencia.Name = "txtExistencia";
            this.txtExistencia.OutputFormat = resources.GetString("txtExistencia.OutputFormat");
            this.txtExistencia.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtExistencia.Text = "999.999.99";
            this.txtExistencia.Top = 0F;
            this.txtExistencia.Width = 0.7590014F;
            // 
            // txtImporteInventario
            // 
            this.txtImporteInventario.DataField = "CostoVenta";
            this.txtImporteInventario.Height = 0.125F;
            this.txtImporteInventario.Left = 4.886003F;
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
            this.txtArticuloServicio.DataField = "NivelClave";
            this.txtArticuloServicio.Height = 0.125F;
            this.txtArticuloServicio.Left = 0.5700001F;
            this.txtArticuloServicio.Name = "txtArticuloServicio";
            this.txtArticuloServicio.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtArticuloServicio.Text = null;
            this.txtArticuloServicio.Top = 0F;
            this.txtArticuloServicio.Width = 0.52F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "LineaImpresionNombre";
            this.textBox4.Height = 0.125F;
            this.textBox4.Left = 1.115F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.716F;
            // 
            // txtImporteVenta
            // 
            this.txtImporteVenta.DataField = "ImporteVenta";
            this.txtImporteVenta.Height = 0.125F;
            this.txtImporteVenta.Left = 4.070993F;
            this.txtImporteVenta.Name = "txtImporteVenta";
            this.txtImporteVenta.OutputFormat = resources.GetString("txtImporteVenta.OutputFormat");
            this.txtImporteVenta.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtImporteVenta.Text = "999.999.99";
            this.txtImporteVenta.Top = 0F;
            this.txtImporteVenta.Width = 0.7590014F;
            // 
            // txtUtilidad
            // 
            this.txtUtilidad.DataField = "UtilidadBruta";
            this.txtUtilidad.Height = 0.125F;
            this.txtUtilidad.Left = 5.76F;
            this.txtUtilidad.Name = "txtUtilidad";
            this.txtUtilidad.OutputFormat = resources.GetString("txtUtilidad.OutputFormat");
            this.txtUtilidad.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtUtilidad.Text = "99,999,999.99";
            this.txtUtilidad.Top = 0F;
            this.txtUtilidad.Width = 0.85F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "Porcentaje";
            this.textBox30.Height = 0.125F;
            this.textBox30.Left = 6.663008F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox30.Text = "999.99";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.5380082F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "UnidadNombre";
            this.textBox1.Height = 0.125F;
            this.textBox1.Left = 2.831F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.4640071F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 7.31F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = ".";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.0439992F;
            // 
            // txtDetalleConceptoEntrada
            // 
            this.txtDetalleConceptoEntrada.CanShrink = true;
            this.txtDetalleConceptoEntrada.DataField = "EsConceptoEntrada";
            this.txtDetalleConceptoEntrada.Height = 0.125F;
            this.txtDetalleConceptoEntrada.Left = 0.5700001F;
            this.txtDetalleConceptoEntrada.Name = "txtDetalleConceptoEntrada";
            this.txtDetalleConceptoEntrada.OutputFormat = resources.GetString("txtDetalleConceptoEntrada.OutputFormat");
            this.txtDetalleConceptoEntrada.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtDetalleConceptoEntrada.Text = null;
            this.txtDetalleConceptoEntrada.Top = 0.192F;
            this.txtDetalleConceptoEntrada.Visible = false;
            this.txtDetalleConceptoEntrada.Width = 0.52F;
            // 
            // txtTipoNotadeCredito
            // 
            this.txtTipoNotadeCredito.CanShrink = true;
            this.txtTipoNotadeCredito.DataField = "TipoNotadeCredito";
            this.txtTipoNotadeCredito.Height = 0.125F;
            this.txtTipoNotadeCredito.Left = 0.31F;
            this.txtTipoNotadeCredito.Name = "txtTipoNotadeCredito";
            this.txtTipoNotadeCredito.OutputFormat = resources.GetString("txtTipoNotadeCredito.OutputFormat");
            this.txtTipoNotadeCredito.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtTipoNotadeCredito.Text = null;
            this.txtTipoNotadeCredito.Top = 0.192F;
            this.txtTipoNotadeCredito.Visible = false;
            this.txtTipoNotadeCredito.Width = 0.234F;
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
            this.lblImporteImporteInv,
            this.textBox20,
            this.textBox12,
            this.textBox21,
            this.textBox29,
            this.textBox2,
            this.textBox6,
            this.textBox18});
            this.groupEtiquetas.Height = 0.1614166F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblArticuloServicioClave
            // 
            this.lblArticuloServicioClave.CanShrink = true;
            this.lblArticuloServicioClave.Height = 0.151F;
            this.lblArticuloServicioClave.Left = 0.5700001F;
            this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
            this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioClave.Text = "Tipo";
            this.lblArticuloServicioClave.Top = 0F;
            this.lblArticuloServicioClave.Width = 0.52F;
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 1.115F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0F;
            this.lblArticuloServicioDescripcion.Width = 1.716F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.151F;
            this.textBox24.Left = 3.295007F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Cantidad";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.7590014F;
            // 
            // lblImporteImporteInv
            // 
            this.lblImporteImporteInv.CanShrink = true;
            this.lblImporteImporteInv.Height = 0.151F;
            this.lblImporteImporteInv.Left = 4.886003F;
            this.lblImporteImporteInv.Name = "lblImporteImporteInv";
            this.lblImporteImporteInv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.lblImporteImporteInv.Text = "Costo Venta";
            this.lblImporteImporteInv.Top = 0F;
            this.lblImporteImporteInv.Width = 0.85F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.151F;
            this.textBox20.Left = 0.31F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.234F;
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.151F;
            this.textBox12.Left = 4.070993F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Importe";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.7590014F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.151F;
            this.textBox21.Left = 5.76F;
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
            this.textBox29.Left = 6.663008F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "%";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.5380082F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.151F;
            this.textBox2.Left = 2.831F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Unidad";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.4640071F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.151F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Emp";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.31F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.151F;
            this.textBox18.Left = 7.31F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveSucursal,
            this.textBox3,
            this.textBox8});
            this.groupSucursal.DataField = "IdSucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtClaveSucursal
            // 
            this.txtClaveSucursal.CanShrink = true;
            this.txtClaveSucursal.DataField = "IdSucursalClave";
            this.txtClaveSucursal.Height = 0.125F;
            this.txtClaveSucursal.Left = 0.31F;
            this.txtClaveSucursal.Name = "txtClaveSucursal";
            this.txtClaveSucursal.OutputFormat = resources.GetString("txtClaveSucursal.OutputFormat");
            this.txtClaveSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtClaveSucursal.Text = null;
            this.txtClaveSucursal.Top = 0F;
            this.txtClaveSucursal.Width = 0.234F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "IdSucursalNombre";
            this.textBox3.Height = 0.125F;
            this.textBox3.Left = 0.6299996F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
                "-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 6.571001F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 7.31F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = ".";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.0439992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursalCosto,
            this.txtSucursalCantidad,
            this.txtSucursalImporte,
            this.txtSucursalUtilidad,
            this.txtSucursalPorcenjate,
            this.txtTotalNuevoSucursal,
            this.textBox5,
            this.txtSucursalTotalRegistros,
            this.txtSucursalCount,
            this.textBox10});
            this.groupFooterSucursal.Height = 0.185F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // txtSucursalCosto
            // 
            this.txtSucursalCosto.DataField = "CostoVenta";
            this.txtSucursalCosto.Height = 0.125F;
            this.txtSucursalCosto.Left = 4.886F;
            this.txtSucursalCosto.Name = "txtSucursalCosto";
            this.txtSucursalCosto.OutputFormat = resources.GetString("txtSucursalCosto.OutputFormat");
            this.txtSucursalCosto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSucursalCosto.SummaryGroup = "groupSucursal";
            this.txtSucursalCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCosto.Text = "99,999,999.99";
            this.txtSucursalCosto.Top = 0.06F;
            this.txtSucursalCosto.Width = 0.85F;
            // 
            // txtSucursalCantidad
            // 
            this.txtSucursalCantidad.DataField = "Cantidad";
            this.txtSucursalCantidad.Height = 0.125F;
            this.txtSucursalCantidad.Left = 3.295004F;
            this.txtSucursalCantidad.Name = "txtSucursalCantidad";
            this.txtSucursalCantidad.OutputFormat = resources.GetString("txtSucursalCantidad.OutputFormat");
            this.txtSucursalCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSucursalCantidad.SummaryGroup = "groupSucursal";
            this.txtSucursalCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCantidad.Text = "999.999.99";
            this.txtSucursalCantidad.Top = 0.06F;
            this.txtSucursalCantidad.Width = 0.7590014F;
            // 
            // txtSucursalImporte
            // 
            this.txtSucursalImporte.DataField = "ImporteVenta";
            this.txtSucursalImporte.Height = 0.125F;
            this.txtSucursalImporte.Left = 4.07099F;
            this.txtSucursalImporte.Name = "txtSucursalImporte";
            this.txtSucursalImporte.OutputFormat = resources.GetString("txtSucursalImporte.OutputFormat");
            this.txtSucursalImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtSucursalImporte.SummaryGroup = "groupSucursal";
            this.txtSucursalImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalImporte.Text = "999.999.99";
            this.txtSucursalImporte.Top = 0.06F;
            this.txtSucursalImporte.Width = 0.7590014F;
            // 
            // txtSucursalUtilidad
            // 
            this.txtSucursalUtilidad.DataField = "UtilidadBruta";
            this.txtSucursalUtilidad.Height = 0.125F;
            this.txtSucursalUtilidad.Left = 5.759997F;
            this.txtSucursalUtilidad.Name = "txtSucursalUtilidad";
            this.txtSucursalUtilidad.OutputFormat = resources.GetString("txtSucursalUtilidad.OutputFormat");
            this.txtSucursalUtilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSucursalUtilidad.SummaryGroup = "groupSucursal";
            this.txtSucursalUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalUtilidad.Text = "99,999,999.99";
            this.txtSucursalUtilidad.Top = 0.06F;
            this.txtSucursalUtilidad.Width = 0.85F;
            // 
            // txtSucursalPorcenjate
            // 
            this.txtSucursalPorcenjate.Height = 0.125F;
            this.txtSucursalPorcenjate.Left = 6.663005F;
            this.txtSucursalPorcenjate.Name = "txtSucursalPorcenjate";
            this.txtSucursalPorcenjate.OutputFormat = resources.GetString("txtSucursalPorcenjate.OutputFormat");
            this.txtSucursalPorcenjate.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtSucursalPorcenjate.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtSucursalPorcenjate.SummaryGroup = "groupSucursal";
            this.txtSucursalPorcenjate.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalPorcenjate.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalPorcenjate.Text = "999.99";
            this.txtSucursalPorcenjate.Top = 0.06F;
            this.txtSucursalPorcenjate.Width = 0.5380082F;
            // 
            // txtTotalNuevoSucursal
            // 
            this.txtTotalNuevoSucursal.CanShrink = true;
            this.txtTotalNuevoSucursal.DataField = " ";
            this.txtTotalNuevoSucursal.Height = 0.125F;
            this.txtTotalNuevoSucursal.Left = 1.114997F;
            this.txtTotalNuevoSucursal.Name = "txtTotalNuevoSucursal";
            this.txtTotalNuevoSucursal.OutputFormat = resources.GetString("txtTotalNuevoSucursal.OutputFormat");
            this.txtTotalNuevoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtTotalNuevoSucursal.Text = "Total Sucursal";
            this.txtTotalNuevoSucursal.Top = 0.06F;
            this.txtTotalNuevoSucursal.Width = 0.8919998F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "IdSucursalClave";
            this.textBox5.Height = 0.125F;
            this.textBox5.Left = 0.3099971F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0.06F;
            this.textBox5.Width = 0.234F;
            // 
            // txtSucursalTotalRegistros
            // 
            this.txtSucursalTotalRegistros.CanShrink = true;
            this.txtSucursalTotalRegistros.DataField = " ";
            this.txtSucursalTotalRegistros.Height = 0.125F;
            this.txtSucursalTotalRegistros.Left = 2.128997F;
            this.txtSucursalTotalRegistros.Name = "txtSucursalTotalRegistros";
            this.txtSucursalTotalRegistros.OutputFormat = resources.GetString("txtSucursalTotalRegistros.OutputFormat");
            this.txtSucursalTotalRegistros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtSucursalTotalRegistros.Text = "Registros:";
            this.txtSucursalTotalRegistros.Top = 0.06F;
            this.txtSucursalTotalRegistros.Width = 0.7019999F;
            // 
            // txtSucursalCount
            // 
            this.txtSucursalCount.CanShrink = true;
            this.txtSucursalCount.DataField = "NivelClave";
            this.txtSucursalCount.Height = 0.125F;
            this.txtSucursalCount.Left = 2.830997F;
            this.txtSucursalCount.Name = "txtSucursalCount";
            this.txtSucursalCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtSucursalCount.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtSucursalCount.SummaryGroup = "groupSucursal";
            this.txtSucursalCount.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSucursalCount.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSucursalCount.Text = null;
            this.txtSucursalCount.Top = 0.06F;
            this.txtSucursalCount.Width = 0.4640071F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 7.309997F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = ".";
            this.textBox10.Top = 0.06F;
            this.textBox10.Width = 0.0439992F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaNombre,
            this.txtEmpresaClave,
            this.textBox7});
            this.groupEmpresa.DataField = "IdEmpresaClave";
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtEmpresaNombre
            // 
            this.txtEmpresaNombre.CanShrink = true;
            this.txtEmpresaNombre.DataField = "IdEmpresaNombre";
            this.txtEmpresaNombre.Height = 0.125F;
            this.txtEmpresaNombre.Left = 0.362F;
            this.txtEmpresaNombre.Name = "txtEmpresaNombre";
            this.txtEmpresaNombre.OutputFormat = resources.GetString("txtEmpresaNombre.OutputFormat");
            this.txtEmpresaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtEmpresaNombre.Text = null;
            this.txtEmpresaNombre.Top = 0F;
            this.txtEmpresaNombre.Width = 6.839F;
            // 
            // txtEmpresaClave
            // 
            this.txtEmpresaClave.CanShrink = true;
            this.txtEmpresaClave.DataField = "IdEmpresaClave";
            this.txtEmpresaClave.Height = 0.125F;
            this.txtEmpresaClave.Left = 0F;
            this.txtEmpresaClave.Name = "txtEmpresaClave";
            this.txtEmpresaClave.OutputFormat = resources.GetString("txtEmpresaClave.OutputFormat");
            this.txtEmpresaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtEmpresaClave.Text = null;
            this.txtEmpresaClave.Top = 0F;
            this.txtEmpresaClave.Width = 0.31F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 7.31F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox7.Text = ".";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.0439992F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaPorcentaje,
            this.txtEmpresaFooter,
            this.txtTotalEmpresa,
            this.txtEmpresaRegistros,
            this.txtEmpresaCount,
            this.txtEmpresaCantidad,
            this.txtEmpresaImporte,
            this.txtEmpresaCosto,
            this.txtEmpresaUtilidad,
            this.textBox11});
            this.groupFooterEmpresa.Height = 0.3333333F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // txtEmpresaPorcentaje
            // 
            this.txtEmpresaPorcentaje.Height = 0.125F;
            this.txtEmpresaPorcentaje.Left = 6.663008F;
            this.txtEmpresaPorcentaje.Name = "txtEmpresaPorcentaje";
            this.txtEmpresaPorcentaje.OutputFormat = resources.GetString("txtEmpresaPorcentaje.OutputFormat");
            this.txtEmpresaPorcentaje.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtEmpresaPorcentaje.SummaryGroup = "groupEmpresa";
            this.txtEmpresaPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaPorcentaje.Text = "999.99";
            this.txtEmpresaPorcentaje.Top = 0.04F;
            this.txtEmpresaPorcentaje.Width = 0.5380082F;
            // 
            // txtEmpresaFooter
            // 
            this.txtEmpresaFooter.CanShrink = true;
            this.txtEmpresaFooter.DataField = "IdEmpresaClave";
            this.txtEmpresaFooter.Height = 0.125F;
            this.txtEmpresaFooter.Left = 0F;
            this.txtEmpresaFooter.Name = "txtEmpresaFooter";
            this.txtEmpresaFooter.OutputFormat = resources.GetString("txtEmpresaFooter.OutputFormat");
            this.txtEmpresaFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtEmpresaFooter.Text = null;
            this.txtEmpresaFooter.Top = 0.04F;
            this.txtEmpresaFooter.Visible = false;
            this.txtEmpresaFooter.Width = 0.31F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.CanShrink = true;
            this.txtTotalEmpresa.DataField = " ";
            this.txtTotalEmpresa.Height = 0.125F;
            this.txtTotalEmpresa.Left = 1.111007F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtTotalEmpresa.Text = "Total Empresa";
            this.txtTotalEmpresa.Top = 0.04F;
            this.txtTotalEmpresa.Width = 0.892F;
            // 
            // txtEmpresaRegistros
            // 
            this.txtEmpresaRegistros.CanShrink = true;
            this.txtEmpresaRegistros.DataField = " ";
            this.txtEmpresaRegistros.Height = 0.125F;
            this.txtEmpresaRegistros.Left = 2.129F;
            this.txtEmpresaRegistros.Name = "txtEmpresaRegistros";
            this.txtEmpresaRegistros.OutputFormat = resources.GetString("txtEmpresaRegistros.OutputFormat");
            this.txtEmpresaRegistros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtEmpresaRegistros.Text = "Registros:";
            this.txtEmpresaRegistros.Top = 0.04F;
            this.txtEmpresaRegistros.Width = 0.7019999F;
            // 
            // txtEmpresaCount
            // 
            this.txtEmpresaCount.CanShrink = true;
            this.txtEmpresaCount.DataField = "NivelClave";
            this.txtEmpresaCount.Height = 0.125F;
            this.txtEmpresaCount.Left = 2.831F;
            this.txtEmpresaCount.Name = "txtEmpresaCount";
            this.txtEmpresaCount.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtEmpresaCount.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtEmpresaCount.SummaryGroup = "groupEmpresa";
            this.txtEmpresaCount.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaCount.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtEmpresaCount.Text = null;
            this.txtEmpresaCount.Top = 0.04F;
            this.txtEmpresaCount.Width = 0.4640071F;
            // 
            // txtEmpresaCantidad
            // 
            this.txtEmpresaCantidad.DataField = "Cantidad";
            this.txtEmpresaCantidad.Height = 0.125F;
            this.txtEmpresaCantidad.Left = 3.295007F;
            this.txtEmpresaCantidad.Name = "txtEmpresaCantidad";
            this.txtEmpresaCantidad.OutputFormat = resources.GetString("txtEmpresaCantidad.OutputFormat");
            this.txtEmpresaCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaCantidad.SummaryGroup = "groupEmpresa";
            this.txtEmpresaCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaCantidad.Text = "999.999.99";
            this.txtEmpresaCantidad.Top = 0.04F;
            this.txtEmpresaCantidad.Width = 0.7590014F;
            // 
            // txtEmpresaImporte
            // 
            this.txtEmpresaImporte.DataField = "ImporteVenta";
            this.txtEmpresaImporte.Height = 0.125F;
            this.txtEmpresaImporte.Left = 4.070993F;
            this.txtEmpresaImporte.Name = "txtEmpresaImporte";
            this.txtEmpresaImporte.OutputFormat = resources.GetString("txtEmpresaImporte.OutputFormat");
            this.txtEmpresaImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaImporte.SummaryGroup = "groupEmpresa";
            this.txtEmpresaImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaImporte.Text = "999.999.99";
            this.txtEmpresaImporte.Top = 0.04F;
            this.txtEmpresaImporte.Width = 0.7590014F;
            // 
            // txtEmpresaCosto
            // 
            this.txtEmpresaCosto.DataField = "CostoVenta";
            this.txtEmpresaCosto.Height = 0.125F;
            this.txtEmpresaCosto.Left = 4.886003F;
            this.txtEmpresaCosto.Name = "txtEmpresaCosto";
            this.txtEmpresaCosto.OutputFormat = resources.GetString("txtEmpresaCosto.OutputFormat");
            this.txtEmpresaCosto.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaCosto.SummaryGroup = "groupEmpresa";
            this.txtEmpresaCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaCosto.Text = "99,999,999.99";
            this.txtEmpresaCosto.Top = 0.04F;
            this.txtEmpresaCosto.Width = 0.85F;
            // 
            // txtEmpresaUtilidad
            // 
            this.txtEmpresaUtilidad.DataField = "UtilidadBruta";
            this.txtEmpresaUtilidad.Height = 0.125F;
            this.txtEmpresaUtilidad.Left = 5.76F;
            this.txtEmpresaUtilidad.Name = "txtEmpresaUtilidad";
            this.txtEmpresaUtilidad.OutputFormat = resources.GetString("txtEmpresaUtilidad.OutputFormat");
            this.txtEmpresaUtilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtEmpresaUtilidad.SummaryGroup = "groupEmpresa";
            this.txtEmpresaUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtEmpresaUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtEmpresaUtilidad.Text = "99,999,999.99";
            this.txtEmpresaUtilidad.Top = 0.04F;
            this.txtEmpresaUtilidad.Width = 0.85F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 7.31F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = ".";
            this.textBox11.Top = 0.04F;
            this.textBox11.Width = 0.0439992F;
            // 
            // groupHeaderConceptos
            // 
            this.groupHeaderConceptos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtConceptos,
            this.txtEsEntrada,
            this.txtConceptoNombreHeader});
            this.groupHeaderConceptos.DataField = "ConceptoEntradaSalidaClave";
            this.groupHeaderConceptos.Height = 0.125F;
            this.groupHeaderConceptos.Name = "groupHeaderConceptos";
            this.groupHeaderConceptos.Format += new System.EventHandler(this.groupHeaderConceptos_Format);
            // 
            // txtConceptos
            // 
            this.txtConceptos.CanShrink = true;
            this.txtConceptos.DataField = "ConceptoEntradaSalidaClave";
            this.txtConceptos.Height = 0.125F;
            this.txtConceptos.Left = 0.31F;
            this.txtConceptos.Name = "txtConceptos";
            this.txtConceptos.OutputFormat = resources.GetString("txtConceptos.OutputFormat");
            this.txtConceptos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtConceptos.Text = null;
            this.txtConceptos.Top = 0F;
            this.txtConceptos.Width = 0.234F;
            // 
            // txtEsEntrada
            // 
            this.txtEsEntrada.CanShrink = true;
            this.txtEsEntrada.DataField = "EsConceptoEntrada";
            this.txtEsEntrada.Height = 0.125F;
            this.txtEsEntrada.Left = 6.663F;
            this.txtEsEntrada.Name = "txtEsEntrada";
            this.txtEsEntrada.OutputFormat = resources.GetString("txtEsEntrada.OutputFormat");
            this.txtEsEntrada.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtEsEntrada.Text = null;
            this.txtEsEntrada.Top = 0F;
            this.txtEsEntrada.Visible = false;
            this.txtEsEntrada.Width = 0.5380006F;
            // 
            // txtConceptoNombreHeader
            // 
            this.txtConceptoNombreHeader.CanShrink = true;
            this.txtConceptoNombreHeader.DataField = "ConceptoEntradaSalidaNombre";
            this.txtConceptoNombreHeader.Height = 0.125F;
            this.txtConceptoNombreHeader.Left = 0.6300001F;
            this.txtConceptoNombreHeader.Name = "txtConceptoNombreHeader";
            this.txtConceptoNombreHeader.OutputFormat = resources.GetString("txtConceptoNombreHeader.OutputFormat");
            this.txtConceptoNombreHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtConceptoNombreHeader.Text = null;
            this.txtConceptoNombreHeader.Top = 0F;
            this.txtConceptoNombreHeader.Width = 1.755F;
            // 
            // groupFooterConceptos
            // 
            this.groupFooterConceptos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtConceptoPorcentaje,
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox19,
            this.txtConceptoCantidad,
            this.txtConceptoImporte,
            this.txtConceptoCostoVenta,
            this.txtConceptoUtilidad,
            this.textBox28,
            this.txtEsEntradaFooter});
            this.groupFooterConceptos.Height = 0.1458333F;
            this.groupFooterConceptos.Name = "groupFooterConceptos";
            this.groupFooterConceptos.BeforePrint += new System.EventHandler(this.groupFooterConceptos_BeforePrint);
            this.groupFooterConceptos.Format += new System.EventHandler(this.groupFooterConceptos_Format);
            // 
            // txtConceptoPorcentaje
            // 
            this.txtConceptoPorcentaje.Height = 0.125F;
            this.txtConceptoPorcentaje.Left = 6.663F;
            this.txtConceptoPorcentaje.Name = "txtConceptoPorcentaje";
            this.txtConceptoPorcentaje.OutputFormat = resources.GetString("txtConceptoPorcentaje.OutputFormat");
            this.txtConceptoPorcentaje.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtConceptoPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtConceptoPorcentaje.SummaryGroup = "groupHeaderConceptos";
            this.txtConceptoPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoPorcentaje.Text = "999.99";
            this.txtConceptoPorcentaje.Top = 0F;
            this.txtConceptoPorcentaje.Width = 0.5380082F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.DataField = "ConceptoEntradaSalidaClave";
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 0.3099919F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.234F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = " ";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 1.114992F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox16.Text = "Total Concepto";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.892F;
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = " ";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 2.128992F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox17.Text = "Registros:";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.702F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.DataField = "NivelClave";
            this.textBox19.Height = 0.125F;
            this.textBox19.Left = 2.830992F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox19.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox19.SummaryGroup = "groupHeaderConceptos";
            this.textBox19.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.4640071F;
            // 
            // txtConceptoCantidad
            // 
            this.txtConceptoCantidad.DataField = "Cantidad";
            this.txtConceptoCantidad.Height = 0.125F;
            this.txtConceptoCantidad.Left = 3.294999F;
            this.txtConceptoCantidad.Name = "txtConceptoCantidad";
            this.txtConceptoCantidad.OutputFormat = resources.GetString("txtConceptoCantidad.OutputFormat");
            this.txtConceptoCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtConceptoCantidad.SummaryGroup = "groupHeaderConceptos";
            this.txtConceptoCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoCantidad.Text = "999.999.99";
            this.txtConceptoCantidad.Top = 0F;
            this.txtConceptoCantidad.Width = 0.7590014F;
            // 
            // txtConceptoImporte
            // 
            this.txtConceptoImporte.DataField = "ImporteVenta";
            this.txtConceptoImporte.Height = 0.125F;
            this.txtConceptoImporte.Left = 4.070985F;
            this.txtConceptoImporte.Name = "txtConceptoImporte";
            this.txtConceptoImporte.OutputFormat = resources.GetString("txtConceptoImporte.OutputFormat");
            this.txtConceptoImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtConceptoImporte.SummaryGroup = "groupHeaderConceptos";
            this.txtConceptoImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoImporte.Text = "999.999.99";
            this.txtConceptoImporte.Top = 0F;
            this.txtConceptoImporte.Width = 0.7590014F;
            // 
            // txtConceptoCostoVenta
            // 
            this.txtConceptoCostoVenta.DataField = "CostoVenta";
            this.txtConceptoCostoVenta.Height = 0.125F;
            this.txtConceptoCostoVenta.Left = 4.885995F;
            this.txtConceptoCostoVenta.Name = "txtConceptoCostoVenta";
            this.txtConceptoCostoVenta.OutputFormat = resources.GetString("txtConceptoCostoVenta.OutputFormat");
            this.txtConceptoCostoVenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtConceptoCostoVenta.SummaryGroup = "groupHeaderConceptos";
            this.txtConceptoCostoVenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoCostoVenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoCostoVenta.Text = "99,999,999.99";
            this.txtConceptoCostoVenta.Top = 0F;
            this.txtConceptoCostoVenta.Width = 0.85F;
            // 
            // txtConceptoUtilidad
            // 
            this.txtConceptoUtilidad.DataField = "UtilidadBruta";
            this.txtConceptoUtilidad.Height = 0.125F;
            this.txtConceptoUtilidad.Left = 5.759992F;
            this.txtConceptoUtilidad.Name = "txtConceptoUtilidad";
            this.txtConceptoUtilidad.OutputFormat = resources.GetString("txtConceptoUtilidad.OutputFormat");
            this.txtConceptoUtilidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.txtConceptoUtilidad.SummaryGroup = "groupHeaderConceptos";
            this.txtConceptoUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoUtilidad.Text = "99,999,999.99";
            this.txtConceptoUtilidad.Top = 0F;
            this.txtConceptoUtilidad.Width = 0.85F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.125F;
            this.textBox28.Left = 7.309992F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = ".";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.0439992F;
            // 
            // txtEsEntradaFooter
            // 
            this.txtEsEntradaFooter.CanShrink = true;
            this.txtEsEntradaFooter.DataField = "EsConceptoEntrada";
            this.txtEsEntradaFooter.Height = 0.125F;
            this.txtEsEntradaFooter.Left = 0.5439997F;
            this.txtEsEntradaFooter.Name = "txtEsEntradaFooter";
            this.txtEsEntradaFooter.OutputFormat = resources.GetString("txtEsEntradaFooter.OutputFormat");
            this.txtEsEntradaFooter.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
                "har-set: 1";
            this.txtEsEntradaFooter.Text = null;
            this.txtEsEntradaFooter.Top = 0F;
            this.txtEsEntradaFooter.Visible = false;
            this.txtEsEntradaFooter.Width = 0.5380006F;
            // 
            // rptTotalAcumuladodeVentasCosteado
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.733F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderConceptos);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterConceptos);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptTotalAcumuladodeVentasCosteado_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptTotalAcumuladodeVentasCosteado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleConceptoEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoNotadeCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPorcenjate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNuevoSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEntrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoNombreHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCostoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEntradaFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
