/*
 * Finishes the report layout: subtotal fields, section nesting, styles and end-initialization.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Footers are added in reverse header order so groups nest.
        /// </summary>
        private void InitializeComponentPart4()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptAcumuladodeVentasCosteado));
            this.textBox63.Left = 5.994F;
            this.textBox63.Name = "textBox63";
            this.textBox63.OutputFormat = resources.GetString("textBox63.OutputFormat");
            this.textBox63.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox63.SummaryGroup = "groupHeaderTrabajador";
            this.textBox63.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox63.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox63.Text = "99,999,999.99";
            this.textBox63.Top = 0F;
            this.textBox63.Width = 0.7759993F;
			// 
			// textBox64
			// 
            this.textBox64.DataField = "ImporteVenta";
            this.textBox64.Height = 0.125F;
            this.textBox64.Left = 3.804983F;
            this.textBox64.Name = "textBox64";
            this.textBox64.OutputFormat = resources.GetString("textBox64.OutputFormat");
            this.textBox64.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox64.SummaryGroup = "groupHeaderTrabajador";
            this.textBox64.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox64.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox64.Text = "999.999.99";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.7890171F;
			// 
			// textBox65
			// 
            this.textBox65.DataField = "UtilidadBruta";
            this.textBox65.Height = 0.125F;
            this.textBox65.Left = 6.8F;
            this.textBox65.Name = "textBox65";
            this.textBox65.OutputFormat = resources.GetString("textBox65.OutputFormat");
            this.textBox65.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox65.SummaryGroup = "groupHeaderTrabajador";
            this.textBox65.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox65.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox65.Text = "99,999,999.99";
            this.textBox65.Top = 0F;
            this.textBox65.Width = 0.85F;
			// 
			// textBox66
			// 
            this.textBox66.DataField = "Porcentaje";
            this.textBox66.Height = 0.125F;
            this.textBox66.Left = 7.66F;
            this.textBox66.Name = "textBox66";
            this.textBox66.OutputFormat = resources.GetString("textBox66.OutputFormat");
            this.textBox66.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox66.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox66.SummaryGroup = "groupHeaderTrabajador";
            this.textBox66.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox66.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox66.Text = "999.99";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 0.4310155F;
			// 
			// textBox67
			// 
            this.textBox67.CanShrink = true;
            this.textBox67.Height = 0.125F;
            this.textBox67.Left = 1.858F;
            this.textBox67.MultiLine = false;
            this.textBox67.Name = "textBox67";
            this.textBox67.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox67.Text = "Registros :";
            this.textBox67.Top = 0F;
            this.textBox67.Width = 0.7059999F;
			// 
			// textBox68
			// 
            this.textBox68.DataField = "ArticuloClave";
            this.textBox68.Height = 0.125F;
            this.textBox68.Left = 2.601014F;
            this.textBox68.Name = "textBox68";
            this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
            this.textBox68.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox68.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox68.SummaryGroup = "groupHeaderTrabajador";
            this.textBox68.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox68.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox68.Text = "999999";
            this.textBox68.Top = 0F;
            this.textBox68.Width = 0.4150001F;
			// 
			// textBox69
			// 
            this.textBox69.CanShrink = true;
            this.textBox69.Height = 0.125F;
            this.textBox69.Left = 8.15F;
            this.textBox69.Name = "textBox69";
            this.textBox69.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text" +
                "-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox69.Text = ".";
            this.textBox69.Top = 0F;
            this.textBox69.Width = 0.0439992F;
			// 
			// textBox70
			// 
            this.textBox70.DataField = "ImporteVentaNeta";
            this.textBox70.Height = 0.125F;
            this.textBox70.Left = 4.665022F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-c" +
                "har-set: 1";
            this.textBox70.SummaryGroup = "groupHeaderTrabajador";
            this.textBox70.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox70.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox70.Text = "999.999.99";
            this.textBox70.Top = 0F;
            this.textBox70.Visible = false;
            this.textBox70.Width = 0.5989795F;
			// 
			// groupHeaderConcepto
			// 
            this.groupHeaderConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox39,
            this.textBox40});
            this.groupHeaderConcepto.DataField = "ConceptoEntradaSalidaClave";
            this.groupHeaderConcepto.Height = 0.125F;
            this.groupHeaderConcepto.Name = "groupHeaderConcepto";
            this.groupHeaderConcepto.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// groupFooterConcepto
			// 
            this.groupFooterConcepto.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTextoTotalConcepto,
            this.txtTotalConcepto,
            this.txtConceptoCantidad,
            this.txtConceptoCosto,
            this.txtConceptoImporte,
            this.txtConceptoUtilidad,
            this.txtConceptoPorcentaje,
            this.txtRegistrosCconcepto,
            this.txtCountConcepto,
            this.textBox78,
            this.txtConceptoImporteVentaNeta});
            this.groupFooterConcepto.Height = 0.1666667F;
            this.groupFooterConcepto.Name = "groupFooterConcepto";
            this.groupFooterConcepto.Format += new System.EventHandler(this.groupFooterConcepto_Format);
            this.groupFooterConcepto.BeforePrint += new System.EventHandler(this.groupFooterConcepto_BeforePrint);
			// 
			// textBox39
			// 
            this.textBox39.CanShrink = true;
            this.textBox39.DataField = "ConceptoEntradaSalidaNombre";
            this.textBox39.Height = 0.125F;
            this.textBox39.Left = 0.95F;
            this.textBox39.MultiLine = false;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox39.Text = null;
            this.textBox39.Top = -3.72529E-09F;
            this.textBox39.Width = 6.7F;
			// 
			// textBox40
			// 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "ConceptoEntradaSalidaClave";
            this.textBox40.Height = 0.125F;
            this.textBox40.Left = 0.531F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox40.Text = "5120";
            this.textBox40.Top = -3.72529E-09F;
            this.textBox40.Width = 0.379F;
			// 
			// txtTextoTotalConcepto
			// 
            this.txtTextoTotalConcepto.CanShrink = true;
            this.txtTextoTotalConcepto.Height = 0.125F;
            this.txtTextoTotalConcepto.Left = 0.9600001F;
            this.txtTextoTotalConcepto.MultiLine = false;
            this.txtTextoTotalConcepto.Name = "txtTextoTotalConcepto";
            this.txtTextoTotalConcepto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtTextoTotalConcepto.Text = "Total Concepto";
            this.txtTextoTotalConcepto.Top = 0F;
            this.txtTextoTotalConcepto.Width = 0.841F;
			// 
			// txtTotalConcepto
			// 
            this.txtTotalConcepto.CanShrink = true;
            this.txtTotalConcepto.DataField = "ConceptoEntradaSalidaClave";
            this.txtTotalConcepto.Height = 0.125F;
            this.txtTotalConcepto.Left = 0.561F;
            this.txtTotalConcepto.Name = "txtTotalConcepto";
            this.txtTotalConcepto.OutputFormat = resources.GetString("txtTotalConcepto.OutputFormat");
            this.txtTotalConcepto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-ch" +
                "ar-set: 1";
            this.txtTotalConcepto.Text = "5120";
            this.txtTotalConcepto.Top = 0F;
            this.txtTotalConcepto.Width = 0.379F;
			// 
			// txtConceptoCantidad
			// 
            this.txtConceptoCantidad.DataField = "Cantidad";
            this.txtConceptoCantidad.Height = 0.125F;
            this.txtConceptoCantidad.Left = 3.059014F;
            this.txtConceptoCantidad.Name = "txtConceptoCantidad";
            this.txtConceptoCantidad.OutputFormat = resources.GetString("txtConceptoCantidad.OutputFormat");
            this.txtConceptoCantidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoCantidad.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoCantidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoCantidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoCantidad.Text = "999.999.99";
            this.txtConceptoCantidad.Top = 0F;
            this.txtConceptoCantidad.Width = 0.6989854F;
			// 
			// txtConceptoCosto
			// 
            this.txtConceptoCosto.DataField = "CostoVenta";
            this.txtConceptoCosto.Height = 0.125F;
            this.txtConceptoCosto.Left = 6.024F;
            this.txtConceptoCosto.Name = "txtConceptoCosto";
            this.txtConceptoCosto.OutputFormat = resources.GetString("txtConceptoCosto.OutputFormat");
            this.txtConceptoCosto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoCosto.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoCosto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoCosto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoCosto.Text = "99,999,999.99";
            this.txtConceptoCosto.Top = 0F;
            this.txtConceptoCosto.Width = 0.7759993F;
			// 
			// txtConceptoImporte
			// 
            this.txtConceptoImporte.DataField = "ImporteVenta";
            this.txtConceptoImporte.Height = 0.125F;
            this.txtConceptoImporte.Left = 3.834983F;
            this.txtConceptoImporte.Name = "txtConceptoImporte";
            this.txtConceptoImporte.OutputFormat = resources.GetString("txtConceptoImporte.OutputFormat");
            this.txtConceptoImporte.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoImporte.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoImporte.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoImporte.Text = "999.999.99";
            this.txtConceptoImporte.Top = 0F;
            this.txtConceptoImporte.Width = 0.7890174F;
			// 
			// txtConceptoUtilidad
			// 
            this.txtConceptoUtilidad.DataField = "UtilidadBruta";
            this.txtConceptoUtilidad.Height = 0.125F;
            this.txtConceptoUtilidad.Left = 6.83F;
            this.txtConceptoUtilidad.Name = "txtConceptoUtilidad";
            this.txtConceptoUtilidad.OutputFormat = resources.GetString("txtConceptoUtilidad.OutputFormat");
            this.txtConceptoUtilidad.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoUtilidad.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoUtilidad.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoUtilidad.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoUtilidad.Text = "99,999,999.99";
            this.txtConceptoUtilidad.Top = 0F;
            this.txtConceptoUtilidad.Width = 0.85F;
			// 
			// txtConceptoPorcentaje
			// 
            this.txtConceptoPorcentaje.DataField = "Porcentaje";
            this.txtConceptoPorcentaje.Height = 0.125F;
            this.txtConceptoPorcentaje.Left = 7.69F;
            this.txtConceptoPorcentaje.Name = "txtConceptoPorcentaje";
            this.txtConceptoPorcentaje.OutputFormat = resources.GetString("txtConceptoPorcentaje.OutputFormat");
            this.txtConceptoPorcentaje.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoPorcentaje.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.txtConceptoPorcentaje.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoPorcentaje.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoPorcentaje.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoPorcentaje.Text = "999.99";
            this.txtConceptoPorcentaje.Top = 0F;
            this.txtConceptoPorcentaje.Width = 0.4310155F;
			// 
			// txtRegistrosCconcepto
			// 
            this.txtRegistrosCconcepto.CanShrink = true;
            this.txtRegistrosCconcepto.Height = 0.125F;
            this.txtRegistrosCconcepto.Left = 1.858F;
            this.txtRegistrosCconcepto.MultiLine = false;
            this.txtRegistrosCconcepto.Name = "txtRegistrosCconcepto";
            this.txtRegistrosCconcepto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtRegistrosCconcepto.Text = "Registros :";
            this.txtRegistrosCconcepto.Top = 0F;
            this.txtRegistrosCconcepto.Width = 0.736F;
			// 
			// txtCountConcepto
			// 
            this.txtCountConcepto.DataField = "ArticuloClave";
            this.txtCountConcepto.Height = 0.125F;
            this.txtCountConcepto.Left = 2.631014F;
            this.txtCountConcepto.Name = "txtCountConcepto";
            this.txtCountConcepto.OutputFormat = resources.GetString("txtCountConcepto.OutputFormat");
            this.txtCountConcepto.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; ddo-c" +
                "har-set: 1";
            this.txtCountConcepto.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountConcepto.SummaryGroup = "groupHeaderConcepto";
            this.txtCountConcepto.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountConcepto.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountConcepto.Text = "999999";
            this.txtCountConcepto.Top = 0F;
            this.txtCountConcepto.Width = 0.3980002F;
			// 
			// textBox78
			// 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.125F;
            this.textBox78.Left = 8.18F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: bold; text" +
                "-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox78.Text = ".";
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.0439992F;
			// 
			// txtConceptoImporteVentaNeta
			// 
            this.txtConceptoImporteVentaNeta.DataField = "ImporteVentaNeta";
            this.txtConceptoImporteVentaNeta.Height = 0.125F;
            this.txtConceptoImporteVentaNeta.Left = 4.695F;
            this.txtConceptoImporteVentaNeta.Name = "txtConceptoImporteVentaNeta";
            this.txtConceptoImporteVentaNeta.OutputFormat = resources.GetString("txtConceptoImporteVentaNeta.OutputFormat");
            this.txtConceptoImporteVentaNeta.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: right; ddo-" +
                "char-set: 1";
            this.txtConceptoImporteVentaNeta.SummaryGroup = "groupHeaderConcepto";
            this.txtConceptoImporteVentaNeta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtConceptoImporteVentaNeta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtConceptoImporteVentaNeta.Text = "999.999.99";
            this.txtConceptoImporteVentaNeta.Top = 0F;
            this.txtConceptoImporteVentaNeta.Visible = false;
            this.txtConceptoImporteVentaNeta.Width = 0.5989795F;
			// 
			// rptAcumuladodeVentasCosteado
			// 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.424F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderConcepto);
            this.Sections.Add(this.groupCuentaInventario);
            this.Sections.Add(this.groupHeaderVendedor);
            this.Sections.Add(this.groupHeaderTrabajador);
            this.Sections.Add(this.groupHeaderSerieFolio);
            this.Sections.Add(this.groupCategoria);
            this.Sections.Add(this.groupLinea);
            this.Sections.Add(this.groupSubLinea);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterSubLinea);
            this.Sections.Add(this.groupFooterLinea);
            this.Sections.Add(this.groupFooterCategoria);
            this.Sections.Add(this.groupFooterSerieFolio);
            this.Sections.Add(this.groupFooterTrabajador);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterCuentaInventario);
            this.Sections.Add(this.groupFooterConcepto);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                "l; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptAcumuladodeVentasCosteado_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptAcumuladodeVentasCosteado_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExistencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArticuloServicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImporteImporteInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCuentaInventario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCostoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporteVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVPPCPromEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelPromedioEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPCEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalPorcenjate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaPromedios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPPVPPCPorc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalesRestar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineaImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSubLinea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubLineaImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategoriaImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFTextoTotalFolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFTextoRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioCostoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolioImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFooterSFSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextoTotalConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoUtilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosCconcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoImporteVentaNeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
