/*
 * Sets layout, data bindings and group subtotals for the report controls in the groupTrabajador,
 * groupUsuarioElabora and groupPorDia sections.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	#region Documentacion de la clase
    ///<summary>
	///Documentacion de la clase "rptDiarioVentasTotalDia".
	///</summary>
	#endregion
    public partial class rptDiarioVentasTotalDia : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Output formats are read from the class's resources, and each summary box subtotals,
        /// averages or distinct-counts within the group it names.
        /// </summary>
        private void InitializeComponentPart6()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalDia));
			this.textBox173.DistinctField = "Id";
			this.textBox173.Height = 0.15F;
			this.textBox173.Left = 3.737F;
			this.textBox173.Name = "textBox173";
			this.textBox173.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox173.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox173.SummaryGroup = "groupTrabajador";
			this.textBox173.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox173.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox173.Text = null;
			this.textBox173.Top = 0F;
			this.textBox173.Width = 0.366F;
			// 
			// label22
			// 
			this.label22.Height = 0.15F;
			this.label22.HyperLink = null;
			this.label22.Left = 2.999998F;
			this.label22.Name = "label22";
			this.label22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label22.Text = "Registros: ";
			this.label22.Top = 0F;
			this.label22.Width = 0.7200021F;
			// 
			// textBox175
			// 
			this.textBox175.Height = 0.14F;
			this.textBox175.Left = 5.814001F;
			this.textBox175.Name = "textBox175";
			this.textBox175.OutputFormat = resources.GetString("textBox175.OutputFormat");
			this.textBox175.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox175.Text = "123.55%";
			this.textBox175.Top = 0.152F;
			this.textBox175.Width = 0.88F;
			// 
			// textBox199
			// 
			this.textBox199.DataField = ".";
			this.textBox199.Height = 0.14F;
			this.textBox199.Left = 7.785F;
			this.textBox199.Name = "textBox199";
			this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
			this.textBox199.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox199.Text = null;
			this.textBox199.Top = 0.152F;
			this.textBox199.Width = 0.083F;
			// 
			// textBox200
			// 
			this.textBox200.DataField = ".";
			this.textBox200.Height = 0.15F;
			this.textBox200.Left = 7.785F;
			this.textBox200.Name = "textBox200";
			this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
			this.textBox200.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox200.Text = null;
			this.textBox200.Top = 0F;
			this.textBox200.Width = 0.083F;
			// 
			// txtTrabajadorSubTotalAnticipo
			// 
			this.txtTrabajadorSubTotalAnticipo.CanShrink = true;
			this.txtTrabajadorSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtTrabajadorSubTotalAnticipo.Height = 0.15F;
			this.txtTrabajadorSubTotalAnticipo.Left = 4.772001F;
			this.txtTrabajadorSubTotalAnticipo.Name = "txtTrabajadorSubTotalAnticipo";
			this.txtTrabajadorSubTotalAnticipo.OutputFormat = resources.GetString("txtTrabajadorSubTotalAnticipo.OutputFormat");
			this.txtTrabajadorSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			this.txtTrabajadorSubTotalAnticipo.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorSubTotalAnticipo.Text = null;
			this.txtTrabajadorSubTotalAnticipo.Top = 0.442F;
			this.txtTrabajadorSubTotalAnticipo.Visible = false;
			this.txtTrabajadorSubTotalAnticipo.Width = 1.017F;
			// 
			// txtTrabajadorIvaAnticipo
			// 
			this.txtTrabajadorIvaAnticipo.DataField = "IvaAnticipo";
			this.txtTrabajadorIvaAnticipo.Height = 0.15F;
			this.txtTrabajadorIvaAnticipo.Left = 5.813001F;
			this.txtTrabajadorIvaAnticipo.Name = "txtTrabajadorIvaAnticipo";
			this.txtTrabajadorIvaAnticipo.OutputFormat = resources.GetString("txtTrabajadorIvaAnticipo.OutputFormat");
			this.txtTrabajadorIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorIvaAnticipo.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorIvaAnticipo.Text = null;
			this.txtTrabajadorIvaAnticipo.Top = 0.4520001F;
			this.txtTrabajadorIvaAnticipo.Visible = false;
			this.txtTrabajadorIvaAnticipo.Width = 0.8660001F;
			// 
			// txtTrabajadorTotalAnticipo
			// 
			this.txtTrabajadorTotalAnticipo.CanShrink = true;
			this.txtTrabajadorTotalAnticipo.DataField = "TotalAnticipo";
			this.txtTrabajadorTotalAnticipo.Height = 0.15F;
			this.txtTrabajadorTotalAnticipo.Left = 6.692001F;
			this.txtTrabajadorTotalAnticipo.Name = "txtTrabajadorTotalAnticipo";
			this.txtTrabajadorTotalAnticipo.OutputFormat = resources.GetString("txtTrabajadorTotalAnticipo.OutputFormat");
			this.txtTrabajadorTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorTotalAnticipo.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorTotalAnticipo.Text = null;
			this.txtTrabajadorTotalAnticipo.Top = 0.4520001F;
			this.txtTrabajadorTotalAnticipo.Visible = false;
			this.txtTrabajadorTotalAnticipo.Width = 1.032F;
			// 
			// txtTrabajadorVentasNetasSubtotal
			// 
			this.txtTrabajadorVentasNetasSubtotal.CanShrink = true;
			this.txtTrabajadorVentasNetasSubtotal.Height = 0.15F;
			this.txtTrabajadorVentasNetasSubtotal.Left = 4.772001F;
			this.txtTrabajadorVentasNetasSubtotal.Name = "txtTrabajadorVentasNetasSubtotal";
			this.txtTrabajadorVentasNetasSubtotal.OutputFormat = resources.GetString("txtTrabajadorVentasNetasSubtotal.OutputFormat");
			this.txtTrabajadorVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorVentasNetasSubtotal.Text = null;
			this.txtTrabajadorVentasNetasSubtotal.Top = 0.5920001F;
			this.txtTrabajadorVentasNetasSubtotal.Visible = false;
			this.txtTrabajadorVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtTrabajadorVentasNetasIVA
			// 
			this.txtTrabajadorVentasNetasIVA.CanShrink = true;
			this.txtTrabajadorVentasNetasIVA.Height = 0.15F;
			this.txtTrabajadorVentasNetasIVA.Left = 5.813001F;
			this.txtTrabajadorVentasNetasIVA.Name = "txtTrabajadorVentasNetasIVA";
			this.txtTrabajadorVentasNetasIVA.OutputFormat = resources.GetString("txtTrabajadorVentasNetasIVA.OutputFormat");
			this.txtTrabajadorVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorVentasNetasIVA.Text = null;
			this.txtTrabajadorVentasNetasIVA.Top = 0.5920001F;
			this.txtTrabajadorVentasNetasIVA.Visible = false;
			this.txtTrabajadorVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtTrabajadorVentasNetasTotal
			// 
			this.txtTrabajadorVentasNetasTotal.CanShrink = true;
			this.txtTrabajadorVentasNetasTotal.Height = 0.15F;
			this.txtTrabajadorVentasNetasTotal.Left = 6.707002F;
			this.txtTrabajadorVentasNetasTotal.Name = "txtTrabajadorVentasNetasTotal";
			this.txtTrabajadorVentasNetasTotal.OutputFormat = resources.GetString("txtTrabajadorVentasNetasTotal.OutputFormat");
			this.txtTrabajadorVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorVentasNetasTotal.Text = null;
			this.txtTrabajadorVentasNetasTotal.Top = 0.5920001F;
			this.txtTrabajadorVentasNetasTotal.Visible = false;
			this.txtTrabajadorVentasNetasTotal.Width = 1.02F;
			// 
			// lblTrabajadorVentasNetas
			// 
			this.lblTrabajadorVentasNetas.Height = 0.15F;
			this.lblTrabajadorVentasNetas.HyperLink = null;
			this.lblTrabajadorVentasNetas.Left = 3.015003F;
			this.lblTrabajadorVentasNetas.Name = "lblTrabajadorVentasNetas";
			this.lblTrabajadorVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblTrabajadorVentasNetas.Text = "Ventas Netas";
			this.lblTrabajadorVentasNetas.Top = 0.6040002F;
			this.lblTrabajadorVentasNetas.Visible = false;
			this.lblTrabajadorVentasNetas.Width = 1.103F;
			// 
			// lblTrabajadorAnticiposAplicado
			// 
			this.lblTrabajadorAnticiposAplicado.Height = 0.15F;
			this.lblTrabajadorAnticiposAplicado.HyperLink = null;
			this.lblTrabajadorAnticiposAplicado.Left = 3.015003F;
			this.lblTrabajadorAnticiposAplicado.Name = "lblTrabajadorAnticiposAplicado";
			this.lblTrabajadorAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblTrabajadorAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblTrabajadorAnticiposAplicado.Top = 0.4519999F;
			this.lblTrabajadorAnticiposAplicado.Visible = false;
			this.lblTrabajadorAnticiposAplicado.Width = 1.103F;
			// 
			// txtTrabajadorSubTotalAnticipoFacturado
			// 
			this.txtTrabajadorSubTotalAnticipoFacturado.CanShrink = true;
			this.txtTrabajadorSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtTrabajadorSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtTrabajadorSubTotalAnticipoFacturado.Left = 4.772001F;
			this.txtTrabajadorSubTotalAnticipoFacturado.Name = "txtTrabajadorSubTotalAnticipoFacturado";
			this.txtTrabajadorSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorSubTotalAnticipoFacturado.OutputFormat");
			this.txtTrabajadorSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			this.txtTrabajadorSubTotalAnticipoFacturado.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorSubTotalAnticipoFacturado.Text = null;
			this.txtTrabajadorSubTotalAnticipoFacturado.Top = 0.292F;
			this.txtTrabajadorSubTotalAnticipoFacturado.Visible = false;
			this.txtTrabajadorSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtTrabajadorIvaAnticipoFacturado
			// 
			this.txtTrabajadorIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtTrabajadorIvaAnticipoFacturado.Height = 0.15F;
			this.txtTrabajadorIvaAnticipoFacturado.Left = 5.813001F;
			this.txtTrabajadorIvaAnticipoFacturado.Name = "txtTrabajadorIvaAnticipoFacturado";
			this.txtTrabajadorIvaAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorIvaAnticipoFacturado.OutputFormat");
			this.txtTrabajadorIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorIvaAnticipoFacturado.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorIvaAnticipoFacturado.Text = null;
			this.txtTrabajadorIvaAnticipoFacturado.Top = 0.292F;
			this.txtTrabajadorIvaAnticipoFacturado.Visible = false;
			this.txtTrabajadorIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtTrabajadorTotalAnticipoFacturado
			// 
			this.txtTrabajadorTotalAnticipoFacturado.CanShrink = true;
			this.txtTrabajadorTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtTrabajadorTotalAnticipoFacturado.Height = 0.15F;
			this.txtTrabajadorTotalAnticipoFacturado.Left = 6.692001F;
			this.txtTrabajadorTotalAnticipoFacturado.Name = "txtTrabajadorTotalAnticipoFacturado";
			this.txtTrabajadorTotalAnticipoFacturado.OutputFormat = resources.GetString("txtTrabajadorTotalAnticipoFacturado.OutputFormat");
			this.txtTrabajadorTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtTrabajadorTotalAnticipoFacturado.SummaryGroup = "groupTrabajador";
			this.txtTrabajadorTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtTrabajadorTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTrabajadorTotalAnticipoFacturado.Text = null;
			this.txtTrabajadorTotalAnticipoFacturado.Top = 0.292F;
			this.txtTrabajadorTotalAnticipoFacturado.Visible = false;
			this.txtTrabajadorTotalAnticipoFacturado.Width = 1.035F;
			// 
			// lblTrabajadorAnticiposFacturado
			// 
			this.lblTrabajadorAnticiposFacturado.Height = 0.15F;
			this.lblTrabajadorAnticiposFacturado.HyperLink = null;
			this.lblTrabajadorAnticiposFacturado.Left = 3.015F;
			this.lblTrabajadorAnticiposFacturado.Name = "lblTrabajadorAnticiposFacturado";
			this.lblTrabajadorAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblTrabajadorAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblTrabajadorAnticiposFacturado.Top = 0.292F;
			this.lblTrabajadorAnticiposFacturado.Visible = false;
			this.lblTrabajadorAnticiposFacturado.Width = 1.103F;
			// 
			// textBox60
			// 
			this.textBox60.CanShrink = true;
			this.textBox60.DataField = "Descuento";
			this.textBox60.Height = 0.14F;
			this.textBox60.Left = 4.37F;
			this.textBox60.MultiLine = false;
			this.textBox60.Name = "textBox60";
			this.textBox60.OutputFormat = resources.GetString("textBox60.OutputFormat");
			this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: inherit; ddo-char-set: 1";
			this.textBox60.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox60.SummaryGroup = "groupTrabajador";
			this.textBox60.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox60.Text = "0.00";
			this.textBox60.Top = 0F;
			this.textBox60.Width = 0.3800001F;
			this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox123,
            this.textBox124,
            this.textBox125,
            this.textBox126});
			this.groupUsuarioElabora.Height = 0.14F;
			this.groupUsuarioElabora.Name = "groupUsuarioElabora";
			this.groupUsuarioElabora.Visible = false;
			this.textBox123.DataField = "NombreUsuarioElabora";
			this.textBox123.Height = 0.14F;
			this.textBox123.Left = 1.362F;
			this.textBox123.Name = "textBox123";
			this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox123.Text = null;
			this.textBox123.Top = 0F;
			this.textBox123.Width = 6.805001F;
			this.textBox124.DataField = "ClaveUsuarioElabora";
			this.textBox124.Height = 0.14F;
			this.textBox124.Left = 0.8540002F;
			this.textBox124.Name = "textBox124";
			this.textBox124.OutputFormat = resources.GetString("textBox124.OutputFormat");
			this.textBox124.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox124.Text = null;
			this.textBox124.Top = 0F;
			this.textBox124.Width = 0.443F;
			this.textBox125.DataField = "SucursalClave";
			this.textBox125.Height = 0.14F;
			this.textBox125.Left = 0.31F;
			this.textBox125.Name = "textBox125";
			this.textBox125.OutputFormat = resources.GetString("textBox125.OutputFormat");
			this.textBox125.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox125.Text = null;
			this.textBox125.Top = 0F;
			this.textBox125.Width = 0.22F;
			this.textBox126.DataField = "EmpresaClave";
			this.textBox126.Height = 0.14F;
			this.textBox126.Left = 0F;
			this.textBox126.MultiLine = false;
			this.textBox126.Name = "textBox126";
			this.textBox126.OutputFormat = resources.GetString("textBox126.OutputFormat");
			this.textBox126.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox126.Text = null;
			this.textBox126.Top = 0F;
			this.textBox126.Width = 0.26F;
			this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label14,
            this.textBox147,
            this.textBox148,
            this.textBox149,
            this.textBox150,
            this.textBox151,
            this.textBox156,
            this.label15,
            this.textBox157,
            this.label19,
            this.textBox159,
            this.textBox197,
            this.textBox198,
            this.txtUsuarioSubTotalAnticipo,
            this.txtUsuarioIvaAnticipo,
            this.txtUsuarioTotalAnticipo,
            this.txtUsuarioVentasNetasSubtotal,
            this.txtUsuarioVentasNetasIVA,
            this.txtUsuarioVentasNetasTotal,
            this.lblUsuarioVentasNetas,
            this.lblUsuarioAnticiposAplicado,
            this.txtUsuarioSubTotalAnticipoFacturado,
            this.txtUsuarioIvaAnticipoFacturado,
            this.txtUsuarioTotalAnticipoFacturado,
            this.lblUsuarioAnticiposFacturado,
            this.textBox61});
			this.groupFooterUsuarioElabora.Height = 0.8687499F;
			this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
			this.groupFooterUsuarioElabora.Visible = false;
			this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
			this.groupFooterUsuarioElabora.BeforePrint += new System.EventHandler(this.groupFooterUsuarioElabora_BeforePrint);
			// 
			// label14
			// 
			this.label14.Height = 0.15F;
			this.label14.HyperLink = null;
			this.label14.Left = 1.182F;
			this.label14.Name = "label14";
			this.label14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label14.Text = "Total Usuario Elabora.";
			this.label14.Top = 0F;
			this.label14.Width = 1.68F;
			// 
			// textBox147
			// 
			this.textBox147.CanShrink = true;
			this.textBox147.DataField = "EmpresaClave";
			this.textBox147.Height = 0.15F;
			this.textBox147.Left = 0F;
			this.textBox147.Name = "textBox147";
			this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
			this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox147.Text = "123";
			this.textBox147.Top = 0F;
			this.textBox147.Width = 0.26F;
			// 
			// textBox148
			// 
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "DocumentoClave";
			this.textBox148.Height = 0.15F;
			this.textBox148.Left = 0.58F;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox148.Text = "12";
			this.textBox148.Top = 0F;
			this.textBox148.Width = 0.239F;
			// 
			// textBox149
			// 
			this.textBox149.CanShrink = true;
			this.textBox149.DataField = "SucursalClave";
			this.textBox149.Height = 0.15F;
			this.textBox149.Left = 0.31F;
			this.textBox149.Name = "textBox149";
			this.textBox149.OutputFormat = resources.GetString("textBox149.OutputFormat");
			this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox149.Text = "123";
			this.textBox149.Top = 0F;
			this.textBox149.Width = 0.22F;
			// 
			// textBox150
			// 
			this.textBox150.CanShrink = true;
			this.textBox150.DataField = "SubTotal";
			this.textBox150.Height = 0.15F;
			this.textBox150.Left = 4.774F;
			this.textBox150.Name = "textBox150";
			this.textBox150.OutputFormat = resources.GetString("textBox150.OutputFormat");
			this.textBox150.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox150.SummaryGroup = "groupUsuarioElabora";
			this.textBox150.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox150.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox150.Text = null;
			this.textBox150.Top = 0F;
			this.textBox150.Width = 1.02F;
			// 
			// textBox151
			// 
			this.textBox151.DataField = "IVA";
			this.textBox151.Height = 0.15F;
			this.textBox151.Left = 5.814F;
			this.textBox151.Name = "textBox151";
			this.textBox151.OutputFormat = resources.GetString("textBox151.OutputFormat");
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox151.SummaryGroup = "groupUsuarioElabora";
			this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox151.Text = null;
			this.textBox151.Top = 0F;
			this.textBox151.Width = 0.88F;
			// 
			// textBox156
			// 
			this.textBox156.CanShrink = true;
			this.textBox156.DataField = "Total";
			this.textBox156.Height = 0.15F;
			this.textBox156.Left = 6.708F;
			this.textBox156.Name = "textBox156";
			this.textBox156.OutputFormat = resources.GetString("textBox156.OutputFormat");
			this.textBox156.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox156.SummaryGroup = "groupUsuarioElabora";
			this.textBox156.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox156.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox156.Text = null;
			this.textBox156.Top = 0F;
			this.textBox156.Width = 1.02F;
			// 
			// label15
			// 
			this.label15.Height = 0.1F;
			this.label15.HyperLink = null;
			this.label15.Left = 0F;
			this.label15.Name = "label15";
			this.label15.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
    " ddo-char-set: 1";
			this.label15.Text = "";
			this.label15.Top = 0.754F;
			this.label15.Width = 8.167001F;
			// 
			// textBox157
			// 
			this.textBox157.CanShrink = true;
			this.textBox157.DataField = "Id";
			this.textBox157.DistinctField = "Id";
			this.textBox157.Height = 0.15F;
			this.textBox157.Left = 3.737F;
			this.textBox157.Name = "textBox157";
			this.textBox157.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox157.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox157.SummaryGroup = "groupUsuarioElabora";
			this.textBox157.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox157.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox157.Text = null;
			this.textBox157.Top = 0F;
			this.textBox157.Width = 0.366F;
			// 
			// label19
			// 
			this.label19.Height = 0.15F;
			this.label19.HyperLink = null;
			this.label19.Left = 2.999998F;
			this.label19.Name = "label19";
			this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label19.Text = "Registros: ";
			this.label19.Top = 0F;
			this.label19.Width = 0.7200021F;
			// 
			// textBox159
			// 
			this.textBox159.Height = 0.14F;
			this.textBox159.Left = 5.814001F;
			this.textBox159.Name = "textBox159";
			this.textBox159.OutputFormat = resources.GetString("textBox159.OutputFormat");
			this.textBox159.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox159.Text = "123.55%";
			this.textBox159.Top = 0.152F;
			this.textBox159.Width = 0.88F;
			// 
			// textBox197
			// 
			this.textBox197.DataField = ".";
			this.textBox197.Height = 0.14F;
			this.textBox197.Left = 7.785F;
			this.textBox197.Name = "textBox197";
			this.textBox197.OutputFormat = resources.GetString("textBox197.OutputFormat");
			this.textBox197.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox197.Text = null;
			this.textBox197.Top = 0.152F;
			this.textBox197.Width = 0.083F;
			// 
			// textBox198
			// 
			this.textBox198.DataField = ".";
			this.textBox198.Height = 0.15F;
			this.textBox198.Left = 7.785F;
			this.textBox198.Name = "textBox198";
			this.textBox198.OutputFormat = resources.GetString("textBox198.OutputFormat");
			this.textBox198.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox198.Text = null;
			this.textBox198.Top = 0F;
			this.textBox198.Width = 0.083F;
			// 
			// txtUsuarioSubTotalAnticipo
			// 
			this.txtUsuarioSubTotalAnticipo.CanShrink = true;
			this.txtUsuarioSubTotalAnticipo.DataField = "SubTotalAnticipo";
			this.txtUsuarioSubTotalAnticipo.Height = 0.15F;
			this.txtUsuarioSubTotalAnticipo.Left = 4.797001F;
			this.txtUsuarioSubTotalAnticipo.Name = "txtUsuarioSubTotalAnticipo";
			this.txtUsuarioSubTotalAnticipo.OutputFormat = resources.GetString("txtUsuarioSubTotalAnticipo.OutputFormat");
			this.txtUsuarioSubTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			this.txtUsuarioSubTotalAnticipo.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioSubTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioSubTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioSubTotalAnticipo.Text = null;
			this.txtUsuarioSubTotalAnticipo.Top = 0.442F;
			this.txtUsuarioSubTotalAnticipo.Visible = false;
			this.txtUsuarioSubTotalAnticipo.Width = 1.017F;
			// 
			// txtUsuarioIvaAnticipo
			// 
			this.txtUsuarioIvaAnticipo.DataField = "IvaAnticipo";
			this.txtUsuarioIvaAnticipo.Height = 0.15F;
			this.txtUsuarioIvaAnticipo.Left = 5.838F;
			this.txtUsuarioIvaAnticipo.Name = "txtUsuarioIvaAnticipo";
			this.txtUsuarioIvaAnticipo.OutputFormat = resources.GetString("txtUsuarioIvaAnticipo.OutputFormat");
			this.txtUsuarioIvaAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioIvaAnticipo.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioIvaAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioIvaAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioIvaAnticipo.Text = null;
			this.txtUsuarioIvaAnticipo.Top = 0.452F;
			this.txtUsuarioIvaAnticipo.Visible = false;
			this.txtUsuarioIvaAnticipo.Width = 0.8660001F;
			// 
			// txtUsuarioTotalAnticipo
			// 
			this.txtUsuarioTotalAnticipo.CanShrink = true;
			this.txtUsuarioTotalAnticipo.DataField = "TotalAnticipo";
			this.txtUsuarioTotalAnticipo.Height = 0.15F;
			this.txtUsuarioTotalAnticipo.Left = 6.717001F;
			this.txtUsuarioTotalAnticipo.Name = "txtUsuarioTotalAnticipo";
			this.txtUsuarioTotalAnticipo.OutputFormat = resources.GetString("txtUsuarioTotalAnticipo.OutputFormat");
			this.txtUsuarioTotalAnticipo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioTotalAnticipo.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioTotalAnticipo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioTotalAnticipo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioTotalAnticipo.Text = null;
			this.txtUsuarioTotalAnticipo.Top = 0.452F;
			this.txtUsuarioTotalAnticipo.Visible = false;
			this.txtUsuarioTotalAnticipo.Width = 1.032F;
			// 
			// txtUsuarioVentasNetasSubtotal
			// 
			this.txtUsuarioVentasNetasSubtotal.CanShrink = true;
			this.txtUsuarioVentasNetasSubtotal.Height = 0.15F;
			this.txtUsuarioVentasNetasSubtotal.Left = 4.797001F;
			this.txtUsuarioVentasNetasSubtotal.Name = "txtUsuarioVentasNetasSubtotal";
			this.txtUsuarioVentasNetasSubtotal.OutputFormat = resources.GetString("txtUsuarioVentasNetasSubtotal.OutputFormat");
			this.txtUsuarioVentasNetasSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioVentasNetasSubtotal.Text = null;
			this.txtUsuarioVentasNetasSubtotal.Top = 0.5920001F;
			this.txtUsuarioVentasNetasSubtotal.Visible = false;
			this.txtUsuarioVentasNetasSubtotal.Width = 1.017F;
			// 
			// txtUsuarioVentasNetasIVA
			// 
			this.txtUsuarioVentasNetasIVA.CanShrink = true;
			this.txtUsuarioVentasNetasIVA.Height = 0.15F;
			this.txtUsuarioVentasNetasIVA.Left = 5.838F;
			this.txtUsuarioVentasNetasIVA.Name = "txtUsuarioVentasNetasIVA";
			this.txtUsuarioVentasNetasIVA.OutputFormat = resources.GetString("txtUsuarioVentasNetasIVA.OutputFormat");
			this.txtUsuarioVentasNetasIVA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioVentasNetasIVA.Text = null;
			this.txtUsuarioVentasNetasIVA.Top = 0.5920001F;
			this.txtUsuarioVentasNetasIVA.Visible = false;
			this.txtUsuarioVentasNetasIVA.Width = 0.8660001F;
			// 
			// txtUsuarioVentasNetasTotal
			// 
			this.txtUsuarioVentasNetasTotal.CanShrink = true;
			this.txtUsuarioVentasNetasTotal.Height = 0.15F;
			this.txtUsuarioVentasNetasTotal.Left = 6.717F;
			this.txtUsuarioVentasNetasTotal.Name = "txtUsuarioVentasNetasTotal";
			this.txtUsuarioVentasNetasTotal.OutputFormat = resources.GetString("txtUsuarioVentasNetasTotal.OutputFormat");
			this.txtUsuarioVentasNetasTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioVentasNetasTotal.Text = null;
			this.txtUsuarioVentasNetasTotal.Top = 0.5920001F;
			this.txtUsuarioVentasNetasTotal.Visible = false;
			this.txtUsuarioVentasNetasTotal.Width = 1.035001F;
			// 
			// lblUsuarioVentasNetas
			// 
			this.lblUsuarioVentasNetas.Height = 0.15F;
			this.lblUsuarioVentasNetas.HyperLink = null;
			this.lblUsuarioVentasNetas.Left = 3.040002F;
			this.lblUsuarioVentasNetas.Name = "lblUsuarioVentasNetas";
			this.lblUsuarioVentasNetas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblUsuarioVentasNetas.Text = "Ventas Netas";
			this.lblUsuarioVentasNetas.Top = 0.6040002F;
			this.lblUsuarioVentasNetas.Visible = false;
			this.lblUsuarioVentasNetas.Width = 1.103F;
			// 
			// lblUsuarioAnticiposAplicado
			// 
			this.lblUsuarioAnticiposAplicado.Height = 0.15F;
			this.lblUsuarioAnticiposAplicado.HyperLink = null;
			this.lblUsuarioAnticiposAplicado.Left = 3.040002F;
			this.lblUsuarioAnticiposAplicado.Name = "lblUsuarioAnticiposAplicado";
			this.lblUsuarioAnticiposAplicado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblUsuarioAnticiposAplicado.Text = "- Anticipos Aplicado";
			this.lblUsuarioAnticiposAplicado.Top = 0.4519999F;
			this.lblUsuarioAnticiposAplicado.Visible = false;
			this.lblUsuarioAnticiposAplicado.Width = 1.103F;
			// 
			// txtUsuarioSubTotalAnticipoFacturado
			// 
			this.txtUsuarioSubTotalAnticipoFacturado.CanShrink = true;
			this.txtUsuarioSubTotalAnticipoFacturado.DataField = "SubTotalAnticipoFacturado";
			this.txtUsuarioSubTotalAnticipoFacturado.Height = 0.15F;
			this.txtUsuarioSubTotalAnticipoFacturado.Left = 4.797001F;
			this.txtUsuarioSubTotalAnticipoFacturado.Name = "txtUsuarioSubTotalAnticipoFacturado";
			this.txtUsuarioSubTotalAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioSubTotalAnticipoFacturado.OutputFormat");
			this.txtUsuarioSubTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; dd" +
    "o-char-set: 1";
			this.txtUsuarioSubTotalAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioSubTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioSubTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioSubTotalAnticipoFacturado.Text = null;
			this.txtUsuarioSubTotalAnticipoFacturado.Top = 0.292F;
			this.txtUsuarioSubTotalAnticipoFacturado.Visible = false;
			this.txtUsuarioSubTotalAnticipoFacturado.Width = 1.017F;
			// 
			// txtUsuarioIvaAnticipoFacturado
			// 
			this.txtUsuarioIvaAnticipoFacturado.DataField = "IvaAnticipoFacturado";
			this.txtUsuarioIvaAnticipoFacturado.Height = 0.15F;
			this.txtUsuarioIvaAnticipoFacturado.Left = 5.838F;
			this.txtUsuarioIvaAnticipoFacturado.Name = "txtUsuarioIvaAnticipoFacturado";
			this.txtUsuarioIvaAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioIvaAnticipoFacturado.OutputFormat");
			this.txtUsuarioIvaAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioIvaAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioIvaAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioIvaAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioIvaAnticipoFacturado.Text = null;
			this.txtUsuarioIvaAnticipoFacturado.Top = 0.292F;
			this.txtUsuarioIvaAnticipoFacturado.Visible = false;
			this.txtUsuarioIvaAnticipoFacturado.Width = 0.8660001F;
			// 
			// txtUsuarioTotalAnticipoFacturado
			// 
			this.txtUsuarioTotalAnticipoFacturado.CanShrink = true;
			this.txtUsuarioTotalAnticipoFacturado.DataField = "TotalAnticipoFacturado";
			this.txtUsuarioTotalAnticipoFacturado.Height = 0.15F;
			this.txtUsuarioTotalAnticipoFacturado.Left = 6.717001F;
			this.txtUsuarioTotalAnticipoFacturado.Name = "txtUsuarioTotalAnticipoFacturado";
			this.txtUsuarioTotalAnticipoFacturado.OutputFormat = resources.GetString("txtUsuarioTotalAnticipoFacturado.OutputFormat");
			this.txtUsuarioTotalAnticipoFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
			this.txtUsuarioTotalAnticipoFacturado.SummaryGroup = "groupUsuarioElabora";
			this.txtUsuarioTotalAnticipoFacturado.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtUsuarioTotalAnticipoFacturado.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtUsuarioTotalAnticipoFacturado.Text = null;
			this.txtUsuarioTotalAnticipoFacturado.Top = 0.292F;
			this.txtUsuarioTotalAnticipoFacturado.Visible = false;
			this.txtUsuarioTotalAnticipoFacturado.Width = 1.035F;
			// 
			// lblUsuarioAnticiposFacturado
			// 
			this.lblUsuarioAnticiposFacturado.Height = 0.15F;
			this.lblUsuarioAnticiposFacturado.HyperLink = null;
			this.lblUsuarioAnticiposFacturado.Left = 3.04F;
			this.lblUsuarioAnticiposFacturado.Name = "lblUsuarioAnticiposFacturado";
			this.lblUsuarioAnticiposFacturado.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
    "char-set: 1";
			this.lblUsuarioAnticiposFacturado.Text = " Anticipos Facturado";
			this.lblUsuarioAnticiposFacturado.Top = 0.292F;
			this.lblUsuarioAnticiposFacturado.Visible = false;
			this.lblUsuarioAnticiposFacturado.Width = 1.103F;
			// 
			// textBox61
			// 
			this.textBox61.CanShrink = true;
			this.textBox61.DataField = "Descuento";
			this.textBox61.Height = 0.14F;
			this.textBox61.Left = 4.37F;
			this.textBox61.MultiLine = false;
			this.textBox61.Name = "textBox61";
			this.textBox61.OutputFormat = resources.GetString("textBox61.OutputFormat");
			this.textBox61.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: inherit; ddo-char-set: 1";
			this.textBox61.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox61.SummaryGroup = "groupUsuarioElabora";
			this.textBox61.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox61.Text = "0.00";
			this.textBox61.Top = 0F;
			this.textBox61.Width = 0.3800001F;
			// 
			// groupPorDia
			// 
			this.groupPorDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox107,
            this.textBox3,
            this.textBox49,
            this.label27,
            this.textBox26,
            this.textBox47,
            this.textBox48,
            this.textBox59,
            this.textBox50,
            this.textBox57,
            this.textBox33});
			this.groupPorDia.Height = 0.4479167F;
			this.groupPorDia.Name = "groupPorDia";
			this.groupPorDia.Format += new System.EventHandler(this.groupPorDia_Format);
			// 
			// textBox107
			// 
			this.textBox107.DataField = "Fecha";
			this.textBox107.Height = 0.14F;
			this.textBox107.Left = 1.362F;
			this.textBox107.Name = "textBox107";
			this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
			this.textBox107.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox107.Text = null;
			this.textBox107.Top = 0.14F;
			this.textBox107.Width = 0.8390001F;
			// 
			// textBox3
			// 
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0.854F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox3.Text = "Día:";
			this.textBox3.Top = 0.14F;
			this.textBox3.Width = 0.443F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Id";
			this.textBox49.DistinctField = "Id";
			this.textBox49.Height = 0.15F;
			this.textBox49.Left = 3.737F;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox49.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox49.SummaryGroup = "groupPorDia";
			this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox49.Text = null;
			this.textBox49.Top = 0.14F;
			this.textBox49.Width = 0.366F;
			// 
			// label27
			// 
			this.label27.Height = 0.15F;
			this.label27.HyperLink = null;
			this.label27.Left = 2.999998F;
			this.label27.Name = "label27";
			this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label27.Text = "Registros: ";
			this.label27.Top = 0.14F;
			this.label27.Width = 0.7200021F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.DataField = "SubTotal";
			this.textBox26.Height = 0.15F;
			this.textBox26.Left = 4.773F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox26.SummaryGroup = "groupPorDia";
			this.textBox26.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox26.Text = null;
			this.textBox26.Top = 0.14F;
			this.textBox26.Width = 1.017F;
			// 
			// textBox47
			// 
			this.textBox47.DataField = "IVA";
			this.textBox47.Height = 0.15F;
			this.textBox47.Left = 5.814F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox47.SummaryGroup = "groupPorDia";
			this.textBox47.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox47.Text = null;
			this.textBox47.Top = 0.14F;
			this.textBox47.Width = 0.88F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.DataField = "Total";
			this.textBox48.Height = 0.15F;
			this.textBox48.Left = 6.708F;
			this.textBox48.Name = "textBox48";
			this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox48.SummaryGroup = "groupPorDia";
			this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox48.Text = null;
			this.textBox48.Top = 0.14F;
			this.textBox48.Width = 1.02F;
			// 
			// textBox59
			// 
			this.textBox59.DataField = ".";
			this.textBox59.Height = 0.15F;
			this.textBox59.Left = 7.785F;
			this.textBox59.Name = "textBox59";
			this.textBox59.OutputFormat = resources.GetString("textBox59.OutputFormat");
			this.textBox59.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox59.Text = null;
			this.textBox59.Top = 0.14F;
			this.textBox59.Width = 0.083F;
			// 
			// textBox50
			// 
			this.textBox50.Height = 0.14F;
			this.textBox50.Left = 5.812F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox50.Text = "123.55%";
			this.textBox50.Top = 0.3F;
			this.textBox50.Width = 0.88F;
			// 
			// textBox57
			// 
			this.textBox57.DataField = ".";
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 7.782999F;
			this.textBox57.Name = "textBox57";
			this.textBox57.OutputFormat = resources.GetString("textBox57.OutputFormat");
			this.textBox57.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: left; ddo-char-set: 1";
			this.textBox57.Text = null;
			this.textBox57.Top = 0.3F;
			this.textBox57.Width = 0.083F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "Descuento";
			this.textBox33.Height = 0.14F;
			this.textBox33.Left = 4.372F;
			this.textBox33.MultiLine = false;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
    "space: inherit; ddo-char-set: 1";
			this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox33.SummaryGroup = "groupPorDia";
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = "0.00";
			this.textBox33.Top = 0.14F;
			this.textBox33.Width = 0.3800001F;
			this.groupFooterPorDia.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label26,
            this.textBox23,
            this.textBox24,
            this.textBox25,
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
            this.lblPorDiaAnticipoFacturado});
			this.groupFooterPorDia.Height = 0.5979167F;
			this.groupFooterPorDia.Name = "groupFooterPorDia";
			this.groupFooterPorDia.Format += new System.EventHandler(this.groupFooterPorDia_Format);
			// 
			// label26
			// 
			this.label26.Height = 0.15F;
			this.label26.HyperLink = null;
			this.label26.Left = 1.182F;
			this.label26.Name = "label26";
			this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.label26.Text = "Total Fecha.";
			this.label26.Top = 0F;
			this.label26.Width = 1.68F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.DataField = "EmpresaClave";
			this.textBox23.Height = 0.15F;
			this.textBox23.Left = 0F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox23.Text = "123";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.26F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.DataField = "DocumentoClave";
		}
	}
}
