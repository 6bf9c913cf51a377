/*
 * Positions header labels and per-company and per-branch footer subtotal boxes.
 */
namespace SuperADMINISTRADOR.Web.Reports {
  partial class rptControlGlobaldeInventarios
  {
    /// <summary>
    /// Footer boxes subtotal their data field over each group.
    /// </summary>
    private void InitializeComponentPart2()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptControlGlobaldeInventarios));
      this.txtCol3.CanShrink = true;
      // 
      // txtCol3
      // 
      this.txtCol3.Height = 0.311F;
      this.txtCol3.Left = 4.589989F;
      this.txtCol3.Name = "txtCol3";
      this.txtCol3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol3.Text = "No Conc.";
      this.txtCol3.Top = 0F;
      this.txtCol3.Width = 0.59F;
      this.txtCol4.CanShrink = true;
      // 
      // txtCol4
      // 
      this.txtCol4.Height = 0.311F;
      this.txtCol4.Left = 5.201986F;
      this.txtCol4.Name = "txtCol4";
      this.txtCol4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol4.Text = "No Conc.";
      this.txtCol4.Top = 0F;
      this.txtCol4.Width = 0.59F;
      this.txtCol5.CanShrink = true;
      // 
      // txtCol5
      // 
      this.txtCol5.Height = 0.311F;
      this.txtCol5.Left = 5.817986F;
      this.txtCol5.Name = "txtCol5";
      this.txtCol5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol5.Text = "No Conc.";
      this.txtCol5.Top = 0F;
      this.txtCol5.Width = 0.59F;
      this.txtCol6.CanShrink = true;
      // 
      // txtCol6
      // 
      this.txtCol6.Height = 0.311F;
      this.txtCol6.Left = 6.43699F;
      this.txtCol6.Name = "txtCol6";
      this.txtCol6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol6.Text = "No Conc.";
      this.txtCol6.Top = 0F;
      this.txtCol6.Width = 0.59F;
      this.txtCol7.CanShrink = true;
      // 
      // txtCol7
      // 
      this.txtCol7.Height = 0.311F;
      this.txtCol7.Left = 7.048985F;
      this.txtCol7.Name = "txtCol7";
      this.txtCol7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol7.Text = "No Conc.";
      this.txtCol7.Top = 0F;
      this.txtCol7.Width = 0.59F;
      this.txtColSaldoAnterior.CanShrink = true;
      // 
      // txtColSaldoAnterior
      // 
      this.txtColSaldoAnterior.Height = 0.311F;
      this.txtColSaldoAnterior.Left = 2.739F;
      this.txtColSaldoAnterior.Name = "txtColSaldoAnterior";
      this.txtColSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtColSaldoAnterior.Text = "Saldo Anterior";
      this.txtColSaldoAnterior.Top = 0F;
      this.txtColSaldoAnterior.Width = 0.59F;
      this.txtCol8.CanShrink = true;
      // 
      // txtCol8
      // 
      this.txtCol8.Height = 0.311F;
      this.txtCol8.Left = 7.66898F;
      this.txtCol8.Name = "txtCol8";
      this.txtCol8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol8.Text = "No Conc.";
      this.txtCol8.Top = 0F;
      this.txtCol8.Width = 0.59F;
      this.txtColSaldoActual.CanShrink = true;
      // 
      // txtColSaldoActual
      // 
      this.txtColSaldoActual.Height = 0.311F;
      this.txtColSaldoActual.Left = 14.847F;
      this.txtColSaldoActual.Name = "txtColSaldoActual";
      this.txtColSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtColSaldoActual.Text = "Saldo Actual";
      this.txtColSaldoActual.Top = 0.008F;
      this.txtColSaldoActual.Width = 0.59F;
      this.txtCol9.CanShrink = true;
      // 
      // txtCol9
      // 
      this.txtCol9.Height = 0.311F;
      this.txtCol9.Left = 8.298987F;
      this.txtCol9.Name = "txtCol9";
      this.txtCol9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol9.Text = "No Conc.";
      this.txtCol9.Top = 0F;
      this.txtCol9.Width = 0.59F;
      this.txtCol10.CanShrink = true;
      // 
      // txtCol10
      // 
      this.txtCol10.Height = 0.311F;
      this.txtCol10.Left = 8.916987F;
      this.txtCol10.Name = "txtCol10";
      this.txtCol10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol10.Text = "No Conc.";
      this.txtCol10.Top = 0F;
      this.txtCol10.Width = 0.59F;
      this.txtCol11.CanShrink = true;
      // 
      // txtCol11
      // 
      this.txtCol11.Height = 0.311F;
      this.txtCol11.Left = 9.506991F;
      this.txtCol11.Name = "txtCol11";
      this.txtCol11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol11.Text = "No Conc.";
      this.txtCol11.Top = 0F;
      this.txtCol11.Width = 0.59F;
      this.txtCol12.CanShrink = true;
      // 
      // txtCol12
      // 
      this.txtCol12.Height = 0.311F;
      this.txtCol12.Left = 10.12399F;
      this.txtCol12.Name = "txtCol12";
      this.txtCol12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol12.Text = "No Conc.";
      this.txtCol12.Top = 0F;
      this.txtCol12.Width = 0.59F;
      this.txtCol13.CanShrink = true;
      // 
      // txtCol13
      // 
      this.txtCol13.Height = 0.311F;
      this.txtCol13.Left = 10.69399F;
      this.txtCol13.Name = "txtCol13";
      this.txtCol13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol13.Text = "No Conc.";
      this.txtCol13.Top = 0F;
      this.txtCol13.Width = 0.59F;
      this.txtCol14.CanShrink = true;
      // 
      // txtCol14
      // 
      this.txtCol14.Height = 0.311F;
      this.txtCol14.Left = 11.26399F;
      this.txtCol14.Name = "txtCol14";
      this.txtCol14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtCol14.Text = "No Conc.";
      this.txtCol14.Top = 0F;
      this.txtCol14.Width = 0.59F;
      this.txtColImporteCostoActual.CanShrink = true;
      // 
      // txtColImporteCostoActual
      // 
      this.txtColImporteCostoActual.Height = 0.311F;
      this.txtColImporteCostoActual.Left = 15.437F;
      this.txtColImporteCostoActual.Name = "txtColImporteCostoActual";
      this.txtColImporteCostoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
          "coration: underline; vertical-align: bottom; ddo-char-set: 1";
      this.txtColImporteCostoActual.Text = "Importe Costo";
      this.txtColImporteCostoActual.Top = 0.008F;
      this.txtColImporteCostoActual.Width = 0.59F;
      // 
      // groupFooter1
      // 
      this.groupFooter1.Height = 0F;
      this.groupFooter1.Name = "groupFooter1";
      // 
      // groupHeaderEmpresa
      // 
      this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox1,
            this.lblEmpresaHeader});
      this.groupHeaderEmpresa.DataField = "IdEmpresaClave";
      this.groupHeaderEmpresa.Height = 0F;
      this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
      // 
      // textBox2
      // 
      this.textBox2.CanShrink = true;
      this.textBox2.DataField = "IdEmpresaNombre";
      this.textBox2.Height = 0.125F;
      this.textBox2.Left = 1.732F;
      this.textBox2.Name = "textBox2";
      this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.textBox2.Text = null;
      this.textBox2.Top = 0F;
      this.textBox2.Visible = false;
      this.textBox2.Width = 7.562F;
      // 
      // textBox1
      // 
      this.textBox1.CanShrink = true;
      this.textBox1.DataField = "IdEmpresaClave";
      this.textBox1.Height = 0.125F;
      this.textBox1.Left = 1.034F;
      this.textBox1.Name = "textBox1";
      this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.textBox1.Text = null;
      this.textBox1.Top = 0F;
      this.textBox1.Visible = false;
      this.textBox1.Width = 0.5600002F;
      // 
      // lblEmpresaHeader
      // 
      this.lblEmpresaHeader.CanShrink = true;
      this.lblEmpresaHeader.Height = 0.125F;
      this.lblEmpresaHeader.Left = 1.192093E-07F;
      this.lblEmpresaHeader.Name = "lblEmpresaHeader";
      this.lblEmpresaHeader.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.lblEmpresaHeader.Text = "Empresa:";
      this.lblEmpresaHeader.Top = 0F;
      this.lblEmpresaHeader.Visible = false;
      this.lblEmpresaHeader.Width = 0.957F;
      // 
      // groupFooterEmpresa
      // 
      this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualEM,
            this.txtCantidad7EM,
            this.txtSaldoAnteriorEM,
            this.txtCantidad1EM,
            this.txtCantidad2EM,
            this.txtCantidad3EM,
            this.txtCantidad4EM,
            this.txtCantidad5EM,
            this.txtCantidad8EM,
            this.txtCantidad9EM,
            this.txtCantidad10EM,
            this.txtCantidad6EM,
            this.txtCountEM,
            this.txtfooterEM,
            this.txtRegistrosEM,
            this.txtCantidad11EM,
            this.txtCantidad12EM,
            this.txtCantidad13EM,
            this.txtCantidad14EM,
            this.txtImporteCostoActualEM,
            this.txtCantidad15EM,
            this.txtCantidad16EM,
            this.txtCantidad17EM,
            this.txtCantidad18EM,
            this.txtCantidad19EM});
      this.groupFooterEmpresa.Height = 0.3125F;
      this.groupFooterEmpresa.Name = "groupFooterEmpresa";
      this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
      // 
      // txtSaldoActualEM
      // 
      this.txtSaldoActualEM.CanShrink = true;
      this.txtSaldoActualEM.DataField = "SaldoActual";
      this.txtSaldoActualEM.Height = 0.125F;
      this.txtSaldoActualEM.Left = 14.847F;
      this.txtSaldoActualEM.Name = "txtSaldoActualEM";
      this.txtSaldoActualEM.OutputFormat = resources.GetString("txtSaldoActualEM.OutputFormat");
      this.txtSaldoActualEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtSaldoActualEM.SummaryGroup = "groupHeaderEmpresa";
      this.txtSaldoActualEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtSaldoActualEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoActualEM.Text = null;
      this.txtSaldoActualEM.Top = 0.008F;
      this.txtSaldoActualEM.Width = 0.59F;
      // 
      // txtCantidad7EM
      // 
      this.txtCantidad7EM.CanShrink = true;
      this.txtCantidad7EM.DataField = "C7_Cantidad";
      this.txtCantidad7EM.Height = 0.125F;
      this.txtCantidad7EM.Left = 7.048988F;
      this.txtCantidad7EM.Name = "txtCantidad7EM";
      this.txtCantidad7EM.OutputFormat = resources.GetString("txtCantidad7EM.OutputFormat");
      this.txtCantidad7EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad7EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad7EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad7EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad7EM.Text = null;
      this.txtCantidad7EM.Top = 0F;
      this.txtCantidad7EM.Width = 0.59F;
      // 
      // txtSaldoAnteriorEM
      // 
      this.txtSaldoAnteriorEM.CanShrink = true;
      this.txtSaldoAnteriorEM.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorEM.Height = 0.125F;
      this.txtSaldoAnteriorEM.Left = 2.739F;
      this.txtSaldoAnteriorEM.Name = "txtSaldoAnteriorEM";
      this.txtSaldoAnteriorEM.OutputFormat = resources.GetString("txtSaldoAnteriorEM.OutputFormat");
      this.txtSaldoAnteriorEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtSaldoAnteriorEM.SummaryGroup = "groupHeaderEmpresa";
      this.txtSaldoAnteriorEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtSaldoAnteriorEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoAnteriorEM.Text = null;
      this.txtSaldoAnteriorEM.Top = 0F;
      this.txtSaldoAnteriorEM.Width = 0.59F;
      // 
      // txtCantidad1EM
      // 
      this.txtCantidad1EM.CanShrink = true;
      this.txtCantidad1EM.DataField = "C1_Cantidad";
      this.txtCantidad1EM.Height = 0.125F;
      this.txtCantidad1EM.Left = 3.359F;
      this.txtCantidad1EM.Name = "txtCantidad1EM";
      this.txtCantidad1EM.OutputFormat = resources.GetString("txtCantidad1EM.OutputFormat");
      this.txtCantidad1EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad1EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad1EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad1EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad1EM.Text = null;
      this.txtCantidad1EM.Top = 0F;
      this.txtCantidad1EM.Width = 0.592F;
      // 
      // txtCantidad2EM
      // 
      this.txtCantidad2EM.CanShrink = true;
      this.txtCantidad2EM.DataField = "C2_Cantidad";
      this.txtCantidad2EM.Height = 0.125F;
      this.txtCantidad2EM.Left = 3.977987F;
      this.txtCantidad2EM.Name = "txtCantidad2EM";
      this.txtCantidad2EM.OutputFormat = resources.GetString("txtCantidad2EM.OutputFormat");
      this.txtCantidad2EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad2EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad2EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad2EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad2EM.Text = null;
      this.txtCantidad2EM.Top = 0F;
      this.txtCantidad2EM.Width = 0.59F;
      // 
      // txtCantidad3EM
      // 
      this.txtCantidad3EM.CanShrink = true;
      this.txtCantidad3EM.DataField = "C3_Cantidad";
      this.txtCantidad3EM.Height = 0.125F;
      this.txtCantidad3EM.Left = 4.589989F;
      this.txtCantidad3EM.Name = "txtCantidad3EM";
      this.txtCantidad3EM.OutputFormat = resources.GetString("txtCantidad3EM.OutputFormat");
      this.txtCantidad3EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad3EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad3EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad3EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad3EM.Text = null;
      this.txtCantidad3EM.Top = 0F;
      this.txtCantidad3EM.Width = 0.59F;
      // 
      // txtCantidad4EM
      // 
      this.txtCantidad4EM.CanShrink = true;
      this.txtCantidad4EM.DataField = "C4_Cantidad";
      this.txtCantidad4EM.Height = 0.125F;
      this.txtCantidad4EM.Left = 5.201986F;
      this.txtCantidad4EM.Name = "txtCantidad4EM";
      this.txtCantidad4EM.OutputFormat = resources.GetString("txtCantidad4EM.OutputFormat");
      this.txtCantidad4EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad4EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad4EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad4EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad4EM.Text = null;
      this.txtCantidad4EM.Top = 0F;
      this.txtCantidad4EM.Width = 0.59F;
      // 
      // txtCantidad5EM
      // 
      this.txtCantidad5EM.CanShrink = true;
      this.txtCantidad5EM.DataField = "C5_Cantidad";
      this.txtCantidad5EM.Height = 0.125F;
      this.txtCantidad5EM.Left = 5.817986F;
      this.txtCantidad5EM.Name = "txtCantidad5EM";
      this.txtCantidad5EM.OutputFormat = resources.GetString("txtCantidad5EM.OutputFormat");
      this.txtCantidad5EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad5EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad5EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad5EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad5EM.Text = null;
      this.txtCantidad5EM.Top = 0F;
      this.txtCantidad5EM.Width = 0.59F;
      // 
      // txtCantidad8EM
      // 
      this.txtCantidad8EM.CanShrink = true;
      this.txtCantidad8EM.DataField = "C8_Cantidad";
      this.txtCantidad8EM.Height = 0.125F;
      this.txtCantidad8EM.Left = 7.668981F;
      this.txtCantidad8EM.Name = "txtCantidad8EM";
      this.txtCantidad8EM.OutputFormat = resources.GetString("txtCantidad8EM.OutputFormat");
      this.txtCantidad8EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad8EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad8EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad8EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad8EM.Text = null;
      this.txtCantidad8EM.Top = 0F;
      this.txtCantidad8EM.Width = 0.59F;
      // 
      // txtCantidad9EM
      // 
      this.txtCantidad9EM.CanShrink = true;
      this.txtCantidad9EM.DataField = "C9_Cantidad";
      this.txtCantidad9EM.Height = 0.125F;
      this.txtCantidad9EM.Left = 8.298987F;
      this.txtCantidad9EM.Name = "txtCantidad9EM";
      this.txtCantidad9EM.OutputFormat = resources.GetString("txtCantidad9EM.OutputFormat");
      this.txtCantidad9EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad9EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad9EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad9EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad9EM.Text = null;
      this.txtCantidad9EM.Top = 0F;
      this.txtCantidad9EM.Width = 0.59F;
      // 
      // txtCantidad10EM
      // 
      this.txtCantidad10EM.CanShrink = true;
      this.txtCantidad10EM.DataField = "C10_Cantidad";
      this.txtCantidad10EM.Height = 0.125F;
      this.txtCantidad10EM.Left = 8.916987F;
      this.txtCantidad10EM.Name = "txtCantidad10EM";
      this.txtCantidad10EM.OutputFormat = resources.GetString("txtCantidad10EM.OutputFormat");
      this.txtCantidad10EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad10EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad10EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad10EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad10EM.Text = null;
      this.txtCantidad10EM.Top = 0F;
      this.txtCantidad10EM.Width = 0.59F;
      // 
      // txtCantidad6EM
      // 
      this.txtCantidad6EM.CanShrink = true;
      this.txtCantidad6EM.DataField = "C6_Cantidad";
      this.txtCantidad6EM.Height = 0.125F;
      this.txtCantidad6EM.Left = 6.43699F;
      this.txtCantidad6EM.Name = "txtCantidad6EM";
      this.txtCantidad6EM.OutputFormat = resources.GetString("txtCantidad6EM.OutputFormat");
      this.txtCantidad6EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad6EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad6EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad6EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad6EM.Text = null;
      this.txtCantidad6EM.Top = 0F;
      this.txtCantidad6EM.Width = 0.59F;
      // 
      // txtCountEM
      // 
      this.txtCountEM.CanShrink = true;
      this.txtCountEM.DataField = "SaldoAnterior";
      this.txtCountEM.Height = 0.125F;
      this.txtCountEM.Left = 2.349F;
      this.txtCountEM.Name = "txtCountEM";
      this.txtCountEM.OutputFormat = resources.GetString("txtCountEM.OutputFormat");
      this.txtCountEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCountEM.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
      this.txtCountEM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCountEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCountEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCountEM.Text = null;
      this.txtCountEM.Top = 0F;
      this.txtCountEM.Width = 0.373F;
      // 
      // txtfooterEM
      // 
      this.txtfooterEM.CanShrink = true;
      this.txtfooterEM.DataField = "IdEmpresaClave";
      this.txtfooterEM.Height = 0.125F;
      this.txtfooterEM.Left = 1.034F;
      this.txtfooterEM.Name = "txtfooterEM";
      this.txtfooterEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
          "coration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtfooterEM.Text = null;
      this.txtfooterEM.Top = 0F;
      this.txtfooterEM.Width = 0.5600002F;
      // 
      // txtRegistrosEM
      // 
      this.txtRegistrosEM.CanShrink = true;
      this.txtRegistrosEM.Height = 0.125F;
      this.txtRegistrosEM.Left = 1.649F;
      this.txtRegistrosEM.Name = "txtRegistrosEM";
      this.txtRegistrosEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtRegistrosEM.Text = "Registros:";
      this.txtRegistrosEM.Top = 0F;
      this.txtRegistrosEM.Width = 0.6F;
      // 
      // txtCantidad11EM
      // 
      this.txtCantidad11EM.CanShrink = true;
      this.txtCantidad11EM.DataField = "C11_Cantidad";
      this.txtCantidad11EM.Height = 0.125F;
      this.txtCantidad11EM.Left = 9.506991F;
      this.txtCantidad11EM.Name = "txtCantidad11EM";
      this.txtCantidad11EM.OutputFormat = resources.GetString("txtCantidad11EM.OutputFormat");
      this.txtCantidad11EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad11EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad11EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad11EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad11EM.Text = null;
      this.txtCantidad11EM.Top = 0F;
      this.txtCantidad11EM.Width = 0.59F;
      // 
      // txtCantidad12EM
      // 
      this.txtCantidad12EM.CanShrink = true;
      this.txtCantidad12EM.DataField = "C12_Cantidad";
      this.txtCantidad12EM.Height = 0.125F;
      this.txtCantidad12EM.Left = 10.12399F;
      this.txtCantidad12EM.Name = "txtCantidad12EM";
      this.txtCantidad12EM.OutputFormat = resources.GetString("txtCantidad12EM.OutputFormat");
      this.txtCantidad12EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad12EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad12EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad12EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad12EM.Text = null;
      this.txtCantidad12EM.Top = 0F;
      this.txtCantidad12EM.Width = 0.59F;
      // 
      // txtCantidad13EM
      // 
      this.txtCantidad13EM.CanShrink = true;
      this.txtCantidad13EM.DataField = "C13_Cantidad";
      this.txtCantidad13EM.Height = 0.125F;
      this.txtCantidad13EM.Left = 10.69399F;
      this.txtCantidad13EM.Name = "txtCantidad13EM";
      this.txtCantidad13EM.OutputFormat = resources.GetString("txtCantidad13EM.OutputFormat");
      this.txtCantidad13EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad13EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad13EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad13EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad13EM.Text = null;
      this.txtCantidad13EM.Top = 0F;
      this.txtCantidad13EM.Width = 0.59F;
      // 
      // txtCantidad14EM
      // 
      this.txtCantidad14EM.CanShrink = true;
      this.txtCantidad14EM.DataField = "C14_Cantidad";
      this.txtCantidad14EM.Height = 0.125F;
      this.txtCantidad14EM.Left = 11.26399F;
      this.txtCantidad14EM.Name = "txtCantidad14EM";
      this.txtCantidad14EM.OutputFormat = resources.GetString("txtCantidad14EM.OutputFormat");
      this.txtCantidad14EM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad14EM.SummaryGroup = "groupHeaderEmpresa";
      this.txtCantidad14EM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad14EM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad14EM.Text = null;
      this.txtCantidad14EM.Top = 0F;
      this.txtCantidad14EM.Width = 0.59F;
      // 
      // txtImporteCostoActualEM
      // 
      this.txtImporteCostoActualEM.CanShrink = true;
      this.txtImporteCostoActualEM.DataField = "ImporteCostoActual";
      this.txtImporteCostoActualEM.Height = 0.125F;
      this.txtImporteCostoActualEM.Left = 15.437F;
      this.txtImporteCostoActualEM.Name = "txtImporteCostoActualEM";
      this.txtImporteCostoActualEM.OutputFormat = resources.GetString("txtImporteCostoActualEM.OutputFormat");
      this.txtImporteCostoActualEM.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtImporteCostoActualEM.SummaryGroup = "groupHeaderEmpresa";
      this.txtImporteCostoActualEM.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtImporteCostoActualEM.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtImporteCostoActualEM.Text = null;
      this.txtImporteCostoActualEM.Top = 0.008F;
      this.txtImporteCostoActualEM.Width = 0.59F;
      // 
      // groupHeaderSucursal
      // 
      this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox23});
      this.groupHeaderSucursal.DataField = "IdSucursalClave";
      this.groupHeaderSucursal.Height = 0.133F;
      this.groupHeaderSucursal.Name = "groupHeaderSucursal";
      // 
      // textBox3
      // 
      this.textBox3.CanShrink = true;
      this.textBox3.Height = 0.125F;
      this.textBox3.Left = 1.421085E-14F;
      this.textBox3.Name = "textBox3";
      this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.textBox3.Text = "Sucursal:";
      this.textBox3.Top = 0F;
      this.textBox3.Width = 0.957F;
      // 
      // textBox4
      // 
      this.textBox4.CanShrink = true;
      this.textBox4.DataField = "IdSucursalNombre";
      this.textBox4.Height = 0.125F;
      this.textBox4.Left = 1.649F;
      this.textBox4.Name = "textBox4";
      this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.textBox4.Text = null;
      this.textBox4.Top = 0F;
      this.textBox4.Width = 7.562F;
      // 
      // textBox5
      // 
      this.textBox5.CanShrink = true;
      this.textBox5.DataField = "IdSucursalClave";
      this.textBox5.Height = 0.125F;
      this.textBox5.Left = 1.034F;
      this.textBox5.Name = "textBox5";
      this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
          "oration: none; vertical-align: bottom; ddo-char-set: 1";
      this.textBox5.Text = null;
      this.textBox5.Top = 0F;
      this.textBox5.Width = 0.5600002F;
      // 
      // groupFooterSucursal
      // 
      this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualSU,
            this.txtCantidad10SU,
            this.txtCantidad9SU,
            this.txtCantidad8SU,
            this.txtCantidad6SU,
            this.txtCantidad5SU,
            this.txtCantidad4SU,
            this.txtCantidad3SU,
            this.txtCantidad2SU,
            this.txtCantidad1SU,
            this.txtSaldoAnteriorSU,
            this.txtCantidad7SU,
            this.txtCountSU,
            this.txtfooterSU,
            this.txtRegistrosSU,
            this.txtCantidad11SU,
            this.txtCantidad12SU,
            this.txtCantidad13SU,
            this.txtCantidad14SU,
            this.txtImporteCostoActualSU,
            this.txtCantidad15SU,
            this.txtCantidad16SU,
            this.txtCantidad17SU,
            this.txtCantidad18SU,
            this.txtCantidad19SU});
      this.groupFooterSucursal.Height = 0.133F;
      this.groupFooterSucursal.Name = "groupFooterSucursal";
      this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
      // 
      // txtSaldoActualSU
      // 
      this.txtSaldoActualSU.CanShrink = true;
      this.txtSaldoActualSU.DataField = "SaldoActual";
      this.txtSaldoActualSU.Height = 0.125F;
      this.txtSaldoActualSU.Left = 14.847F;
      this.txtSaldoActualSU.Name = "txtSaldoActualSU";
      this.txtSaldoActualSU.OutputFormat = resources.GetString("txtSaldoActualSU.OutputFormat");
      this.txtSaldoActualSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
          "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtSaldoActualSU.SummaryGroup = "groupHeaderSucursal";
      this.txtSaldoActualSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtSaldoActualSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoActualSU.Text = null;
      this.txtSaldoActualSU.Top = 0.008F;
      this.txtSaldoActualSU.Width = 0.59F;
      // 
      // txtCantidad10SU
      // 
      this.txtCantidad10SU.CanShrink = true;
      this.txtCantidad10SU.DataField = "C10_Cantidad";
      this.txtCantidad10SU.Height = 0.125F;
      this.txtCantidad10SU.Left = 8.916987F;
      this.txtCantidad10SU.Name = "txtCantidad10SU";
      this.txtCantidad10SU.OutputFormat = resources.GetString("txtCantidad10SU.OutputFormat");
      this.txtCantidad10SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad10SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad10SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad10SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad10SU.Text = null;
      this.txtCantidad10SU.Top = 0F;
      this.txtCantidad10SU.Width = 0.59F;
      // 
      // txtCantidad9SU
      // 
      this.txtCantidad9SU.CanShrink = true;
      this.txtCantidad9SU.DataField = "C9_Cantidad";
      this.txtCantidad9SU.Height = 0.125F;
      this.txtCantidad9SU.Left = 8.298987F;
      this.txtCantidad9SU.Name = "txtCantidad9SU";
      this.txtCantidad9SU.OutputFormat = resources.GetString("txtCantidad9SU.OutputFormat");
      this.txtCantidad9SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad9SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad9SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad9SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad9SU.Text = null;
      this.txtCantidad9SU.Top = 0F;
      this.txtCantidad9SU.Width = 0.59F;
      // 
      // txtCantidad8SU
      // 
      this.txtCantidad8SU.CanShrink = true;
      this.txtCantidad8SU.DataField = "C8_Cantidad";
      this.txtCantidad8SU.Height = 0.125F;
      this.txtCantidad8SU.Left = 7.668981F;
      this.txtCantidad8SU.Name = "txtCantidad8SU";
      this.txtCantidad8SU.OutputFormat = resources.GetString("txtCantidad8SU.OutputFormat");
      this.txtCantidad8SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad8SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad8SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad8SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad8SU.Text = null;
      this.txtCantidad8SU.Top = 0F;
      this.txtCantidad8SU.Width = 0.59F;
      // 
      // txtCantidad6SU
      // 
      this.txtCantidad6SU.CanShrink = true;
      this.txtCantidad6SU.DataField = "C6_Cantidad";
      this.txtCantidad6SU.Height = 0.125F;
      this.txtCantidad6SU.Left = 6.43699F;
      this.txtCantidad6SU.Name = "txtCantidad6SU";
      this.txtCantidad6SU.OutputFormat = resources.GetString("txtCantidad6SU.OutputFormat");
      this.txtCantidad6SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad6SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad6SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad6SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad6SU.Text = null;
      this.txtCantidad6SU.Top = 0F;
      this.txtCantidad6SU.Width = 0.59F;
      // 
      // txtCantidad5SU
      // 
      this.txtCantidad5SU.CanShrink = true;
      this.txtCantidad5SU.DataField = "C5_Cantidad";
      this.txtCantidad5SU.Height = 0.125F;
      this.txtCantidad5SU.Left = 5.817986F;
      this.txtCantidad5SU.Name = "txtCantidad5SU";
      this.txtCantidad5SU.OutputFormat = resources.GetString("txtCantidad5SU.OutputFormat");
      this.txtCantidad5SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad5SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad5SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad5SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad5SU.Text = null;
      this.txtCantidad5SU.Top = 0F;
      this.txtCantidad5SU.Width = 0.59F;
      // 
      // txtCantidad4SU
      // 
      this.txtCantidad4SU.CanShrink = true;
      this.txtCantidad4SU.DataField = "C4_Cantidad";
      this.txtCantidad4SU.Height = 0.125F;
      this.txtCantidad4SU.Left = 5.201986F;
      this.txtCantidad4SU.Name = "txtCantidad4SU";
      this.txtCantidad4SU.OutputFormat = resources.GetString("txtCantidad4SU.OutputFormat");
      this.txtCantidad4SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad4SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad4SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad4SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad4SU.Text = null;
      this.txtCantidad4SU.Top = 0F;
      this.txtCantidad4SU.Width = 0.59F;
      // 
      // txtCantidad3SU
      // 
      this.txtCantidad3SU.CanShrink = true;
      this.txtCantidad3SU.DataField = "C3_Cantidad";
      this.txtCantidad3SU.Height = 0.125F;
      this.txtCantidad3SU.Left = 4.589989F;
      this.txtCantidad3SU.Name = "txtCantidad3SU";
      this.txtCantidad3SU.OutputFormat = resources.GetString("txtCantidad3SU.OutputFormat");
      this.txtCantidad3SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad3SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad3SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad3SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad3SU.Text = null;
      this.txtCantidad3SU.Top = 0F;
      this.txtCantidad3SU.Width = 0.59F;
      // 
      // txtCantidad2SU
      // 
      this.txtCantidad2SU.CanShrink = true;
      this.txtCantidad2SU.DataField = "C2_Cantidad";
      this.txtCantidad2SU.Height = 0.125F;
      this.txtCantidad2SU.Left = 3.977987F;
      this.txtCantidad2SU.Name = "txtCantidad2SU";
      this.txtCantidad2SU.OutputFormat = resources.GetString("txtCantidad2SU.OutputFormat");
      this.txtCantidad2SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad2SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad2SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad2SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad2SU.Text = null;
      this.txtCantidad2SU.Top = 0F;
      this.txtCantidad2SU.Width = 0.59F;
      // 
      // txtCantidad1SU
      // 
      this.txtCantidad1SU.CanShrink = true;
      this.txtCantidad1SU.DataField = "C1_Cantidad";
      this.txtCantidad1SU.Height = 0.125F;
      this.txtCantidad1SU.Left = 3.359F;
      this.txtCantidad1SU.Name = "txtCantidad1SU";
      this.txtCantidad1SU.OutputFormat = resources.GetString("txtCantidad1SU.OutputFormat");
      this.txtCantidad1SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad1SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad1SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad1SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad1SU.Text = null;
      this.txtCantidad1SU.Top = 0F;
      this.txtCantidad1SU.Width = 0.592F;
      // 
      // txtSaldoAnteriorSU
      // 
      this.txtSaldoAnteriorSU.CanShrink = true;
      this.txtSaldoAnteriorSU.DataField = "SaldoAnterior";
      this.txtSaldoAnteriorSU.Height = 0.125F;
      this.txtSaldoAnteriorSU.Left = 2.739F;
      this.txtSaldoAnteriorSU.Name = "txtSaldoAnteriorSU";
      this.txtSaldoAnteriorSU.OutputFormat = resources.GetString("txtSaldoAnteriorSU.OutputFormat");
      this.txtSaldoAnteriorSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtSaldoAnteriorSU.SummaryGroup = "groupHeaderSucursal";
      this.txtSaldoAnteriorSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtSaldoAnteriorSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtSaldoAnteriorSU.Text = null;
      this.txtSaldoAnteriorSU.Top = 0F;
      this.txtSaldoAnteriorSU.Width = 0.59F;
      // 
      // txtCantidad7SU
      // 
      this.txtCantidad7SU.CanShrink = true;
      this.txtCantidad7SU.DataField = "C7_Cantidad";
      this.txtCantidad7SU.Height = 0.125F;
      this.txtCantidad7SU.Left = 7.048988F;
      this.txtCantidad7SU.Name = "txtCantidad7SU";
      this.txtCantidad7SU.OutputFormat = resources.GetString("txtCantidad7SU.OutputFormat");
      this.txtCantidad7SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad7SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad7SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad7SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad7SU.Text = null;
      this.txtCantidad7SU.Top = 0F;
      this.txtCantidad7SU.Width = 0.59F;
      // 
      // txtCountSU
      // 
      this.txtCountSU.CanShrink = true;
      this.txtCountSU.DataField = "SaldoAnterior";
      this.txtCountSU.Height = 0.125F;
      this.txtCountSU.Left = 2.349F;
      this.txtCountSU.Name = "txtCountSU";
      this.txtCountSU.OutputFormat = resources.GetString("txtCountSU.OutputFormat");
      this.txtCountSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCountSU.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
      this.txtCountSU.SummaryGroup = "groupHeaderSucursal";
      this.txtCountSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCountSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCountSU.Text = null;
      this.txtCountSU.Top = 0F;
      this.txtCountSU.Width = 0.373F;
      // 
      // txtfooterSU
      // 
      this.txtfooterSU.CanShrink = true;
      this.txtfooterSU.DataField = "IdSucursalClave";
      this.txtfooterSU.Height = 0.125F;
      this.txtfooterSU.Left = 1.034F;
      this.txtfooterSU.Name = "txtfooterSU";
      this.txtfooterSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
          "coration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtfooterSU.Text = null;
      this.txtfooterSU.Top = 0F;
      this.txtfooterSU.Width = 0.5600002F;
      // 
      // txtRegistrosSU
      // 
      this.txtRegistrosSU.CanShrink = true;
      this.txtRegistrosSU.Height = 0.125F;
      this.txtRegistrosSU.Left = 1.649F;
      this.txtRegistrosSU.Name = "txtRegistrosSU";
      this.txtRegistrosSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtRegistrosSU.Text = "Registros:";
      this.txtRegistrosSU.Top = 0F;
      this.txtRegistrosSU.Width = 0.6F;
      // 
      // txtCantidad11SU
      // 
      this.txtCantidad11SU.CanShrink = true;
      this.txtCantidad11SU.DataField = "C11_Cantidad";
      this.txtCantidad11SU.Height = 0.125F;
      this.txtCantidad11SU.Left = 9.506991F;
      this.txtCantidad11SU.Name = "txtCantidad11SU";
      this.txtCantidad11SU.OutputFormat = resources.GetString("txtCantidad11SU.OutputFormat");
      this.txtCantidad11SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad11SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad11SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad11SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad11SU.Text = null;
      this.txtCantidad11SU.Top = 0F;
      this.txtCantidad11SU.Width = 0.59F;
      // 
      // txtCantidad12SU
      // 
      this.txtCantidad12SU.CanShrink = true;
      this.txtCantidad12SU.DataField = "C12_Cantidad";
      this.txtCantidad12SU.Height = 0.125F;
      this.txtCantidad12SU.Left = 10.12399F;
      this.txtCantidad12SU.Name = "txtCantidad12SU";
      this.txtCantidad12SU.OutputFormat = resources.GetString("txtCantidad12SU.OutputFormat");
      this.txtCantidad12SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad12SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad12SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad12SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad12SU.Text = null;
      this.txtCantidad12SU.Top = 0F;
      this.txtCantidad12SU.Width = 0.59F;
      // 
      // txtCantidad13SU
      // 
      this.txtCantidad13SU.CanShrink = true;
      this.txtCantidad13SU.DataField = "C13_Cantidad";
      this.txtCantidad13SU.Height = 0.125F;
      this.txtCantidad13SU.Left = 10.69399F;
      this.txtCantidad13SU.Name = "txtCantidad13SU";
      this.txtCantidad13SU.OutputFormat = resources.GetString("txtCantidad13SU.OutputFormat");
      this.txtCantidad13SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
          "decoration: none; vertical-align: bottom; ddo-char-set: 1";
      this.txtCantidad13SU.SummaryGroup = "groupHeaderSucursal";
      this.txtCantidad13SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
      this.txtCantidad13SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
      this.txtCantidad13SU.Text = null;
      this.txtCantidad13SU.Top = 0F;
      this.txtCantidad13SU.Width = 0.59F;
      // 
      // txtCantidad14SU
      // 
      this.txtCantidad14SU.CanShrink = true;
      this.txtCantidad14SU.DataField = "C14_Cantidad";
      this.txtCantidad14SU.Height = 0.125F;
      this.txtCantidad14SU.Left = 11.26399F;
    }
  }
}
