namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptControlGlobaldeInventarios.
    /// </summary>
    public partial class rptControlGlobaldeInventarios
    {
        private void InitializeComponentPart3()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptControlGlobaldeInventarios));
            this.txtCantidad14SU.Name = "txtCantidad14SU";
            this.txtCantidad14SU.OutputFormat = resources.GetString("txtCantidad14SU.OutputFormat");
            this.txtCantidad14SU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14SU.SummaryGroup = "groupHeaderSucursal";
            this.txtCantidad14SU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad14SU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad14SU.Text = null;
            this.txtCantidad14SU.Top = 0F;
            this.txtCantidad14SU.Width = 0.59F;
            this.txtImporteCostoActualSU.CanShrink = true;
            this.txtImporteCostoActualSU.DataField = "ImporteCostoActual";
            this.txtImporteCostoActualSU.Height = 0.125F;
            this.txtImporteCostoActualSU.Left = 15.437F;
            this.txtImporteCostoActualSU.Name = "txtImporteCostoActualSU";
            this.txtImporteCostoActualSU.OutputFormat = resources.GetString("txtImporteCostoActualSU.OutputFormat");
            this.txtImporteCostoActualSU.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActualSU.SummaryGroup = "groupHeaderSucursal";
            this.txtImporteCostoActualSU.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoActualSU.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoActualSU.Text = null;
            this.txtImporteCostoActualSU.Top = 0.008F;
            this.txtImporteCostoActualSU.Width = 0.59F;
            this.groupHeaderCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.textBox8,
            this.textBox24});
            groupHeaderCuentaInventario.DataField = "IdCuentaInventarioClave";
            this.groupHeaderCuentaInventario.Height = 0.133F;
            this.groupHeaderCuentaInventario.Name = "groupHeaderCuentaInventario";
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox6.Text = "Cta Inventario:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.957F;
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "IdCuentaInventarioNombre";
            this.textBox7.Height = 0.125F;
            this.textBox7.Left = 1.649F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 7.562F;
            this.textBox8.CanShrink = true;
            this.textBox8.DataField = "IdCuentaInventarioClave";
            this.textBox8.Height = 0.125F;
            this.textBox8.Left = 1.034F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.5600002F;
            this.groupFooterCuentaInventario.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualCI,
            this.txtCantidad10CI,
            this.txtCantidad9CI,
            this.txtCantidad8CI,
            this.txtCantidad6CI,
            this.txtCantidad5CI,
            this.txtCantidad4CI,
            this.txtCantidad3CI,
            this.txtCantidad2CI,
            this.txtCantidad1CI,
            this.txtSaldoAnteriorCI,
            this.txtCantidad7CI,
            this.txtCountCI,
            this.txtfooterCI,
            this.txtRegistrosCI,
            this.txtCantidad11CI,
            this.txtCantidad12CI,
            this.txtCantidad13CI,
            this.txtCantidad14CI,
            this.txtImporteCostoActualCI,
            this.txtCantidad15CI,
            this.txtCantidad16CI,
            this.txtCantidad17CI,
            this.txtCantidad18CI,
            this.txtCantidad19CI});
            this.groupFooterCuentaInventario.Height = 0.133F;
            this.groupFooterCuentaInventario.Name = "groupFooterCuentaInventario";
            this.groupFooterCuentaInventario.Format += new System.EventHandler(this.groupFooterCuentaInventario_Format);
            this.txtSaldoActualCI.CanShrink = true;
            this.txtSaldoActualCI.DataField = "SaldoActual";
            this.txtSaldoActualCI.Height = 0.125F;
            this.txtSaldoActualCI.Left = 14.847F;
            this.txtSaldoActualCI.Name = "txtSaldoActualCI";
            this.txtSaldoActualCI.OutputFormat = resources.GetString("txtSaldoActualCI.OutputFormat");
            this.txtSaldoActualCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoActualCI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtSaldoActualCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoActualCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualCI.Text = null;
            this.txtSaldoActualCI.Top = 0.008F;
            this.txtSaldoActualCI.Width = 0.59F;
            this.txtCantidad10CI.CanShrink = true;
            this.txtCantidad10CI.DataField = "C10_Cantidad";
            this.txtCantidad10CI.Height = 0.125F;
            this.txtCantidad10CI.Left = 8.916987F;
            this.txtCantidad10CI.Name = "txtCantidad10CI";
            this.txtCantidad10CI.OutputFormat = resources.GetString("txtCantidad10CI.OutputFormat");
            this.txtCantidad10CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad10CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad10CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad10CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad10CI.Text = null;
            this.txtCantidad10CI.Top = 0F;
            this.txtCantidad10CI.Width = 0.59F;
            this.txtCantidad9CI.CanShrink = true;
            this.txtCantidad9CI.DataField = "C9_Cantidad";
            this.txtCantidad9CI.Height = 0.125F;
            this.txtCantidad9CI.Left = 8.298987F;
            this.txtCantidad9CI.Name = "txtCantidad9CI";
            this.txtCantidad9CI.OutputFormat = resources.GetString("txtCantidad9CI.OutputFormat");
            this.txtCantidad9CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad9CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad9CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad9CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad9CI.Text = null;
            this.txtCantidad9CI.Top = 0F;
            this.txtCantidad9CI.Width = 0.59F;
            this.txtCantidad8CI.CanShrink = true;
            this.txtCantidad8CI.DataField = "C8_Cantidad";
            this.txtCantidad8CI.Height = 0.125F;
            this.txtCantidad8CI.Left = 7.668981F;
            this.txtCantidad8CI.Name = "txtCantidad8CI";
            this.txtCantidad8CI.OutputFormat = resources.GetString("txtCantidad8CI.OutputFormat");
            this.txtCantidad8CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad8CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad8CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad8CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad8CI.Text = null;
            this.txtCantidad8CI.Top = 0F;
            this.txtCantidad8CI.Width = 0.59F;
            this.txtCantidad6CI.CanShrink = true;
            this.txtCantidad6CI.DataField = "C6_Cantidad";
            this.txtCantidad6CI.Height = 0.125F;
            this.txtCantidad6CI.Left = 6.43699F;
            this.txtCantidad6CI.Name = "txtCantidad6CI";
            this.txtCantidad6CI.OutputFormat = resources.GetString("txtCantidad6CI.OutputFormat");
            this.txtCantidad6CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad6CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad6CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad6CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad6CI.Text = null;
            this.txtCantidad6CI.Top = 0F;
            this.txtCantidad6CI.Width = 0.59F;
            this.txtCantidad5CI.CanShrink = true;
            this.txtCantidad5CI.DataField = "C5_Cantidad";
            this.txtCantidad5CI.Height = 0.125F;
            this.txtCantidad5CI.Left = 5.817986F;
            this.txtCantidad5CI.Name = "txtCantidad5CI";
            this.txtCantidad5CI.OutputFormat = resources.GetString("txtCantidad5CI.OutputFormat");
            this.txtCantidad5CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad5CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad5CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad5CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad5CI.Text = null;
            this.txtCantidad5CI.Top = 0F;
            this.txtCantidad5CI.Width = 0.59F;
            this.txtCantidad4CI.CanShrink = true;
            this.txtCantidad4CI.DataField = "C4_Cantidad";
            this.txtCantidad4CI.Height = 0.125F;
            this.txtCantidad4CI.Left = 5.201986F;
            this.txtCantidad4CI.Name = "txtCantidad4CI";
            this.txtCantidad4CI.OutputFormat = resources.GetString("txtCantidad4CI.OutputFormat");
            this.txtCantidad4CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad4CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad4CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad4CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad4CI.Text = null;
            this.txtCantidad4CI.Top = 0F;
            this.txtCantidad4CI.Width = 0.59F;
            this.txtCantidad3CI.CanShrink = true;
            this.txtCantidad3CI.DataField = "C3_Cantidad";
            this.txtCantidad3CI.Height = 0.125F;
            this.txtCantidad3CI.Left = 4.589989F;
            this.txtCantidad3CI.Name = "txtCantidad3CI";
            this.txtCantidad3CI.OutputFormat = resources.GetString("txtCantidad3CI.OutputFormat");
            this.txtCantidad3CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad3CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad3CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad3CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad3CI.Text = null;
            this.txtCantidad3CI.Top = 0F;
            this.txtCantidad3CI.Width = 0.59F;
            this.txtCantidad2CI.CanShrink = true;
            this.txtCantidad2CI.DataField = "C2_Cantidad";
            this.txtCantidad2CI.Height = 0.125F;
            this.txtCantidad2CI.Left = 3.977987F;
            this.txtCantidad2CI.Name = "txtCantidad2CI";
            this.txtCantidad2CI.OutputFormat = resources.GetString("txtCantidad2CI.OutputFormat");
            this.txtCantidad2CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad2CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad2CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad2CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad2CI.Text = null;
            this.txtCantidad2CI.Top = 0F;
            this.txtCantidad2CI.Width = 0.59F;
            this.txtCantidad1CI.CanShrink = true;
            this.txtCantidad1CI.DataField = "C1_Cantidad";
            this.txtCantidad1CI.Height = 0.125F;
            this.txtCantidad1CI.Left = 3.359F;
            this.txtCantidad1CI.Name = "txtCantidad1CI";
            this.txtCantidad1CI.OutputFormat = resources.GetString("txtCantidad1CI.OutputFormat");
            this.txtCantidad1CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad1CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad1CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad1CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad1CI.Text = null;
            this.txtCantidad1CI.Top = 0F;
            this.txtCantidad1CI.Width = 0.592F;
            this.txtSaldoAnteriorCI.CanShrink = true;
            this.txtSaldoAnteriorCI.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorCI.Height = 0.125F;
            this.txtSaldoAnteriorCI.Left = 2.739F;
            this.txtSaldoAnteriorCI.Name = "txtSaldoAnteriorCI";
            this.txtSaldoAnteriorCI.OutputFormat = resources.GetString("txtSaldoAnteriorCI.OutputFormat");
            this.txtSaldoAnteriorCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoAnteriorCI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtSaldoAnteriorCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoAnteriorCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorCI.Text = null;
            this.txtSaldoAnteriorCI.Top = 0F;
            this.txtSaldoAnteriorCI.Width = 0.59F;
            this.txtCantidad7CI.CanShrink = true;
            this.txtCantidad7CI.DataField = "C7_Cantidad";
            this.txtCantidad7CI.Height = 0.125F;
            this.txtCantidad7CI.Left = 7.048988F;
            this.txtCantidad7CI.Name = "txtCantidad7CI";
            this.txtCantidad7CI.OutputFormat = resources.GetString("txtCantidad7CI.OutputFormat");
            this.txtCantidad7CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad7CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad7CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad7CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad7CI.Text = null;
            this.txtCantidad7CI.Top = 0F;
            this.txtCantidad7CI.Width = 0.59F;
            this.txtCountCI.CanShrink = true;
            this.txtCountCI.DataField = "SaldoAnterior";
            this.txtCountCI.Height = 0.125F;
            this.txtCountCI.Left = 2.349F;
            this.txtCountCI.Name = "txtCountCI";
            this.txtCountCI.OutputFormat = resources.GetString("txtCountCI.OutputFormat");
            this.txtCountCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCountCI.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCountCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCI.Text = null;
            this.txtCountCI.Top = 0F;
            this.txtCountCI.Width = 0.373F;
            this.txtfooterCI.CanShrink = true;
            this.txtfooterCI.DataField = "IdCuentaInventarioClave";
            this.txtfooterCI.Height = 0.125F;
            this.txtfooterCI.Left = 1.034F;
            this.txtfooterCI.Name = "txtfooterCI";
            this.txtfooterCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtfooterCI.Text = null;
            this.txtfooterCI.Top = 0F;
            this.txtfooterCI.Width = 0.5600002F;
            this.txtRegistrosCI.CanShrink = true;
            this.txtRegistrosCI.Height = 0.125F;
            this.txtRegistrosCI.Left = 1.649F;
            this.txtRegistrosCI.Name = "txtRegistrosCI";
            this.txtRegistrosCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtRegistrosCI.Text = "Registros:";
            this.txtRegistrosCI.Top = 0F;
            this.txtRegistrosCI.Width = 0.6F;
            this.txtCantidad11CI.CanShrink = true;
            this.txtCantidad11CI.DataField = "C11_Cantidad";
            this.txtCantidad11CI.Height = 0.125F;
            this.txtCantidad11CI.Left = 9.506991F;
            this.txtCantidad11CI.Name = "txtCantidad11CI";
            this.txtCantidad11CI.OutputFormat = resources.GetString("txtCantidad11CI.OutputFormat");
            this.txtCantidad11CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad11CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad11CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad11CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad11CI.Text = null;
            this.txtCantidad11CI.Top = 0F;
            this.txtCantidad11CI.Width = 0.59F;
            this.txtCantidad12CI.CanShrink = true;
            this.txtCantidad12CI.DataField = "C12_Cantidad";
            this.txtCantidad12CI.Height = 0.125F;
            this.txtCantidad12CI.Left = 10.12399F;
            this.txtCantidad12CI.Name = "txtCantidad12CI";
            this.txtCantidad12CI.OutputFormat = resources.GetString("txtCantidad12CI.OutputFormat");
            this.txtCantidad12CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad12CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad12CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad12CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad12CI.Text = null;
            this.txtCantidad12CI.Top = 0F;
            this.txtCantidad12CI.Width = 0.59F;
            this.txtCantidad13CI.CanShrink = true;
            this.txtCantidad13CI.DataField = "C13_Cantidad";
            this.txtCantidad13CI.Height = 0.125F;
            this.txtCantidad13CI.Left = 10.69399F;
            this.txtCantidad13CI.Name = "txtCantidad13CI";
            this.txtCantidad13CI.OutputFormat = resources.GetString("txtCantidad13CI.OutputFormat");
            this.txtCantidad13CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad13CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad13CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad13CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad13CI.Text = null;
            this.txtCantidad13CI.Top = 0F;
            this.txtCantidad13CI.Width = 0.59F;
            this.txtCantidad14CI.CanShrink = true;
            this.txtCantidad14CI.DataField = "C14_Cantidad";
            this.txtCantidad14CI.Height = 0.125F;
            this.txtCantidad14CI.Left = 11.26399F;
            this.txtCantidad14CI.Name = "txtCantidad14CI";
            this.txtCantidad14CI.OutputFormat = resources.GetString("txtCantidad14CI.OutputFormat");
            this.txtCantidad14CI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14CI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtCantidad14CI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad14CI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad14CI.Text = null;
            this.txtCantidad14CI.Top = 0F;
            this.txtCantidad14CI.Width = 0.59F;
            this.txtImporteCostoActualCI.CanShrink = true;
            this.txtImporteCostoActualCI.DataField = "ImporteCostoActual";
            this.txtImporteCostoActualCI.Height = 0.125F;
            this.txtImporteCostoActualCI.Left = 15.437F;
            this.txtImporteCostoActualCI.Name = "txtImporteCostoActualCI";
            this.txtImporteCostoActualCI.OutputFormat = resources.GetString("txtImporteCostoActualCI.OutputFormat");
            this.txtImporteCostoActualCI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActualCI.SummaryGroup = "groupHeaderCuentaInventario";
            this.txtImporteCostoActualCI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoActualCI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoActualCI.Text = null;
            this.txtImporteCostoActualCI.Top = 0.008F;
            this.txtImporteCostoActualCI.Width = 0.59F;
            this.groupHeaderCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox25});
            groupHeaderCategoria.DataField = "IdCategoriaClave";
            this.groupHeaderCategoria.Height = 0.133F;
            this.groupHeaderCategoria.Name = "groupHeaderCategoria";
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.125F;
            this.textBox9.Left = 0F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox9.Text = "Categoria:";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.957F;
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "IdCategoriaNombre";
            this.textBox10.Height = 0.125F;
            this.textBox10.Left = 1.649F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 7.562F;
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "IdCategoriaClave";
            this.textBox11.Height = 0.125F;
            this.textBox11.Left = 1.034F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.5600002F;
            this.groupFooterCategoria.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualCA,
            this.txtSaldoAnteriorCA,
            this.txtCantidad1CA,
            this.txtCantidad2CA,
            this.txtCantidad3CA,
            this.txtCantidad4CA,
            this.txtCantidad5CA,
            this.txtCantidad6CA,
            this.txtCantidad7CA,
            this.txtCantidad8CA,
            this.txtCantidad9CA,
            this.txtCantidad10CA,
            this.txtCountCA,
            this.txtfooterCA,
            this.txtRegistrosCA,
            this.txtCantidad11CA,
            this.txtCantidad12CA,
            this.txtCantidad13CA,
            this.txtCantidad14CA,
            this.txtImporteCostoActualCA,
            this.txtCantidad15CA,
            this.txtCantidad16CA,
            this.txtCantidad17CA,
            this.txtCantidad18CA,
            this.txtCantidad19CA});
            this.groupFooterCategoria.Height = 0.133F;
            this.groupFooterCategoria.Name = "groupFooterCategoria";
            this.groupFooterCategoria.Format += new System.EventHandler(this.groupFooterCategoria_Format);
            this.txtSaldoActualCA.CanShrink = true;
            this.txtSaldoActualCA.DataField = "SaldoActual";
            this.txtSaldoActualCA.Height = 0.125F;
            this.txtSaldoActualCA.Left = 14.847F;
            this.txtSaldoActualCA.Name = "txtSaldoActualCA";
            this.txtSaldoActualCA.OutputFormat = resources.GetString("txtSaldoActualCA.OutputFormat");
            this.txtSaldoActualCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoActualCA.SummaryGroup = "groupHeaderEmpresa";
            this.txtSaldoActualCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoActualCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualCA.Text = null;
            this.txtSaldoActualCA.Top = 0.008F;
            this.txtSaldoActualCA.Width = 0.59F;
            this.txtSaldoAnteriorCA.CanShrink = true;
            this.txtSaldoAnteriorCA.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorCA.Height = 0.125F;
            this.txtSaldoAnteriorCA.Left = 2.739F;
            this.txtSaldoAnteriorCA.Name = "txtSaldoAnteriorCA";
            this.txtSaldoAnteriorCA.OutputFormat = resources.GetString("txtSaldoAnteriorCA.OutputFormat");
            this.txtSaldoAnteriorCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoAnteriorCA.SummaryGroup = "groupHeaderEmpresa";
            this.txtSaldoAnteriorCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoAnteriorCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorCA.Text = null;
            this.txtSaldoAnteriorCA.Top = 0F;
            this.txtSaldoAnteriorCA.Width = 0.59F;
            this.txtCantidad1CA.CanShrink = true;
            this.txtCantidad1CA.DataField = "C1_Cantidad";
            this.txtCantidad1CA.Height = 0.125F;
            this.txtCantidad1CA.Left = 3.359F;
            this.txtCantidad1CA.Name = "txtCantidad1CA";
            this.txtCantidad1CA.OutputFormat = resources.GetString("txtCantidad1CA.OutputFormat");
            this.txtCantidad1CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad1CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad1CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad1CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad1CA.Text = null;
            this.txtCantidad1CA.Top = 0F;
            this.txtCantidad1CA.Width = 0.592F;
            this.txtCantidad2CA.CanShrink = true;
            this.txtCantidad2CA.DataField = "C2_Cantidad";
            this.txtCantidad2CA.Height = 0.125F;
            this.txtCantidad2CA.Left = 3.977987F;
            this.txtCantidad2CA.Name = "txtCantidad2CA";
            this.txtCantidad2CA.OutputFormat = resources.GetString("txtCantidad2CA.OutputFormat");
            this.txtCantidad2CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad2CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad2CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad2CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad2CA.Text = null;
            this.txtCantidad2CA.Top = 0F;
            this.txtCantidad2CA.Width = 0.59F;
            this.txtCantidad3CA.CanShrink = true;
            this.txtCantidad3CA.DataField = "C3_Cantidad";
            this.txtCantidad3CA.Height = 0.125F;
            this.txtCantidad3CA.Left = 4.589989F;
            this.txtCantidad3CA.Name = "txtCantidad3CA";
            this.txtCantidad3CA.OutputFormat = resources.GetString("txtCantidad3CA.OutputFormat");
            this.txtCantidad3CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad3CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad3CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad3CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad3CA.Text = null;
            this.txtCantidad3CA.Top = 0F;
            this.txtCantidad3CA.Width = 0.59F;
            this.txtCantidad4CA.CanShrink = true;
            this.txtCantidad4CA.DataField = "C4_Cantidad";
            this.txtCantidad4CA.Height = 0.125F;
            this.txtCantidad4CA.Left = 5.201986F;
            this.txtCantidad4CA.Name = "txtCantidad4CA";
            this.txtCantidad4CA.OutputFormat = resources.GetString("txtCantidad4CA.OutputFormat");
            this.txtCantidad4CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad4CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad4CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad4CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad4CA.Text = null;
            this.txtCantidad4CA.Top = 0F;
            this.txtCantidad4CA.Width = 0.59F;
            this.txtCantidad5CA.CanShrink = true;
            this.txtCantidad5CA.DataField = "C5_Cantidad";
            this.txtCantidad5CA.Height = 0.125F;
            this.txtCantidad5CA.Left = 5.817986F;
            this.txtCantidad5CA.Name = "txtCantidad5CA";
            this.txtCantidad5CA.OutputFormat = resources.GetString("txtCantidad5CA.OutputFormat");
            this.txtCantidad5CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad5CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad5CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad5CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad5CA.Text = null;
            this.txtCantidad5CA.Top = 0F;
            this.txtCantidad5CA.Width = 0.59F;
            this.txtCantidad6CA.CanShrink = true;
            this.txtCantidad6CA.DataField = "C6_Cantidad";
            this.txtCantidad6CA.Height = 0.125F;
            this.txtCantidad6CA.Left = 6.43699F;
            this.txtCantidad6CA.Name = "txtCantidad6CA";
            this.txtCantidad6CA.OutputFormat = resources.GetString("txtCantidad6CA.OutputFormat");
            this.txtCantidad6CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad6CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad6CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad6CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad6CA.Text = null;
            this.txtCantidad6CA.Top = 0F;
            this.txtCantidad6CA.Width = 0.59F;
            this.txtCantidad7CA.CanShrink = true;
            this.txtCantidad7CA.DataField = "C7_Cantidad";
            this.txtCantidad7CA.Height = 0.125F;
            this.txtCantidad7CA.Left = 7.048988F;
            this.txtCantidad7CA.Name = "txtCantidad7CA";
            this.txtCantidad7CA.OutputFormat = resources.GetString("txtCantidad7CA.OutputFormat");
            this.txtCantidad7CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad7CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad7CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad7CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad7CA.Text = null;
            this.txtCantidad7CA.Top = 0F;
            this.txtCantidad7CA.Width = 0.59F;
            this.txtCantidad8CA.CanShrink = true;
            this.txtCantidad8CA.DataField = "C8_Cantidad";
            this.txtCantidad8CA.Height = 0.125F;
            this.txtCantidad8CA.Left = 7.668981F;
            this.txtCantidad8CA.Name = "txtCantidad8CA";
            this.txtCantidad8CA.OutputFormat = resources.GetString("txtCantidad8CA.OutputFormat");
            this.txtCantidad8CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad8CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad8CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad8CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad8CA.Text = null;
            this.txtCantidad8CA.Top = 0F;
            this.txtCantidad8CA.Width = 0.59F;
            this.txtCantidad9CA.CanShrink = true;
            this.txtCantidad9CA.DataField = "C9_Cantidad";
            this.txtCantidad9CA.Height = 0.125F;
            this.txtCantidad9CA.Left = 8.298987F;
            this.txtCantidad9CA.Name = "txtCantidad9CA";
            this.txtCantidad9CA.OutputFormat = resources.GetString("txtCantidad9CA.OutputFormat");
            this.txtCantidad9CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad9CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad9CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad9CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad9CA.Text = null;
            this.txtCantidad9CA.Top = 0F;
            this.txtCantidad9CA.Width = 0.59F;
            this.txtCantidad10CA.CanShrink = true;
            this.txtCantidad10CA.DataField = "C10_Cantidad";
            this.txtCantidad10CA.Height = 0.125F;
            this.txtCantidad10CA.Left = 8.916987F;
            this.txtCantidad10CA.Name = "txtCantidad10CA";
            this.txtCantidad10CA.OutputFormat = resources.GetString("txtCantidad10CA.OutputFormat");
            this.txtCantidad10CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad10CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad10CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad10CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad10CA.Text = null;
            this.txtCantidad10CA.Top = 0F;
            this.txtCantidad10CA.Width = 0.59F;
            this.txtCountCA.CanShrink = true;
            this.txtCountCA.DataField = "SaldoAnterior";
            this.txtCountCA.Height = 0.125F;
            this.txtCountCA.Left = 2.349F;
            this.txtCountCA.Name = "txtCountCA";
            this.txtCountCA.OutputFormat = resources.GetString("txtCountCA.OutputFormat");
            this.txtCountCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCountCA.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountCA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCountCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountCA.Text = null;
            this.txtCountCA.Top = 0F;
            this.txtCountCA.Width = 0.373F;
            this.txtfooterCA.CanShrink = true;
            this.txtfooterCA.DataField = "IdCategoriaClave";
            this.txtfooterCA.Height = 0.125F;
            this.txtfooterCA.Left = 1.034F;
            this.txtfooterCA.Name = "txtfooterCA";
            this.txtfooterCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtfooterCA.Text = null;
            this.txtfooterCA.Top = 0F;
            this.txtfooterCA.Width = 0.5600002F;
            this.txtRegistrosCA.CanShrink = true;
            this.txtRegistrosCA.Height = 0.125F;
            this.txtRegistrosCA.Left = 1.649F;
            this.txtRegistrosCA.Name = "txtRegistrosCA";
            this.txtRegistrosCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtRegistrosCA.Text = "Registros:";
            this.txtRegistrosCA.Top = 0F;
            this.txtRegistrosCA.Width = 0.6F;
            this.txtCantidad11CA.CanShrink = true;
            this.txtCantidad11CA.DataField = "C11_Cantidad";
            this.txtCantidad11CA.Height = 0.125F;
            this.txtCantidad11CA.Left = 9.506991F;
            this.txtCantidad11CA.Name = "txtCantidad11CA";
            this.txtCantidad11CA.OutputFormat = resources.GetString("txtCantidad11CA.OutputFormat");
            this.txtCantidad11CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad11CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad11CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad11CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad11CA.Text = null;
            this.txtCantidad11CA.Top = 0F;
            this.txtCantidad11CA.Width = 0.59F;
            this.txtCantidad12CA.CanShrink = true;
            this.txtCantidad12CA.DataField = "C12_Cantidad";
            this.txtCantidad12CA.Height = 0.125F;
            this.txtCantidad12CA.Left = 10.12399F;
            this.txtCantidad12CA.Name = "txtCantidad12CA";
            this.txtCantidad12CA.OutputFormat = resources.GetString("txtCantidad12CA.OutputFormat");
            this.txtCantidad12CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad12CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad12CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad12CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad12CA.Text = null;
            this.txtCantidad12CA.Top = 0F;
            this.txtCantidad12CA.Width = 0.59F;
            this.txtCantidad13CA.CanShrink = true;
            this.txtCantidad13CA.DataField = "C13_Cantidad";
            this.txtCantidad13CA.Height = 0.125F;
            this.txtCantidad13CA.Left = 10.69399F;
            this.txtCantidad13CA.Name = "txtCantidad13CA";
            this.txtCantidad13CA.OutputFormat = resources.GetString("txtCantidad13CA.OutputFormat");
            this.txtCantidad13CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad13CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad13CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad13CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad13CA.Text = null;
            this.txtCantidad13CA.Top = 0F;
            this.txtCantidad13CA.Width = 0.59F;
            this.txtCantidad14CA.CanShrink = true;
            this.txtCantidad14CA.DataField = "C14_Cantidad";
            this.txtCantidad14CA.Height = 0.125F;
            this.txtCantidad14CA.Left = 11.26399F;
            this.txtCantidad14CA.Name = "txtCantidad14CA";
            this.txtCantidad14CA.OutputFormat = resources.GetString("txtCantidad14CA.OutputFormat");
            this.txtCantidad14CA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14CA.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidad14CA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad14CA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad14CA.Text = null;
            this.txtCantidad14CA.Top = 0F;
            this.txtCantidad14CA.Width = 0.59F;
            this.txtImporteCostoActualCA.CanShrink = true;
            this.txtImporteCostoActualCA.DataField = "ImporteCostoActual";
            this.txtImporteCostoActualCA.Height = 0.125F;
            this.txtImporteCostoActualCA.Left = 15.437F;
            this.txtImporteCostoActualCA.Name = "txtImporteCostoActualCA";
            this.txtImporteCostoActualCA.OutputFormat = resources.GetString("txtImporteCostoActualCA.OutputFormat");
            this.txtImporteCostoActualCA.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActualCA.SummaryGroup = "groupHeaderEmpresa";
            this.txtImporteCostoActualCA.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoActualCA.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoActualCA.Text = null;
            this.txtImporteCostoActualCA.Top = 0.008F;
            this.txtImporteCostoActualCA.Width = 0.59F;
            this.groupHeaderLineas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox97,
            this.textBox26});
            groupHeaderLineas.DataField = "LineaClave";
            this.groupHeaderLineas.Height = 0.133F;
            this.groupHeaderLineas.Name = "groupHeaderLineas";
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.125F;
            this.textBox12.Left = 0F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox12.Text = "Linea:";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.957F;
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "LineaNombre";
            this.textBox13.Height = 0.125F;
            this.textBox13.Left = 1.649F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 7.562F;
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "LineaClave";
            this.textBox14.Height = 0.125F;
            this.textBox14.Left = 1.034F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.5600002F;
            this.textBox97.CanShrink = true;
            this.textBox97.DataField = "LineaClave";
            this.textBox97.Height = 0.125F;
            this.textBox97.Left = 1.034F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox97.Text = null;
            this.textBox97.Top = 0F;
            this.textBox97.Width = 0.5600002F;
            this.groupFooterLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualLI,
            this.txtSaldoAnteriorLI,
            this.txtCantidad1LI,
            this.txtCantidad2LI,
            this.txtCantidad3LI,
            this.txtCantidad4LI,
            this.txtCantidad5LI,
            this.txtCantidad6LI,
            this.txtCantidad7LI,
            this.txtCantidad8LI,
            this.txtCantidad9LI,
            this.txtCantidad10LI,
            this.txtCountLI,
            this.txtfooterLI,
            this.txtRegistrosLI,
            this.txtCantidad11LI,
            this.txtCantidad12LI,
            this.txtCantidad13LI,
            this.txtCantidad14LI,
            this.txtImporteCostoActualLI,
            this.txtCantidad15LI,
            this.txtCantidad16LI,
            this.txtCantidad17LI,
            this.txtCantidad18LI,
            this.txtCantidad19LI});
            this.groupFooterLinea.Height = 0.133F;
            this.groupFooterLinea.Name = "groupFooterLinea";
            this.groupFooterLinea.Format += new System.EventHandler(this.groupFooterLinea_Format);
            this.txtSaldoActualLI.CanShrink = true;
            this.txtSaldoActualLI.DataField = "SaldoActual";
            this.txtSaldoActualLI.Height = 0.125F;
            this.txtSaldoActualLI.Left = 14.847F;
            this.txtSaldoActualLI.Name = "txtSaldoActualLI";
            this.txtSaldoActualLI.OutputFormat = resources.GetString("txtSaldoActualLI.OutputFormat");
            this.txtSaldoActualLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-deco" +
    "ration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoActualLI.SummaryGroup = "groupHeaderLineas";
            this.txtSaldoActualLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoActualLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualLI.Text = null;
        }
    }
}
