namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentasImp : DataDynamics.ActiveReports.ActiveReport
	{
		private void InitializeComponentPart7()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasImp));
			this.txtUsuarioIvaAnticipoFacturado.Top = 0.292F;
			this.txtUsuarioIvaAnticipoFacturado.Visible = false;
			this.txtUsuarioIvaAnticipoFacturado.Width = 0.8660001F;
			this.txtUsuarioTotalAnticipoFacturado.CanShrink = true;
			this.txtUsuarioTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtUsuarioTotalAnticipoFacturado.Height = 0.15F;
			this.txtUsuarioTotalAnticipoFacturado.Left = 8.512F;
			this.txtUsuarioTotalAnticipoFacturado.Name = "txtUsuarioTotalAnticipoFacturado";
			this.txtUsuarioTotalAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioTotalAnticipoFacturado.OutputFormat");
			this.txtUsuarioTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.txtUsuarioTotalAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioTotalAnticipoFacturado.Text = null;
			this.txtUsuarioTotalAnticipoFacturado.Top = 0.292F;
			this.txtUsuarioTotalAnticipoFacturado.Visible = false;
			this.txtUsuarioTotalAnticipoFacturado.Width = 1.02F;
			this.lblUsuarioAnticiposFacturado.Height = 0.15F;
			this.lblUsuarioAnticiposFacturado.HyperLink = null;
			this.lblUsuarioAnticiposFacturado.Left = 3.04F;
			this.lblUsuarioAnticiposFacturado.Name = "lblUsuarioAnticiposFacturado";
			this.lblUsuarioAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
    "r-set: 1";
			this.lblUsuarioAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblUsuarioAnticiposFacturado.Top = 0.292F;
			this.lblUsuarioAnticiposFacturado.Visible = false;
			this.lblUsuarioAnticiposFacturado.Width = 1.103F;
			this.textBox67.Height = 0.14F;
			this.textBox67.Left = 6.717001F;
			this.textBox67.Name = "textBox67";
			this.textBox67.OutputFormat = resources.GetString("textBox67.OutputFormat");
			this.textBox67.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox67.Text = "123.55%";
			this.textBox67.Top = 0.159F;
			this.textBox67.Width = 0.88F;
			this.textBox68.DataField = "IsrRetenido";
			this.textBox68.Height = 0.15F;
			this.textBox68.Left = 6.717001F;
			this.textBox68.Name = "textBox68";
			this.textBox68.OutputFormat = resources.GetString("textBox68.OutputFormat");
			this.textBox68.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox68.SummaryGroup = "groupUsuarioElabora";
			this.textBox68.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox68.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox68.Text = "123456789012345";
			this.textBox68.Top = 0F;
			this.textBox68.Width = 0.88F;
			this.textBox69.Height = 0.14F;
			this.textBox69.Left = 7.617001F;
			this.textBox69.Name = "textBox69";
			this.textBox69.OutputFormat = resources.GetString("textBox69.OutputFormat");
			this.textBox69.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox69.Text = "123.55%";
			this.textBox69.Top = 0.149F;
			this.textBox69.Width = 0.88F;
			this.textBox71.DataField = "IvaRetenido";
			this.textBox71.Height = 0.15F;
			this.textBox71.Left = 7.617001F;
			this.textBox71.Name = "textBox71";
			this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
			this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
    "-set: 1";
			this.textBox71.SummaryGroup = "groupUsuarioElabora";
			this.textBox71.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox71.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox71.Text = "123456789012345";
			this.textBox71.Top = 0F;
			this.textBox71.Width = 0.88F;
			this.groupPorDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox101,
            this.textBox102,
            this.textBox107,
            this.textBox3});
			this.groupPorDia.Height = 0.15625F;
			this.groupPorDia.Name = "groupPorDia";
			this.textBox101.DataField = "EmpresaClave";
			this.textBox101.Height = 0.14F;
			this.textBox101.Left = 0F;
			this.textBox101.MultiLine = false;
			this.textBox101.Name = "textBox101";
			this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
			this.textBox101.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox101.Text = null;
			this.textBox101.Top = 0F;
			this.textBox101.Width = 0.28F;
			this.textBox102.DataField = "SucursalClave";
			this.textBox102.Height = 0.14F;
			this.textBox102.Left = 0.29F;
			this.textBox102.Name = "textBox102";
			this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
			this.textBox102.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox102.Text = null;
			this.textBox102.Top = 0F;
			this.textBox102.Width = 0.24F;
			this.textBox107.DataField = "Fecha";
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 1.362F;
			this.textBox107.Name = "textBox107";
			this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
			this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox107.Text = null;
			this.textBox107.Top = 0F;
			this.textBox107.Width = 0.8390001F;
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.854F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox3.Text = "Día:";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.443F;
			this.groupFooterPorDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label26,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.label27,
            this.textBox50,
            this.textBox57,
            this.textBox59,
            this.label28,
            this.txtPorDiaSubTotalAnticipo,
            this.txtPorDiaIvaAnticipo,
            this.txtPorDiaTotalAnticipo,
            this.txtPorDiaVentasNetasSubtotal,
            this.txtPorDiaVentasNetasIVA,
            this.txtPorDiaVentasNetasTotal,
            this.lblPorDiaVentasNetas,
            this.lblPorDiaAnticipoAplicado,
            this.txtPorDiaSubTotalAnticipoFacturado,
            this.txtPorDiaIvaAnticipoFacturado,
            this.txtPorDiaTotalAnticipoFacturado,
            this.lblPorDiaAnticipoFacturado,
            this.textBox93,
            this.textBox95,
            this.textBox96,
            this.textBox97});
			this.groupFooterPorDia.Height = 0.8791667F;
			this.groupFooterPorDia.Name = "groupFooterPorDia";
			this.groupFooterPorDia.Format += new System.EventHandler(this.groupFooterPorDia_Format);
			this.label26.Height = 0.15F;
			this.label26.HyperLink = null;
			this.label26.Left = 1.182F;
			this.label26.Name = "label26";
			this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label26.Text = "Total Fecha.";
			this.label26.Top = 0F;
			this.label26.Width = 1.68F;
			this.textBox23.CanShrink = true;
			this.textBox23.DataField = "EmpresaClave";
			this.textBox23.Height = 0.15F;
			this.textBox23.Left = 0F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox23.Text = "123";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.27F;
			this.textBox24.CanShrink = true;
			this.textBox24.DataField = "DocumentoClave";
			this.textBox24.Height = 0.15F;
			this.textBox24.Left = 0.54F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox24.Text = "12";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.249F;
			this.textBox25.CanShrink = true;
			this.textBox25.DataField = "SucursalClave";
			this.textBox25.Height = 0.15F;
			this.textBox25.Left = 0.28F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
    "r-set: 1";
			this.textBox25.Text = "123";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.27F;
			this.textBox26.CanShrink = true;
			this.textBox26.DataField = "SubTotal";
			this.textBox26.Height = 0.15F;
			this.textBox26.Left = 4.774F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox26.SummaryGroup = "groupPorDia";
			this.textBox26.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 1.02F;
			this.textBox47.DataField = "IVA";
			this.textBox47.Height = 0.15F;
			this.textBox47.Left = 5.814F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox47.SummaryGroup = "groupPorDia";
			this.textBox47.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox47.Text = null;
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.88F;
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "Total";
			this.textBox48.Height = 0.15F;
			this.textBox48.Left = 8.512F;
			this.textBox48.Name = "textBox48";
			this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox48.SummaryGroup = "groupPorDia";
			this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = null;
			this.textBox48.Top = 0F;
			this.textBox48.Width = 1.02F;
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Id";
			this.textBox49.DistinctField = "Id";
			this.textBox49.Height = 0.15F;
			this.textBox49.Left = 3.737F;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox49.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox49.SummaryGroup = "groupPorDia";
			this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox49.Text = null;
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.366F;
			this.label27.Height = 0.15F;
			this.label27.HyperLink = null;
			this.label27.Left = 2.999998F;
			this.label27.Name = "label27";
			this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-" +
    "set: 1";
			this.label27.Text = "Registros: ";
			this.label27.Top = 0F;
			this.label27.Width = 0.7200021F;
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 5.814001F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox50.Text = "123.55%";
			this.textBox50.Top = 0.152F;
			this.textBox50.Width = 0.88F;
			this.textBox57.DataField = ".";
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 9.566F;
			this.textBox57.Name = "textBox57";
			this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
			this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: left; ddo-char-set: 1";
			this.textBox57.Text = null;
			this.textBox57.Top = 0.152F;
			this.textBox57.Width = 0.08300035F;
			this.textBox59.DataField = ".";
			this.textBox59.Height = 0.15F;
			this.textBox59.Left = 9.566F;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text" +
    "-align: left; ddo-char-set: 1";
			this.textBox59.Text = null;
			this.textBox59.Top = 0F;
			this.textBox59.Width = 0.08300035F;
			this.label28.Height = 0.1F;
			this.label28.HyperLink = null;
			this.label28.Left = 0F;
			this.label28.Name = "label28";
			this.label28.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; " +
    "ddo-char-set: 1";
			this.label28.Text = "";
			this.label28.Top = 0.754F;
			this.label28.Width = 8.167001F;
			this.txtPorDiaSubTotalAnticipo.CanShrink = true;
			this.txtPorDiaSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtPorDiaSubTotalAnticipo.Height = 0.15F;
			this.txtPorDiaSubTotalAnticipo.Left = 4.776999F;
			this.txtPorDiaSubTotalAnticipo.Name = "txtPorDiaSubTotalAnticipo";
			this.txtPorDiaSubTotalAnticipo.OutputFormat = resources.GetString("txtPorDiaSubTotalAnticipo.OutputFormat");
			this.txtPorDiaSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtPorDiaSubTotalAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaSubTotalAnticipo.Text = null;
			this.txtPorDiaSubTotalAnticipo.Top = 0.4420001F;
			this.txtPorDiaSubTotalAnticipo.Visible = false;
			this.txtPorDiaSubTotalAnticipo.Width = 1.017F;
			this.txtPorDiaIvaAnticipo.DataField = "IvaAnticipo";
			this.txtPorDiaIvaAnticipo.Height = 0.15F;
			this.txtPorDiaIvaAnticipo.Left = 5.817998F;
			this.txtPorDiaIvaAnticipo.Name = "txtPorDiaIvaAnticipo";
			this.txtPorDiaIvaAnticipo.OutputFormat = resources.GetString("txtPorDiaIvaAnticipo.OutputFormat");
			this.txtPorDiaIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaIvaAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaIvaAnticipo.Text = null;
			this.txtPorDiaIvaAnticipo.Top = 0.4520002F;
			this.txtPorDiaIvaAnticipo.Visible = false;
			this.txtPorDiaIvaAnticipo.Width = 0.8660001F;
			this.txtPorDiaTotalAnticipo.CanShrink = true;
			this.txtPorDiaTotalAnticipo.DataField = "TotalAnticipo";
			this.txtPorDiaTotalAnticipo.Height = 0.15F;
			this.txtPorDiaTotalAnticipo.Left = 8.512F;
			this.txtPorDiaTotalAnticipo.Name = "txtPorDiaTotalAnticipo";
			this.txtPorDiaTotalAnticipo.OutputFormat = resources.GetString("txtPorDiaTotalAnticipo.OutputFormat");
			this.txtPorDiaTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaTotalAnticipo.SummaryGroup = "groupPorDia";
			this.txtPorDiaTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaTotalAnticipo.Text = null;
			this.txtPorDiaTotalAnticipo.Top = 0.4520002F;
			this.txtPorDiaTotalAnticipo.Visible = false;
			this.txtPorDiaTotalAnticipo.Width = 1.02F;
			this.txtPorDiaVentasNetasSubtotal.CanShrink = true;
			this.txtPorDiaVentasNetasSubtotal.Height = 0.15F;
			this.txtPorDiaVentasNetasSubtotal.Left = 4.776999F;
			this.txtPorDiaVentasNetasSubtotal.Name = "txtPorDiaVentasNetasSubtotal";
			this.txtPorDiaVentasNetasSubtotal.OutputFormat = resources.GetString("txtPorDiaVentasNetasSubtotal.OutputFormat");
			this.txtPorDiaVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaVentasNetasSubtotal.Text = null;
			this.txtPorDiaVentasNetasSubtotal.Top = 0.5920002F;
			this.txtPorDiaVentasNetasSubtotal.Visible = false;
			this.txtPorDiaVentasNetasSubtotal.Width = 1.017F;
			this.txtPorDiaVentasNetasIVA.CanShrink = true;
			this.txtPorDiaVentasNetasIVA.Height = 0.15F;
			this.txtPorDiaVentasNetasIVA.Left = 5.817998F;
			this.txtPorDiaVentasNetasIVA.Name = "txtPorDiaVentasNetasIVA";
			this.txtPorDiaVentasNetasIVA.OutputFormat = resources.GetString("txtPorDiaVentasNetasIVA.OutputFormat");
			this.txtPorDiaVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaVentasNetasIVA.Text = null;
			this.txtPorDiaVentasNetasIVA.Top = 0.5920002F;
			this.txtPorDiaVentasNetasIVA.Visible = false;
			this.txtPorDiaVentasNetasIVA.Width = 0.8660001F;
			this.txtPorDiaVentasNetasTotal.CanShrink = true;
			this.txtPorDiaVentasNetasTotal.Height = 0.15F;
			this.txtPorDiaVentasNetasTotal.Left = 8.512F;
			this.txtPorDiaVentasNetasTotal.Name = "txtPorDiaVentasNetasTotal";
			this.txtPorDiaVentasNetasTotal.OutputFormat = resources.GetString("txtPorDiaVentasNetasTotal.OutputFormat");
			this.txtPorDiaVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaVentasNetasTotal.Text = null;
			this.txtPorDiaVentasNetasTotal.Top = 0.5920001F;
			this.txtPorDiaVentasNetasTotal.Visible = false;
			this.txtPorDiaVentasNetasTotal.Width = 1.02F;
			this.lblPorDiaVentasNetas.Height = 0.15F;
			this.lblPorDiaVentasNetas.HyperLink = null;
			this.lblPorDiaVentasNetas.Left = 3.02F;
			this.lblPorDiaVentasNetas.Name = "lblPorDiaVentasNetas";
			this.lblPorDiaVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblPorDiaVentasNetas.Text = "Ventas Netas";
			this.lblPorDiaVentasNetas.Top = 0.6040003F;
			this.lblPorDiaVentasNetas.Visible = false;
			this.lblPorDiaVentasNetas.Width = 1.103F;
			this.lblPorDiaAnticipoAplicado.Height = 0.15F;
			this.lblPorDiaAnticipoAplicado.HyperLink = null;
			this.lblPorDiaAnticipoAplicado.Left = 3.02F;
			this.lblPorDiaAnticipoAplicado.Name = "lblPorDiaAnticipoAplicado";
			this.lblPorDiaAnticipoAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblPorDiaAnticipoAplicado.Text = "- Anticipos Aplicado";
			this.lblPorDiaAnticipoAplicado.Top = 0.452F;
			this.lblPorDiaAnticipoAplicado.Visible = false;
			this.lblPorDiaAnticipoAplicado.Width = 1.103F;
			this.txtPorDiaSubTotalAnticipoFacturado.CanShrink = true;
			this.txtPorDiaSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtPorDiaSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaSubTotalAnticipoFacturado.Left = 4.776999F;
			this.txtPorDiaSubTotalAnticipoFacturado.Name = "txtPorDiaSubTotalAnticipoFacturado";
			this.txtPorDiaSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaSubTotalAnticipoFacturado.OutputFormat");
			this.txtPorDiaSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaSubTotalAnticipoFacturado.Text = null;
			this.txtPorDiaSubTotalAnticipoFacturado.Top = 0.2920001F;
			this.txtPorDiaSubTotalAnticipoFacturado.Visible = false;
			this.txtPorDiaSubTotalAnticipoFacturado.Width = 1.017F;
			this.txtPorDiaIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtPorDiaIvaAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaIvaAnticipoFacturado.Left = 5.817998F;
			this.txtPorDiaIvaAnticipoFacturado.Name = "txtPorDiaIvaAnticipoFacturado";
			this.txtPorDiaIvaAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaIvaAnticipoFacturado.OutputFormat");
			this.txtPorDiaIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaIvaAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaIvaAnticipoFacturado.Text = null;
			this.txtPorDiaIvaAnticipoFacturado.Top = 0.2920001F;
			this.txtPorDiaIvaAnticipoFacturado.Visible = false;
			this.txtPorDiaIvaAnticipoFacturado.Width = 0.8660001F;
			this.txtPorDiaTotalAnticipoFacturado.CanShrink = true;
			this.txtPorDiaTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtPorDiaTotalAnticipoFacturado.Height = 0.15F;
			this.txtPorDiaTotalAnticipoFacturado.Left = 8.512F;
			this.txtPorDiaTotalAnticipoFacturado.Name = "txtPorDiaTotalAnticipoFacturado";
			this.txtPorDiaTotalAnticipoFacturado.OutputFormat = resources.GetString("txtPorDiaTotalAnticipoFacturado.OutputFormat");
			this.txtPorDiaTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.txtPorDiaTotalAnticipoFacturado.SummaryGroup = "groupPorDia";
			this.txtPorDiaTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtPorDiaTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtPorDiaTotalAnticipoFacturado.Text = null;
			this.txtPorDiaTotalAnticipoFacturado.Top = 0.2920001F;
			this.txtPorDiaTotalAnticipoFacturado.Visible = false;
			this.txtPorDiaTotalAnticipoFacturado.Width = 1.02F;
			this.lblPorDiaAnticipoFacturado.Height = 0.15F;
			this.lblPorDiaAnticipoFacturado.HyperLink = null;
			this.lblPorDiaAnticipoFacturado.Left = 3.019998F;
			this.lblPorDiaAnticipoFacturado.Name = "lblPorDiaAnticipoFacturado";
			this.lblPorDiaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.lblPorDiaAnticipoFacturado.Text = " Anticipos Facturado";
			this.lblPorDiaAnticipoFacturado.Top = 0.2920001F;
			this.lblPorDiaAnticipoFacturado.Visible = false;
			this.lblPorDiaAnticipoFacturado.Width = 1.103F;
			this.textBox93.Height = 0.14F;
			this.textBox93.Left = 6.717001F;
			this.textBox93.Name = "textBox93";
			this.textBox93.OutputFormat = resources.GetString("textBox93.OutputFormat");
			this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox93.Text = "123.55%";
			this.textBox93.Top = 0.159F;
			this.textBox93.Width = 0.88F;
			this.textBox95.DataField = "IsrRetenido";
			this.textBox95.Height = 0.15F;
			this.textBox95.Left = 6.717001F;
			this.textBox95.Name = "textBox95";
			this.textBox95.OutputFormat = resources.GetString("textBox95.OutputFormat");
			this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox95.SummaryGroup = "groupPorDia";
			this.textBox95.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox95.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox95.Text = "123456789012345";
			this.textBox95.Top = 0F;
			this.textBox95.Width = 0.88F;
			this.textBox96.Height = 0.14F;
			this.textBox96.Left = 7.617001F;
			this.textBox96.Name = "textBox96";
			this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
			this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox96.Text = "123.55%";
			this.textBox96.Top = 0.149F;
			this.textBox96.Width = 0.88F;
			this.textBox97.DataField = "IvaRetenido";
			this.textBox97.Height = 0.15F;
			this.textBox97.Left = 7.617001F;
			this.textBox97.Name = "textBox97";
			this.textBox97.OutputFormat = resources.GetString("textBox97.OutputFormat");
			this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox97.SummaryGroup = "groupPorDia";
			this.textBox97.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox97.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox97.Text = "123456789012345";
			this.textBox97.Top = 0F;
			this.textBox97.Width = 0.88F;
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 9.972584F;
			this.Sections.Add(this.reportHeaderReport);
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
			this.Sections.Add(this.groupDocumento);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterDocumento);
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
			this.Sections.Add(this.reportFooterGeneral);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
            "italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptDiarioVentas_FetchData);
			this.ReportStart += new System.EventHandler(this.rptDiarioVentasImp_ReportStart);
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
			((System.ComponentModel.ISupportInitialize)(this.txtIVARet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox138)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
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
		}
	}
}
