namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptDiarioVentasTotalDia.
    /// </summary>
    public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
    {
		private void InitializeComponentPart8()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalDia));
            // 
            // textBox162
            // 
            this.textBox162.Height = 0.15F;
            this.textBox162.Left = 5.838F;
            this.textBox162.Name = "textBox162";
            this.textBox162.OutputFormat = resources.GetString("textBox162.OutputFormat");
            this.textBox162.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox162.Text = null;
            this.textBox162.Top = 0.612F;
            this.textBox162.Visible = false;
            this.textBox162.Width = 0.8660001F;
            // 
            // textBox168
            // 
            this.textBox168.CanShrink = true;
            this.textBox168.Height = 0.15F;
            this.textBox168.Left = 6.717F;
            this.textBox168.Name = "textBox168";
            this.textBox168.OutputFormat = resources.GetString("textBox168.OutputFormat");
            this.textBox168.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox168.Text = null;
            this.textBox168.Top = 0.612F;
            this.textBox168.Visible = false;
            this.textBox168.Width = 1.035001F;
            // 
            // label38
            // 
            this.label38.Height = 0.15F;
            this.label38.HyperLink = null;
            this.label38.Left = 3.040002F;
            this.label38.Name = "label38";
            this.label38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.label38.Text = "Ventas Netas";
            this.label38.Top = 0.6240001F;
            this.label38.Visible = false;
            this.label38.Width = 1.103F;
            // 
            // label39
            // 
            this.label39.Height = 0.15F;
            this.label39.HyperLink = null;
            this.label39.Left = 3.040002F;
            this.label39.Name = "label39";
            this.label39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.label39.Text = "- Anticipos Aplicado";
            this.label39.Top = 0.4719999F;
            this.label39.Visible = false;
            this.label39.Width = 1.103F;
            // 
            // textBox169
            // 
            this.textBox169.CanShrink = true;
            this.textBox169.DataField = "SubTotalAnticipoFacturado";
            this.textBox169.Height = 0.15F;
            this.textBox169.Left = 4.797F;
            this.textBox169.Name = "textBox169";
            this.textBox169.OutputFormat = resources.GetString("textBox169.OutputFormat");
            this.textBox169.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo" +
    "-char-set: 1";
            this.textBox169.SummaryGroup = "groupGrupoTipo";
            this.textBox169.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox169.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox169.Text = null;
            this.textBox169.Top = 0.312F;
            this.textBox169.Visible = false;
            this.textBox169.Width = 1.017F;
            // 
            // textBox170
            // 
            this.textBox170.DataField = "IvaAnticipoFacturado";
            this.textBox170.Height = 0.15F;
            this.textBox170.Left = 5.838F;
            this.textBox170.Name = "textBox170";
            this.textBox170.OutputFormat = resources.GetString("textBox170.OutputFormat");
            this.textBox170.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
            this.textBox170.SummaryGroup = "groupGrupoTipo";
            this.textBox170.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox170.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox170.Text = null;
            this.textBox170.Top = 0.312F;
            this.textBox170.Visible = false;
            this.textBox170.Width = 0.8660001F;
            // 
            // textBox171
            // 
            this.textBox171.CanShrink = true;
            this.textBox171.DataField = "TotalAnticipoFacturado";
            this.textBox171.Height = 0.15F;
            this.textBox171.Left = 6.717001F;
            this.textBox171.Name = "textBox171";
            this.textBox171.OutputFormat = resources.GetString("textBox171.OutputFormat");
            this.textBox171.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox171.SummaryGroup = "groupGrupoTipo";
            this.textBox171.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox171.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox171.Text = null;
            this.textBox171.Top = 0.312F;
            this.textBox171.Visible = false;
            this.textBox171.Width = 1.035F;
            // 
            // label40
            // 
            this.label40.Height = 0.15F;
            this.label40.HyperLink = null;
            this.label40.Left = 3.04F;
            this.label40.Name = "label40";
            this.label40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
            this.label40.Text = " Anticipos Facturado";
            this.label40.Top = 0.312F;
            this.label40.Visible = false;
            this.label40.Width = 1.103F;
            // 
            // textBox174
            // 
            this.textBox174.CanShrink = true;
            this.textBox174.DataField = "Descuento";
            this.textBox174.Height = 0.14F;
            this.textBox174.Left = 4.372F;
            this.textBox174.MultiLine = false;
            this.textBox174.Name = "textBox174";
            this.textBox174.OutputFormat = resources.GetString("textBox174.OutputFormat");
            this.textBox174.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: inherit; ddo-char-set: 1";
            this.textBox174.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox174.SummaryGroup = "groupGrupoTipo";
            this.textBox174.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox174.Text = "0.00";
            this.textBox174.Top = 0F;
            this.textBox174.Width = 0.3800001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptAcumulado});
            this.groupFooter2.Height = 0.3916667F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            // 
            // subRptAcumulado
            // 
            this.subRptAcumulado.CloseBorder = false;
            this.subRptAcumulado.Height = 0.23F;
            this.subRptAcumulado.Left = 0F;
            this.subRptAcumulado.Name = "subRptAcumulado";
            this.subRptAcumulado.Report = null;
            this.subRptAcumulado.ReportName = "Reporte Totales Periodo";
            this.subRptAcumulado.Top = 0.144F;
            this.subRptAcumulado.Width = 11.75F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Height = 0F;
            this.groupHeader2.Name = "groupHeader2";
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptTotalPeriodo});
            this.groupFooter3.Height = 0.3916667F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // subRptTotalPeriodo
            // 
            this.subRptTotalPeriodo.CloseBorder = false;
            this.subRptTotalPeriodo.Height = 0.219F;
            this.subRptTotalPeriodo.Left = 0F;
            this.subRptTotalPeriodo.Name = "subRptTotalPeriodo";
            this.subRptTotalPeriodo.Report = null;
            this.subRptTotalPeriodo.ReportName = "Reporte Totales Periodo";
            this.subRptTotalPeriodo.Top = 0.16F;
            this.subRptTotalPeriodo.Width = 11.75F;
            // 
            // rptDiarioVentasTotalDia
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.514251F;
            this.Sections.Add(this.reportHeaderReport);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupGeneral);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupPorDia);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupTrabajador);
            this.Sections.Add(this.groupUsuarioElabora);
            this.Sections.Add(this.groupCrediContado);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.groupGrupoTipo);
            this.Sections.Add(this.groupGrupo);
            this.Sections.Add(this.groupDocumento);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterDocumento);
            this.Sections.Add(this.groupFooterGrupo);
            this.Sections.Add(this.groupFooterGrupoTipo);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCrediContado);
            this.Sections.Add(this.groupFooterUsuarioElabora);
            this.Sections.Add(this.groupFooterTrabajador);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterPorDia);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterGeneral);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.reportFooterGeneral);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-si" +
                        "ze: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptDiarioVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerieFolioEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresaVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresaAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresaAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursalVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursalAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursalAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumentoVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumentoAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocumentoTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumentoAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGeneralTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblGeneralAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClienteTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteAnticiposFacurado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCrediContado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox141)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox143)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox195)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox196)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreditoContadoVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreditoContadoAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditoContadoTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreditoContadoAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox179)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox182)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox188)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox191)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox201)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox202)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVendedorVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVendedorAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVendedorTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVendedorAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox163)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox165)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox166)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox167)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox172)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox173)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox175)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox199)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrabajadorVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrabajadorAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrabajadorTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTrabajadorAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox147)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox156)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox157)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox159)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox197)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox198)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuarioVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuarioAnticiposAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuarioTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsuarioAnticiposFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaSubTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaIvaAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaTotalAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaVentasNetasSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaVentasNetasIVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaVentasNetasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPorDiaVentasNetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPorDiaAnticipoAplicado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaSubTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaIvaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorDiaTotalAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPorDiaAnticipoFacturado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox142)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox144)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox152)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox153)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox154)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox158)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox160)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox161)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox162)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox168)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox169)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox170)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox171)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox174)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
	}
}
