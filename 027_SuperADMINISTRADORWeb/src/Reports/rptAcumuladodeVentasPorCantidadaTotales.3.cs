/*
 * Lays out the company group footer as rows of hidden, per-company subtotal boxes.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptAcumuladodeVentasPorCantidadaTotales
	{
		/// <summary>
		/// Summary boxes here restart their running subtotals at each groupHeaderEmpresa break.
		/// </summary>
		private void InitializeComponentPart2()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAcumuladodeVentasPorCantidadaTotales));
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEmpresaClaveF,
            this.txtCantidadVendidaTotal1,
            this.txtUnidaddeMedida1,
            this.txtUM1,
            this.CantidadC1_1,
            this.CantidadC2_1,
            this.CantidadC3_1,
            this.CantidadC4_1,
            this.CantidadC5_1,
            this.CantidadC6_1,
            this.CantidadC7_1,
            this.txtCantidadVendidaTotal2,
            this.txtUnidaddeMedida2,
            this.txtUM2,
            this.CantidadC1_2,
            this.CantidadC2_2,
            this.CantidadC3_2,
            this.CantidadC4_2,
            this.CantidadC5_2,
            this.CantidadC6_2,
            this.CantidadC7_2,
            this.txtCantidadVendidaTotal3,
            this.txtUnidaddeMedida3,
            this.txtUM3,
            this.CantidadC1_3,
            this.CantidadC2_3,
            this.CantidadC3_3,
            this.CantidadC4_3,
            this.CantidadC5_3,
            this.CantidadC6_3,
            this.CantidadC7_3,
            this.txtCantidadVendidaTotal4,
            this.txtUnidaddeMedida4,
            this.txtUM4,
            this.CantidadC1_4,
            this.CantidadC2_4,
            this.CantidadC3_4,
            this.CantidadC4_4,
            this.CantidadC5_4,
            this.CantidadC6_4,
            this.CantidadC7_4,
            this.txtCantidadVendidaTotal5,
            this.txtUnidaddeMedida5,
            this.txtUM5,
            this.CantidadC1_5,
            this.CantidadC2_5,
            this.CantidadC3_5,
            this.CantidadC4_5,
            this.CantidadC5_5,
            this.CantidadC6_5,
            this.CantidadC7_5,
            this.txtCantidadVendidaTotal6,
            this.CantidadC7_6,
            this.CantidadC6_6,
            this.CantidadC5_6,
            this.CantidadC4_6,
            this.CantidadC2_6,
            this.CantidadC1_6,
            this.txtUM6,
            this.txtUnidaddeMedida6,
            this.CantidadC3_6,
            this.txtCantidadVendidaTotal7,
            this.CantidadC7_7,
            this.CantidadC6_7,
            this.CantidadC5_7,
            this.CantidadC4_7,
            this.CantidadC2_7,
            this.CantidadC1_7,
            this.txtUM7,
            this.txtUnidaddeMedida7,
            this.CantidadC3_7,
            this.txtCantidadVendidaTotal8,
            this.CantidadC7_8,
            this.CantidadC6_8,
            this.CantidadC5_8,
            this.CantidadC4_8,
            this.CantidadC2_8,
            this.CantidadC1_8,
            this.txtUM8,
            this.txtUnidaddeMedida8,
            this.CantidadC3_8,
            this.txtCantidadVendidaTotal9,
            this.CantidadC7_9,
            this.CantidadC6_9,
            this.CantidadC5_9,
            this.CantidadC4_9,
            this.CantidadC2_9,
            this.CantidadC1_9,
            this.txtUM9,
            this.txtUnidaddeMedida9,
            this.CantidadC3_9,
            this.txtEmpresaNombreF,
            this.txtCantidadVendidaE2,
            this.txtCantidadVendidaE3,
            this.txtCantidadVendidaE4,
            this.txtCantidadVendidaE5,
            this.txtCantidadVendidaE6,
            this.txtCantidadVendidaE7,
            this.txtCantidadVendidaETotal,
            this.txtCantidadVendidaE1,
            this.txtUnidadDescipcionCortaE,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox17,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23,
            this.textBox16});
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 1.427083F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // txtEmpresaClaveF
            // 
            this.txtEmpresaClaveF.CanShrink = true;
            this.txtEmpresaClaveF.DataField = "IdEmpresaClave";
            this.txtEmpresaClaveF.Height = 0.125F;
            this.txtEmpresaClaveF.Left = 0F;
            this.txtEmpresaClaveF.Name = "txtEmpresaClaveF";
            this.txtEmpresaClaveF.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
                "ar-set: 1";
            this.txtEmpresaClaveF.Text = null;
            this.txtEmpresaClaveF.Top = 1.457F;
            this.txtEmpresaClaveF.Width = 0.272F;
            // 
            // txtCantidadVendidaTotal1
            // 
            this.txtCantidadVendidaTotal1.CanGrow = false;
            this.txtCantidadVendidaTotal1.Height = 0.135F;
            this.txtCantidadVendidaTotal1.Left = 7.57F;
            this.txtCantidadVendidaTotal1.Name = "txtCantidadVendidaTotal1";
            this.txtCantidadVendidaTotal1.OutputFormat = resources.GetString("txtCantidadVendidaTotal1.OutputFormat");
            this.txtCantidadVendidaTotal1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal1.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal1.Text = null;
            this.txtCantidadVendidaTotal1.Top = 0.159F;
            this.txtCantidadVendidaTotal1.Visible = false;
            this.txtCantidadVendidaTotal1.Width = 0.673F;
            // 
            // txtUnidaddeMedida1
            // 
            this.txtUnidaddeMedida1.CanGrow = false;
            this.txtUnidaddeMedida1.Height = 0.135F;
            this.txtUnidaddeMedida1.Left = 0.3099999F;
            this.txtUnidaddeMedida1.MultiLine = false;
            this.txtUnidaddeMedida1.Name = "txtUnidaddeMedida1";
            this.txtUnidaddeMedida1.OutputFormat = resources.GetString("txtUnidaddeMedida1.OutputFormat");
            this.txtUnidaddeMedida1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtUnidaddeMedida1.Text = "Total por";
            this.txtUnidaddeMedida1.Top = 0.159F;
            this.txtUnidaddeMedida1.Visible = false;
            this.txtUnidaddeMedida1.Width = 2.533F;
            // 
            // txtUM1
            // 
            this.txtUM1.CanGrow = false;
            this.txtUM1.Height = 0.135F;
            this.txtUM1.Left = 2.883F;
            this.txtUM1.Name = "txtUM1";
            this.txtUM1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUM1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtUM1.SummaryGroup = "groupHeaderEmpresa";
            this.txtUM1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUM1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUM1.Text = null;
            this.txtUM1.Top = 0.159F;
            this.txtUM1.Visible = false;
            this.txtUM1.Width = 0.365F;
            // 
            // CantidadC1_1
            // 
            this.CantidadC1_1.CanGrow = false;
            this.CantidadC1_1.Height = 0.135F;
            this.CantidadC1_1.Left = 3.269F;
            this.CantidadC1_1.Name = "CantidadC1_1";
            this.CantidadC1_1.OutputFormat = resources.GetString("CantidadC1_1.OutputFormat");
            this.CantidadC1_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC1_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC1_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC1_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC1_1.Text = null;
            this.CantidadC1_1.Top = 0.159F;
            this.CantidadC1_1.Visible = false;
            this.CantidadC1_1.Width = 0.592F;
            // 
            // CantidadC2_1
            // 
            this.CantidadC2_1.CanGrow = false;
            this.CantidadC2_1.Height = 0.135F;
            this.CantidadC2_1.Left = 3.887001F;
            this.CantidadC2_1.Name = "CantidadC2_1";
            this.CantidadC2_1.OutputFormat = resources.GetString("CantidadC2_1.OutputFormat");
            this.CantidadC2_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC2_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC2_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC2_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC2_1.Text = null;
            this.CantidadC2_1.Top = 0.159F;
            this.CantidadC2_1.Visible = false;
            this.CantidadC2_1.Width = 0.592F;
            // 
            // CantidadC3_1
            // 
            this.CantidadC3_1.CanGrow = false;
            this.CantidadC3_1.Height = 0.135F;
            this.CantidadC3_1.Left = 4.499F;
            this.CantidadC3_1.Name = "CantidadC3_1";
            this.CantidadC3_1.OutputFormat = resources.GetString("CantidadC3_1.OutputFormat");
            this.CantidadC3_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC3_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC3_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC3_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC3_1.Text = null;
            this.CantidadC3_1.Top = 0.159F;
            this.CantidadC3_1.Visible = false;
            this.CantidadC3_1.Width = 0.592F;
            // 
            // CantidadC4_1
            // 
            this.CantidadC4_1.CanGrow = false;
            this.CantidadC4_1.Height = 0.135F;
            this.CantidadC4_1.Left = 5.110999F;
            this.CantidadC4_1.Name = "CantidadC4_1";
            this.CantidadC4_1.OutputFormat = resources.GetString("CantidadC4_1.OutputFormat");
            this.CantidadC4_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC4_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC4_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC4_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC4_1.Text = null;
            this.CantidadC4_1.Top = 0.159F;
            this.CantidadC4_1.Visible = false;
            this.CantidadC4_1.Width = 0.592F;
            // 
            // CantidadC5_1
            // 
            this.CantidadC5_1.CanGrow = false;
            this.CantidadC5_1.Height = 0.135F;
            this.CantidadC5_1.Left = 5.727F;
            this.CantidadC5_1.Name = "CantidadC5_1";
            this.CantidadC5_1.OutputFormat = resources.GetString("CantidadC5_1.OutputFormat");
            this.CantidadC5_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC5_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC5_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC5_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC5_1.Text = null;
            this.CantidadC5_1.Top = 0.159F;
            this.CantidadC5_1.Visible = false;
            this.CantidadC5_1.Width = 0.592F;
            // 
            // CantidadC6_1
            // 
            this.CantidadC6_1.CanGrow = false;
            this.CantidadC6_1.Height = 0.135F;
            this.CantidadC6_1.Left = 6.346F;
            this.CantidadC6_1.Name = "CantidadC6_1";
            this.CantidadC6_1.OutputFormat = resources.GetString("CantidadC6_1.OutputFormat");
            this.CantidadC6_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC6_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC6_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC6_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC6_1.Text = null;
            this.CantidadC6_1.Top = 0.159F;
            this.CantidadC6_1.Visible = false;
            this.CantidadC6_1.Width = 0.592F;
            // 
            // CantidadC7_1
            // 
            this.CantidadC7_1.CanGrow = false;
            this.CantidadC7_1.Height = 0.135F;
            this.CantidadC7_1.Left = 6.958F;
            this.CantidadC7_1.Name = "CantidadC7_1";
            this.CantidadC7_1.OutputFormat = resources.GetString("CantidadC7_1.OutputFormat");
            this.CantidadC7_1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_1.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC7_1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC7_1.Text = null;
            this.CantidadC7_1.Top = 0.159F;
            this.CantidadC7_1.Visible = false;
            this.CantidadC7_1.Width = 0.592F;
            // 
            // txtCantidadVendidaTotal2
            // 
            this.txtCantidadVendidaTotal2.CanGrow = false;
            this.txtCantidadVendidaTotal2.Height = 0.135F;
            this.txtCantidadVendidaTotal2.Left = 7.57F;
            this.txtCantidadVendidaTotal2.Name = "txtCantidadVendidaTotal2";
            this.txtCantidadVendidaTotal2.OutputFormat = resources.GetString("txtCantidadVendidaTotal2.OutputFormat");
            this.txtCantidadVendidaTotal2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal2.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal2.Text = null;
            this.txtCantidadVendidaTotal2.Top = 0.2940001F;
            this.txtCantidadVendidaTotal2.Visible = false;
            this.txtCantidadVendidaTotal2.Width = 0.673F;
            // 
            // txtUnidaddeMedida2
            // 
            this.txtUnidaddeMedida2.CanGrow = false;
            this.txtUnidaddeMedida2.Height = 0.135F;
            this.txtUnidaddeMedida2.Left = 0.3100004F;
            this.txtUnidaddeMedida2.MultiLine = false;
            this.txtUnidaddeMedida2.Name = "txtUnidaddeMedida2";
            this.txtUnidaddeMedida2.OutputFormat = resources.GetString("txtUnidaddeMedida2.OutputFormat");
            this.txtUnidaddeMedida2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtUnidaddeMedida2.Text = "Total por";
            this.txtUnidaddeMedida2.Top = 0.2940001F;
            this.txtUnidaddeMedida2.Visible = false;
            this.txtUnidaddeMedida2.Width = 2.533F;
            // 
            // txtUM2
            // 
            this.txtUM2.CanGrow = false;
            this.txtUM2.Height = 0.135F;
            this.txtUM2.Left = 2.883F;
            this.txtUM2.Name = "txtUM2";
            this.txtUM2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUM2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtUM2.SummaryGroup = "groupHeaderEmpresa";
            this.txtUM2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUM2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUM2.Text = null;
            this.txtUM2.Top = 0.2940001F;
            this.txtUM2.Visible = false;
            this.txtUM2.Width = 0.365F;
            // 
            // CantidadC1_2
            // 
            this.CantidadC1_2.CanGrow = false;
            this.CantidadC1_2.Height = 0.135F;
            this.CantidadC1_2.Left = 3.269F;
            this.CantidadC1_2.Name = "CantidadC1_2";
            this.CantidadC1_2.OutputFormat = resources.GetString("CantidadC1_2.OutputFormat");
            this.CantidadC1_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC1_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC1_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC1_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC1_2.Text = null;
            this.CantidadC1_2.Top = 0.2940001F;
            this.CantidadC1_2.Visible = false;
            this.CantidadC1_2.Width = 0.592F;
            // 
            // CantidadC2_2
            // 
            this.CantidadC2_2.CanGrow = false;
            this.CantidadC2_2.Height = 0.135F;
            this.CantidadC2_2.Left = 3.887001F;
            this.CantidadC2_2.Name = "CantidadC2_2";
            this.CantidadC2_2.OutputFormat = resources.GetString("CantidadC2_2.OutputFormat");
            this.CantidadC2_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC2_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC2_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC2_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC2_2.Text = null;
            this.CantidadC2_2.Top = 0.2940001F;
            this.CantidadC2_2.Visible = false;
            this.CantidadC2_2.Width = 0.5919992F;
            // 
            // CantidadC3_2
            // 
            this.CantidadC3_2.CanGrow = false;
            this.CantidadC3_2.Height = 0.135F;
            this.CantidadC3_2.Left = 4.499001F;
            this.CantidadC3_2.Name = "CantidadC3_2";
            this.CantidadC3_2.OutputFormat = resources.GetString("CantidadC3_2.OutputFormat");
            this.CantidadC3_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC3_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC3_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC3_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC3_2.Text = null;
            this.CantidadC3_2.Top = 0.2940001F;
            this.CantidadC3_2.Visible = false;
            this.CantidadC3_2.Width = 0.592F;
            // 
            // CantidadC4_2
            // 
            this.CantidadC4_2.CanGrow = false;
            this.CantidadC4_2.Height = 0.135F;
            this.CantidadC4_2.Left = 5.111F;
            this.CantidadC4_2.Name = "CantidadC4_2";
            this.CantidadC4_2.OutputFormat = resources.GetString("CantidadC4_2.OutputFormat");
            this.CantidadC4_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC4_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC4_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC4_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC4_2.Text = null;
            this.CantidadC4_2.Top = 0.2940001F;
            this.CantidadC4_2.Visible = false;
            this.CantidadC4_2.Width = 0.592F;
            // 
            // CantidadC5_2
            // 
            this.CantidadC5_2.CanGrow = false;
            this.CantidadC5_2.Height = 0.135F;
            this.CantidadC5_2.Left = 5.727F;
            this.CantidadC5_2.Name = "CantidadC5_2";
            this.CantidadC5_2.OutputFormat = resources.GetString("CantidadC5_2.OutputFormat");
            this.CantidadC5_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC5_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC5_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC5_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC5_2.Text = null;
            this.CantidadC5_2.Top = 0.2940001F;
            this.CantidadC5_2.Visible = false;
            this.CantidadC5_2.Width = 0.592F;
            // 
            // CantidadC6_2
            // 
            this.CantidadC6_2.CanGrow = false;
            this.CantidadC6_2.Height = 0.135F;
            this.CantidadC6_2.Left = 6.346001F;
            this.CantidadC6_2.Name = "CantidadC6_2";
            this.CantidadC6_2.OutputFormat = resources.GetString("CantidadC6_2.OutputFormat");
            this.CantidadC6_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC6_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC6_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC6_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC6_2.Text = null;
            this.CantidadC6_2.Top = 0.2940001F;
            this.CantidadC6_2.Visible = false;
            this.CantidadC6_2.Width = 0.592F;
            // 
            // CantidadC7_2
            // 
            this.CantidadC7_2.CanGrow = false;
            this.CantidadC7_2.Height = 0.135F;
            this.CantidadC7_2.Left = 6.958F;
            this.CantidadC7_2.Name = "CantidadC7_2";
            this.CantidadC7_2.OutputFormat = resources.GetString("CantidadC7_2.OutputFormat");
            this.CantidadC7_2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_2.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC7_2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC7_2.Text = null;
            this.CantidadC7_2.Top = 0.2940001F;
            this.CantidadC7_2.Visible = false;
            this.CantidadC7_2.Width = 0.592F;
            // 
            // txtCantidadVendidaTotal3
            // 
            this.txtCantidadVendidaTotal3.CanGrow = false;
            this.txtCantidadVendidaTotal3.Height = 0.135F;
            this.txtCantidadVendidaTotal3.Left = 7.57F;
            this.txtCantidadVendidaTotal3.Name = "txtCantidadVendidaTotal3";
            this.txtCantidadVendidaTotal3.OutputFormat = resources.GetString("txtCantidadVendidaTotal3.OutputFormat");
            this.txtCantidadVendidaTotal3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal3.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal3.Text = null;
            this.txtCantidadVendidaTotal3.Top = 0.4290003F;
            this.txtCantidadVendidaTotal3.Visible = false;
            this.txtCantidadVendidaTotal3.Width = 0.673F;
            // 
            // txtUnidaddeMedida3
            // 
            this.txtUnidaddeMedida3.CanGrow = false;
            this.txtUnidaddeMedida3.Height = 0.135F;
            this.txtUnidaddeMedida3.Left = 0.3100004F;
            this.txtUnidaddeMedida3.MultiLine = false;
            this.txtUnidaddeMedida3.Name = "txtUnidaddeMedida3";
            this.txtUnidaddeMedida3.OutputFormat = resources.GetString("txtUnidaddeMedida3.OutputFormat");
            this.txtUnidaddeMedida3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtUnidaddeMedida3.Text = "Total por";
            this.txtUnidaddeMedida3.Top = 0.4290003F;
            this.txtUnidaddeMedida3.Visible = false;
            this.txtUnidaddeMedida3.Width = 2.533F;
            // 
            // txtUM3
            // 
            this.txtUM3.CanGrow = false;
            this.txtUM3.Height = 0.135F;
            this.txtUM3.Left = 2.883001F;
            this.txtUM3.Name = "txtUM3";
            this.txtUM3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUM3.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtUM3.SummaryGroup = "groupHeaderEmpresa";
            this.txtUM3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUM3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUM3.Text = null;
            this.txtUM3.Top = 0.4290003F;
            this.txtUM3.Visible = false;
            this.txtUM3.Width = 0.365F;
            // 
            // CantidadC1_3
            // 
            this.CantidadC1_3.CanGrow = false;
            this.CantidadC1_3.Height = 0.135F;
            this.CantidadC1_3.Left = 3.269F;
            this.CantidadC1_3.Name = "CantidadC1_3";
            this.CantidadC1_3.OutputFormat = resources.GetString("CantidadC1_3.OutputFormat");
            this.CantidadC1_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC1_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC1_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC1_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC1_3.Text = null;
            this.CantidadC1_3.Top = 0.4290003F;
            this.CantidadC1_3.Visible = false;
            this.CantidadC1_3.Width = 0.592F;
            // 
            // CantidadC2_3
            // 
            this.CantidadC2_3.CanGrow = false;
            this.CantidadC2_3.Height = 0.135F;
            this.CantidadC2_3.Left = 3.887001F;
            this.CantidadC2_3.Name = "CantidadC2_3";
            this.CantidadC2_3.OutputFormat = resources.GetString("CantidadC2_3.OutputFormat");
            this.CantidadC2_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC2_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC2_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC2_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC2_3.Text = null;
            this.CantidadC2_3.Top = 0.4290003F;
            this.CantidadC2_3.Visible = false;
            this.CantidadC2_3.Width = 0.5919992F;
            // 
            // CantidadC3_3
            // 
            this.CantidadC3_3.CanGrow = false;
            this.CantidadC3_3.Height = 0.135F;
            this.CantidadC3_3.Left = 4.499001F;
            this.CantidadC3_3.Name = "CantidadC3_3";
            this.CantidadC3_3.OutputFormat = resources.GetString("CantidadC3_3.OutputFormat");
            this.CantidadC3_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC3_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC3_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC3_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC3_3.Text = null;
            this.CantidadC3_3.Top = 0.4290003F;
            this.CantidadC3_3.Visible = false;
            this.CantidadC3_3.Width = 0.592F;
            // 
            // CantidadC4_3
            // 
            this.CantidadC4_3.CanGrow = false;
            this.CantidadC4_3.Height = 0.135F;
            this.CantidadC4_3.Left = 5.110999F;
            this.CantidadC4_3.Name = "CantidadC4_3";
            this.CantidadC4_3.OutputFormat = resources.GetString("CantidadC4_3.OutputFormat");
            this.CantidadC4_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC4_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC4_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC4_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC4_3.Text = null;
            this.CantidadC4_3.Top = 0.4290003F;
            this.CantidadC4_3.Visible = false;
            this.CantidadC4_3.Width = 0.592F;
            // 
            // CantidadC5_3
            // 
            this.CantidadC5_3.CanGrow = false;
            this.CantidadC5_3.Height = 0.135F;
            this.CantidadC5_3.Left = 5.727F;
            this.CantidadC5_3.Name = "CantidadC5_3";
            this.CantidadC5_3.OutputFormat = resources.GetString("CantidadC5_3.OutputFormat");
            this.CantidadC5_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC5_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC5_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC5_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC5_3.Text = null;
            this.CantidadC5_3.Top = 0.4290003F;
            this.CantidadC5_3.Visible = false;
            this.CantidadC5_3.Width = 0.592F;
            // 
            // CantidadC6_3
            // 
            this.CantidadC6_3.CanGrow = false;
            this.CantidadC6_3.Height = 0.135F;
            this.CantidadC6_3.Left = 6.346001F;
            this.CantidadC6_3.Name = "CantidadC6_3";
            this.CantidadC6_3.OutputFormat = resources.GetString("CantidadC6_3.OutputFormat");
            this.CantidadC6_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC6_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC6_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC6_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC6_3.Text = null;
            this.CantidadC6_3.Top = 0.4290003F;
            this.CantidadC6_3.Visible = false;
            this.CantidadC6_3.Width = 0.592F;
            // 
            // CantidadC7_3
            // 
            this.CantidadC7_3.CanGrow = false;
            this.CantidadC7_3.Height = 0.135F;
            this.CantidadC7_3.Left = 6.958F;
            this.CantidadC7_3.Name = "CantidadC7_3";
            this.CantidadC7_3.OutputFormat = resources.GetString("CantidadC7_3.OutputFormat");
            this.CantidadC7_3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_3.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC7_3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC7_3.Text = null;
            this.CantidadC7_3.Top = 0.4290003F;
            this.CantidadC7_3.Visible = false;
            this.CantidadC7_3.Width = 0.592F;
            // 
            // txtCantidadVendidaTotal4
            // 
            this.txtCantidadVendidaTotal4.CanGrow = false;
            this.txtCantidadVendidaTotal4.Height = 0.135F;
            this.txtCantidadVendidaTotal4.Left = 7.57F;
            this.txtCantidadVendidaTotal4.Name = "txtCantidadVendidaTotal4";
            this.txtCantidadVendidaTotal4.OutputFormat = resources.GetString("txtCantidadVendidaTotal4.OutputFormat");
            this.txtCantidadVendidaTotal4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal4.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal4.Text = null;
            this.txtCantidadVendidaTotal4.Top = 0.5640002F;
            this.txtCantidadVendidaTotal4.Visible = false;
            this.txtCantidadVendidaTotal4.Width = 0.673F;
            // 
            // txtUnidaddeMedida4
            // 
            this.txtUnidaddeMedida4.CanGrow = false;
            this.txtUnidaddeMedida4.Height = 0.135F;
            this.txtUnidaddeMedida4.Left = 0.3100009F;
            this.txtUnidaddeMedida4.MultiLine = false;
            this.txtUnidaddeMedida4.Name = "txtUnidaddeMedida4";
            this.txtUnidaddeMedida4.OutputFormat = resources.GetString("txtUnidaddeMedida4.OutputFormat");
            this.txtUnidaddeMedida4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtUnidaddeMedida4.Text = "Total por";
            this.txtUnidaddeMedida4.Top = 0.5640002F;
            this.txtUnidaddeMedida4.Visible = false;
            this.txtUnidaddeMedida4.Width = 2.533F;
            // 
            // txtUM4
            // 
            this.txtUM4.CanGrow = false;
            this.txtUM4.Height = 0.135F;
            this.txtUM4.Left = 2.883001F;
            this.txtUM4.Name = "txtUM4";
            this.txtUM4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUM4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtUM4.SummaryGroup = "groupHeaderEmpresa";
            this.txtUM4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUM4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUM4.Text = null;
            this.txtUM4.Top = 0.5640002F;
            this.txtUM4.Visible = false;
            this.txtUM4.Width = 0.365F;
            // 
            // CantidadC1_4
            // 
            this.CantidadC1_4.CanGrow = false;
            this.CantidadC1_4.Height = 0.135F;
            this.CantidadC1_4.Left = 3.269F;
            this.CantidadC1_4.Name = "CantidadC1_4";
            this.CantidadC1_4.OutputFormat = resources.GetString("CantidadC1_4.OutputFormat");
            this.CantidadC1_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC1_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC1_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC1_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC1_4.Text = null;
            this.CantidadC1_4.Top = 0.5640002F;
            this.CantidadC1_4.Visible = false;
            this.CantidadC1_4.Width = 0.592F;
            // 
            // CantidadC2_4
            // 
            this.CantidadC2_4.CanGrow = false;
            this.CantidadC2_4.Height = 0.135F;
            this.CantidadC2_4.Left = 3.887001F;
            this.CantidadC2_4.Name = "CantidadC2_4";
            this.CantidadC2_4.OutputFormat = resources.GetString("CantidadC2_4.OutputFormat");
            this.CantidadC2_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC2_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC2_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC2_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC2_4.Text = null;
            this.CantidadC2_4.Top = 0.5640002F;
            this.CantidadC2_4.Visible = false;
            this.CantidadC2_4.Width = 0.5919992F;
            // 
            // CantidadC3_4
            // 
            this.CantidadC3_4.CanGrow = false;
            this.CantidadC3_4.Height = 0.135F;
            this.CantidadC3_4.Left = 4.499001F;
            this.CantidadC3_4.Name = "CantidadC3_4";
            this.CantidadC3_4.OutputFormat = resources.GetString("CantidadC3_4.OutputFormat");
            this.CantidadC3_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC3_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC3_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC3_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC3_4.Text = null;
            this.CantidadC3_4.Top = 0.5640002F;
            this.CantidadC3_4.Visible = false;
            this.CantidadC3_4.Width = 0.592F;
            // 
            // CantidadC4_4
            // 
            this.CantidadC4_4.CanGrow = false;
            this.CantidadC4_4.Height = 0.135F;
            this.CantidadC4_4.Left = 5.111F;
            this.CantidadC4_4.Name = "CantidadC4_4";
            this.CantidadC4_4.OutputFormat = resources.GetString("CantidadC4_4.OutputFormat");
            this.CantidadC4_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC4_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC4_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC4_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC4_4.Text = null;
            this.CantidadC4_4.Top = 0.5640002F;
            this.CantidadC4_4.Visible = false;
            this.CantidadC4_4.Width = 0.592F;
            // 
            // CantidadC5_4
            // 
            this.CantidadC5_4.CanGrow = false;
            this.CantidadC5_4.Height = 0.135F;
            this.CantidadC5_4.Left = 5.727F;
            this.CantidadC5_4.Name = "CantidadC5_4";
            this.CantidadC5_4.OutputFormat = resources.GetString("CantidadC5_4.OutputFormat");
            this.CantidadC5_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC5_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC5_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC5_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC5_4.Text = null;
            this.CantidadC5_4.Top = 0.5640002F;
            this.CantidadC5_4.Visible = false;
            this.CantidadC5_4.Width = 0.592F;
            // 
            // CantidadC6_4
            // 
            this.CantidadC6_4.CanGrow = false;
            this.CantidadC6_4.Height = 0.135F;
            this.CantidadC6_4.Left = 6.346001F;
            this.CantidadC6_4.Name = "CantidadC6_4";
            this.CantidadC6_4.OutputFormat = resources.GetString("CantidadC6_4.OutputFormat");
            this.CantidadC6_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC6_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC6_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC6_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC6_4.Text = null;
            this.CantidadC6_4.Top = 0.5640002F;
            this.CantidadC6_4.Visible = false;
            this.CantidadC6_4.Width = 0.592F;
            // 
            // CantidadC7_4
            // 
            this.CantidadC7_4.CanGrow = false;
            this.CantidadC7_4.Height = 0.135F;
            this.CantidadC7_4.Left = 6.958F;
            this.CantidadC7_4.Name = "CantidadC7_4";
            this.CantidadC7_4.OutputFormat = resources.GetString("CantidadC7_4.OutputFormat");
            this.CantidadC7_4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_4.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC7_4.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC7_4.Text = null;
            this.CantidadC7_4.Top = 0.5640002F;
            this.CantidadC7_4.Visible = false;
            this.CantidadC7_4.Width = 0.592F;
            // 
            // txtCantidadVendidaTotal5
            // 
            this.txtCantidadVendidaTotal5.CanGrow = false;
            this.txtCantidadVendidaTotal5.Height = 0.135F;
            this.txtCantidadVendidaTotal5.Left = 7.57F;
            this.txtCantidadVendidaTotal5.Name = "txtCantidadVendidaTotal5";
            this.txtCantidadVendidaTotal5.OutputFormat = resources.GetString("txtCantidadVendidaTotal5.OutputFormat");
            this.txtCantidadVendidaTotal5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal5.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal5.Text = null;
            this.txtCantidadVendidaTotal5.Top = 0.6990004F;
            this.txtCantidadVendidaTotal5.Visible = false;
            this.txtCantidadVendidaTotal5.Width = 0.673F;
            // 
            // txtUnidaddeMedida5
            // 
            this.txtUnidaddeMedida5.CanGrow = false;
            this.txtUnidaddeMedida5.Height = 0.135F;
            this.txtUnidaddeMedida5.Left = 0.3100009F;
            this.txtUnidaddeMedida5.MultiLine = false;
            this.txtUnidaddeMedida5.Name = "txtUnidaddeMedida5";
            this.txtUnidaddeMedida5.OutputFormat = resources.GetString("txtUnidaddeMedida5.OutputFormat");
            this.txtUnidaddeMedida5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtUnidaddeMedida5.Text = "Total por";
            this.txtUnidaddeMedida5.Top = 0.6990004F;
            this.txtUnidaddeMedida5.Visible = false;
            this.txtUnidaddeMedida5.Width = 2.533F;
            // 
            // txtUM5
            // 
            this.txtUM5.CanGrow = false;
            this.txtUM5.Height = 0.135F;
            this.txtUM5.Left = 2.883001F;
            this.txtUM5.Name = "txtUM5";
            this.txtUM5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtUM5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtUM5.SummaryGroup = "groupHeaderEmpresa";
            this.txtUM5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtUM5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtUM5.Text = null;
            this.txtUM5.Top = 0.6990004F;
            this.txtUM5.Visible = false;
            this.txtUM5.Width = 0.365F;
            // 
            // CantidadC1_5
            // 
            this.CantidadC1_5.CanGrow = false;
            this.CantidadC1_5.Height = 0.135F;
            this.CantidadC1_5.Left = 3.269F;
            this.CantidadC1_5.Name = "CantidadC1_5";
            this.CantidadC1_5.OutputFormat = resources.GetString("CantidadC1_5.OutputFormat");
            this.CantidadC1_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC1_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC1_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC1_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC1_5.Text = null;
            this.CantidadC1_5.Top = 0.6990004F;
            this.CantidadC1_5.Visible = false;
            this.CantidadC1_5.Width = 0.592F;
            // 
            // CantidadC2_5
            // 
            this.CantidadC2_5.CanGrow = false;
            this.CantidadC2_5.Height = 0.135F;
            this.CantidadC2_5.Left = 3.887001F;
            this.CantidadC2_5.Name = "CantidadC2_5";
            this.CantidadC2_5.OutputFormat = resources.GetString("CantidadC2_5.OutputFormat");
            this.CantidadC2_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC2_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC2_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC2_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC2_5.Text = null;
            this.CantidadC2_5.Top = 0.6990004F;
            this.CantidadC2_5.Visible = false;
            this.CantidadC2_5.Width = 0.5919992F;
            // 
            // CantidadC3_5
            // 
            this.CantidadC3_5.CanGrow = false;
            this.CantidadC3_5.Height = 0.135F;
            this.CantidadC3_5.Left = 4.499002F;
            this.CantidadC3_5.Name = "CantidadC3_5";
            this.CantidadC3_5.OutputFormat = resources.GetString("CantidadC3_5.OutputFormat");
            this.CantidadC3_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC3_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC3_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC3_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC3_5.Text = null;
            this.CantidadC3_5.Top = 0.6990004F;
            this.CantidadC3_5.Visible = false;
            this.CantidadC3_5.Width = 0.592F;
            // 
            // CantidadC4_5
            // 
            this.CantidadC4_5.CanGrow = false;
            this.CantidadC4_5.Height = 0.135F;
            this.CantidadC4_5.Left = 5.110999F;
            this.CantidadC4_5.Name = "CantidadC4_5";
            this.CantidadC4_5.OutputFormat = resources.GetString("CantidadC4_5.OutputFormat");
            this.CantidadC4_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC4_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC4_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC4_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC4_5.Text = null;
            this.CantidadC4_5.Top = 0.6990004F;
            this.CantidadC4_5.Visible = false;
            this.CantidadC4_5.Width = 0.592F;
            // 
            // CantidadC5_5
            // 
            this.CantidadC5_5.CanGrow = false;
            this.CantidadC5_5.Height = 0.135F;
            this.CantidadC5_5.Left = 5.727F;
            this.CantidadC5_5.Name = "CantidadC5_5";
            this.CantidadC5_5.OutputFormat = resources.GetString("CantidadC5_5.OutputFormat");
            this.CantidadC5_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC5_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC5_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC5_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC5_5.Text = null;
            this.CantidadC5_5.Top = 0.6990004F;
            this.CantidadC5_5.Visible = false;
            this.CantidadC5_5.Width = 0.592F;
            // 
            // CantidadC6_5
            // 
            this.CantidadC6_5.CanGrow = false;
            this.CantidadC6_5.Height = 0.135F;
            this.CantidadC6_5.Left = 6.346001F;
            this.CantidadC6_5.Name = "CantidadC6_5";
            this.CantidadC6_5.OutputFormat = resources.GetString("CantidadC6_5.OutputFormat");
            this.CantidadC6_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC6_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC6_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC6_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC6_5.Text = null;
            this.CantidadC6_5.Top = 0.6990004F;
            this.CantidadC6_5.Visible = false;
            this.CantidadC6_5.Width = 0.592F;
            // 
            // CantidadC7_5
            // 
            this.CantidadC7_5.CanGrow = false;
            this.CantidadC7_5.Height = 0.135F;
            this.CantidadC7_5.Left = 6.958F;
            this.CantidadC7_5.Name = "CantidadC7_5";
            this.CantidadC7_5.OutputFormat = resources.GetString("CantidadC7_5.OutputFormat");
            this.CantidadC7_5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_5.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.CantidadC7_5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.CantidadC7_5.Text = null;
            this.CantidadC7_5.Top = 0.6990004F;
            this.CantidadC7_5.Visible = false;
            this.CantidadC7_5.Width = 0.592F;
            // 
            // txtCantidadVendidaTotal6
            // 
            this.txtCantidadVendidaTotal6.CanGrow = false;
            this.txtCantidadVendidaTotal6.Height = 0.135F;
            this.txtCantidadVendidaTotal6.Left = 7.57F;
            this.txtCantidadVendidaTotal6.Name = "txtCantidadVendidaTotal6";
            this.txtCantidadVendidaTotal6.OutputFormat = resources.GetString("txtCantidadVendidaTotal6.OutputFormat");
            this.txtCantidadVendidaTotal6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.txtCantidadVendidaTotal6.SummaryGroup = "groupHeaderEmpresa";
            this.txtCantidadVendidaTotal6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtCantidadVendidaTotal6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCantidadVendidaTotal6.Text = null;
            this.txtCantidadVendidaTotal6.Top = 0.8340003F;
            this.txtCantidadVendidaTotal6.Visible = false;
            this.txtCantidadVendidaTotal6.Width = 0.673F;
            // 
            // CantidadC7_6
            // 
            this.CantidadC7_6.CanGrow = false;
            this.CantidadC7_6.Height = 0.135F;
            this.CantidadC7_6.Left = 6.958F;
            this.CantidadC7_6.Name = "CantidadC7_6";
            this.CantidadC7_6.OutputFormat = resources.GetString("CantidadC7_6.OutputFormat");
            this.CantidadC7_6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.CantidadC7_6.SummaryGroup = "groupHeaderEmpresa";
            this.CantidadC7_6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
		}
	}
}
