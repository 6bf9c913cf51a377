/*
 * Sets report control layout, bound fields, group and grand-total summaries, and section print
 * events.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport {
        /// <summary>
        /// Each OutputFormat string is read from this report type's resources.
        /// </summary>
        private void InitializeComponentPart3() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalesAnualizado));
            // 
            // textBox43
            // 
            this.textBox43.DataField = "DocumentoClave";
            this.textBox43.Height = 0.15F;
            this.textBox43.Left = 0.5700001F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox43.Text = "12";
            this.textBox43.Top = 1.504086E-07F;
            this.textBox43.Width = 0.239F;
            // 
            // textBox44
            // 
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "SucursalClave";
            this.textBox44.Height = 0.15F;
            this.textBox44.Left = 0.3F;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox44.Text = "123";
            this.textBox44.Top = 1.504086E-07F;
            this.textBox44.Width = 0.22F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "SubTotal";
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 4.774F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox10.SummaryGroup = "groupDocumento";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 1.02F;
            // 
            // textBox45
            // 
            this.textBox45.DataField = "IVA";
            this.textBox45.Height = 0.15F;
            this.textBox45.Left = 5.814F;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox45.SummaryGroup = "groupDocumento";
            this.textBox45.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox45.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox45.Text = "123456789012345\r\n";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 0.88F;
            // 
            // textBox51
            // 
            this.textBox51.CanShrink = true;
            this.textBox51.DataField = "Total";
            this.textBox51.Height = 0.15F;
            this.textBox51.Left = 6.7F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox51.SummaryGroup = "groupDocumento";
            this.textBox51.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox51.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 1.02F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdVenta";
            this.txtRegistrosDoc.DistinctField = "IdVenta";
            this.txtRegistrosDoc.Height = 0.15F;
            this.txtRegistrosDoc.Left = 3.737F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupDocumento";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 1.504086E-07F;
            this.txtRegistrosDoc.Width = 0.366F;
            // 
            // label9
            // 
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 2.999998F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label9.Text = "Registros: ";
            this.label9.Top = 0F;
            this.label9.Width = 0.7200021F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.14F;
            this.textBox58.Left = 5.815003F;
            this.textBox58.Name = "textBox58";
            this.textBox58.OutputFormat = resources.GetString("textBox58.OutputFormat");
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox58.Text = "123.55%";
            this.textBox58.Top = 0.159F;
            this.textBox58.Width = 0.88F;
            // 
            // linSubDoc
            // 
            this.linSubDoc.Height = 0F;
            this.linSubDoc.Left = 4.773001F;
            this.linSubDoc.LineWeight = 1F;
            this.linSubDoc.Name = "linSubDoc";
            this.linSubDoc.Top = 0F;
            this.linSubDoc.Width = 1.017F;
            this.linSubDoc.X1 = 4.773001F;
            this.linSubDoc.X2 = 5.790001F;
            this.linSubDoc.Y1 = 0F;
            this.linSubDoc.Y2 = 0F;
            // 
            // linTotDoc
            // 
            this.linTotDoc.Height = 0F;
            this.linTotDoc.Left = 6.723001F;
            this.linTotDoc.LineWeight = 1F;
            this.linTotDoc.Name = "linTotDoc";
            this.linTotDoc.Top = 0F;
            this.linTotDoc.Width = 1.007005F;
            this.linTotDoc.X1 = 6.723001F;
            this.linTotDoc.X2 = 7.730006F;
            this.linTotDoc.Y1 = 0F;
            this.linTotDoc.Y2 = 0F;
            // 
            // linIvaDoc
            // 
            this.linIvaDoc.Height = 0F;
            this.linIvaDoc.Left = 5.838004F;
            this.linIvaDoc.LineWeight = 1F;
            this.linIvaDoc.Name = "linIvaDoc";
            this.linIvaDoc.Top = 0F;
            this.linIvaDoc.Width = 0.8429999F;
            this.linIvaDoc.X1 = 5.838004F;
            this.linIvaDoc.X2 = 6.681004F;
            this.linIvaDoc.Y1 = 0F;
            this.linIvaDoc.Y2 = 0F;
            // 
            // label63
            // 
            this.label63.Height = 0.15F;
            this.label63.HyperLink = null;
            this.label63.Left = 2.999998F;
            this.label63.Name = "label63";
            this.label63.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label63.Text = "Registros: ";
            this.label63.Top = 0.299F;
            this.label63.Width = 0.7200021F;
            // 
            // label64
            // 
            this.label64.Height = 0.15F;
            this.label64.HyperLink = null;
            this.label64.Left = 2.999998F;
            this.label64.Name = "label64";
            this.label64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label64.Text = "Registros: ";
            this.label64.Top = 0.441F;
            this.label64.Width = 0.7200021F;
            // 
            // textBox315
            // 
            this.textBox315.CanShrink = true;
            this.textBox315.Height = 0.15F;
            this.textBox315.Left = 4.774F;
            this.textBox315.Name = "textBox315";
            this.textBox315.OutputFormat = resources.GetString("textBox315.OutputFormat");
            this.textBox315.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox315.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox315.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox315.Text = null;
            this.textBox315.Top = 0.441F;
            this.textBox315.Width = 1.02F;
            // 
            // textBox317
            // 
            this.textBox317.CanShrink = true;
            this.textBox317.Height = 0.15F;
            this.textBox317.Left = 3.737F;
            this.textBox317.Name = "textBox317";
            this.textBox317.OutputFormat = resources.GetString("textBox317.OutputFormat");
            this.textBox317.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox317.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox317.SummaryGroup = "groupGeneral";
            this.textBox317.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox317.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox317.Text = null;
            this.textBox317.Top = 0.441F;
            this.textBox317.Width = 0.366F;
            // 
            // textBox319
            // 
            this.textBox319.Height = 0.15F;
            this.textBox319.Left = 5.815F;
            this.textBox319.Name = "textBox319";
            this.textBox319.OutputFormat = resources.GetString("textBox319.OutputFormat");
            this.textBox319.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox319.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox319.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox319.Text = "123456789012345";
            this.textBox319.Top = 0.299F;
            this.textBox319.Width = 0.88F;
            // 
            // textBox321
            // 
            this.textBox321.CanShrink = true;
            this.textBox321.Height = 0.15F;
            this.textBox321.Left = 4.774F;
            this.textBox321.Name = "textBox321";
            this.textBox321.OutputFormat = resources.GetString("textBox321.OutputFormat");
            this.textBox321.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox321.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox321.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox321.Text = null;
            this.textBox321.Top = 0.299F;
            this.textBox321.Width = 1.02F;
            // 
            // textBox322
            // 
            this.textBox322.CanShrink = true;
            this.textBox322.Height = 0.15F;
            this.textBox322.Left = 6.7F;
            this.textBox322.Name = "textBox322";
            this.textBox322.OutputFormat = resources.GetString("textBox322.OutputFormat");
            this.textBox322.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox322.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox322.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox322.Text = null;
            this.textBox322.Top = 0.441F;
            this.textBox322.Width = 1.02F;
            // 
            // textBox325
            // 
            this.textBox325.CanShrink = true;
            this.textBox325.Height = 0.15F;
            this.textBox325.Left = 3.737F;
            this.textBox325.Name = "textBox325";
            this.textBox325.OutputFormat = resources.GetString("textBox325.OutputFormat");
            this.textBox325.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox325.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox325.SummaryGroup = "groupGeneral";
            this.textBox325.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox325.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox325.Text = null;
            this.textBox325.Top = 0.299F;
            this.textBox325.Width = 0.366F;
            // 
            // label65
            // 
            this.label65.Height = 0.15F;
            this.label65.HyperLink = null;
            this.label65.Left = 0F;
            this.label65.Name = "label65";
            this.label65.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label65.Text = "No Ventas";
            this.label65.Top = 0.441F;
            this.label65.Width = 2.289F;
            // 
            // label66
            // 
            this.label66.Height = 0.15F;
            this.label66.HyperLink = null;
            this.label66.Left = 0F;
            this.label66.Name = "label66";
            this.label66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label66.Text = "Ventas ";
            this.label66.Top = 0.299F;
            this.label66.Width = 2.289F;
            // 
            // textBox329
            // 
            this.textBox329.Height = 0.15F;
            this.textBox329.Left = 5.815001F;
            this.textBox329.Name = "textBox329";
            this.textBox329.OutputFormat = resources.GetString("textBox329.OutputFormat");
            this.textBox329.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox329.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox329.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox329.Text = "123456789012345";
            this.textBox329.Top = 0.441F;
            this.textBox329.Width = 0.88F;
            // 
            // textBox330
            // 
            this.textBox330.CanShrink = true;
            this.textBox330.Height = 0.15F;
            this.textBox330.Left = 6.7F;
            this.textBox330.Name = "textBox330";
            this.textBox330.OutputFormat = resources.GetString("textBox330.OutputFormat");
            this.textBox330.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox330.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox330.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox330.Text = null;
            this.textBox330.Top = 0.299F;
            this.textBox330.Width = 1.02F;
            // 
            // textBox99
            // 
            this.textBox99.Height = 0.15F;
            this.textBox99.Left = 8.266001F;
            this.textBox99.Name = "textBox99";
            this.textBox99.OutputFormat = resources.GetString("textBox99.OutputFormat");
            this.textBox99.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox99.Text = ".";
            this.textBox99.Top = 0F;
            this.textBox99.Width = 0.08300018F;
            // 
            // textBox101
            // 
            this.textBox101.DataField = ".";
            this.textBox101.Height = 0.15F;
            this.textBox101.Left = 8.266001F;
            this.textBox101.Name = "textBox101";
            this.textBox101.OutputFormat = resources.GetString("textBox101.OutputFormat");
            this.textBox101.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox101.Text = null;
            this.textBox101.Top = 0.299F;
            this.textBox101.Width = 0.083F;
            // 
            // textBox102
            // 
            this.textBox102.DataField = ".";
            this.textBox102.Height = 0.15F;
            this.textBox102.Left = 8.266001F;
            this.textBox102.Name = "textBox102";
            this.textBox102.OutputFormat = resources.GetString("textBox102.OutputFormat");
            this.textBox102.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox102.Text = null;
            this.textBox102.Top = 0.441F;
            this.textBox102.Width = 0.083F;
            // 
            // textBox114
            // 
            this.textBox114.Height = 0.14F;
            this.textBox114.Left = 8.266001F;
            this.textBox114.Name = "textBox114";
            this.textBox114.OutputFormat = resources.GetString("textBox114.OutputFormat");
            this.textBox114.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox114.Text = ".";
            this.textBox114.Top = 0.159F;
            this.textBox114.Width = 0.083F;
            // 
            // textBox203
            // 
            this.textBox203.CanShrink = true;
            this.textBox203.DataField = "SubTotalAnticipo";
            this.textBox203.Height = 0.15F;
            this.textBox203.Left = 4.769F;
            this.textBox203.Name = "textBox203";
            this.textBox203.OutputFormat = resources.GetString("textBox203.OutputFormat");
            this.textBox203.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox203.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox203.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox203.Text = null;
            this.textBox203.Top = 0.761F;
            this.textBox203.Width = 1.02F;
            // 
            // textBox204
            // 
            this.textBox204.DataField = "IvaAnticipo";
            this.textBox204.Height = 0.15F;
            this.textBox204.Left = 5.784F;
            this.textBox204.Name = "textBox204";
            this.textBox204.OutputFormat = resources.GetString("textBox204.OutputFormat");
            this.textBox204.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox204.SummaryGroup = "groupDocumento";
            this.textBox204.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox204.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox204.Text = "123456789012345";
            this.textBox204.Top = 0.761F;
            this.textBox204.Width = 0.88F;
            // 
            // textBox205
            // 
            this.textBox205.CanShrink = true;
            this.textBox205.DataField = "TotalAnticipo";
            this.textBox205.Height = 0.15F;
            this.textBox205.Left = 6.677001F;
            this.textBox205.Name = "textBox205";
            this.textBox205.OutputFormat = resources.GetString("textBox205.OutputFormat");
            this.textBox205.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox205.SummaryGroup = "groupDocumento";
            this.textBox205.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox205.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox205.Text = null;
            this.textBox205.Top = 0.761F;
            this.textBox205.Width = 1.02F;
            // 
            // textBox206
            // 
            this.textBox206.CanShrink = true;
            this.textBox206.Height = 0.15F;
            this.textBox206.Left = 4.768F;
            this.textBox206.Name = "textBox206";
            this.textBox206.OutputFormat = resources.GetString("textBox206.OutputFormat");
            this.textBox206.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox206.Text = null;
            this.textBox206.Top = 0.923F;
            this.textBox206.Width = 1.02F;
            // 
            // textBox207
            // 
            this.textBox207.CanShrink = true;
            this.textBox207.Height = 0.15F;
            this.textBox207.Left = 5.778F;
            this.textBox207.Name = "textBox207";
            this.textBox207.OutputFormat = resources.GetString("textBox207.OutputFormat");
            this.textBox207.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox207.Text = null;
            this.textBox207.Top = 0.923F;
            this.textBox207.Width = 0.88F;
            // 
            // textBox208
            // 
            this.textBox208.CanShrink = true;
            this.textBox208.Height = 0.15F;
            this.textBox208.Left = 6.678F;
            this.textBox208.Name = "textBox208";
            this.textBox208.OutputFormat = resources.GetString("textBox208.OutputFormat");
            this.textBox208.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox208.Text = null;
            this.textBox208.Top = 0.923F;
            this.textBox208.Width = 1.02F;
            // 
            // label26
            // 
            this.label26.Height = 0.15F;
            this.label26.HyperLink = null;
            this.label26.Left = 3F;
            this.label26.Name = "label26";
            this.label26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label26.Text = "- Anticipos ";
            this.label26.Top = 0.761F;
            this.label26.Width = 0.7200021F;
            // 
            // label27
            // 
            this.label27.Height = 0.15F;
            this.label27.HyperLink = null;
            this.label27.Left = 3F;
            this.label27.Name = "label27";
            this.label27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label27.Text = "Ventas Netas";
            this.label27.Top = 0.923F;
            this.label27.Width = 0.7200021F;
            // 
            // textBox278
            // 
            this.textBox278.CanShrink = true;
            this.textBox278.DataField = "Descuento";
            this.textBox278.Height = 0.15F;
            this.textBox278.Left = 4.47F;
            this.textBox278.Name = "textBox278";
            this.textBox278.OutputFormat = resources.GetString("textBox278.OutputFormat");
            this.textBox278.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox278.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
            this.textBox278.SummaryGroup = "groupDocumento";
            this.textBox278.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox278.Text = "0.00";
            this.textBox278.Top = 0F;
            this.textBox278.Visible = false;
            this.textBox278.Width = 0.3079999F;
            // 
            // label45
            // 
            this.label45.Height = 0.15F;
            this.label45.HyperLink = null;
            this.label45.Left = 3F;
            this.label45.Name = "label45";
            this.label45.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label45.Text = " Anticipos Facturado";
            this.label45.Top = 0.591F;
            this.label45.Width = 1.103F;
            // 
            // textBox279
            // 
            this.textBox279.CanShrink = true;
            this.textBox279.DataField = "SubTotalAnticipoFacturado";
            this.textBox279.Height = 0.15F;
            this.textBox279.Left = 4.769F;
            this.textBox279.Name = "textBox279";
            this.textBox279.OutputFormat = resources.GetString("textBox279.OutputFormat");
            this.textBox279.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox279.SummaryGroup = "groupCrediContado";
            this.textBox279.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox279.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox279.Text = null;
            this.textBox279.Top = 0.591F;
            this.textBox279.Width = 1.02F;
            // 
            // textBox280
            // 
            this.textBox280.DataField = "IvaAnticipoFacturado";
            this.textBox280.Height = 0.15F;
            this.textBox280.Left = 5.783F;
            this.textBox280.Name = "textBox280";
            this.textBox280.OutputFormat = resources.GetString("textBox280.OutputFormat");
            this.textBox280.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox280.SummaryGroup = "groupCrediContado";
            this.textBox280.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox280.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox280.Text = "123456789012345";
            this.textBox280.Top = 0.591F;
            this.textBox280.Width = 0.88F;
            // 
            // textBox281
            // 
            this.textBox281.CanShrink = true;
            this.textBox281.DataField = "TotalAnticipoFacturado";
            this.textBox281.Height = 0.15F;
            this.textBox281.Left = 6.681F;
            this.textBox281.Name = "textBox281";
            this.textBox281.OutputFormat = resources.GetString("textBox281.OutputFormat");
            this.textBox281.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox281.SummaryGroup = "groupCrediContado";
            this.textBox281.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox281.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox281.Text = null;
            this.textBox281.Top = 0.591F;
            this.textBox281.Width = 1.02F;
            // 
            // textBox372
            // 
            this.textBox372.CanShrink = true;
            this.textBox372.DataField = "TotalCantidadKilos";
            this.textBox372.Height = 0.14F;
            this.textBox372.Left = 3.687F;
            this.textBox372.Name = "textBox372";
            this.textBox372.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox372.SummaryGroup = "groupDocumento";
            this.textBox372.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox372.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox372.Text = null;
            this.textBox372.Top = 0.159F;
            this.textBox372.Width = 0.7629998F;
            // 
            // textBox373
            // 
            this.textBox373.CanShrink = true;
            this.textBox373.Height = 0.14F;
            this.textBox373.Left = 2.994F;
            this.textBox373.Name = "textBox373";
            this.textBox373.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.textBox373.Text = "Total Kilos:";
            this.textBox373.Top = 0.159F;
            this.textBox373.Width = 0.6479999F;
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.CanShrink = true;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.line7,
            this.textBox21,
            this.lblClienteClave,
            this.lblClienteNombre,
            this.textBox22,
            this.lblSubtotal,
            this.lblIva,
            this.lblTotal,
            this.textBox19,
            this.textBox20,
            this.lblDocumento,
            this.lblVta,
            this.lblNVta,
            this.textBox106,
            this.textBox276,
            this.textBox368});
            this.groupEtiquetas.Height = 0.1895833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.BeforePrint += new System.EventHandler(this.groupEtiquetas_BeforePrint);
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Courier New; font-size: 11pt; font-weight: bold; text-align: justify; vertical-align: middle; ddo-char-set: 1";
            this.textBox11.Text = "Clave";
            this.textBox11.Top = 0.232F;
            this.textBox11.Width = 1F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.15F;
            this.textBox12.Left = 1F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Courier New; font-size: 11pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox12.Text = "Nombre Artículo";
            this.textBox12.Top = 0.232F;
            this.textBox12.Width = 4.18F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 5.18F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox13.Text = "Cantidad Vend.";
            this.textBox13.Top = 0.232F;
            this.textBox13.Width = 0.9F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 6.07F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox14.Text = "Precio Unitario";
            this.textBox14.Top = 0.232F;
            this.textBox14.Width = 0.94F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 7.007F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox15.Text = "Total";
            this.textBox15.Top = 0.232F;
            this.textBox15.Width = 0.93F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 0F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.392F;
            this.line7.Width = 7.939001F;
            this.line7.X1 = 0F;
            this.line7.X2 = 7.939001F;
            this.line7.Y1 = 0.392F;
            this.line7.Y2 = 0.392F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.16F;
            this.textBox21.Left = 1.644F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = "Fecha";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.4100002F;
            // 
            // lblClienteClave
            // 
            this.lblClienteClave.CanShrink = true;
            this.lblClienteClave.Height = 0.16F;
            this.lblClienteClave.Left = 2.08F;
            this.lblClienteClave.Name = "lblClienteClave";
            this.lblClienteClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.lblClienteClave.Text = "Cliente";
            this.lblClienteClave.Top = 0F;
            this.lblClienteClave.Width = 0.525F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.16F;
            this.lblClienteNombre.Left = 2.906F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Nombre";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 0.5950001F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.16F;
            this.textBox22.Left = 0.86F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = "SerieFolio";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.75F;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.CanShrink = true;
            this.lblSubtotal.Height = 0.16F;
            this.lblSubtotal.Left = 4.773F;
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblSubtotal.Text = "Subtotal";
            this.lblSubtotal.Top = 0F;
            this.lblSubtotal.Width = 1.017F;
            // 
            // lblIva
            // 
            this.lblIva.CanShrink = true;
            this.lblIva.Height = 0.16F;
            this.lblIva.Left = 5.813F;
            this.lblIva.Name = "lblIva";
            this.lblIva.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblIva.Text = "I.V.A.";
            this.lblIva.Top = 0F;
            this.lblIva.Width = 0.88F;
            // 
            // lblTotal
            // 
            this.lblTotal.CanShrink = true;
            this.lblTotal.Height = 0.16F;
            this.lblTotal.Left = 6.697001F;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.lblTotal.Text = "Total";
            this.lblTotal.Top = 0F;
            this.lblTotal.Width = 0.9299984F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.16F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = "Emp";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.27F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.16F;
            this.textBox20.Left = 0.3F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "Suc";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.22F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.16F;
            this.lblDocumento.Left = 0.5700001F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "TCo";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.239F;
            // 
            // lblVta
            // 
            this.lblVta.CanShrink = true;
            this.lblVta.Height = 0.16F;
            this.lblVta.Left = 7.649981F;
            this.lblVta.Name = "lblVta";
            this.lblVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblVta.Text = "Vta.";
            this.lblVta.Top = 0F;
            this.lblVta.Width = 0.2999993F;
            // 
            // lblNVta
            // 
            this.lblNVta.CanShrink = true;
            this.lblNVta.Height = 0.16F;
            this.lblNVta.Left = 7.889976F;
            this.lblNVta.Name = "lblNVta";
            this.lblNVta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblNVta.Text = "NVta.";
            this.lblNVta.Top = 0F;
            this.lblNVta.Width = 0.35F;
            // 
            // textBox106
            // 
            this.textBox106.Height = 0.16F;
            this.textBox106.Left = 8.266973F;
            this.textBox106.Name = "textBox106";
            this.textBox106.OutputFormat = resources.GetString("textBox106.OutputFormat");
            this.textBox106.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox106.Text = ".";
            this.textBox106.Top = 0F;
            this.textBox106.Width = 0.083F;
            // 
            // textBox276
            // 
            this.textBox276.CanShrink = true;
            this.textBox276.Height = 0.16F;
            this.textBox276.Left = 4.455F;
            this.textBox276.Name = "textBox276";
            this.textBox276.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox276.Text = "%D";
            this.textBox276.Top = 0F;
            this.textBox276.Width = 0.3079999F;
            // 
            // textBox368
            // 
            this.textBox368.CanShrink = true;
            this.textBox368.Height = 0.16F;
            this.textBox368.Left = 3.717F;
            this.textBox368.Name = "textBox368";
            this.textBox368.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox368.Text = "Comp. Origen";
            this.textBox368.Top = 0F;
            this.textBox368.Width = 0.7330002F;
            // 
            // groupFooterGeneral
            // 
            this.groupFooterGeneral.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label5,
            this.txtRegistrosGen,
            this.textBox1,
            this.textBox2,
            this.textBox40,
            this.label8,
            this.label12,
            this.textBox70,
            this.textBox78,
            this.textBox79,
            this.textBox105,
            this.textBox118,
            this.textBox337,
            this.textBox338,
            this.textBox339,
            this.textBox340,
            this.textBox341,
            this.textBox342,
            this.textBox343,
            this.textBox344,
            this.textBox345,
            this.label48,
            this.label49,
            this.label50,
            this.textBox392,
            this.textBox393,
            this.textBox6});
            this.groupFooterGeneral.Height = 0.87F;
            this.groupFooterGeneral.Name = "groupFooterGeneral";
            this.groupFooterGeneral.Format += new System.EventHandler(this.reportFooterReport_Format);
            this.groupFooterGeneral.BeforePrint += new System.EventHandler(this.reportFooterGeneral_BeforePrint);
            // 
            // label5
            // 
            this.label5.Height = 0.15F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.182F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label5.Text = "Total General.";
            this.label5.Top = 0F;
            this.label5.Width = 1.727F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdVenta";
            this.txtRegistrosGen.DistinctField = "IdVenta";
            this.txtRegistrosGen.Height = 0.15F;
            this.txtRegistrosGen.Left = 3.737F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupGeneral";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.366F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "SubTotal";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 4.774F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.02F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "IVA";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 5.813001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.88F;
            // 
            // textBox40
            // 
            this.textBox40.CanShrink = true;
            this.textBox40.DataField = "Total";
            this.textBox40.Height = 0.15F;
            this.textBox40.Left = 6.710001F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox40.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox40.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 1.02F;
            // 
            // label8
            // 
            this.label8.Height = 0.1F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.label8.Text = "";
            this.label8.Top = 0.77F;
            this.label8.Width = 8.427F;
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 2.999998F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.label12.Text = "Registros: ";
            this.label12.Top = 0F;
            this.label12.Width = 0.7200021F;
            // 
            // textBox70
            // 
            this.textBox70.DataField = "IVAPorc";
            this.textBox70.Height = 0.14F;
            this.textBox70.Left = 5.813001F;
            this.textBox70.Name = "textBox70";
            this.textBox70.OutputFormat = resources.GetString("textBox70.OutputFormat");
            this.textBox70.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox70.Text = "123.55%";
            this.textBox70.Top = 0.16F;
            this.textBox70.Width = 0.88F;
            // 
            // textBox78
            // 
            this.textBox78.CanShrink = true;
            this.textBox78.Height = 0.15F;
            this.textBox78.Left = 0F;
            this.textBox78.Name = "textBox78";
            this.textBox78.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox78.Text = null;
            this.textBox78.Top = 0F;
            this.textBox78.Width = 0.27F;
            // 
            // textBox79
            // 
            this.textBox79.CanShrink = true;
            this.textBox79.Height = 0.15F;
            this.textBox79.Left = 0.25F;
            this.textBox79.Name = "textBox79";
            this.textBox79.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox79.Text = null;
            this.textBox79.Top = 0F;
            this.textBox79.Width = 0.27F;
            // 
            // textBox105
            // 
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.15F;
            this.textBox105.Left = 8.266001F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.083F;
            // 
            // textBox118
            // 
            this.textBox118.DataField = ".";
            this.textBox118.Height = 0.14F;
            this.textBox118.Left = 8.266001F;
            this.textBox118.Name = "textBox118";
            this.textBox118.OutputFormat = resources.GetString("textBox118.OutputFormat");
            this.textBox118.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox118.Text = null;
            this.textBox118.Top = 0.16F;
            this.textBox118.Width = 0.083F;
            // 
            // textBox337
            // 
            this.textBox337.CanShrink = true;
            this.textBox337.DataField = "TotalAnticipoFacturado";
            this.textBox337.Height = 0.15F;
            this.textBox337.Left = 6.669001F;
            this.textBox337.Name = "textBox337";
            this.textBox337.OutputFormat = resources.GetString("textBox337.OutputFormat");
            this.textBox337.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox337.SummaryGroup = "groupGeneral";
            this.textBox337.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox337.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox337.Text = null;
            this.textBox337.Top = 0.2980001F;
            this.textBox337.Visible = false;
            this.textBox337.Width = 1.02F;
            // 
            // textBox338
            // 
            this.textBox338.CanShrink = true;
            this.textBox338.Height = 0.15F;
            this.textBox338.Left = 6.663993F;
            this.textBox338.Name = "textBox338";
            this.textBox338.OutputFormat = resources.GetString("textBox338.OutputFormat");
            this.textBox338.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox338.Text = null;
            this.textBox338.Top = 0.6100001F;
            this.textBox338.Visible = false;
            this.textBox338.Width = 1.02F;
            // 
            // textBox339
            // 
            this.textBox339.CanShrink = true;
            this.textBox339.DataField = "TotalAnticipo";
            this.textBox339.Height = 0.15F;
            this.textBox339.Left = 6.663993F;
            this.textBox339.Name = "textBox339";
            this.textBox339.OutputFormat = resources.GetString("textBox339.OutputFormat");
            this.textBox339.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox339.SummaryGroup = "groupGeneral";
            this.textBox339.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox339.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox339.Text = null;
            this.textBox339.Top = 0.4580001F;
            this.textBox339.Visible = false;
            this.textBox339.Width = 1.02F;
            // 
            // textBox340
            // 
            this.textBox340.DataField = "IvaAnticipoFacturado";
            this.textBox340.Height = 0.15F;
            this.textBox340.Left = 5.789998F;
            this.textBox340.Name = "textBox340";
            this.textBox340.OutputFormat = resources.GetString("textBox340.OutputFormat");
            this.textBox340.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox340.SummaryGroup = "groupGeneral";
            this.textBox340.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox340.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox340.Text = "123456789012345";
            this.textBox340.Top = 0.2980001F;
            this.textBox340.Visible = false;
            this.textBox340.Width = 0.88F;
            // 
            // textBox341
            // 
            this.textBox341.CanShrink = true;
            this.textBox341.Height = 0.15F;
            this.textBox341.Left = 5.795F;
            this.textBox341.Name = "textBox341";
            this.textBox341.OutputFormat = resources.GetString("textBox341.OutputFormat");
            this.textBox341.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox341.Text = null;
            this.textBox341.Top = 0.61F;
            this.textBox341.Visible = false;
            this.textBox341.Width = 0.88F;
            // 
            // textBox342
            // 
            this.textBox342.DataField = "IvaAnticipo";
            this.textBox342.Height = 0.15F;
            this.textBox342.Left = 5.795F;
            this.textBox342.Name = "textBox342";
            this.textBox342.OutputFormat = resources.GetString("textBox342.OutputFormat");
            this.textBox342.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox342.SummaryGroup = "groupGeneral";
            this.textBox342.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox342.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox342.Text = "123456789012345";
            this.textBox342.Top = 0.4580001F;
            this.textBox342.Visible = false;
            this.textBox342.Width = 0.88F;
            // 
            // textBox343
            // 
            this.textBox343.CanShrink = true;
            this.textBox343.DataField = "SubTotalAnticipo";
            this.textBox343.Height = 0.15F;
            this.textBox343.Left = 4.785001F;
            this.textBox343.Name = "textBox343";
        }
    }
}
