namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport
    {
        private void InitializeComponentPart4()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentasTotalesAnualizado));
            this.textBox343.OutputFormat = resources.GetString("textBox343.OutputFormat");
            this.textBox343.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
            "-set: 1";
            this.textBox343.SummaryGroup = "groupGeneral";
            this.textBox343.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox343.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox343.Text = null;
            this.textBox343.Top = 0.4580001F;
            this.textBox343.Visible = false;
            this.textBox343.Width = 1.02F;
            // 
            // textBox344
            // 
            this.textBox344.CanShrink = true;
            this.textBox344.DataField = "SubTotalAnticipoFacturado";
            this.textBox344.Height = 0.15F;
            this.textBox344.Left = 4.780001F;
            this.textBox344.Name = "textBox344";
            this.textBox344.OutputFormat = resources.GetString("textBox344.OutputFormat");
            this.textBox344.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
            "-set: 1";
            this.textBox344.SummaryGroup = "groupGeneral";
            this.textBox344.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox344.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox344.Text = null;
            this.textBox344.Top = 0.2980001F;
            this.textBox344.Visible = false;
            this.textBox344.Width = 1.02F;
            // 
            // textBox345
            // 
            this.textBox345.CanShrink = true;
            this.textBox345.Height = 0.15F;
            this.textBox345.Left = 4.785001F;
            this.textBox345.Name = "textBox345";
            this.textBox345.OutputFormat = resources.GetString("textBox345.OutputFormat");
            this.textBox345.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char" +
            "-set: 1";
            this.textBox345.Text = null;
            this.textBox345.Top = 0.61F;
            this.textBox345.Visible = false;
            this.textBox345.Width = 1.02F;
            // 
            // label48
            // 
            this.label48.Height = 0.15F;
            this.label48.HyperLink = null;
            this.label48.Left = 3.000003F;
            this.label48.Name = "label48";
            this.label48.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
            "r-set: 1";
            this.label48.Text = "Ventas Netas";
            this.label48.Top = 0.61F;
            this.label48.Width = 1.103F;
            // 
            // label49
            // 
            this.label49.Height = 0.15F;
            this.label49.HyperLink = null;
            this.label49.Left = 3.000003F;
            this.label49.Name = "label49";
            this.label49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
            "r-set: 1";
            this.label49.Text = "- Anticipos Aplicado";
            this.label49.Top = 0.4580001F;
            this.label49.Visible = false;
            this.label49.Width = 1.103F;
            // 
            // label50
            // 
            this.label50.Height = 0.15F;
            this.label50.HyperLink = null;
            this.label50.Left = 3.000001F;
            this.label50.Name = "label50";
            this.label50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
            "r-set: 1";
            this.label50.Text = " Anticipos Facturado";
            this.label50.Top = 0.2980001F;
            this.label50.Visible = false;
            this.label50.Width = 1.103F;
            // 
            // textBox392
            // 
            this.textBox392.CanShrink = true;
            this.textBox392.DataField = "TotalCantidadKilos";
            this.textBox392.Height = 0.14F;
            this.textBox392.Left = 3.687F;
            this.textBox392.Name = "textBox392";
            this.textBox392.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
            "ar-set: 1";
            this.textBox392.SummaryGroup = "groupGeneral";
            this.textBox392.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox392.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox392.Text = null;
            this.textBox392.Top = 0.17F;
            this.textBox392.Width = 0.763F;
            // 
            // textBox393
            // 
            this.textBox393.CanShrink = true;
            this.textBox393.Height = 0.14F;
            this.textBox393.Left = 2.994002F;
            this.textBox393.Name = "textBox393";
            this.textBox393.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
            "har-set: 0";
            this.textBox393.Text = "Total Kilos:";
            this.textBox393.Top = 0.17F;
            this.textBox393.Width = 0.6479999F;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Height = 0F;
            this.groupGeneral.Name = "groupGeneral";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox107,
            this.textBox110,
            this.subRptPeriodo,
            this.subReport1,
            this.textBox3,
            this.textBox4});
            this.groupFooter1.Height = 0.505F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox107
            // 
            this.textBox107.DataField = ".";
            this.textBox107.Height = 0.23F;
            this.textBox107.Left = 11.77F;
            this.textBox107.Name = "textBox107";
            this.textBox107.OutputFormat = resources.GetString("textBox107.OutputFormat");
            this.textBox107.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox107.Text = null;
            this.textBox107.Top = 0F;
            this.textBox107.Width = 0.083F;
            // 
            // textBox110
            // 
            this.textBox110.DataField = ".";
            this.textBox110.Height = 0.23F;
            this.textBox110.Left = 11.77F;
            this.textBox110.Name = "textBox110";
            this.textBox110.OutputFormat = resources.GetString("textBox110.OutputFormat");
            this.textBox110.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox110.Text = null;
            this.textBox110.Top = 0.275F;
            this.textBox110.Width = 0.083F;
            // 
            // subRptPeriodo
            // 
            this.subRptPeriodo.CloseBorder = false;
            this.subRptPeriodo.Height = 0.23F;
            this.subRptPeriodo.Left = 0F;
            this.subRptPeriodo.Name = "subRptPeriodo";
            this.subRptPeriodo.Report = null;
            this.subRptPeriodo.ReportName = "Reporte Totales Periodo";
            this.subRptPeriodo.Top = 0F;
            this.subRptPeriodo.Width = 11.75F;
            // 
            // subReport1
            // 
            this.subReport1.CloseBorder = false;
            this.subReport1.Height = 0.23F;
            this.subReport1.Left = 0F;
            this.subReport1.Name = "subReport1";
            this.subReport1.Report = null;
            this.subReport1.ReportName = "Reporte Totales Periodo";
            this.subReport1.Top = 0.275F;
            this.subReport1.Width = 11.75F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = ".";
            this.textBox3.Height = 0.23F;
            this.textBox3.Left = 11.77F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.083F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = ".";
            this.textBox4.Height = 0.23F;
            this.textBox4.Left = 11.77F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.275F;
            this.textBox4.Width = 0.083F;
            // 
            // textBox108
            // 
            this.textBox108.DataField = ".";
            this.textBox108.Height = 0.23F;
            this.textBox108.Left = 11.77F;
            this.textBox108.Name = "textBox108";
            this.textBox108.OutputFormat = resources.GetString("textBox108.OutputFormat");
            this.textBox108.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox108.Text = null;
            this.textBox108.Top = 0.18F;
            this.textBox108.Width = 0.083F;
            // 
            // textBox111
            // 
            this.textBox111.DataField = ".";
            this.textBox111.Height = 0.2299998F;
            this.textBox111.Left = 11.77F;
            this.textBox111.Name = "textBox111";
            this.textBox111.OutputFormat = resources.GetString("textBox111.OutputFormat");
            this.textBox111.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox111.Text = null;
            this.textBox111.Top = 0.4429998F;
            this.textBox111.Width = 0.08300021F;
            // 
            // groupCliente
            // 
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox46,
            this.textBox53,
            this.textBox80,
            this.textBox81,
            this.textBox320,
            this.textBox324,
            this.textBox328,
            this.textBox335,
            this.textBox336});
            this.groupCliente.Height = 0.16F;
            this.groupCliente.Name = "groupCliente";
            this.groupCliente.Visible = false;
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            // 
            // textBox46
            // 
            this.textBox46.DataField = "ClienteNombre";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 1.362F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 5.544F;
            // 
            // textBox53
            // 
            this.textBox53.DataField = "ClienteClave";
            this.textBox53.Height = 0.14F;
            this.textBox53.Left = 0.854F;
            this.textBox53.Name = "textBox53";
            this.textBox53.OutputFormat = resources.GetString("textBox53.OutputFormat");
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox53.Text = null;
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.443F;
            // 
            // textBox80
            // 
            this.textBox80.DataField = "SucursalClave";
            this.textBox80.Height = 0.14F;
            this.textBox80.Left = 0.3F;
            this.textBox80.Name = "textBox80";
            this.textBox80.OutputFormat = resources.GetString("textBox80.OutputFormat");
            this.textBox80.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox80.Text = null;
            this.textBox80.Top = 0F;
            this.textBox80.Width = 0.22F;
            // 
            // textBox81
            // 
            this.textBox81.DataField = "EmpresaClave";
            this.textBox81.Height = 0.14F;
            this.textBox81.Left = 0F;
            this.textBox81.MultiLine = false;
            this.textBox81.Name = "textBox81";
            this.textBox81.OutputFormat = resources.GetString("textBox81.OutputFormat");
            this.textBox81.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox81.Text = null;
            this.textBox81.Top = 0F;
            this.textBox81.Width = 0.27F;
            // 
            // textBox320
            // 
            this.textBox320.DataField = "PlazoCliente";
            this.textBox320.Height = 0.14F;
            this.textBox320.Left = 7.109F;
            this.textBox320.Name = "textBox320";
            this.textBox320.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox320.Text = null;
            this.textBox320.Top = 0F;
            this.textBox320.Width = 1.157F;
            // 
            // textBox324
            // 
            this.textBox324.CanShrink = true;
            this.textBox324.DataField = "SubTotal";
            this.textBox324.Height = 0.15F;
            this.textBox324.Left = 4.784F;
            this.textBox324.Name = "textBox324";
            this.textBox324.OutputFormat = resources.GetString("textBox324.OutputFormat");
            this.textBox324.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox324.SummaryGroup = "groupCliente";
            this.textBox324.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox324.Text = null;
            this.textBox324.Top = 0F;
            this.textBox324.Visible = false;
            this.textBox324.Width = 1.02F;
            // 
            // textBox328
            // 
            this.textBox328.DataField = "IVA";
            this.textBox328.Height = 0.15F;
            this.textBox328.Left = 5.813F;
            this.textBox328.Name = "textBox328";
            this.textBox328.OutputFormat = resources.GetString("textBox328.OutputFormat");
            this.textBox328.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox328.SummaryGroup = "groupCliente";
            this.textBox328.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox328.Text = null;
            this.textBox328.Top = 0F;
            this.textBox328.Visible = false;
            this.textBox328.Width = 0.88F;
            // 
            // textBox335
            // 
            this.textBox335.CanShrink = true;
            this.textBox335.DataField = "Total";
            this.textBox335.Height = 0.15F;
            this.textBox335.Left = 6.693F;
            this.textBox335.Name = "textBox335";
            this.textBox335.OutputFormat = resources.GetString("textBox335.OutputFormat");
            this.textBox335.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox335.SummaryGroup = "groupCliente";
            this.textBox335.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox335.Text = null;
            this.textBox335.Top = 0F;
            this.textBox335.Visible = false;
            this.textBox335.Width = 1.02F;
            // 
            // textBox336
            // 
            this.textBox336.DataField = ".";
            this.textBox336.Height = 0.15F;
            this.textBox336.Left = 8.266001F;
            this.textBox336.Name = "textBox336";
            this.textBox336.OutputFormat = resources.GetString("textBox336.OutputFormat");
            this.textBox336.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox336.Text = null;
            this.textBox336.Top = 0F;
            this.textBox336.Visible = false;
            this.textBox336.Width = 0.083F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label16,
            this.textBox82,
            this.textBox83,
            this.textBox84,
            this.textBox85,
            this.textBox86,
            this.textBox91,
            this.label17,
            this.textBox92,
            this.label18,
            this.textBox94,
            this.linSubCli,
            this.linIvaCli,
            this.linTotCli,
            this.textBox100,
            this.textBox115});
            this.groupFooterCliente.Height = 0.402F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.BeforePrint += new System.EventHandler(this.groupFooterCliente_BeforePrint);
            // 
            // label16
            // 
            this.label16.Height = 0.15F;
            this.label16.HyperLink = null;
            this.label16.Left = 1.182F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
            "-set: 1";
            this.label16.Text = "Total Cliente.";
            this.label16.Top = 0F;
            this.label16.Width = 1.727F;
            // 
            // textBox82
            // 
            this.textBox82.CanShrink = true;
            this.textBox82.DataField = "EmpresaClave";
            this.textBox82.Height = 0.15F;
            this.textBox82.Left = 0F;
            this.textBox82.Name = "textBox82";
            this.textBox82.OutputFormat = resources.GetString("textBox82.OutputFormat");
            this.textBox82.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox82.Text = "123";
            this.textBox82.Top = 0F;
            this.textBox82.Width = 0.27F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.DataField = "DocumentoClave";
            this.textBox83.Height = 0.15F;
            this.textBox83.Left = 0.5700001F;
            this.textBox83.Name = "textBox83";
            this.textBox83.OutputFormat = resources.GetString("textBox83.OutputFormat");
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.textBox83.Text = "12";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 0.239F;
            // 
            // textBox84
            // 
            this.textBox84.CanShrink = true;
            this.textBox84.DataField = "SucursalClave";
            this.textBox84.Height = 0.15F;
            this.textBox84.Left = 0.3F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox84.Text = "123";
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.22F;
            // 
            // textBox85
            // 
            this.textBox85.CanShrink = true;
            this.textBox85.DataField = "SubTotal";
            this.textBox85.Height = 0.15F;
            this.textBox85.Left = 4.774F;
            this.textBox85.Name = "textBox85";
            this.textBox85.OutputFormat = resources.GetString("textBox85.OutputFormat");
            this.textBox85.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox85.SummaryGroup = "groupCliente";
            this.textBox85.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox85.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox85.Text = null;
            this.textBox85.Top = 0F;
            this.textBox85.Width = 1.02F;
            // 
            // textBox86
            // 
            this.textBox86.DataField = "IVA";
            this.textBox86.Height = 0.15F;
            this.textBox86.Left = 5.813F;
            this.textBox86.Name = "textBox86";
            this.textBox86.OutputFormat = resources.GetString("textBox86.OutputFormat");
            this.textBox86.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox86.SummaryGroup = "groupCliente";
            this.textBox86.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox86.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox86.Text = null;
            this.textBox86.Top = 0F;
            this.textBox86.Width = 0.88F;
            // 
            // textBox91
            // 
            this.textBox91.CanShrink = true;
            this.textBox91.DataField = "Total";
            this.textBox91.Height = 0.15F;
            this.textBox91.Left = 6.7F;
            this.textBox91.Name = "textBox91";
            this.textBox91.OutputFormat = resources.GetString("textBox91.OutputFormat");
            this.textBox91.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox91.SummaryGroup = "groupCliente";
            this.textBox91.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox91.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox91.Text = null;
            this.textBox91.Top = 0F;
            this.textBox91.Width = 1.02F;
            // 
            // label17
            // 
            this.label17.Height = 0.1F;
            this.label17.HyperLink = null;
            this.label17.Left = 0F;
            this.label17.Name = "label17";
            this.label17.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
            " ddo-char-set: 1";
            this.label17.Text = "";
            this.label17.Top = 0.302F;
            this.label17.Width = 8.427F;
            // 
            // textBox92
            // 
            this.textBox92.CanShrink = true;
            this.textBox92.DataField = "IdVenta";
            this.textBox92.DistinctField = "IdVenta";
            this.textBox92.Height = 0.15F;
            this.textBox92.Left = 3.737F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.textBox92.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox92.SummaryGroup = "groupCliente";
            this.textBox92.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox92.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox92.Text = null;
            this.textBox92.Top = 0F;
            this.textBox92.Width = 0.366F;
            // 
            // label18
            // 
            this.label18.Height = 0.15F;
            this.label18.HyperLink = null;
            this.label18.Left = 2.999998F;
            this.label18.Name = "label18";
            this.label18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.label18.Text = "Registros: ";
            this.label18.Top = 0F;
            this.label18.Width = 0.7200021F;
            // 
            // textBox94
            // 
            this.textBox94.Height = 0.14F;
            this.textBox94.Left = 5.813001F;
            this.textBox94.Name = "textBox94";
            this.textBox94.OutputFormat = resources.GetString("textBox94.OutputFormat");
            this.textBox94.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox94.Text = "123.55%";
            this.textBox94.Top = 0.152F;
            this.textBox94.Width = 0.88F;
            // 
            // linSubCli
            // 
            this.linSubCli.Height = 0F;
            this.linSubCli.Left = 4.784F;
            this.linSubCli.LineWeight = 1F;
            this.linSubCli.Name = "linSubCli";
            this.linSubCli.Top = 0F;
            this.linSubCli.Width = 1.019F;
            this.linSubCli.X1 = 4.784F;
            this.linSubCli.X2 = 5.803F;
            this.linSubCli.Y1 = 0F;
            this.linSubCli.Y2 = 0F;
            // 
            // linIvaCli
            // 
            this.linIvaCli.Height = 0F;
            this.linIvaCli.Left = 5.857001F;
            this.linIvaCli.LineWeight = 1F;
            this.linIvaCli.Name = "linIvaCli";
            this.linIvaCli.Top = 2.328306E-10F;
            this.linIvaCli.Width = 0.842999F;
            this.linIvaCli.X1 = 5.857001F;
            this.linIvaCli.X2 = 6.7F;
            this.linIvaCli.Y1 = 2.328306E-10F;
            this.linIvaCli.Y2 = 2.328306E-10F;
            // 
            // linTotCli
            // 
            this.linTotCli.Height = 0F;
            this.linTotCli.Left = 6.706F;
            this.linTotCli.LineWeight = 1F;
            this.linTotCli.Name = "linTotCli";
            this.linTotCli.Top = 0F;
            this.linTotCli.Width = 1.023997F;
            this.linTotCli.X1 = 6.706F;
            this.linTotCli.X2 = 7.729997F;
            this.linTotCli.Y1 = 0F;
            this.linTotCli.Y2 = 0F;
            // 
            // textBox100
            // 
            this.textBox100.DataField = ".";
            this.textBox100.Height = 0.15F;
            this.textBox100.Left = 8.265997F;
            this.textBox100.Name = "textBox100";
            this.textBox100.OutputFormat = resources.GetString("textBox100.OutputFormat");
            this.textBox100.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox100.Text = null;
            this.textBox100.Top = 0F;
            this.textBox100.Width = 0.083F;
            // 
            // textBox115
            // 
            this.textBox115.DataField = ".";
            this.textBox115.Height = 0.14F;
            this.textBox115.Left = 8.265997F;
            this.textBox115.Name = "textBox115";
            this.textBox115.OutputFormat = resources.GetString("textBox115.OutputFormat");
            this.textBox115.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox115.Text = null;
            this.textBox115.Top = 0.152F;
            this.textBox115.Width = 0.083F;
            // 
            // reportHeaderReport
            // 
            this.reportHeaderReport.Height = 0F;
            this.reportHeaderReport.Name = "reportHeaderReport";
            // 
            // reportFooterGeneral
            // 
            this.reportFooterGeneral.Height = 0F;
            this.reportFooterGeneral.Name = "reportFooterGeneral";
            // 
            // groupCrediContado
            // 
            this.groupCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCrediContado});
            this.groupCrediContado.Height = 0.16F;
            this.groupCrediContado.Name = "groupCrediContado";
            this.groupCrediContado.Visible = false;
            // 
            // txtCrediContado
            // 
            this.txtCrediContado.DataField = "RenderPagoA";
            this.txtCrediContado.Height = 0.14F;
            this.txtCrediContado.Left = 0F;
            this.txtCrediContado.Name = "txtCrediContado";
            this.txtCrediContado.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtCrediContado.Text = null;
            this.txtCrediContado.Top = 0F;
            this.txtCrediContado.Width = 8.427F;
            // 
            // groupFooterCrediContado
            // 
            this.groupFooterCrediContado.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label3,
            this.textBox131,
            this.textBox132,
            this.textBox133,
            this.textBox134,
            this.textBox135,
            this.textBox140,
            this.label4,
            this.textBox141,
            this.label13,
            this.textBox143,
            this.textBox195,
            this.textBox196,
            this.textBox209,
            this.textBox210,
            this.textBox211,
            this.textBox212,
            this.textBox213,
            this.textBox214,
            this.label28,
            this.label29,
            this.label38,
            this.textBox248,
            this.textBox249,
            this.textBox250,
            this.textBox374,
            this.textBox375,
            this.textBox24});
            this.groupFooterCrediContado.Height = 0.862F;
            this.groupFooterCrediContado.Name = "groupFooterCrediContado";
            this.groupFooterCrediContado.Visible = false;
            this.groupFooterCrediContado.Format += new System.EventHandler(this.groupFooterCrediContado_Format);
            this.groupFooterCrediContado.BeforePrint += new System.EventHandler(this.groupFooterCrediContado_BeforePrint);
            // 
            // label3
            // 
            this.label3.Height = 0.15F;
            this.label3.HyperLink = null;
            this.label3.Left = 1.182F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
            "-set: 1";
            this.label3.Text = "Total Forma de pago.";
            this.label3.Top = 0F;
            this.label3.Width = 1.727F;
            // 
            // textBox131
            // 
            this.textBox131.CanShrink = true;
            this.textBox131.DataField = "EmpresaClave";
            this.textBox131.Height = 0.15F;
            this.textBox131.Left = 0F;
            this.textBox131.Name = "textBox131";
            this.textBox131.OutputFormat = resources.GetString("textBox131.OutputFormat");
            this.textBox131.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox131.Text = "123";
            this.textBox131.Top = 0F;
            this.textBox131.Width = 0.27F;
            // 
            // textBox132
            // 
            this.textBox132.CanShrink = true;
            this.textBox132.DataField = "DocumentoClave";
            this.textBox132.Height = 0.15F;
            this.textBox132.Left = 0.5700001F;
            this.textBox132.Name = "textBox132";
            this.textBox132.OutputFormat = resources.GetString("textBox132.OutputFormat");
            this.textBox132.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.textBox132.Text = "12";
            this.textBox132.Top = 0F;
            this.textBox132.Width = 0.239F;
            // 
            // textBox133
            // 
            this.textBox133.CanShrink = true;
            this.textBox133.DataField = "SucursalClave";
            this.textBox133.Height = 0.15F;
            this.textBox133.Left = 0.3F;
            this.textBox133.Name = "textBox133";
            this.textBox133.OutputFormat = resources.GetString("textBox133.OutputFormat");
            this.textBox133.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox133.Text = "123";
            this.textBox133.Top = 0F;
            this.textBox133.Width = 0.22F;
            // 
            // textBox134
            // 
            this.textBox134.CanShrink = true;
            this.textBox134.DataField = "SubTotal";
            this.textBox134.Height = 0.15F;
            this.textBox134.Left = 4.774F;
            this.textBox134.Name = "textBox134";
            this.textBox134.OutputFormat = resources.GetString("textBox134.OutputFormat");
            this.textBox134.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox134.SummaryGroup = "groupCrediContado";
            this.textBox134.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox134.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox134.Text = null;
            this.textBox134.Top = 0F;
            this.textBox134.Width = 1.02F;
            // 
            // textBox135
            // 
            this.textBox135.DataField = "IVA";
            this.textBox135.Height = 0.15F;
            this.textBox135.Left = 5.815003F;
            this.textBox135.Name = "textBox135";
            this.textBox135.OutputFormat = resources.GetString("textBox135.OutputFormat");
            this.textBox135.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox135.SummaryGroup = "groupCrediContado";
            this.textBox135.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox135.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox135.Text = null;
            this.textBox135.Top = 0F;
            this.textBox135.Width = 0.88F;
            // 
            // textBox140
            // 
            this.textBox140.CanShrink = true;
            this.textBox140.DataField = "Total";
            this.textBox140.Height = 0.15F;
            this.textBox140.Left = 6.710001F;
            this.textBox140.Name = "textBox140";
            this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
            this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox140.SummaryGroup = "groupCrediContado";
            this.textBox140.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox140.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox140.Text = null;
            this.textBox140.Top = 0F;
            this.textBox140.Width = 1.02F;
            // 
            // label4
            // 
            this.label4.Height = 0.1F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left;" +
            " ddo-char-set: 1";
            this.label4.Text = "";
            this.label4.Top = 0.762F;
            this.label4.Width = 8.427F;
            // 
            // textBox141
            // 
            this.textBox141.CanShrink = true;
            this.textBox141.DataField = "IdVenta";
            this.textBox141.DistinctField = "IdVenta";
            this.textBox141.Height = 0.15F;
            this.textBox141.Left = 3.737F;
            this.textBox141.Name = "textBox141";
            this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.textBox141.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.textBox141.SummaryGroup = "groupCrediContado";
            this.textBox141.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox141.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox141.Text = null;
            this.textBox141.Top = 0F;
            this.textBox141.Width = 0.366F;
            // 
            // label13
            // 
            this.label13.Height = 0.15F;
            this.label13.HyperLink = null;
            this.label13.Left = 2.999998F;
            this.label13.Name = "label13";
            this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
            "r-set: 1";
            this.label13.Text = "Registros: ";
            this.label13.Top = 0F;
            this.label13.Width = 0.7200021F;
            // 
            // textBox143
            // 
            this.textBox143.Height = 0.14F;
            this.textBox143.Left = 5.815003F;
            this.textBox143.Name = "textBox143";
            this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
            this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox143.Text = "123.55%";
            this.textBox143.Top = 0.152F;
            this.textBox143.Width = 0.88F;
            // 
            // textBox195
            // 
            this.textBox195.DataField = ".";
            this.textBox195.Height = 0.15F;
            this.textBox195.Left = 8.266001F;
            this.textBox195.Name = "textBox195";
            this.textBox195.OutputFormat = resources.GetString("textBox195.OutputFormat");
            this.textBox195.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox195.Text = null;
            this.textBox195.Top = 0F;
            this.textBox195.Width = 0.083F;
            // 
            // textBox196
            // 
            this.textBox196.DataField = ".";
            this.textBox196.Height = 0.14F;
            this.textBox196.Left = 8.266001F;
            this.textBox196.Name = "textBox196";
            this.textBox196.OutputFormat = resources.GetString("textBox196.OutputFormat");
            this.textBox196.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
            "t-align: left; ddo-char-set: 1";
            this.textBox196.Text = null;
            this.textBox196.Top = 0.152F;
            this.textBox196.Width = 0.083F;
            // 
            // textBox209
            // 
            this.textBox209.CanShrink = true;
            this.textBox209.DataField = "SubTotalAnticipo";
            this.textBox209.Height = 0.15F;
            this.textBox209.Left = 4.768F;
            this.textBox209.Name = "textBox209";
            this.textBox209.OutputFormat = resources.GetString("textBox209.OutputFormat");
            this.textBox209.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox209.SummaryGroup = "groupCrediContado";
            this.textBox209.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox209.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox209.Text = null;
            this.textBox209.Top = 0.454F;
            this.textBox209.Width = 1.02F;
            // 
            // textBox210
            // 
            this.textBox210.DataField = "IvaAnticipo";
            this.textBox210.Height = 0.15F;
            this.textBox210.Left = 5.783997F;
            this.textBox210.Name = "textBox210";
            this.textBox210.OutputFormat = resources.GetString("textBox210.OutputFormat");
            this.textBox210.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox210.SummaryGroup = "groupCrediContado";
            this.textBox210.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox210.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox210.Text = "123456789012345";
            this.textBox210.Top = 0.454F;
            this.textBox210.Width = 0.88F;
            // 
            // textBox211
            // 
            this.textBox211.CanShrink = true;
            this.textBox211.DataField = "TotalAnticipo";
            this.textBox211.Height = 0.15F;
            this.textBox211.Left = 6.666973F;
            this.textBox211.Name = "textBox211";
            this.textBox211.OutputFormat = resources.GetString("textBox211.OutputFormat");
            this.textBox211.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox211.SummaryGroup = "groupCrediContado";
            this.textBox211.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox211.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox211.Text = null;
            this.textBox211.Top = 0.454F;
            this.textBox211.Width = 1.02F;
            // 
            // textBox212
            // 
            this.textBox212.CanShrink = true;
            this.textBox212.Height = 0.15F;
            this.textBox212.Left = 4.768F;
            this.textBox212.Name = "textBox212";
            this.textBox212.OutputFormat = resources.GetString("textBox212.OutputFormat");
            this.textBox212.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox212.Text = null;
            this.textBox212.Top = 0.614F;
            this.textBox212.Width = 1.02F;
            // 
            // textBox213
            // 
            this.textBox213.CanShrink = true;
            this.textBox213.Height = 0.15F;
            this.textBox213.Left = 5.778023F;
            this.textBox213.Name = "textBox213";
            this.textBox213.OutputFormat = resources.GetString("textBox213.OutputFormat");
            this.textBox213.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox213.Text = null;
            this.textBox213.Top = 0.614F;
            this.textBox213.Width = 0.88F;
            // 
            // textBox214
            // 
            this.textBox214.CanShrink = true;
            this.textBox214.Height = 0.15F;
            this.textBox214.Left = 6.668003F;
            this.textBox214.Name = "textBox214";
            this.textBox214.OutputFormat = resources.GetString("textBox214.OutputFormat");
            this.textBox214.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox214.Text = null;
            this.textBox214.Top = 0.6140001F;
            this.textBox214.Width = 1.02F;
            // 
            // label28
            // 
            this.label28.Height = 0.15F;
            this.label28.HyperLink = null;
            this.label28.Left = 3F;
            this.label28.Name = "label28";
            this.label28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
            this.label28.Text = "Ventas Netas";
            this.label28.Top = 0.614F;
            this.label28.Width = 1.103F;
            // 
            // label29
            // 
            this.label29.Height = 0.15F;
            this.label29.HyperLink = null;
            this.label29.Left = 3F;
            this.label29.Name = "label29";
            this.label29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
            this.label29.Text = "- Anticipos Aplicado";
            this.label29.Top = 0.454F;
            this.label29.Width = 1.103F;
            // 
            // label38
            // 
            this.label38.Height = 0.15F;
            this.label38.HyperLink = null;
            this.label38.Left = 3F;
            this.label38.Name = "label38";
            this.label38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
            "har-set: 1";
            this.label38.Text = " Anticipos Facturado";
            this.label38.Top = 0.304F;
            this.label38.Width = 1.103F;
            // 
            // textBox248
            // 
            this.textBox248.CanShrink = true;
            this.textBox248.DataField = "SubTotalAnticipoFacturado";
            this.textBox248.Height = 0.15F;
            this.textBox248.Left = 4.771001F;
            this.textBox248.Name = "textBox248";
            this.textBox248.OutputFormat = resources.GetString("textBox248.OutputFormat");
            this.textBox248.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox248.SummaryGroup = "groupCrediContado";
            this.textBox248.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox248.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox248.Text = null;
            this.textBox248.Top = 0.304F;
            this.textBox248.Width = 1.02F;
            // 
            // textBox249
            // 
            this.textBox249.DataField = "IvaAnticipoFacturado";
            this.textBox249.Height = 0.15F;
            this.textBox249.Left = 5.791F;
            this.textBox249.Name = "textBox249";
            this.textBox249.OutputFormat = resources.GetString("textBox249.OutputFormat");
            this.textBox249.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox249.SummaryGroup = "groupCrediContado";
            this.textBox249.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox249.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox249.Text = "123456789012345";
            this.textBox249.Top = 0.304F;
            this.textBox249.Width = 0.88F;
            // 
            // textBox250
            // 
            this.textBox250.CanShrink = true;
            this.textBox250.DataField = "TotalAnticipoFacturado";
            this.textBox250.Height = 0.15F;
            this.textBox250.Left = 6.670001F;
            this.textBox250.Name = "textBox250";
            this.textBox250.OutputFormat = resources.GetString("textBox250.OutputFormat");
            this.textBox250.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
            "r-set: 1";
            this.textBox250.SummaryGroup = "groupCrediContado";
            this.textBox250.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox250.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox250.Text = null;
            this.textBox250.Top = 0.304F;
            this.textBox250.Width = 1.02F;
            // 
            // textBox374
            // 
            this.textBox374.CanShrink = true;
            this.textBox374.DataField = "TotalCantidadKilos";
            this.textBox374.Height = 0.14F;
            this.textBox374.Left = 3.687F;
            this.textBox374.Name = "textBox374";
            this.textBox374.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-" +
            "char-set: 1";
            this.textBox374.SummaryGroup = "groupCrediContado";
            this.textBox374.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox374.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox374.Text = null;
            this.textBox374.Top = 0.154F;
            this.textBox374.Width = 0.763F;
            // 
            // textBox375
            // 
            this.textBox375.CanShrink = true;
            this.textBox375.Height = 0.14F;
            this.textBox375.Left = 2.994F;
            this.textBox375.Name = "textBox375";
            this.textBox375.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
            "char-set: 0";
            this.textBox375.Text = "Total Kilos:";
            this.textBox375.Top = 0.154F;
            this.textBox375.Width = 0.6479999F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox119,
            this.textBox120,
            this.textBox129,
            this.textBox130});
            this.groupVendedor.Height = 0.16F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Visible = false;
            // 
            // textBox119
            // 
            this.textBox119.DataField = "ClaveVendedor";
            this.textBox119.Height = 0.14F;
            this.textBox119.Left = 0.8540002F;
            this.textBox119.Name = "textBox119";
            this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
            this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox119.Text = null;
            this.textBox119.Top = 0F;
            this.textBox119.Width = 0.443F;
            // 
            // textBox120
            // 
            this.textBox120.DataField = "NombreVendedor";
            this.textBox120.Height = 0.14F;
            this.textBox120.Left = 1.362F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox120.Text = null;
            this.textBox120.Top = 0F;
            this.textBox120.Width = 7.065F;
            // 
            // textBox129
            // 
            this.textBox129.DataField = "SucursalClave";
            this.textBox129.Height = 0.14F;
            this.textBox129.Left = 0.3F;
            this.textBox129.Name = "textBox129";
            this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
            this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox129.Text = null;
            this.textBox129.Top = 0F;
            this.textBox129.Width = 0.22F;
            // 
            // textBox130
            // 
            this.textBox130.DataField = "EmpresaClave";
            this.textBox130.Height = 0.14F;
            this.textBox130.Left = 0F;
            this.textBox130.MultiLine = false;
            this.textBox130.Name = "textBox130";
            this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
            this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
            "har-set: 1";
            this.textBox130.Text = null;
            this.textBox130.Top = 0F;
            this.textBox130.Width = 0.27F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label23,
            this.textBox179,
            this.textBox180,
            this.textBox181,
            this.textBox182,
            this.textBox183,
            this.textBox188,
            this.label24,
            this.textBox189,
            this.label25,
            this.textBox191,
            this.textBox201,
            this.textBox202,
            this.textBox215,
            this.textBox216,
            this.textBox217,
            this.textBox218,
            this.textBox219,
            this.textBox220,
            this.label30,
            this.label31,
            this.textBox242,
            this.textBox243,
            this.textBox244,
            this.label39,
            this.textBox384,
            this.textBox385});
            this.groupFooterVendedor.Height = 0.9266667F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            this.groupFooterVendedor.BeforePrint += new System.EventHandler(this.groupFooterVendedor_BeforePrint);
            // 
            // label23
            // 
            this.label23.Height = 0.15F;
            this.label23.HyperLink = null;
            this.label23.Left = 1.182F;
            this.label23.Name = "label23";
            this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
            "-set: 1";
            this.label23.Text = "Total Vendedor.";
            this.label23.Top = 0F;
            this.label23.Width = 1.727F;
            // 
            // textBox179
            // 
            this.textBox179.CanShrink = true;
            this.textBox179.DataField = "EmpresaClave";
            this.textBox179.Height = 0.15F;
        }
    }
}
