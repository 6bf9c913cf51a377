/*
 * Finishes the report layout: the sales-account group band and its footer subtotals, section
 * order, event hooks, then closing initialization.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptSaldos.
	/// </summary>
	partial class rptSaldos
	{
		#region ActiveReport Designer generated code

		/// <summary>
		/// Footers are added in the reverse order of their group headers, so each footer closes its
		/// own group.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos));
			this.groupCuentadeVentas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox110,
            this.textBox111});
			this.groupCuentadeVentas.DataField = "CuentaVentasClave";
			this.groupCuentadeVentas.Height = 0.14F;
			this.groupCuentadeVentas.Name = "groupCuentadeVentas";
			this.groupCuentadeVentas.Visible = false;
			this.textBox110.CanGrow = false;
			this.textBox110.DataField = "CuentaVentasNombre";
			this.textBox110.Height = 0.14F;
			this.textBox110.Left = 0.9399999F;
			this.textBox110.Name = "textBox110";
			this.textBox110.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline;" +
				" white-space: nowrap; ddo-char-set: 1";
			this.textBox110.Text = null;
			this.textBox110.Top = 0F;
			this.textBox110.Width = 7.426F;
			this.textBox111.DataField = "CuentaVentasClave";
			this.textBox111.Height = 0.14F;
			this.textBox111.Left = 0.5599999F;
			this.textBox111.MultiLine = false;
			this.textBox111.Name = "textBox111";
			this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
			this.textBox111.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-de" +
				"coration: underline; ddo-char-set: 1";
			this.textBox111.Text = "1234";
			this.textBox111.Top = 0F;
			this.textBox111.Width = 0.34F;
			this.groupFooterCuentadeVenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox133,
            this.textBox134,
            this.textBox145,
            this.textBox146,
            this.textBox147,
            this.textBox148,
            this.textBox149,
            this.textBox150,
            this.textBox151});
			this.groupFooterCuentadeVenta.Height = 0.25F;
			this.groupFooterCuentadeVenta.Name = "groupFooterCuentadeVenta";
			this.groupFooterCuentadeVenta.Visible = false;
			this.textBox133.Height = 0.14F;
			this.textBox133.Left = 0.56F;
			this.textBox133.Name = "textBox133";
			this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox133.Text = "Total Cuenta de Ventas";
			this.textBox133.Top = 0F;
			this.textBox133.Width = 1.597F;
			this.textBox134.DataField = "CuentaVentasClave";
			this.textBox134.Height = 0.14F;
			this.textBox134.Left = 3.237F;
			this.textBox134.MultiLine = false;
			this.textBox134.Name = "textBox134";
			this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
			this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.textBox134.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox134.SummaryGroup = "groupCuentadeVentas";
			this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox134.Text = null;
			this.textBox134.Top = 0F;
			this.textBox134.Width = 0.4620002F;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 2.187F;
			this.textBox145.MultiLine = false;
			this.textBox145.Name = "textBox145";
			this.textBox145.OutputFormat = resources.GetString("textBox145.OutputFormat");
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox145.Text = "Comprobantes:";
			this.textBox145.Top = 0F;
			this.textBox145.Width = 1.025F;
			this.textBox146.DataField = "ImporteVencido";
			this.textBox146.Height = 0.14F;
			this.textBox146.Left = 5.116F;
			this.textBox146.Name = "textBox146";
			this.textBox146.OutputFormat = resources.GetString("textBox146.OutputFormat");
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox146.SummaryGroup = "groupCuentadeVentas";
			this.textBox146.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox146.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox146.Text = null;
			this.textBox146.Top = 0F;
			this.textBox146.Width = 0.862F;
			this.textBox147.DataField = "ImporteVencer";
			this.textBox147.Height = 0.14F;
			this.textBox147.Left = 6.383F;
			this.textBox147.Name = "textBox147";
			this.textBox147.OutputFormat = resources.GetString("textBox147.OutputFormat");
			this.textBox147.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
				"-set: 1";
			this.textBox147.SummaryGroup = "groupCuentadeVentas";
			this.textBox147.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox147.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox147.Text = null;
			this.textBox147.Top = 0F;
			this.textBox147.Width = 0.84F;
			this.textBox148.CanGrow = false;
			this.textBox148.CanShrink = true;
			this.textBox148.DataField = "ImporteMovimiento";
			this.textBox148.Height = 0.14F;
			this.textBox148.Left = 7.551001F;
			this.textBox148.MultiLine = false;
			this.textBox148.Name = "textBox148";
			this.textBox148.OutputFormat = resources.GetString("textBox148.OutputFormat");
			this.textBox148.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox148.SummaryGroup = "groupCuentadeVentas";
			this.textBox148.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox148.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox148.Text = null;
			this.textBox148.Top = 1.490116E-08F;
			this.textBox148.Width = 0.8149996F;
			this.textBox149.CanShrink = true;
			this.textBox149.DataField = "CuentaVentasClave";
			this.textBox149.Height = 0.14F;
			this.textBox149.Left = 0F;
			this.textBox149.Name = "textBox149";
			this.textBox149.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
				"oration: none; ddo-char-set: 1";
			this.textBox149.Text = null;
			this.textBox149.Top = 0F;
			this.textBox149.Width = 0.5400001F;
			this.textBox150.CanShrink = true;
			this.textBox150.Height = 0.14F;
			this.textBox150.Left = 8.488001F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox150.Text = ".";
			this.textBox150.Top = 0F;
			this.textBox150.Width = 0.0440011F;
			this.textBox151.CanShrink = true;
			this.textBox151.Height = 0.14F;
			this.textBox151.Left = 3.739F;
			this.textBox151.Name = "textBox151";
			this.textBox151.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox151.SummaryGroup = "groupCuentadeVentas";
			this.textBox151.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox151.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox151.Text = null;
			this.textBox151.Top = 0F;
			this.textBox151.Visible = false;
			this.textBox151.Width = 1.357F;
			// 
			// textBox135
			// 
			this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox135.SummaryGroup = "groupZona";
			this.textBox135.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox135.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox135.Text = null;
			this.textBox135.Top = 1.490116E-08F;
			this.textBox135.Width = 0.8149996F;
			// 
			// textBox136
			// 
			this.textBox136.CanShrink = true;
			this.textBox136.Height = 0.14F;
			this.textBox136.Left = 0F;
			this.textBox136.Name = "textBox136";
			this.textBox136.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox136.Text = null;
			this.textBox136.Top = 0F;
			this.textBox136.Visible = false;
			this.textBox136.Width = 0.5400001F;
			// 
			// textBox137
			// 
			this.textBox137.CanShrink = true;
			this.textBox137.Height = 0.14F;
			this.textBox137.Left = 8.488001F;
			this.textBox137.Name = "textBox137";
			this.textBox137.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox137.Text = ".";
			this.textBox137.Top = 0F;
			this.textBox137.Width = 0.0439992F;
			// 
			// textBox138
			// 
			this.textBox138.CanGrow = false;
			this.textBox138.CanShrink = true;
			this.textBox138.Height = 0.162F;
			this.textBox138.Left = 0.56F;
			this.textBox138.MultiLine = false;
			this.textBox138.Name = "textBox138";
			this.textBox138.OutputFormat = resources.GetString("textBox138.OutputFormat");
			this.textBox138.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: bold; text-a" +
				"lign: left; white-space: nowrap; ddo-char-set: 1";
			this.textBox138.Text = ".";
			this.textBox138.Top = 0.152F;
			this.textBox138.Width = 7.804F;
			// 
			// textBox139
			// 
			this.textBox139.CanShrink = true;
			this.textBox139.Height = 0.14F;
			this.textBox139.Left = 8.488001F;
			this.textBox139.Name = "textBox139";
			this.textBox139.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text" +
				"-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox139.Text = null;
			this.textBox139.Top = 0.152F;
			this.textBox139.Width = 0.0439992F;
			// 
			// textBox140
			// 
			this.textBox140.CanShrink = true;
			this.textBox140.Height = 0.14F;
			this.textBox140.Left = 0F;
			this.textBox140.Name = "textBox140";
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox140.Text = null;
			this.textBox140.Top = 0.152F;
			this.textBox140.Visible = false;
			this.textBox140.Width = 0.5400001F;
			// 
			// textBox141
			// 
			this.textBox141.DataField = "PromedioDiasVenc";
			this.textBox141.Height = 0.14F;
			this.textBox141.Left = 6.018F;
			this.textBox141.MultiLine = false;
			this.textBox141.Name = "textBox141";
			this.textBox141.OutputFormat = resources.GetString("textBox141.OutputFormat");
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.textBox141.Text = null;
			this.textBox141.Top = 0F;
			this.textBox141.Visible = false;
			this.textBox141.Width = 0.3469996F;
			// 
			// textBox142
			// 
			this.textBox142.DataField = "PromedioDiasPorVenc";
			this.textBox142.Height = 0.14F;
			this.textBox142.Left = 7.245F;
			this.textBox142.MultiLine = false;
			this.textBox142.Name = "textBox142";
			this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
			this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.textBox142.Text = null;
			this.textBox142.Top = 0F;
			this.textBox142.Visible = false;
			this.textBox142.Width = 0.2870001F;
			// 
			// textBox143
			// 
			this.textBox143.CanGrow = false;
			this.textBox143.CanShrink = true;
			this.textBox143.DataField = "ImporteMovimiento";
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 4.501F;
			this.textBox143.MultiLine = false;
			this.textBox143.Name = "textBox143";
			this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-s" +
				"pace: nowrap; ddo-char-set: 1";
			this.textBox143.SummaryGroup = "groupZona";
			this.textBox143.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox143.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox143.Text = null;
			this.textBox143.Top = 0F;
			this.textBox143.Visible = false;
			this.textBox143.Width = 1.477F;
			// 
			// textBox144
			// 
			this.textBox144.CanShrink = true;
			this.textBox144.Height = 0.14F;
			this.textBox144.Left = 3.739F;
			this.textBox144.Name = "textBox144";
			this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: underline; ddo-char-set: 1";
			this.textBox144.Text = null;
			this.textBox144.Top = 0F;
			this.textBox144.Visible = false;
			this.textBox144.Width = 0.742F;
			// 
			// textBox155
			// 
			this.textBox155.DataField = "PromedioDiasPorVenc";
			this.textBox155.Height = 0.14F;
			this.textBox155.Left = 7.245F;
			this.textBox155.MultiLine = false;
			this.textBox155.Name = "textBox155";
			this.textBox155.OutputFormat = resources.GetString("textBox155.OutputFormat");
			this.textBox155.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-cha" +
				"r-set: 1";
			this.textBox155.Text = null;
			this.textBox155.Top = 0F;
			this.textBox155.Visible = false;
			this.textBox155.Width = 0.2870001F;
			// 
			// rptSaldos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.806167F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupEmpresa);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.groupCuenta);
			this.Sections.Add(this.groupTipoGrupo);
			this.Sections.Add(this.groupGrupo);
			this.Sections.Add(this.groupVendedor);
			this.Sections.Add(this.groupMonedas);
			this.Sections.Add(this.groupCuentadeVentas);
			this.Sections.Add(this.groupCliente);
			this.Sections.Add(this.groupConsignado);
			this.Sections.Add(this.groupZona);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterZona);
			this.Sections.Add(this.groupFooterConsignado);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterCuentadeVenta);
			this.Sections.Add(this.groupFooterMonedas);
			this.Sections.Add(this.groupFooterVendedor);
			this.Sections.Add(this.groupFooterGrupo);
			this.Sections.Add(this.groupFooterTipoGrupo);
			this.Sections.Add(this.groupFooterCuenta);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.reportFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-s" +
            "ize: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptSaldos_FetchData);
			this.ReportStart += new System.EventHandler(this.rptSaldos_ReportStart);
			this.DataInitialize += new System.EventHandler(this.rptSaldos_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencido_13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrl_vencer_13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_total_saldo_vencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_dias_trans_vencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiasVencerUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleNombreCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveClienteDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PorVencerDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PorVencerDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalComprobantes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGeneral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDocumentosSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerGrupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVendedorVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTelefonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpresaGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSucursalGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGrupoGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteVencerGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtImporteVencidoGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClienteSuspendido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox152)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSaldoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalClienteUnaColumna)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPoliza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerieFolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblVencimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiasVencido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDiasVencer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEtiquetaSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEtiquetaCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoConsignado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerConsignado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox156)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencidoZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVencerZona)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox136)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox138)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox142)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox144)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox155)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion
	}
}
