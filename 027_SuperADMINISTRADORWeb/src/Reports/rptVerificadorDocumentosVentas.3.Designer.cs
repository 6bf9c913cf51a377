namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReport Designer generated code

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponentPart10()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadorDocumentosVentas));
            // 
            // textBox183
            // 
            this.textBox183.CanShrink = true;
            this.textBox183.DataField = "IdVenta";
            this.textBox183.DistinctField = "IdVenta";
            this.textBox183.Height = 0.14F;
            this.textBox183.Left = 2.774F;
            this.textBox183.Name = "textBox183";
            this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox183.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox183.SummaryGroup = "groupHeaderFecha";
            this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox183.Text = null;
            this.textBox183.Top = 0F;
            this.textBox183.Width = 0.373F;
            // 
            // textBox184
            // 
            this.textBox184.CanShrink = true;
            this.textBox184.DataField = "VentaDetalleCantidad1";
            this.textBox184.Height = 0.14F;
            this.textBox184.Left = 4.875F;
            this.textBox184.MultiLine = false;
            this.textBox184.Name = "textBox184";
            this.textBox184.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox184.SummaryGroup = "groupHeaderFecha";
            this.textBox184.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox184.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox184.Text = "123456789012";
            this.textBox184.Top = 0F;
            this.textBox184.Width = 0.728F;
            // 
            // textBox185
            // 
            this.textBox185.CanShrink = true;
            this.textBox185.Height = 0.14F;
            this.textBox185.Left = 2.258F;
            this.textBox185.Name = "textBox185";
            this.textBox185.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox185.Text = "Subtotal Tasa 0 IVA:";
            this.textBox185.Top = 1.024F;
            this.textBox185.Visible = false;
            this.textBox185.Width = 1.17F;
            // 
            // textBox186
            // 
            this.textBox186.CanShrink = true;
            this.textBox186.Height = 0.14F;
            this.textBox186.Left = 4.525F;
            this.textBox186.Name = "textBox186";
            this.textBox186.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox186.Text = "Subtotal Gravado IVA:";
            this.textBox186.Top = 1.024F;
            this.textBox186.Visible = false;
            this.textBox186.Width = 1.253F;
            // 
            // textBox187
            // 
            this.textBox187.DataField = ".";
            this.textBox187.Height = 0.14F;
            this.textBox187.Left = 7.525F;
            this.textBox187.Name = "textBox187";
            this.textBox187.OutputFormat = resources.GetString("textBox187.OutputFormat");
            this.textBox187.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox187.Text = null;
            this.textBox187.Top = 0F;
            this.textBox187.Width = 0.03300017F;
            // 
            // textBox188
            // 
            this.textBox188.DataField = ".";
            this.textBox188.Height = 0.14F;
            this.textBox188.Left = 7.525F;
            this.textBox188.Name = "textBox188";
            this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
            this.textBox188.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox188.Text = null;
            this.textBox188.Top = 0.434F;
            this.textBox188.Width = 0.03300017F;
            // 
            // textBox190
            // 
            this.textBox190.DataField = ".";
            this.textBox190.Height = 0.14F;
            this.textBox190.Left = 7.525F;
            this.textBox190.Name = "textBox190";
            this.textBox190.OutputFormat = resources.GetString("textBox190.OutputFormat");
            this.textBox190.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox190.Text = null;
            this.textBox190.Top = 0.874F;
            this.textBox190.Width = 0.03300017F;
            // 
            // textBox191
            // 
            this.textBox191.DataField = ".";
            this.textBox191.Height = 0.14F;
            this.textBox191.Left = 7.525F;
            this.textBox191.Name = "textBox191";
            this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
            this.textBox191.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox191.Text = null;
            this.textBox191.Top = 0.143F;
            this.textBox191.Width = 0.03300017F;
            // 
            // textBox192
            // 
            this.textBox192.DataField = ".";
            this.textBox192.Height = 0.14F;
            this.textBox192.Left = 7.525F;
            this.textBox192.Name = "textBox192";
            this.textBox192.OutputFormat = resources.GetString("textBox192.OutputFormat");
            this.textBox192.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox192.Text = null;
            this.textBox192.Top = 0.29F;
            this.textBox192.Width = 0.03300017F;
            // 
            // textBox193
            // 
            this.textBox193.DataField = ".";
            this.textBox193.Height = 0.14F;
            this.textBox193.Left = 7.525F;
            this.textBox193.Name = "textBox193";
            this.textBox193.OutputFormat = resources.GetString("textBox193.OutputFormat");
            this.textBox193.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox193.Text = null;
            this.textBox193.Top = 0.582F;
            this.textBox193.Width = 0.03300017F;
            // 
            // textBox194
            // 
            this.textBox194.DataField = ".";
            this.textBox194.Height = 0.14F;
            this.textBox194.Left = 7.525F;
            this.textBox194.Name = "textBox194";
            this.textBox194.OutputFormat = resources.GetString("textBox194.OutputFormat");
            this.textBox194.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox194.Text = null;
            this.textBox194.Top = 0.724F;
            this.textBox194.Width = 0.03300017F;
            // 
            // textBox301
            // 
            this.textBox301.CanShrink = true;
            this.textBox301.DataField = "TotalKilosDetalle";
            this.textBox301.Height = 0.14F;
            this.textBox301.Left = 1.415F;
            this.textBox301.Name = "textBox301";
            this.textBox301.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox301.SummaryGroup = "groupHeaderProveedor";
            this.textBox301.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox301.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox301.Text = null;
            this.textBox301.Top = 0.213F;
            this.textBox301.Width = 0.813F;
            // 
            // textBox302
            // 
            this.textBox302.CanShrink = true;
            this.textBox302.Height = 0.14F;
            this.textBox302.Left = 0.7440001F;
            this.textBox302.Name = "textBox302";
            this.textBox302.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox302.Text = "Total Kilos:";
            this.textBox302.Top = 0.213F;
            this.textBox302.Width = 0.6479999F;
            // 
            // groupHeaderGrupo
            // 
            this.groupHeaderGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox199,
            this.textBox200,
            this.textBox202,
            this.textBox203});
            this.groupHeaderGrupo.Height = 0.14F;
            this.groupHeaderGrupo.Name = "groupHeaderGrupo";
            this.groupHeaderGrupo.Visible = false;
            // 
            // textBox199
            // 
            this.textBox199.DataField = "EmpresaClave";
            this.textBox199.Height = 0.14F;
            this.textBox199.Left = 0F;
            this.textBox199.MultiLine = false;
            this.textBox199.Name = "textBox199";
            this.textBox199.OutputFormat = resources.GetString("textBox199.OutputFormat");
            this.textBox199.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox199.Text = null;
            this.textBox199.Top = 0F;
            this.textBox199.Width = 0.28F;
            // 
            // textBox200
            // 
            this.textBox200.DataField = "SucursalClave";
            this.textBox200.Height = 0.14F;
            this.textBox200.Left = 0.29F;
            this.textBox200.Name = "textBox200";
            this.textBox200.OutputFormat = resources.GetString("textBox200.OutputFormat");
            this.textBox200.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox200.Text = null;
            this.textBox200.Top = 0F;
            this.textBox200.Width = 0.24F;
            // 
            // textBox202
            // 
            this.textBox202.DataField = "GrupoClave";
            this.textBox202.Height = 0.14F;
            this.textBox202.Left = 0.854F;
            this.textBox202.Name = "textBox202";
            this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
            this.textBox202.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox202.Text = null;
            this.textBox202.Top = 0F;
            this.textBox202.Width = 0.443F;
            // 
            // textBox203
            // 
            this.textBox203.DataField = "GrupoNombre";
            this.textBox203.Height = 0.14F;
            this.textBox203.Left = 1.362F;
            this.textBox203.Name = "textBox203";
            this.textBox203.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox203.Text = null;
            this.textBox203.Top = 0F;
            this.textBox203.Width = 6.98F;
            // 
            // groupFooterGrupo
            // 
            this.groupFooterGrupo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox244,
            this.textBox245,
            this.textBox246,
            this.textBox247,
            this.textBox248,
            this.textBox249,
            this.textBox250,
            this.textBox251,
            this.textBox252,
            this.textBox253,
            this.textBox254,
            this.textBox255,
            this.textBox256,
            this.textBox257,
            this.textBox258,
            this.textBox259,
            this.textBox260,
            this.textBox261,
            this.textBox262,
            this.textBox263,
            this.textBox264,
            this.textBox265,
            this.textBox266,
            this.textBox267,
            this.textBox268,
            this.textBox269,
            this.textBox270,
            this.textBox271,
            this.textBox272,
            this.textBox273,
            this.textBox274,
            this.textBox275,
            this.textBox276,
            this.textBox277,
            this.textBox278,
            this.textBox291,
            this.textBox292});
            this.groupFooterGrupo.Height = 1.164F;
            this.groupFooterGrupo.Name = "groupFooterGrupo";
            this.groupFooterGrupo.Visible = false;
            this.groupFooterGrupo.Format += new System.EventHandler(this.groupFooterGrupo_Format);
            // 
            // textBox244
            // 
            this.textBox244.CanShrink = true;
            this.textBox244.Height = 0.14F;
            this.textBox244.Left = 0.829F;
            this.textBox244.Name = "textBox244";
            this.textBox244.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox244.Text = "Total Grupo.";
            this.textBox244.Top = 0F;
            this.textBox244.Width = 1.087F;
            // 
            // textBox245
            // 
            this.textBox245.CanShrink = true;
            this.textBox245.Height = 0.14F;
            this.textBox245.Left = 6.659999F;
            this.textBox245.Name = "textBox245";
            this.textBox245.OutputFormat = resources.GetString("textBox245.OutputFormat");
            this.textBox245.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox245.Text = null;
            this.textBox245.Top = 0.434F;
            this.textBox245.Width = 0.851F;
            // 
            // textBox246
            // 
            this.textBox246.CanShrink = true;
            this.textBox246.Height = 0.14F;
            this.textBox246.Left = 0F;
            this.textBox246.Name = "textBox246";
            this.textBox246.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox246.Text = "Subtotal Exento IVA:";
            this.textBox246.Top = 1.024F;
            this.textBox246.Visible = false;
            this.textBox246.Width = 1.198F;
            // 
            // textBox247
            // 
            this.textBox247.CanShrink = true;
            this.textBox247.Height = 0.14F;
            this.textBox247.Left = 2.258F;
            this.textBox247.Name = "textBox247";
            this.textBox247.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox247.Text = "I.V.A.:";
            this.textBox247.Top = 0.434F;
            this.textBox247.Width = 2.516F;
            // 
            // textBox248
            // 
            this.textBox248.CanShrink = true;
            this.textBox248.Height = 0.14F;
            this.textBox248.Left = 6.659999F;
            this.textBox248.Name = "textBox248";
            this.textBox248.OutputFormat = resources.GetString("textBox248.OutputFormat");
            this.textBox248.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox248.Text = null;
            this.textBox248.Top = 0.29F;
            this.textBox248.Width = 0.851F;
            // 
            // textBox249
            // 
            this.textBox249.CanShrink = true;
            this.textBox249.Height = 0.14F;
            this.textBox249.Left = 6.659999F;
            this.textBox249.Name = "textBox249";
            this.textBox249.OutputFormat = resources.GetString("textBox249.OutputFormat");
            this.textBox249.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox249.Text = null;
            this.textBox249.Top = 0.582F;
            this.textBox249.Width = 0.851F;
            // 
            // textBox250
            // 
            this.textBox250.CanShrink = true;
            this.textBox250.Height = 0.14F;
            this.textBox250.Left = 2.258F;
            this.textBox250.Name = "textBox250";
            this.textBox250.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox250.Text = "I.E.P.S.:";
            this.textBox250.Top = 0.29F;
            this.textBox250.Width = 2.516F;
            // 
            // textBox251
            // 
            this.textBox251.CanShrink = true;
            this.textBox251.Height = 0.14F;
            this.textBox251.Left = 2.258F;
            this.textBox251.Name = "textBox251";
            this.textBox251.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox251.Text = "ISR Retenido:";
            this.textBox251.Top = 0.582F;
            this.textBox251.Width = 2.516F;
            // 
            // textBox252
            // 
            this.textBox252.CanShrink = true;
            this.textBox252.Height = 0.14F;
            this.textBox252.Left = 6.659999F;
            this.textBox252.Name = "textBox252";
            this.textBox252.OutputFormat = resources.GetString("textBox252.OutputFormat");
            this.textBox252.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox252.Text = null;
            this.textBox252.Top = 0.724F;
            this.textBox252.Width = 0.851F;
            // 
            // textBox253
            // 
            this.textBox253.CanShrink = true;
            this.textBox253.Height = 0.14F;
            this.textBox253.Left = 2.258F;
            this.textBox253.Name = "textBox253";
            this.textBox253.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox253.Text = "IVA Retenido:";
            this.textBox253.Top = 0.724F;
            this.textBox253.Width = 2.516F;
            // 
            // textBox254
            // 
            this.textBox254.CanShrink = true;
            this.textBox254.Height = 0.14F;
            this.textBox254.Left = 3.163F;
            this.textBox254.Name = "textBox254";
            this.textBox254.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox254.Text = "Renglones:";
            this.textBox254.Top = 0F;
            this.textBox254.Width = 0.6080002F;
            // 
            // textBox255
            // 
            this.textBox255.CanShrink = true;
            this.textBox255.Height = 0.14F;
            this.textBox255.Left = 1.206F;
            this.textBox255.Name = "textBox255";
            this.textBox255.OutputFormat = resources.GetString("textBox255.OutputFormat");
            this.textBox255.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox255.Text = null;
            this.textBox255.Top = 1.024F;
            this.textBox255.Width = 1.02F;
            // 
            // textBox256
            // 
            this.textBox256.CanShrink = true;
            this.textBox256.Height = 0.14F;
            this.textBox256.Left = 3.443F;
            this.textBox256.Name = "textBox256";
            this.textBox256.OutputFormat = resources.GetString("textBox256.OutputFormat");
            this.textBox256.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox256.Text = null;
            this.textBox256.Top = 1.024F;
            this.textBox256.Width = 1.02F;
            // 
            // textBox257
            // 
            this.textBox257.CanShrink = true;
            this.textBox257.Height = 0.14F;
            this.textBox257.Left = 4.215988F;
            this.textBox257.Name = "textBox257";
            this.textBox257.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox257.Text = "SubTotal:";
            this.textBox257.Top = 0F;
            this.textBox257.Width = 0.5529999F;
            // 
            // textBox258
            // 
            this.textBox258.CanShrink = true;
            this.textBox258.DataField = "VentadetalleTotal";
            this.textBox258.Height = 0.14F;
            this.textBox258.Left = 6.49F;
            this.textBox258.Name = "textBox258";
            this.textBox258.OutputFormat = resources.GetString("textBox258.OutputFormat");
            this.textBox258.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox258.SummaryGroup = "groupHeaderGrupo";
            this.textBox258.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox258.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox258.Text = null;
            this.textBox258.Top = 0.874F;
            this.textBox258.Width = 1.018F;
            // 
            // textBox259
            // 
            this.textBox259.CanShrink = true;
            this.textBox259.DataField = "IdDetalle";
            this.textBox259.DistinctField = "IdDetalle";
            this.textBox259.Height = 0.14F;
            this.textBox259.Left = 3.787F;
            this.textBox259.Name = "textBox259";
            this.textBox259.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox259.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox259.SummaryGroup = "groupHeaderArticulo";
            this.textBox259.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox259.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox259.Text = null;
            this.textBox259.Top = 0F;
            this.textBox259.Width = 0.3860002F;
            // 
            // textBox260
            // 
            this.textBox260.CanShrink = true;
            this.textBox260.DataField = "VentadetalleSubtotal";
            this.textBox260.Height = 0.14F;
            this.textBox260.Left = 6.49F;
            this.textBox260.Name = "textBox260";
            this.textBox260.OutputFormat = resources.GetString("textBox260.OutputFormat");
            this.textBox260.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox260.SummaryGroup = "groupHeaderGrupo";
            this.textBox260.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox260.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox260.Text = null;
            this.textBox260.Top = 0F;
            this.textBox260.Width = 1.018F;
            // 
            // textBox261
            // 
            this.textBox261.CanShrink = true;
            this.textBox261.Height = 0.14F;
            this.textBox261.Left = 2.258F;
            this.textBox261.Name = "textBox261";
            this.textBox261.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox261.Text = "Total:";
            this.textBox261.Top = 0.874F;
            this.textBox261.Width = 2.516F;
            // 
            // textBox262
            // 
            this.textBox262.CanShrink = true;
            this.textBox262.Height = 0.14F;
            this.textBox262.Left = 2.258F;
            this.textBox262.Name = "textBox262";
            this.textBox262.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox262.Text = "Descuento Global:";
            this.textBox262.Top = 0.143F;
            this.textBox262.Width = 2.516F;
            // 
            // textBox263
            // 
            this.textBox263.CanShrink = true;
            this.textBox263.Height = 0.14F;
            this.textBox263.Left = 6.659999F;
            this.textBox263.Name = "textBox263";
            this.textBox263.OutputFormat = resources.GetString("textBox263.OutputFormat");
            this.textBox263.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox263.Text = null;
            this.textBox263.Top = 0.143F;
            this.textBox263.Width = 0.851F;
            // 
            // textBox264
            // 
            this.textBox264.CanShrink = true;
            this.textBox264.Height = 0.14F;
            this.textBox264.Left = 5.781001F;
            this.textBox264.Name = "textBox264";
            this.textBox264.OutputFormat = resources.GetString("textBox264.OutputFormat");
            this.textBox264.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox264.Text = null;
            this.textBox264.Top = 1.024F;
            this.textBox264.Width = 1.02F;
            // 
            // textBox265
            // 
            this.textBox265.CanShrink = true;
            this.textBox265.Height = 0.14F;
            this.textBox265.Left = 6.834F;
            this.textBox265.Name = "textBox265";
            this.textBox265.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox265.Text = "IEPS:";
            this.textBox265.Top = 1.024F;
            this.textBox265.Visible = false;
            this.textBox265.Width = 0.32F;
            // 
            // textBox266
            // 
            this.textBox266.CanShrink = true;
            this.textBox266.Height = 0.14F;
            this.textBox266.Left = 7.169F;
            this.textBox266.Name = "textBox266";
            this.textBox266.OutputFormat = resources.GetString("textBox266.OutputFormat");
            this.textBox266.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox266.Text = null;
            this.textBox266.Top = 1.024F;
            this.textBox266.Visible = false;
            this.textBox266.Width = 1.02F;
            // 
            // textBox267
            // 
            this.textBox267.CanShrink = true;
            this.textBox267.DataField = "VentaDetalleCantidad1";
            this.textBox267.Height = 0.14F;
            this.textBox267.Left = 4.875F;
            this.textBox267.MultiLine = false;
            this.textBox267.Name = "textBox267";
            this.textBox267.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox267.SummaryGroup = "groupCrediContado";
            this.textBox267.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox267.Text = "123456789012";
            this.textBox267.Top = 0F;
            this.textBox267.Width = 0.728F;
            // 
            // textBox268
            // 
            this.textBox268.CanShrink = true;
            this.textBox268.Height = 0.14F;
            this.textBox268.Left = 1.951F;
            this.textBox268.Name = "textBox268";
            this.textBox268.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox268.Text = "Comprobantes:";
            this.textBox268.Top = 0F;
            this.textBox268.Width = 0.7970001F;
            // 
            // textBox269
            // 
            this.textBox269.CanShrink = true;
            this.textBox269.DataField = "IdVenta";
            this.textBox269.DistinctField = "IdVenta";
            this.textBox269.Height = 0.14F;
            this.textBox269.Left = 2.774F;
            this.textBox269.Name = "textBox269";
            this.textBox269.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox269.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox269.SummaryGroup = "groupCrediContado";
            this.textBox269.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox269.Text = null;
            this.textBox269.Top = 0F;
            this.textBox269.Width = 0.373F;
            // 
            // textBox270
            // 
            this.textBox270.CanShrink = true;
            this.textBox270.Height = 0.14F;
            this.textBox270.Left = 2.258F;
            this.textBox270.Name = "textBox270";
            this.textBox270.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox270.Text = "Subtotal Tasa 0 IVA:";
            this.textBox270.Top = 1.024F;
            this.textBox270.Visible = false;
            this.textBox270.Width = 1.17F;
            // 
            // textBox271
            // 
            this.textBox271.CanShrink = true;
            this.textBox271.Height = 0.14F;
            this.textBox271.Left = 4.525F;
            this.textBox271.Name = "textBox271";
            this.textBox271.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox271.Text = "Subtotal Gravado IVA:";
            this.textBox271.Top = 1.024F;
            this.textBox271.Visible = false;
            this.textBox271.Width = 1.253F;
            // 
            // textBox272
            // 
            this.textBox272.DataField = ".";
            this.textBox272.Height = 0.14F;
            this.textBox272.Left = 7.525F;
            this.textBox272.Name = "textBox272";
            this.textBox272.OutputFormat = resources.GetString("textBox272.OutputFormat");
            this.textBox272.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox272.Text = null;
            this.textBox272.Top = 0F;
            this.textBox272.Width = 0.03300017F;
            // 
            // textBox273
            // 
            this.textBox273.DataField = ".";
            this.textBox273.Height = 0.14F;
            this.textBox273.Left = 7.525F;
            this.textBox273.Name = "textBox273";
            this.textBox273.OutputFormat = resources.GetString("textBox273.OutputFormat");
            this.textBox273.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox273.Text = null;
            this.textBox273.Top = 0.434F;
            this.textBox273.Width = 0.03300017F;
            // 
            // textBox274
            // 
            this.textBox274.DataField = ".";
            this.textBox274.Height = 0.14F;
            this.textBox274.Left = 7.525F;
            this.textBox274.Name = "textBox274";
            this.textBox274.OutputFormat = resources.GetString("textBox274.OutputFormat");
            this.textBox274.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox274.Text = null;
            this.textBox274.Top = 0.874F;
            this.textBox274.Width = 0.03300017F;
            // 
            // textBox275
            // 
            this.textBox275.DataField = ".";
            this.textBox275.Height = 0.14F;
            this.textBox275.Left = 7.525F;
            this.textBox275.Name = "textBox275";
            this.textBox275.OutputFormat = resources.GetString("textBox275.OutputFormat");
            this.textBox275.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox275.Text = null;
            this.textBox275.Top = 0.143F;
            this.textBox275.Width = 0.03300017F;
            // 
            // textBox276
            // 
            this.textBox276.DataField = ".";
            this.textBox276.Height = 0.14F;
            this.textBox276.Left = 7.525F;
            this.textBox276.Name = "textBox276";
            this.textBox276.OutputFormat = resources.GetString("textBox276.OutputFormat");
            this.textBox276.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox276.Text = null;
            this.textBox276.Top = 0.29F;
            this.textBox276.Width = 0.03300017F;
            // 
            // textBox277
            // 
            this.textBox277.DataField = ".";
            this.textBox277.Height = 0.14F;
            this.textBox277.Left = 7.525F;
            this.textBox277.Name = "textBox277";
            this.textBox277.OutputFormat = resources.GetString("textBox277.OutputFormat");
            this.textBox277.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox277.Text = null;
            this.textBox277.Top = 0.582F;
            this.textBox277.Width = 0.03300017F;
            // 
            // textBox278
            // 
            this.textBox278.DataField = ".";
            this.textBox278.Height = 0.14F;
            this.textBox278.Left = 7.525F;
            this.textBox278.Name = "textBox278";
            this.textBox278.OutputFormat = resources.GetString("textBox278.OutputFormat");
            this.textBox278.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox278.Text = null;
            this.textBox278.Top = 0.724F;
            this.textBox278.Width = 0.03300017F;
            // 
            // textBox291
            // 
            this.textBox291.CanShrink = true;
            this.textBox291.DataField = "TotalKilosDetalle";
            this.textBox291.Height = 0.14F;
            this.textBox291.Left = 1.415F;
            this.textBox291.Name = "textBox291";
            this.textBox291.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox291.SummaryGroup = "groupHeaderGrupo";
            this.textBox291.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox291.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox291.Text = null;
            this.textBox291.Top = 0.202F;
            this.textBox291.Width = 0.813F;
            // 
            // textBox292
            // 
            this.textBox292.CanShrink = true;
            this.textBox292.Height = 0.14F;
            this.textBox292.Left = 0.7440001F;
            this.textBox292.Name = "textBox292";
            this.textBox292.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox292.Text = "Total Kilos:";
            this.textBox292.Top = 0.202F;
            this.textBox292.Width = 0.6479999F;
            // 
            // groupHeaderGrupoTipo
            // 
            this.groupHeaderGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox204,
            this.textBox205,
            this.textBox206,
            this.textBox207});
            this.groupHeaderGrupoTipo.Height = 0.14F;
            this.groupHeaderGrupoTipo.Name = "groupHeaderGrupoTipo";
            this.groupHeaderGrupoTipo.Visible = false;
            // 
            // textBox204
            // 
            this.textBox204.DataField = "EmpresaClave";
            this.textBox204.Height = 0.14F;
            this.textBox204.Left = 0F;
            this.textBox204.MultiLine = false;
            this.textBox204.Name = "textBox204";
            this.textBox204.OutputFormat = resources.GetString("textBox204.OutputFormat");
            this.textBox204.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox204.Text = null;
            this.textBox204.Top = 0F;
            this.textBox204.Width = 0.28F;
            // 
            // textBox205
            // 
            this.textBox205.DataField = "SucursalClave";
            this.textBox205.Height = 0.14F;
            this.textBox205.Left = 0.29F;
            this.textBox205.Name = "textBox205";
            this.textBox205.OutputFormat = resources.GetString("textBox205.OutputFormat");
            this.textBox205.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox205.Text = null;
            this.textBox205.Top = 0F;
            this.textBox205.Width = 0.24F;
            // 
            // textBox206
            // 
            this.textBox206.DataField = "GrupoTipoClave";
            this.textBox206.Height = 0.14F;
            this.textBox206.Left = 0.854F;
            this.textBox206.Name = "textBox206";
            this.textBox206.OutputFormat = resources.GetString("textBox206.OutputFormat");
            this.textBox206.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox206.Text = null;
            this.textBox206.Top = 0F;
            this.textBox206.Width = 0.443F;
            // 
            // textBox207
            // 
            this.textBox207.DataField = "GrupoTipoNombre";
            this.textBox207.Height = 0.14F;
            this.textBox207.Left = 1.362F;
            this.textBox207.Name = "textBox207";
            this.textBox207.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox207.Text = null;
            this.textBox207.Top = 0F;
            this.textBox207.Width = 6.98F;
            // 
            // groupFooterGrupoTipo
            // 
            this.groupFooterGrupoTipo.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox208,
            this.textBox209,
            this.textBox210,
            this.textBox211,
            this.textBox212,
            this.textBox213,
            this.textBox214,
            this.textBox215,
            this.textBox216,
            this.textBox217,
            this.textBox218,
            this.textBox219,
            this.textBox220,
            this.textBox221,
            this.textBox222,
            this.textBox223,
            this.textBox224,
            this.textBox225,
            this.textBox226,
            this.textBox228,
            this.textBox229,
            this.textBox230,
            this.textBox231,
            this.textBox232,
            this.textBox233,
            this.textBox234,
            this.textBox235,
            this.textBox236,
            this.textBox237,
            this.textBox238,
            this.textBox239,
            this.textBox240,
            this.textBox241,
            this.textBox242,
            this.textBox243,
            this.textBox289,
            this.textBox290});
            this.groupFooterGrupoTipo.Height = 1.164F;
            this.groupFooterGrupoTipo.Name = "groupFooterGrupoTipo";
            this.groupFooterGrupoTipo.Visible = false;
            this.groupFooterGrupoTipo.Format += new System.EventHandler(this.groupFooterGrupoTipo_Format);
            // 
            // textBox208
            // 
            this.textBox208.CanShrink = true;
            this.textBox208.Height = 0.14F;
            this.textBox208.Left = 0.829F;
            this.textBox208.Name = "textBox208";
            this.textBox208.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox208.Text = "Total Grupo Tipo.";
            this.textBox208.Top = 0F;
            this.textBox208.Width = 1.087F;
            // 
            // textBox209
            // 
            this.textBox209.CanShrink = true;
            this.textBox209.Height = 0.14F;
            this.textBox209.Left = 6.659999F;
            this.textBox209.Name = "textBox209";
            this.textBox209.OutputFormat = resources.GetString("textBox209.OutputFormat");
            this.textBox209.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox209.Text = null;
            this.textBox209.Top = 0.434F;
            this.textBox209.Width = 0.851F;
            // 
            // textBox210
            // 
            this.textBox210.CanShrink = true;
            this.textBox210.Height = 0.14F;
            this.textBox210.Left = 0F;
            this.textBox210.Name = "textBox210";
            this.textBox210.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox210.Text = "Subtotal Exento IVA:";
            this.textBox210.Top = 1.024F;
            this.textBox210.Visible = false;
            this.textBox210.Width = 1.198F;
            // 
            // textBox211
            // 
            this.textBox211.CanShrink = true;
            this.textBox211.Height = 0.14F;
            this.textBox211.Left = 2.258F;
            this.textBox211.Name = "textBox211";
            this.textBox211.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox211.Text = "I.V.A.:";
            this.textBox211.Top = 0.434F;
            this.textBox211.Width = 2.516F;
            // 
            // textBox212
            // 
            this.textBox212.CanShrink = true;
            this.textBox212.Height = 0.14F;
            this.textBox212.Left = 6.659999F;
            this.textBox212.Name = "textBox212";
            this.textBox212.OutputFormat = resources.GetString("textBox212.OutputFormat");
            this.textBox212.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox212.Text = null;
            this.textBox212.Top = 0.29F;
            this.textBox212.Width = 0.851F;
            // 
            // textBox213
            // 
            this.textBox213.CanShrink = true;
            this.textBox213.Height = 0.14F;
            this.textBox213.Left = 6.659999F;
            this.textBox213.Name = "textBox213";
            this.textBox213.OutputFormat = resources.GetString("textBox213.OutputFormat");
            this.textBox213.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox213.Text = null;
            this.textBox213.Top = 0.582F;
            this.textBox213.Width = 0.851F;
            // 
            // textBox214
            // 
            this.textBox214.CanShrink = true;
            this.textBox214.Height = 0.14F;
            this.textBox214.Left = 2.258F;
            this.textBox214.Name = "textBox214";
            this.textBox214.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox214.Text = "I.E.P.S.:";
            this.textBox214.Top = 0.29F;
            this.textBox214.Width = 2.516F;
            // 
            // textBox215
            // 
            this.textBox215.CanShrink = true;
            this.textBox215.Height = 0.14F;
            this.textBox215.Left = 2.258F;
            this.textBox215.Name = "textBox215";
            this.textBox215.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox215.Text = "ISR Retenido:";
            this.textBox215.Top = 0.582F;
            this.textBox215.Width = 2.516F;
            // 
            // textBox216
            // 
            this.textBox216.CanShrink = true;
            this.textBox216.Height = 0.14F;
            this.textBox216.Left = 6.659999F;
            this.textBox216.Name = "textBox216";
            this.textBox216.OutputFormat = resources.GetString("textBox216.OutputFormat");
            this.textBox216.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox216.Text = null;
            this.textBox216.Top = 0.724F;
            this.textBox216.Width = 0.851F;
            // 
            // textBox217
            // 
            this.textBox217.CanShrink = true;
            this.textBox217.Height = 0.14F;
            this.textBox217.Left = 2.258F;
            this.textBox217.Name = "textBox217";
            this.textBox217.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox217.Text = "IVA Retenido:";
            this.textBox217.Top = 0.724F;
            this.textBox217.Width = 2.516F;
            // 
            // textBox218
            // 
            this.textBox218.CanShrink = true;
            this.textBox218.Height = 0.14F;
            this.textBox218.Left = 3.163F;
            this.textBox218.Name = "textBox218";
            this.textBox218.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox218.Text = "Renglones:";
            this.textBox218.Top = 0F;
            this.textBox218.Width = 0.6080002F;
            // 
            // textBox219
            // 
            this.textBox219.CanShrink = true;
            this.textBox219.Height = 0.14F;
            this.textBox219.Left = 1.206F;
            this.textBox219.Name = "textBox219";
            this.textBox219.OutputFormat = resources.GetString("textBox219.OutputFormat");
            this.textBox219.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox219.Text = null;
            this.textBox219.Top = 1.024F;
            this.textBox219.Width = 1.02F;
            // 
            // textBox220
            // 
            this.textBox220.CanShrink = true;
            this.textBox220.Height = 0.14F;
            this.textBox220.Left = 3.443F;
            this.textBox220.Name = "textBox220";
            this.textBox220.OutputFormat = resources.GetString("textBox220.OutputFormat");
            this.textBox220.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox220.Text = null;
            this.textBox220.Top = 1.024F;
            this.textBox220.Width = 1.02F;
            // 
            // textBox221
            // 
            this.textBox221.CanShrink = true;
            this.textBox221.Height = 0.14F;
            this.textBox221.Left = 4.215988F;
            this.textBox221.Name = "textBox221";
            this.textBox221.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox221.Text = "SubTotal:";
            this.textBox221.Top = 0F;
            this.textBox221.Width = 0.5529999F;
            // 
            // textBox222
            // 
            this.textBox222.CanShrink = true;
            this.textBox222.DataField = "VentadetalleTotal";
            this.textBox222.Height = 0.14F;
            this.textBox222.Left = 6.49F;
            this.textBox222.Name = "textBox222";
            this.textBox222.OutputFormat = resources.GetString("textBox222.OutputFormat");
            this.textBox222.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox222.SummaryGroup = "groupHeaderGrupoTipo";
            this.textBox222.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox222.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox222.Text = null;
            this.textBox222.Top = 0.874F;
            this.textBox222.Width = 1.018F;
            // 
            // textBox223
            // 
            this.textBox223.CanShrink = true;
            this.textBox223.DataField = "IdDetalle";
            this.textBox223.DistinctField = "IdDetalle";
            this.textBox223.Height = 0.14F;
            this.textBox223.Left = 3.787F;
            this.textBox223.Name = "textBox223";
            this.textBox223.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox223.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox223.SummaryGroup = "groupHeaderArticulo";
            this.textBox223.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox223.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox223.Text = null;
            this.textBox223.Top = 0F;
            this.textBox223.Width = 0.3860002F;
            // 
            // textBox224
            // 
            this.textBox224.CanShrink = true;
            this.textBox224.DataField = "VentadetalleSubtotal";
            this.textBox224.Height = 0.14F;
            this.textBox224.Left = 6.49F;
            this.textBox224.Name = "textBox224";
            this.textBox224.OutputFormat = resources.GetString("textBox224.OutputFormat");
            this.textBox224.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox224.SummaryGroup = "groupHeaderGrupoTipo";
            this.textBox224.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox224.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox224.Text = null;
            this.textBox224.Top = 0F;
            this.textBox224.Width = 1.018F;
            // 
            // textBox225
            // 
            this.textBox225.CanShrink = true;
            this.textBox225.Height = 0.14F;
            this.textBox225.Left = 2.258F;
            this.textBox225.Name = "textBox225";
            this.textBox225.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox225.Text = "Total:";
            this.textBox225.Top = 0.874F;
            this.textBox225.Width = 2.516F;
            // 
            // textBox226
            // 
            this.textBox226.CanShrink = true;
            this.textBox226.Height = 0.14F;
            this.textBox226.Left = 2.258F;
            this.textBox226.Name = "textBox226";
            this.textBox226.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox226.Text = "Descuento Global:";
            this.textBox226.Top = 0.143F;
            this.textBox226.Width = 2.516F;
            // 
            // textBox228
            // 
            this.textBox228.CanShrink = true;
            this.textBox228.Height = 0.14F;
		}
		#endregion
	}
}
