namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptControlGlobaldeInventarios : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReport Designer generated code
        
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptControlGlobaldeInventarios));
            this.txtSaldoActualLI.Top = 0.008F;
            this.txtSaldoActualLI.Width = 0.59F;
            this.txtSaldoAnteriorLI.CanShrink = true;
            this.txtSaldoAnteriorLI.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorLI.Height = 0.125F;
            this.txtSaldoAnteriorLI.Left = 2.739F;
            this.txtSaldoAnteriorLI.Name = "txtSaldoAnteriorLI";
            this.txtSaldoAnteriorLI.OutputFormat = resources.GetString("txtSaldoAnteriorLI.OutputFormat");
            this.txtSaldoAnteriorLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoAnteriorLI.SummaryGroup = "groupHeaderLineas";
            this.txtSaldoAnteriorLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoAnteriorLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorLI.Text = null;
            this.txtSaldoAnteriorLI.Top = 0F;
            this.txtSaldoAnteriorLI.Width = 0.59F;
            this.txtCantidad1LI.CanShrink = true;
            this.txtCantidad1LI.DataField = "C1_Cantidad";
            this.txtCantidad1LI.Height = 0.125F;
            this.txtCantidad1LI.Left = 3.359F;
            this.txtCantidad1LI.Name = "txtCantidad1LI";
            this.txtCantidad1LI.OutputFormat = resources.GetString("txtCantidad1LI.OutputFormat");
            this.txtCantidad1LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad1LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad1LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad1LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad1LI.Text = null;
            this.txtCantidad1LI.Top = 0F;
            this.txtCantidad1LI.Width = 0.592F;
            this.txtCantidad2LI.CanShrink = true;
            this.txtCantidad2LI.DataField = "C2_Cantidad";
            this.txtCantidad2LI.Height = 0.125F;
            this.txtCantidad2LI.Left = 3.977987F;
            this.txtCantidad2LI.Name = "txtCantidad2LI";
            this.txtCantidad2LI.OutputFormat = resources.GetString("txtCantidad2LI.OutputFormat");
            this.txtCantidad2LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad2LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad2LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad2LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad2LI.Text = null;
            this.txtCantidad2LI.Top = 0F;
            this.txtCantidad2LI.Width = 0.59F;
            this.txtCantidad3LI.CanShrink = true;
            this.txtCantidad3LI.DataField = "C3_Cantidad";
            this.txtCantidad3LI.Height = 0.125F;
            this.txtCantidad3LI.Left = 4.589989F;
            this.txtCantidad3LI.Name = "txtCantidad3LI";
            this.txtCantidad3LI.OutputFormat = resources.GetString("txtCantidad3LI.OutputFormat");
            this.txtCantidad3LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad3LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad3LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad3LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad3LI.Text = null;
            this.txtCantidad3LI.Top = 0F;
            this.txtCantidad3LI.Width = 0.59F;
            this.txtCantidad4LI.CanShrink = true;
            this.txtCantidad4LI.DataField = "C4_Cantidad";
            this.txtCantidad4LI.Height = 0.125F;
            this.txtCantidad4LI.Left = 5.201986F;
            this.txtCantidad4LI.Name = "txtCantidad4LI";
            this.txtCantidad4LI.OutputFormat = resources.GetString("txtCantidad4LI.OutputFormat");
            this.txtCantidad4LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad4LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad4LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad4LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad4LI.Text = null;
            this.txtCantidad4LI.Top = 0F;
            this.txtCantidad4LI.Width = 0.59F;
            this.txtCantidad5LI.CanShrink = true;
            this.txtCantidad5LI.DataField = "C5_Cantidad";
            this.txtCantidad5LI.Height = 0.125F;
            this.txtCantidad5LI.Left = 5.817986F;
            this.txtCantidad5LI.Name = "txtCantidad5LI";
            this.txtCantidad5LI.OutputFormat = resources.GetString("txtCantidad5LI.OutputFormat");
            this.txtCantidad5LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad5LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad5LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad5LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad5LI.Text = null;
            this.txtCantidad5LI.Top = 0F;
            this.txtCantidad5LI.Width = 0.59F;
            this.txtCantidad6LI.CanShrink = true;
            this.txtCantidad6LI.DataField = "C6_Cantidad";
            this.txtCantidad6LI.Height = 0.125F;
            this.txtCantidad6LI.Left = 6.43699F;
            this.txtCantidad6LI.Name = "txtCantidad6LI";
            this.txtCantidad6LI.OutputFormat = resources.GetString("txtCantidad6LI.OutputFormat");
            this.txtCantidad6LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad6LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad6LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad6LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad6LI.Text = null;
            this.txtCantidad6LI.Top = 0F;
            this.txtCantidad6LI.Width = 0.59F;
            this.txtCantidad7LI.CanShrink = true;
            this.txtCantidad7LI.DataField = "C7_Cantidad";
            this.txtCantidad7LI.Height = 0.125F;
            this.txtCantidad7LI.Left = 7.048988F;
            this.txtCantidad7LI.Name = "txtCantidad7LI";
            this.txtCantidad7LI.OutputFormat = resources.GetString("txtCantidad7LI.OutputFormat");
            this.txtCantidad7LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad7LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad7LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad7LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad7LI.Text = null;
            this.txtCantidad7LI.Top = 0F;
            this.txtCantidad7LI.Width = 0.59F;
            this.txtCantidad8LI.CanShrink = true;
            this.txtCantidad8LI.DataField = "C8_Cantidad";
            this.txtCantidad8LI.Height = 0.125F;
            this.txtCantidad8LI.Left = 7.668981F;
            this.txtCantidad8LI.Name = "txtCantidad8LI";
            this.txtCantidad8LI.OutputFormat = resources.GetString("txtCantidad8LI.OutputFormat");
            this.txtCantidad8LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad8LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad8LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad8LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad8LI.Text = null;
            this.txtCantidad8LI.Top = 0F;
            this.txtCantidad8LI.Width = 0.59F;
            this.txtCantidad9LI.CanShrink = true;
            this.txtCantidad9LI.DataField = "C9_Cantidad";
            this.txtCantidad9LI.Height = 0.125F;
            this.txtCantidad9LI.Left = 8.298987F;
            this.txtCantidad9LI.Name = "txtCantidad9LI";
            this.txtCantidad9LI.OutputFormat = resources.GetString("txtCantidad9LI.OutputFormat");
            this.txtCantidad9LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad9LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad9LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad9LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad9LI.Text = null;
            this.txtCantidad9LI.Top = 0F;
            this.txtCantidad9LI.Width = 0.59F;
            this.txtCantidad10LI.CanShrink = true;
            this.txtCantidad10LI.DataField = "C10_Cantidad";
            this.txtCantidad10LI.Height = 0.125F;
            this.txtCantidad10LI.Left = 8.916987F;
            this.txtCantidad10LI.Name = "txtCantidad10LI";
            this.txtCantidad10LI.OutputFormat = resources.GetString("txtCantidad10LI.OutputFormat");
            this.txtCantidad10LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad10LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad10LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad10LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad10LI.Text = null;
            this.txtCantidad10LI.Top = 0F;
            this.txtCantidad10LI.Width = 0.59F;
            this.txtCountLI.CanShrink = true;
            this.txtCountLI.DataField = "SaldoAnterior";
            this.txtCountLI.Height = 0.125F;
            this.txtCountLI.Left = 2.349F;
            this.txtCountLI.Name = "txtCountLI";
            this.txtCountLI.OutputFormat = resources.GetString("txtCountLI.OutputFormat");
            this.txtCountLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCountLI.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountLI.SummaryGroup = "groupHeaderLineas";
            this.txtCountLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountLI.Text = null;
            this.txtCountLI.Top = 0F;
            this.txtCountLI.Width = 0.373F;
            this.txtfooterLI.CanShrink = true;
            this.txtfooterLI.DataField = "LineaClave";
            this.txtfooterLI.Height = 0.125F;
            this.txtfooterLI.Left = 1.034F;
            this.txtfooterLI.Name = "txtfooterLI";
            this.txtfooterLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtfooterLI.Text = null;
            this.txtfooterLI.Top = 0F;
            this.txtfooterLI.Width = 0.5600002F;
            this.txtRegistrosLI.CanShrink = true;
            this.txtRegistrosLI.Height = 0.125F;
            this.txtRegistrosLI.Left = 1.649F;
            this.txtRegistrosLI.Name = "txtRegistrosLI";
            this.txtRegistrosLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtRegistrosLI.Text = "Registros:";
            this.txtRegistrosLI.Top = 0F;
            this.txtRegistrosLI.Width = 0.6F;
            this.txtCantidad11LI.CanShrink = true;
            this.txtCantidad11LI.DataField = "C11_Cantidad";
            this.txtCantidad11LI.Height = 0.125F;
            this.txtCantidad11LI.Left = 9.506991F;
            this.txtCantidad11LI.Name = "txtCantidad11LI";
            this.txtCantidad11LI.OutputFormat = resources.GetString("txtCantidad11LI.OutputFormat");
            this.txtCantidad11LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad11LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad11LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad11LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad11LI.Text = null;
            this.txtCantidad11LI.Top = 0F;
            this.txtCantidad11LI.Width = 0.59F;
            this.txtCantidad12LI.CanShrink = true;
            this.txtCantidad12LI.DataField = "C12_Cantidad";
            this.txtCantidad12LI.Height = 0.125F;
            this.txtCantidad12LI.Left = 10.12399F;
            this.txtCantidad12LI.Name = "txtCantidad12LI";
            this.txtCantidad12LI.OutputFormat = resources.GetString("txtCantidad12LI.OutputFormat");
            this.txtCantidad12LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad12LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad12LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad12LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad12LI.Text = null;
            this.txtCantidad12LI.Top = 0F;
            this.txtCantidad12LI.Width = 0.59F;
            this.txtCantidad13LI.CanShrink = true;
            this.txtCantidad13LI.DataField = "C13_Cantidad";
            this.txtCantidad13LI.Height = 0.125F;
            this.txtCantidad13LI.Left = 10.69399F;
            this.txtCantidad13LI.Name = "txtCantidad13LI";
            this.txtCantidad13LI.OutputFormat = resources.GetString("txtCantidad13LI.OutputFormat");
            this.txtCantidad13LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad13LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad13LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad13LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad13LI.Text = null;
            this.txtCantidad13LI.Top = 0F;
            this.txtCantidad13LI.Width = 0.59F;
            this.txtCantidad14LI.CanShrink = true;
            this.txtCantidad14LI.DataField = "C14_Cantidad";
            this.txtCantidad14LI.Height = 0.125F;
            this.txtCantidad14LI.Left = 11.26399F;
            this.txtCantidad14LI.Name = "txtCantidad14LI";
            this.txtCantidad14LI.OutputFormat = resources.GetString("txtCantidad14LI.OutputFormat");
            this.txtCantidad14LI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14LI.SummaryGroup = "groupHeaderLineas";
            this.txtCantidad14LI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad14LI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad14LI.Text = null;
            this.txtCantidad14LI.Top = 0F;
            this.txtCantidad14LI.Width = 0.59F;
            this.txtImporteCostoActualLI.CanShrink = true;
            this.txtImporteCostoActualLI.DataField = "ImporteCostoActual";
            this.txtImporteCostoActualLI.Height = 0.125F;
            this.txtImporteCostoActualLI.Left = 15.437F;
            this.txtImporteCostoActualLI.Name = "txtImporteCostoActualLI";
            this.txtImporteCostoActualLI.OutputFormat = resources.GetString("txtImporteCostoActualLI.OutputFormat");
            this.txtImporteCostoActualLI.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActualLI.SummaryGroup = "groupHeaderLineas";
            this.txtImporteCostoActualLI.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoActualLI.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoActualLI.Text = null;
            this.txtImporteCostoActualLI.Top = 0.008F;
            this.txtImporteCostoActualLI.Width = 0.59F;
            this.groupHeaderSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.textBox27});
            this.groupHeaderSubLinea.DataField = "LineaImpresion";
            this.groupHeaderSubLinea.Height = 0.133F;
            this.groupHeaderSubLinea.Name = "groupHeaderSubLinea";
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.125F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox15.Text = "SubLinea:";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.957F;
            this.textBox16.CanShrink = true;
            this.textBox16.DataField = "LineaImpresionNombre";
            this.textBox16.Height = 0.125F;
            this.textBox16.Left = 1.649F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 7.562F;
            this.textBox17.CanShrink = true;
            this.textBox17.DataField = "LineaImpresion";
            this.textBox17.Height = 0.125F;
            this.textBox17.Left = 1.034F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.5600002F;
            this.groupFooterSubLinea.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSaldoActualSL,
            this.txtSaldoAnteriorSL,
            this.txtCantidad1SL,
            this.txtCantidad2SL,
            this.txtCantidad3SL,
            this.txtCantidad4SL,
            this.txtCantidad5SL,
            this.txtCantidad6SL,
            this.txtCantidad7SL,
            this.txtCantidad8SL,
            this.txtCantidad9SL,
            this.txtCantidad10SL,
            this.txtCountSL,
            this.textBox96,
            this.txtFooterSL,
            this.txtRegistrosSL,
            this.line1,
            this.line2,
            this.line3,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.line12,
            this.txtCantidad11SL,
            this.line13,
            this.txtCantidad12SL,
            this.line14,
            this.txtCantidad13SL,
            this.line15,
            this.txtCantidad14SL,
            this.line16,
            this.line17,
            this.txtImporteCostoActualSL,
            this.txtCantidad15SL,
            this.line18,
            this.txtCantidad16SL,
            this.line19,
            this.txtCantidad17SL,
            this.line20,
            this.txtCantidad18SL,
            this.line21,
            this.txtCantidad19SL,
            this.line22});
            this.groupFooterSubLinea.Height = 0.141F;
            this.groupFooterSubLinea.Name = "groupFooterSubLinea";
            this.groupFooterSubLinea.Format += new System.EventHandler(this.groupFooterSubLinea_Format);
            this.groupFooterSubLinea.BeforePrint += new System.EventHandler(this.groupFooterSubLinea_BeforePrint);
            this.txtSaldoActualSL.CanShrink = true;
            this.txtSaldoActualSL.DataField = "SaldoActual";
            this.txtSaldoActualSL.Height = 0.125F;
            this.txtSaldoActualSL.Left = 14.847F;
            this.txtSaldoActualSL.Name = "txtSaldoActualSL";
            this.txtSaldoActualSL.OutputFormat = resources.GetString("txtSaldoActualSL.OutputFormat");
            this.txtSaldoActualSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoActualSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtSaldoActualSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoActualSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualSL.Text = null;
            this.txtSaldoActualSL.Top = 0.008F;
            this.txtSaldoActualSL.Width = 0.59F;
            this.txtSaldoAnteriorSL.CanShrink = true;
            this.txtSaldoAnteriorSL.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorSL.Height = 0.125F;
            this.txtSaldoAnteriorSL.Left = 2.739F;
            this.txtSaldoAnteriorSL.Name = "txtSaldoAnteriorSL";
            this.txtSaldoAnteriorSL.OutputFormat = resources.GetString("txtSaldoAnteriorSL.OutputFormat");
            this.txtSaldoAnteriorSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtSaldoAnteriorSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtSaldoAnteriorSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtSaldoAnteriorSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorSL.Text = null;
            this.txtSaldoAnteriorSL.Top = 0F;
            this.txtSaldoAnteriorSL.Width = 0.59F;
            this.txtCantidad1SL.CanShrink = true;
            this.txtCantidad1SL.DataField = "C1_Cantidad";
            this.txtCantidad1SL.Height = 0.125F;
            this.txtCantidad1SL.Left = 3.359F;
            this.txtCantidad1SL.Name = "txtCantidad1SL";
            this.txtCantidad1SL.OutputFormat = resources.GetString("txtCantidad1SL.OutputFormat");
            this.txtCantidad1SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad1SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad1SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad1SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad1SL.Text = null;
            this.txtCantidad1SL.Top = 0F;
            this.txtCantidad1SL.Width = 0.592F;
            this.txtCantidad2SL.CanShrink = true;
            this.txtCantidad2SL.DataField = "C2_Cantidad";
            this.txtCantidad2SL.Height = 0.125F;
            this.txtCantidad2SL.Left = 3.977987F;
            this.txtCantidad2SL.Name = "txtCantidad2SL";
            this.txtCantidad2SL.OutputFormat = resources.GetString("txtCantidad2SL.OutputFormat");
            this.txtCantidad2SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad2SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad2SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad2SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad2SL.Text = null;
            this.txtCantidad2SL.Top = 0F;
            this.txtCantidad2SL.Width = 0.59F;
            this.txtCantidad3SL.CanShrink = true;
            this.txtCantidad3SL.DataField = "C3_Cantidad";
            this.txtCantidad3SL.Height = 0.125F;
            this.txtCantidad3SL.Left = 4.589989F;
            this.txtCantidad3SL.Name = "txtCantidad3SL";
            this.txtCantidad3SL.OutputFormat = resources.GetString("txtCantidad3SL.OutputFormat");
            this.txtCantidad3SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad3SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad3SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad3SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad3SL.Text = null;
            this.txtCantidad3SL.Top = 0F;
            this.txtCantidad3SL.Width = 0.59F;
            this.txtCantidad4SL.CanShrink = true;
            this.txtCantidad4SL.DataField = "C4_Cantidad";
            this.txtCantidad4SL.Height = 0.125F;
            this.txtCantidad4SL.Left = 5.201986F;
            this.txtCantidad4SL.Name = "txtCantidad4SL";
            this.txtCantidad4SL.OutputFormat = resources.GetString("txtCantidad4SL.OutputFormat");
            this.txtCantidad4SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad4SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad4SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad4SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad4SL.Text = null;
            this.txtCantidad4SL.Top = 0F;
            this.txtCantidad4SL.Width = 0.59F;
            this.txtCantidad5SL.CanShrink = true;
            this.txtCantidad5SL.DataField = "C5_Cantidad";
            this.txtCantidad5SL.Height = 0.125F;
            this.txtCantidad5SL.Left = 5.817986F;
            this.txtCantidad5SL.Name = "txtCantidad5SL";
            this.txtCantidad5SL.OutputFormat = resources.GetString("txtCantidad5SL.OutputFormat");
            this.txtCantidad5SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad5SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad5SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad5SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad5SL.Text = null;
            this.txtCantidad5SL.Top = 0F;
            this.txtCantidad5SL.Width = 0.59F;
            this.txtCantidad6SL.CanShrink = true;
            this.txtCantidad6SL.DataField = "C6_Cantidad";
            this.txtCantidad6SL.Height = 0.125F;
            this.txtCantidad6SL.Left = 6.43699F;
            this.txtCantidad6SL.Name = "txtCantidad6SL";
            this.txtCantidad6SL.OutputFormat = resources.GetString("txtCantidad6SL.OutputFormat");
            this.txtCantidad6SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad6SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad6SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad6SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad6SL.Text = null;
            this.txtCantidad6SL.Top = 0F;
            this.txtCantidad6SL.Width = 0.59F;
            this.txtCantidad7SL.CanShrink = true;
            this.txtCantidad7SL.DataField = "C7_Cantidad";
            this.txtCantidad7SL.Height = 0.125F;
            this.txtCantidad7SL.Left = 7.048988F;
            this.txtCantidad7SL.Name = "txtCantidad7SL";
            this.txtCantidad7SL.OutputFormat = resources.GetString("txtCantidad7SL.OutputFormat");
            this.txtCantidad7SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad7SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad7SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad7SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad7SL.Text = null;
            this.txtCantidad7SL.Top = 0F;
            this.txtCantidad7SL.Width = 0.59F;
            this.txtCantidad8SL.CanShrink = true;
            this.txtCantidad8SL.DataField = "C8_Cantidad";
            this.txtCantidad8SL.Height = 0.125F;
            this.txtCantidad8SL.Left = 7.668981F;
            this.txtCantidad8SL.Name = "txtCantidad8SL";
            this.txtCantidad8SL.OutputFormat = resources.GetString("txtCantidad8SL.OutputFormat");
            this.txtCantidad8SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad8SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad8SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad8SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad8SL.Text = null;
            this.txtCantidad8SL.Top = 0F;
            this.txtCantidad8SL.Width = 0.59F;
            this.txtCantidad9SL.CanShrink = true;
            this.txtCantidad9SL.DataField = "C9_Cantidad";
            this.txtCantidad9SL.Height = 0.125F;
            this.txtCantidad9SL.Left = 8.298987F;
            this.txtCantidad9SL.Name = "txtCantidad9SL";
            this.txtCantidad9SL.OutputFormat = resources.GetString("txtCantidad9SL.OutputFormat");
            this.txtCantidad9SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad9SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad9SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad9SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad9SL.Text = null;
            this.txtCantidad9SL.Top = 0F;
            this.txtCantidad9SL.Width = 0.59F;
            this.txtCantidad10SL.CanShrink = true;
            this.txtCantidad10SL.DataField = "C10_Cantidad";
            this.txtCantidad10SL.Height = 0.125F;
            this.txtCantidad10SL.Left = 8.916987F;
            this.txtCantidad10SL.Name = "txtCantidad10SL";
            this.txtCantidad10SL.OutputFormat = resources.GetString("txtCantidad10SL.OutputFormat");
            this.txtCantidad10SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad10SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad10SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad10SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad10SL.Text = null;
            this.txtCantidad10SL.Top = 0F;
            this.txtCantidad10SL.Width = 0.59F;
            this.txtCountSL.CanShrink = true;
            this.txtCountSL.DataField = "SaldoAnterior";
            this.txtCountSL.Height = 0.125F;
            this.txtCountSL.Left = 2.349F;
            this.txtCountSL.Name = "txtCountSL";
            this.txtCountSL.OutputFormat = resources.GetString("txtCountSL.OutputFormat");
            this.txtCountSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCountSL.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtCountSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCountSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCountSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCountSL.Text = null;
            this.txtCountSL.Top = 0F;
            this.txtCountSL.Width = 0.373F;
            this.textBox96.CanShrink = true;
            this.textBox96.DataField = "LineaImpresion";
            this.textBox96.Height = 0.125F;
            this.textBox96.Left = 1.033999F;
            this.textBox96.Name = "textBox96";
            this.textBox96.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Width = 0.5600002F;
            this.txtFooterSL.CanShrink = true;
            this.txtFooterSL.DataField = "LineaImpresion";
            this.txtFooterSL.Height = 0.125F;
            this.txtFooterSL.Left = 1.033999F;
            this.txtFooterSL.Name = "txtFooterSL";
            this.txtFooterSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
                "ecoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtFooterSL.Text = null;
            this.txtFooterSL.Top = 0F;
            this.txtFooterSL.Width = 0.5600002F;
            this.txtRegistrosSL.CanShrink = true;
            this.txtRegistrosSL.Height = 0.125F;
            this.txtRegistrosSL.Left = 1.648999F;
            this.txtRegistrosSL.Name = "txtRegistrosSL";
            this.txtRegistrosSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtRegistrosSL.Text = "Registros:";
            this.txtRegistrosSL.Top = 0F;
            this.txtRegistrosSL.Width = 0.6F;
            this.line1.Height = 0F;
            this.line1.Left = 2.739F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 0.5899999F;
            this.line1.X1 = 2.739F;
            this.line1.X2 = 3.329F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            this.line2.Height = 0F;
            this.line2.Left = 3.359004F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 0.5919969F;
            this.line2.X1 = 3.359004F;
            this.line2.X2 = 3.951001F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            this.line3.Height = 0F;
            this.line3.Left = 3.977987F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 0.589999F;
            this.line3.X1 = 3.977987F;
            this.line3.X2 = 4.567986F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            this.line4.Height = 0F;
            this.line4.Left = 4.589989F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 0.5899997F;
            this.line4.X1 = 4.589989F;
            this.line4.X2 = 5.179989F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            this.line5.Height = 0F;
            this.line5.Left = 5.201987F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0F;
            this.line5.Width = 0.5899992F;
            this.line5.X1 = 5.201987F;
            this.line5.X2 = 5.791986F;
            this.line5.Y1 = 0F;
            this.line5.Y2 = 0F;
            this.line6.Height = 0F;
            this.line6.Left = 5.817986F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0F;
            this.line6.Width = 0.5900011F;
            this.line6.X1 = 5.817986F;
            this.line6.X2 = 6.407987F;
            this.line6.Y1 = 0F;
            this.line6.Y2 = 0F;
            this.line7.Height = 0F;
            this.line7.Left = 6.436991F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0F;
            this.line7.Width = 0.5899987F;
            this.line7.X1 = 6.436991F;
            this.line7.X2 = 7.02699F;
            this.line7.Y1 = 0F;
            this.line7.Y2 = 0F;
            this.line8.Height = 0F;
            this.line8.Left = 7.048991F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0F;
            this.line8.Width = 0.5899968F;
            this.line8.X1 = 7.048991F;
            this.line8.X2 = 7.638988F;
            this.line8.Y1 = 0F;
            this.line8.Y2 = 0F;
            this.line9.Height = 0F;
            this.line9.Left = 7.668981F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0F;
            this.line9.Width = 0.589992F;
            this.line9.X1 = 7.668981F;
            this.line9.X2 = 8.258973F;
            this.line9.Y1 = 0F;
            this.line9.Y2 = 0F;
            this.line10.Height = 0F;
            this.line10.Left = 8.298989F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0F;
            this.line10.Width = 0.5899982F;
            this.line10.X1 = 8.298989F;
            this.line10.X2 = 8.888988F;
            this.line10.Y1 = 0F;
            this.line10.Y2 = 0F;
            this.line11.Height = 0F;
            this.line11.Left = 14.847F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.008F;
            this.line11.Width = 0.5900002F;
            this.line11.X1 = 14.847F;
            this.line11.X2 = 15.437F;
            this.line11.Y1 = 0.008F;
            this.line11.Y2 = 0.008F;
            this.line12.Height = 0F;
            this.line12.Left = 8.916987F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0F;
            this.line12.Width = 0.5900002F;
            this.line12.X1 = 8.916987F;
            this.line12.X2 = 9.506988F;
            this.line12.Y1 = 0F;
            this.line12.Y2 = 0F;
            this.txtCantidad11SL.CanShrink = true;
            this.txtCantidad11SL.DataField = "C11_Cantidad";
            this.txtCantidad11SL.Height = 0.125F;
            this.txtCantidad11SL.Left = 9.506991F;
            this.txtCantidad11SL.Name = "txtCantidad11SL";
            this.txtCantidad11SL.OutputFormat = resources.GetString("txtCantidad11SL.OutputFormat");
            this.txtCantidad11SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad11SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad11SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad11SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad11SL.Text = null;
            this.txtCantidad11SL.Top = 0F;
            this.txtCantidad11SL.Width = 0.59F;
            this.line13.Height = 0F;
            this.line13.Left = 9.506993F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0F;
            this.line13.Width = 0.5899963F;
            this.line13.X1 = 9.506993F;
            this.line13.X2 = 10.09699F;
            this.line13.Y1 = 0F;
            this.line13.Y2 = 0F;
            this.txtCantidad12SL.CanShrink = true;
            this.txtCantidad12SL.DataField = "C12_Cantidad";
            this.txtCantidad12SL.Height = 0.125F;
            this.txtCantidad12SL.Left = 10.12399F;
            this.txtCantidad12SL.Name = "txtCantidad12SL";
            this.txtCantidad12SL.OutputFormat = resources.GetString("txtCantidad12SL.OutputFormat");
            this.txtCantidad12SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad12SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad12SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad12SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad12SL.Text = null;
            this.txtCantidad12SL.Top = 0F;
            this.txtCantidad12SL.Width = 0.59F;
            this.line14.Height = 0F;
            this.line14.Left = 10.12399F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0F;
            this.line14.Width = 0.5900002F;
            this.line14.X1 = 10.12399F;
            this.line14.X2 = 10.71399F;
            this.line14.Y1 = 0F;
            this.line14.Y2 = 0F;
            this.txtCantidad13SL.CanShrink = true;
            this.txtCantidad13SL.DataField = "C13_Cantidad";
            this.txtCantidad13SL.Height = 0.125F;
            this.txtCantidad13SL.Left = 10.69399F;
            this.txtCantidad13SL.Name = "txtCantidad13SL";
            this.txtCantidad13SL.OutputFormat = resources.GetString("txtCantidad13SL.OutputFormat");
            this.txtCantidad13SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad13SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad13SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad13SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad13SL.Text = null;
            this.txtCantidad13SL.Top = 0F;
            this.txtCantidad13SL.Width = 0.59F;
            this.line15.Height = 0F;
            this.line15.Left = 10.69398F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0F;
            this.line15.Width = 0.5900097F;
            this.line15.X1 = 10.69398F;
            this.line15.X2 = 11.28399F;
            this.line15.Y1 = 0F;
            this.line15.Y2 = 0F;
            this.txtCantidad14SL.CanShrink = true;
            this.txtCantidad14SL.DataField = "C14_Cantidad";
            this.txtCantidad14SL.Height = 0.125F;
            this.txtCantidad14SL.Left = 11.26399F;
            this.txtCantidad14SL.Name = "txtCantidad14SL";
            this.txtCantidad14SL.OutputFormat = resources.GetString("txtCantidad14SL.OutputFormat");
            this.txtCantidad14SL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtCantidad14SL.SummaryGroup = "groupHeaderSubLinea";
            this.txtCantidad14SL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidad14SL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidad14SL.Text = null;
            this.txtCantidad14SL.Top = 0F;
            this.txtCantidad14SL.Width = 0.59F;
            this.line16.Height = 0F;
            this.line16.Left = 11.26399F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0F;
            this.line16.Width = 0.5899992F;
            this.line16.X1 = 11.26399F;
            this.line16.X2 = 11.85399F;
            this.line16.Y1 = 0F;
            this.line16.Y2 = 0F;
            this.line17.Height = 0F;
            this.line17.Left = 15.437F;
            this.line17.LineWeight = 1F;
            this.line17.Name = "line17";
            this.line17.Top = 0.008F;
            this.line17.Width = 0.5899992F;
            this.line17.X1 = 15.437F;
            this.line17.X2 = 16.027F;
            this.line17.Y1 = 0.008F;
            this.line17.Y2 = 0.008F;
            this.txtImporteCostoActualSL.CanShrink = true;
            this.txtImporteCostoActualSL.DataField = "ImporteCostoActual";
            this.txtImporteCostoActualSL.Height = 0.125F;
            this.txtImporteCostoActualSL.Left = 15.437F;
            this.txtImporteCostoActualSL.Name = "txtImporteCostoActualSL";
            this.txtImporteCostoActualSL.OutputFormat = resources.GetString("txtImporteCostoActualSL.OutputFormat");
            this.txtImporteCostoActualSL.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; vertical-align: bottom; ddo-char-set: 1";
            this.txtImporteCostoActualSL.SummaryGroup = "groupHeaderSubLinea";
            this.txtImporteCostoActualSL.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtImporteCostoActualSL.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtImporteCostoActualSL.Text = null;
            this.txtImporteCostoActualSL.Top = 0.016F;
            this.txtImporteCostoActualSL.Width = 0.59F;
            this.txtCol15.CanShrink = true;
            this.txtCol15.Height = 0.311F;
            this.txtCol15.Left = 11.886F;
            this.txtCol15.Name = "txtCol15";
            this.txtCol15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol15.Text = "No Conc.";
            this.txtCol15.Top = 0.008F;
            this.txtCol15.Width = 0.59F;
            this.txtCol16.CanShrink = true;
            this.txtCol16.Height = 0.311F;
            this.txtCol16.Left = 12.47601F;
            this.txtCol16.Name = "txtCol16";
            this.txtCol16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol16.Text = "No Conc.";
            this.txtCol16.Top = 0.008F;
            this.txtCol16.Width = 0.59F;
            this.txtCol17.CanShrink = true;
            this.txtCol17.Height = 0.311F;
            this.txtCol17.Left = 13.09301F;
            this.txtCol17.Name = "txtCol17";
            this.txtCol17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol17.Text = "No Conc.";
            this.txtCol17.Top = 0.008F;
            this.txtCol17.Width = 0.59F;
            this.txtCol18.CanShrink = true;
            this.txtCol18.Height = 0.311F;
            this.txtCol18.Left = 13.66301F;
            this.txtCol18.Name = "txtCol18";
            this.txtCol18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; vertical-align: bottom; ddo-char-set: 1";
            this.txtCol18.Text = "No Conc.";
            this.txtCol18.Top = 0.008F;
            this.txtCol18.Width = 0.59F;
            this.txtCol19.CanShrink = true;
            this.txtCol19.Height = 0.311F;
            this.txtCol19.Left = 14.23301F;
        }
        
		#endregion
	}
}
