namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptSaldos : DataDynamics.ActiveReports.ActiveReport
	{
        #region ActiveReport Designer generated code
        /// <summary>
        /// Subtotals find their group by its Name string, so any rename must also change the
        /// SummaryGroup value on every total in the matching footer.
        /// </summary>

        // NOTE: The following procedure is required by the ActiveReports Designer
		// It can be modified using the ActiveReports Designer.
		// Do not modify it using the code editor.
		private void InitializeComponentPart2()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldos));
            this.ctrl_vencido_12.Text = null;
            this.ctrl_vencido_12.Top = 0F;
            this.ctrl_vencido_12.Width = 0.7849998F;
            this.ctrl_vencer_12.DataField = "SaldoComprobanteVencerRender";
            this.ctrl_vencer_12.Height = 0.14F;
            this.ctrl_vencer_12.Left = 7.579F;
            this.ctrl_vencer_12.MultiLine = false;
            this.ctrl_vencer_12.Name = "ctrl_vencer_12";
            this.ctrl_vencer_12.OutputFormat = resources.GetString("ctrl_vencer_12.OutputFormat");
            this.ctrl_vencer_12.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.ctrl_vencer_12.Text = null;
            this.ctrl_vencer_12.Top = 0.144F;
            this.ctrl_vencer_12.Width = 0.7849998F;
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.488001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.0439992F;
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.488001F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0.144F;
            this.textBox22.Visible = false;
            this.textBox22.Width = 0.0439992F;
            this.ctrl_vencido_13.Height = 0.14F;
            this.ctrl_vencido_13.Left = 6.383F;
            this.ctrl_vencido_13.Name = "ctrl_vencido_13";
            this.ctrl_vencido_13.OutputFormat = resources.GetString("ctrl_vencido_13.OutputFormat");
            this.ctrl_vencido_13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.ctrl_vencido_13.Text = null;
            this.ctrl_vencido_13.Top = 0F;
            this.ctrl_vencido_13.Width = 0.8400007F;
            this.ctrl_vencer_13.Height = 0.14F;
            this.ctrl_vencer_13.Left = 5.116F;
            this.ctrl_vencer_13.MultiLine = false;
            this.ctrl_vencer_13.Name = "ctrl_vencer_13";
            this.ctrl_vencer_13.OutputFormat = resources.GetString("ctrl_vencer_13.OutputFormat");
            this.ctrl_vencer_13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.ctrl_vencer_13.Text = null;
            this.ctrl_vencer_13.Top = 0.144F;
            this.ctrl_vencer_13.Width = 0.862F;
            this.txt_total_saldo_vencido.DataField = "ImporteVencido";
            this.txt_total_saldo_vencido.Height = 0.14F;
            this.txt_total_saldo_vencido.Left = 4.501F;
            this.txt_total_saldo_vencido.MultiLine = false;
            this.txt_total_saldo_vencido.Name = "txt_total_saldo_vencido";
            this.txt_total_saldo_vencido.OutputFormat = resources.GetString("txt_total_saldo_vencido.OutputFormat");
            this.txt_total_saldo_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_total_saldo_vencido.Text = null;
            this.txt_total_saldo_vencido.Top = 0F;
            this.txt_total_saldo_vencido.Visible = false;
            this.txt_total_saldo_vencido.Width = 1.477F;
            this.txt_total_saldo_vencer.DataField = "ImporteVencer";
            this.txt_total_saldo_vencer.Height = 0.14F;
            this.txt_total_saldo_vencer.Left = 4.501F;
            this.txt_total_saldo_vencer.MultiLine = false;
            this.txt_total_saldo_vencer.Name = "txt_total_saldo_vencer";
            this.txt_total_saldo_vencer.OutputFormat = resources.GetString("txt_total_saldo_vencer.OutputFormat");
            this.txt_total_saldo_vencer.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_total_saldo_vencer.Text = null;
            this.txt_total_saldo_vencer.Top = 0.144F;
            this.txt_total_saldo_vencer.Visible = false;
            this.txt_total_saldo_vencer.Width = 1.477F;
            this.txt_dias_trans_vencido.DataField = "DiasTranscurridos";
            this.txt_dias_trans_vencido.Height = 0.14F;
            this.txt_dias_trans_vencido.Left = 6.018F;
            this.txt_dias_trans_vencido.MultiLine = false;
            this.txt_dias_trans_vencido.Name = "txt_dias_trans_vencido";
            this.txt_dias_trans_vencido.OutputFormat = resources.GetString("txt_dias_trans_vencido.OutputFormat");
            this.txt_dias_trans_vencido.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_dias_trans_vencido.Text = null;
            this.txt_dias_trans_vencido.Top = 0F;
            this.txt_dias_trans_vencido.Visible = false;
            this.txt_dias_trans_vencido.Width = 0.3469996F;
            this.txt_dias_trans_vencer.DataField = "DiasTranscurridos";
            this.txt_dias_trans_vencer.Height = 0.14F;
            this.txt_dias_trans_vencer.Left = 6.018F;
            this.txt_dias_trans_vencer.MultiLine = false;
            this.txt_dias_trans_vencer.Name = "txt_dias_trans_vencer";
            this.txt_dias_trans_vencer.OutputFormat = resources.GetString("txt_dias_trans_vencer.OutputFormat");
            this.txt_dias_trans_vencer.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txt_dias_trans_vencer.Text = null;
            this.txt_dias_trans_vencer.Top = 0.144F;
            this.txt_dias_trans_vencer.Visible = false;
            this.txt_dias_trans_vencer.Width = 0.3469996F;
            this.txtDiasVencerUp.Height = 0.14F;
            this.txtDiasVencerUp.Left = 7.269001F;
            this.txtDiasVencerUp.MultiLine = false;
            this.txtDiasVencerUp.Name = "txtDiasVencerUp";
            this.txtDiasVencerUp.OutputFormat = resources.GetString("txtDiasVencerUp.OutputFormat");
            this.txtDiasVencerUp.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.txtDiasVencerUp.Text = null;
            this.txtDiasVencerUp.Top = 0F;
            this.txtDiasVencerUp.Width = 0.2870001F;
            this.txtDetalleNombreCliente.DataField = "ClienteNombre";
            this.txtDetalleNombreCliente.Height = 0.14F;
            this.txtDetalleNombreCliente.Left = 1.32F;
            this.txtDetalleNombreCliente.MultiLine = false;
            this.txtDetalleNombreCliente.Name = "txtDetalleNombreCliente";
            this.txtDetalleNombreCliente.OutputFormat = resources.GetString("txtDetalleNombreCliente.OutputFormat");
            this.txtDetalleNombreCliente.Style = "font-family: Arial; font-size: 7pt; text-align: left; white-space: nowrap; ddo-char-set: 1";
            this.txtDetalleNombreCliente.Text = null;
            this.txtDetalleNombreCliente.Top = 0F;
            this.txtDetalleNombreCliente.Visible = false;
            this.txtDetalleNombreCliente.Width = 0.837F;
            this.txtClaveClienteDetalle.DataField = "ClienteClave";
            this.txtClaveClienteDetalle.Height = 0.14F;
            this.txtClaveClienteDetalle.Left = 0.9400001F;
            this.txtClaveClienteDetalle.MultiLine = false;
            this.txtClaveClienteDetalle.Name = "txtClaveClienteDetalle";
            this.txtClaveClienteDetalle.OutputFormat = resources.GetString("txtClaveClienteDetalle.OutputFormat");
            this.txtClaveClienteDetalle.Style = "font-family: Arial; font-size: 7pt; text-align: left; ddo-char-set: 1";
            this.txtClaveClienteDetalle.Text = null;
            this.txtClaveClienteDetalle.Top = 0F;
            this.txtClaveClienteDetalle.Visible = false;
            this.txtClaveClienteDetalle.Width = 0.35F;
            this.PorVencerDown.Height = 0.14F;
            this.PorVencerDown.Left = 7.269001F;
            this.PorVencerDown.MultiLine = false;
            this.PorVencerDown.Name = "PorVencerDown";
            this.PorVencerDown.OutputFormat = resources.GetString("PorVencerDown.OutputFormat");
            this.PorVencerDown.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.PorVencerDown.Text = null;
            this.PorVencerDown.Top = 0F;
            this.PorVencerDown.Width = 0.2870001F;
            this.PorVencerDown2.DataField = "= CargoAbono = \"A\" ? \"\" : DiasPagoVencer";
            this.PorVencerDown2.Height = 0.14F;
            this.PorVencerDown2.Left = 7.268F;
            this.PorVencerDown2.MultiLine = false;
            this.PorVencerDown2.Name = "PorVencerDown2";
            this.PorVencerDown2.OutputFormat = resources.GetString("PorVencerDown2.OutputFormat");
            this.PorVencerDown2.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.PorVencerDown2.Text = null;
            this.PorVencerDown2.Top = 0.144F;
            this.PorVencerDown2.Width = 0.2870001F;
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Tag = "";
            this.reportFooter1.CanShrink = true;
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label24,
            this.txtTotalComprobantes,
            this.txtSaldoGeneral,
            this.textBox123,
            this.txtVencidoGeneral,
            this.txtVencerGeneral,
            this.subRptResumenVencimientos,
            this.textBox38,
            this.textBox48,
            this.textBox54,
            this.textBox4,
            this.textBox82,
            this.textBox83,
            this.textBox84,
            this.textBox103});
            this.reportFooter1.Height = 1.36875F;
            this.reportFooter1.KeepTogether = true;
            this.reportFooter1.Name = "reportFooter1";
            this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
            this.label24.Height = 0.14F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.56F;
            this.label24.MultiLine = false;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label24.Text = "Total General";
            this.label24.Top = 0F;
            this.label24.Width = 1.597F;
            this.txtTotalComprobantes.DataField = "Documento";
            this.txtTotalComprobantes.DistinctField = "Documento";
            this.txtTotalComprobantes.Height = 0.14F;
            this.txtTotalComprobantes.Left = 3.237F;
            this.txtTotalComprobantes.MultiLine = false;
            this.txtTotalComprobantes.Name = "txtTotalComprobantes";
            this.txtTotalComprobantes.OutputFormat = resources.GetString("txtTotalComprobantes.OutputFormat");
            this.txtTotalComprobantes.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtTotalComprobantes.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalComprobantes.SummaryGroup = "groupHeader1";
            this.txtTotalComprobantes.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalComprobantes.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalComprobantes.Text = null;
            this.txtTotalComprobantes.Top = 0F;
            this.txtTotalComprobantes.Width = 0.4620001F;
            this.txtSaldoGeneral.CanGrow = false;
            this.txtSaldoGeneral.DataField = "ImporteMovimiento";
            this.txtSaldoGeneral.Height = 0.14F;
            this.txtSaldoGeneral.Left = 7.551001F;
            this.txtSaldoGeneral.MultiLine = false;
            this.txtSaldoGeneral.Name = "txtSaldoGeneral";
            this.txtSaldoGeneral.OutputFormat = resources.GetString("txtSaldoGeneral.OutputFormat");
            this.txtSaldoGeneral.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtSaldoGeneral.SummaryGroup = "groupHeader1";
            this.txtSaldoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoGeneral.Text = null;
            this.txtSaldoGeneral.Top = 1.490116E-08F;
            this.txtSaldoGeneral.Width = 0.8149996F;
            this.textBox123.Height = 0.14F;
            this.textBox123.Left = 2.187F;
            this.textBox123.MultiLine = false;
            this.textBox123.Name = "textBox123";
            this.textBox123.OutputFormat = resources.GetString("textBox123.OutputFormat");
            this.textBox123.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox123.Text = "Comprobantes:";
            this.textBox123.Top = 0F;
            this.textBox123.Width = 1.025F;
            this.txtVencidoGeneral.DataField = "ImporteVencido";
            this.txtVencidoGeneral.Height = 0.14F;
            this.txtVencidoGeneral.Left = 5.116F;
            this.txtVencidoGeneral.Name = "txtVencidoGeneral";
            this.txtVencidoGeneral.OutputFormat = resources.GetString("txtVencidoGeneral.OutputFormat");
            this.txtVencidoGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoGeneral.SummaryGroup = "groupHeader1";
            this.txtVencidoGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencidoGeneral.Text = null;
            this.txtVencidoGeneral.Top = 0F;
            this.txtVencidoGeneral.Width = 0.862F;
            this.txtVencerGeneral.DataField = "ImporteVencer";
            this.txtVencerGeneral.Height = 0.14F;
            this.txtVencerGeneral.Left = 6.383F;
            this.txtVencerGeneral.Name = "txtVencerGeneral";
            this.txtVencerGeneral.OutputFormat = resources.GetString("txtVencerGeneral.OutputFormat");
            this.txtVencerGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencerGeneral.SummaryGroup = "groupHeader1";
            this.txtVencerGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtVencerGeneral.Text = null;
            this.txtVencerGeneral.Top = 0F;
            this.txtVencerGeneral.Width = 0.8400003F;
            this.subRptResumenVencimientos.CloseBorder = false;
            this.subRptResumenVencimientos.Height = 0.93775F;
            this.subRptResumenVencimientos.Left = 0.04166667F;
            this.subRptResumenVencimientos.Name = "subRptResumenVencimientos";
            this.subRptResumenVencimientos.Report = null;
            this.subRptResumenVencimientos.ReportName = "Reporte de Resumen de Vencimientos";
            this.subRptResumenVencimientos.Top = 0.406F;
            this.subRptResumenVencimientos.Width = 8.324333F;
            this.textBox38.CanShrink = true;
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 8.488001F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox38.Text = ".";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.04400110F;
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 6.018F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.3469996F;
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 7.245F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.2870001F;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 6.018F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: inherit; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.162F;
            this.textBox4.Visible = false;
            this.textBox4.Width = 0.3469996F;
            this.textBox82.DataField = "PorcDiasPorVencGrupo";
            this.textBox82.Height = 0.14F;
            this.textBox82.Left = 7.245F;
            this.textBox82.MultiLine = false;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white" +
                "-space: inherit; ddo-char-set: 1";
            this.textBox82.Text = null;
            this.textBox82.Top = 0.156F;
            this.textBox82.Visible = false;
            this.textBox82.Width = 0.2870001F;
            this.textBox83.Height = 0.14F;
            this.textBox83.Left = 6.383F;
            this.textBox83.MultiLine = false;
            this.textBox83.Name = "textBox83";
            this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.textBox83.Text = "%";
            this.textBox83.Top = 0.162F;
            this.textBox83.Visible = false;
            this.textBox83.Width = 0.1219996F;
            this.textBox84.Height = 0.14F;
            this.textBox84.Left = 7.551001F;
            this.textBox84.MultiLine = false;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; white-space: inherit; ddo-char-set: 1";
            this.textBox84.Text = "%";
            this.textBox84.Top = 0.162F;
            this.textBox84.Visible = false;
            this.textBox84.Width = 0.8129997F;
            this.textBox103.CanShrink = true;
            this.textBox103.Height = 0.14F;
            this.textBox103.Left = 3.739F;
            this.textBox103.Name = "textBox103";
            this.textBox103.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox103.Text = null;
            this.textBox103.Top = 0F;
            this.textBox103.Visible = false;
            this.textBox103.Width = 1.357F;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.28F;
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.3F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 8.064F;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox33,
            this.textBox122,
            this.txtVencidoEmpresa,
            this.txtVencerEmpresa,
            this.textBox17,
            this.textBox19,
            this.textBox37,
            this.textBox47,
            this.textBox53,
            this.textBox102});
            this.groupFooterEmpresa.Height = 0.3F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Visible = false;
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.56F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = "Total Empresa";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 1.597F;
            this.textBox33.DataField = "Documento";
            this.textBox33.DistinctField = "Documento";
            this.textBox33.Height = 0.14F;
            this.textBox33.Left = 3.237F;
            this.textBox33.MultiLine = false;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox33.SummaryGroup = "groupEmpresa";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.4620001F;
            this.textBox122.Height = 0.14F;
            this.textBox122.Left = 2.187F;
            this.textBox122.MultiLine = false;
            this.textBox122.Name = "textBox122";
            this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
            this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox122.Text = "Comprobantes:";
            this.textBox122.Top = 0F;
            this.textBox122.Width = 1.025F;
            this.txtVencidoEmpresa.DataField = "ImporteVencido";
            this.txtVencidoEmpresa.Height = 0.14F;
            this.txtVencidoEmpresa.Left = 5.116F;
            this.txtVencidoEmpresa.Name = "txtVencidoEmpresa";
            this.txtVencidoEmpresa.OutputFormat = resources.GetString("txtVencidoEmpresa.OutputFormat");
            this.txtVencidoEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoEmpresa.SummaryGroup = "groupEmpresa";
            this.txtVencidoEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoEmpresa.Text = null;
            this.txtVencidoEmpresa.Top = 0F;
            this.txtVencidoEmpresa.Width = 0.862F;
            this.txtVencerEmpresa.DataField = "ImporteVencer";
            this.txtVencerEmpresa.Height = 0.14F;
            this.txtVencerEmpresa.Left = 6.383F;
            this.txtVencerEmpresa.Name = "txtVencerEmpresa";
            this.txtVencerEmpresa.OutputFormat = resources.GetString("txtVencerEmpresa.OutputFormat");
            this.txtVencerEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencerEmpresa.SummaryGroup = "groupEmpresa";
            this.txtVencerEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerEmpresa.Text = null;
            this.txtVencerEmpresa.Top = 0F;
            this.txtVencerEmpresa.Width = 0.8400002F;
            this.textBox17.CanGrow = false;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "ImporteMovimiento";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.551001F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox17.SummaryGroup = "groupEmpresa";
            this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox17.Text = null;
            this.textBox17.Top = 1.490116E-08F;
            this.textBox17.Width = 0.8149996F;
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Visible = false;
            this.textBox19.Width = 0.5400001F;
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 8.488001F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.04400110F;
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 6.018F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox47.Text = null;
            this.textBox47.Top = 0F;
            this.textBox47.Width = 0.3469996F;
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 7.245F;
            this.textBox53.MultiLine = false;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.2870001F;
            this.textBox102.CanShrink = true;
            this.textBox102.Height = 0.14F;
            this.textBox102.Left = 3.739F;
            this.textBox102.Name = "textBox102";
            this.textBox102.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0F;
            this.textBox102.Visible = false;
            this.textBox102.Width = 1.357F;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSuc,
            this.txtNombreSucursal,
            this.txtEmp,
            this.textBox81,
            this.textBox80});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.3F;
            this.txtSuc.MultiLine = false;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.24F;
            this.txtNombreSucursal.DataField = "SucursalNombre";
            this.txtNombreSucursal.Height = 0.14F;
            this.txtNombreSucursal.Left = 0.56F;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0F;
            this.txtNombreSucursal.Width = 4.536F;
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.28F;
            this.textBox81.DataField = "ImporteVencer";
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 6.383F;
            this.textBox81.MultiLine = false;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox81.SummaryGroup = "groupSucursal";
            this.textBox81.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox81.Text = null;
            this.textBox81.Top = 0F;
            this.textBox81.Visible = false;
            this.textBox81.Width = 0.8400007F;
            this.textBox80.DataField = "ImporteVencido";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 5.116F;
            this.textBox80.MultiLine = false;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox80.SummaryGroup = "groupSucursal";
            this.textBox80.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox80.Text = null;
            this.textBox80.Top = 0F;
            this.textBox80.Visible = false;
            this.textBox80.Width = 0.862F;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.txtDocumentosSucursal,
            this.textBox121,
            this.txtVencidoSucursal,
            this.txtVencerSucursal,
            this.textBox9,
            this.textBox18,
            this.textBox36,
            this.textBox46,
            this.textBox52,
            this.textBox101});
            this.groupFooterSucursal.Height = 0.3F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Visible = false;
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            this.textBox32.Height = 0.14F;
            this.textBox32.Left = 0.56F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox32.Text = "Total Sucursal";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 1.597F;
            this.txtDocumentosSucursal.DataField = "Documento";
            this.txtDocumentosSucursal.DistinctField = "Documento";
            this.txtDocumentosSucursal.Height = 0.14F;
            this.txtDocumentosSucursal.Left = 3.237F;
            this.txtDocumentosSucursal.MultiLine = false;
            this.txtDocumentosSucursal.Name = "txtDocumentosSucursal";
            this.txtDocumentosSucursal.OutputFormat = resources.GetString("txtDocumentosSucursal.OutputFormat");
            this.txtDocumentosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtDocumentosSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtDocumentosSucursal.SummaryGroup = "groupSucursal";
            this.txtDocumentosSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtDocumentosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtDocumentosSucursal.Text = null;
            this.txtDocumentosSucursal.Top = 0F;
            this.txtDocumentosSucursal.Width = 0.4620001F;
            this.textBox121.Height = 0.14F;
            this.textBox121.Left = 2.187F;
            this.textBox121.MultiLine = false;
            this.textBox121.Name = "textBox121";
            this.textBox121.OutputFormat = resources.GetString("textBox121.OutputFormat");
            this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox121.Text = "Comprobantes:";
            this.textBox121.Top = 0F;
            this.textBox121.Width = 1.025F;
            this.txtVencidoSucursal.DataField = "ImporteVencido";
            this.txtVencidoSucursal.Height = 0.14F;
            this.txtVencidoSucursal.Left = 5.116F;
            this.txtVencidoSucursal.Name = "txtVencidoSucursal";
            this.txtVencidoSucursal.OutputFormat = resources.GetString("txtVencidoSucursal.OutputFormat");
            this.txtVencidoSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoSucursal.SummaryGroup = "groupSucursal";
            this.txtVencidoSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoSucursal.Text = null;
            this.txtVencidoSucursal.Top = 0F;
            this.txtVencidoSucursal.Width = 0.8619999F;
            this.txtVencerSucursal.DataField = "ImporteVencer";
            this.txtVencerSucursal.Height = 0.14F;
            this.txtVencerSucursal.Left = 6.383F;
            this.txtVencerSucursal.Name = "txtVencerSucursal";
            this.txtVencerSucursal.OutputFormat = resources.GetString("txtVencerSucursal.OutputFormat");
            this.txtVencerSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencerSucursal.SummaryGroup = "groupSucursal";
            this.txtVencerSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerSucursal.Text = null;
            this.txtVencerSucursal.Top = 0F;
            this.txtVencerSucursal.Width = 0.8400002F;
            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "ImporteMovimiento";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 7.551001F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox9.SummaryGroup = "groupSucursal";
            this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox9.Text = null;
            this.textBox9.Top = 1.490116E-08F;
            this.textBox9.Width = 0.8149996F;
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Visible = false;
            this.textBox18.Width = 0.5400001F;
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 8.488001F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.04400110F;
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 6.018F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.3469996F;
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 7.245F;
            this.textBox52.MultiLine = false;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.2870001F;
            this.textBox101.CanShrink = true;
            this.textBox101.Height = 0.14F;
            this.textBox101.Left = 3.739F;
            this.textBox101.Name = "textBox101";
            this.textBox101.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0F;
            this.textBox101.Visible = false;
            this.textBox101.Width = 1.357F;
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox40});
            this.groupCuenta.Height = 0.155F;
            this.groupCuenta.Name = "groupCuenta";
            this.groupCuenta.Visible = false;
            this.groupCuenta.Format += new System.EventHandler(this.groupCuenta_Format);
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "CuentaNombre";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.9400001F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; white-space: nowrap; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 7.426001F;
            this.textBox40.DataField = "CuentaClave";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0.56F;
            this.textBox40.MultiLine = false;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox40.Text = "1234";
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.34F;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox29,
            this.textBox30,
            this.textBox120,
            this.txtVencidoCuenta,
            this.txtVencerCuenta,
            this.textBox6,
            this.textBox16,
            this.textBox34,
            this.textBox100});
            this.groupFooterCuenta.Height = 0.3F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Visible = false;
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 0.56F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox29.Text = "Total Cuenta";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 1.597F;
            this.textBox30.DataField = "Documento";
            this.textBox30.DistinctField = "Documento";
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 3.237F;
            this.textBox30.MultiLine = false;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox30.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox30.SummaryGroup = "groupCuenta";
            this.textBox30.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox30.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.4620001F;
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 2.187F;
            this.textBox120.MultiLine = false;
            this.textBox120.Name = "textBox120";
            this.textBox120.OutputFormat = resources.GetString("textBox120.OutputFormat");
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = "Comprobantes:";
            this.textBox120.Top = 0F;
            this.textBox120.Width = 1.025F;
            this.txtVencidoCuenta.DataField = "ImporteVencido";
            this.txtVencidoCuenta.Height = 0.14F;
            this.txtVencidoCuenta.Left = 5.116F;
            this.txtVencidoCuenta.Name = "txtVencidoCuenta";
            this.txtVencidoCuenta.OutputFormat = resources.GetString("txtVencidoCuenta.OutputFormat");
            this.txtVencidoCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencidoCuenta.SummaryGroup = "groupCuenta";
            this.txtVencidoCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencidoCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencidoCuenta.Text = null;
            this.txtVencidoCuenta.Top = 0F;
            this.txtVencidoCuenta.Width = 0.862F;
            this.txtVencerCuenta.DataField = "ImporteVencer";
            this.txtVencerCuenta.Height = 0.14F;
            this.txtVencerCuenta.Left = 6.383F;
            this.txtVencerCuenta.Name = "txtVencerCuenta";
            this.txtVencerCuenta.OutputFormat = resources.GetString("txtVencerCuenta.OutputFormat");
            this.txtVencerCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtVencerCuenta.SummaryGroup = "groupCuenta";
            this.txtVencerCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtVencerCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtVencerCuenta.Text = null;
            this.txtVencerCuenta.Top = 0F;
            this.txtVencerCuenta.Width = 0.8400002F;
            this.textBox6.CanGrow = false;
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "ImporteMovimiento";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.551001F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; white-" +
                "space: nowrap; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupCuenta";
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 1.490116E-08F;
            this.textBox6.Width = 0.8149996F;
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
        }
		#endregion
	}
}
