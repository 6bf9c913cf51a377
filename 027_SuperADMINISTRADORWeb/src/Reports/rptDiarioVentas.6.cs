/*
 * Sets bindings, positions, styles and group subtotals for report controls.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptDiarioVentas : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Vendedor and Trabajador sections start hidden; their footers attach Format and
		/// BeforePrint handlers.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDiarioVentas));
			this.textBox138.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox138.SummaryGroup = "groupCrediContado";
			this.textBox138.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox138.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox138.Text = null;
			this.textBox138.Top = 0F;
			this.textBox138.Width = 0.88F;
			this.textBox139.DataField = "IVARetenidoTot";
			this.textBox139.Height = 0.15F;
			this.textBox139.Left = 9.243F;
			this.textBox139.Name = "textBox139";
			this.textBox139.OutputFormat = resources.GetString("textBox139.OutputFormat");
			this.textBox139.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox139.SummaryGroup = "groupCrediContado";
			this.textBox139.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox139.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox139.Text = null;
			this.textBox139.Top = 0F;
			this.textBox139.Width = 0.88F;
			this.textBox140.CanShrink = true;
			this.textBox140.DataField = "Total";
			this.textBox140.Height = 0.15F;
			this.textBox140.Left = 10.11F;
			this.textBox140.Name = "textBox140";
			this.textBox140.OutputFormat = resources.GetString("textBox140.OutputFormat");
			this.textBox140.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox140.SummaryGroup = "groupCrediContado";
			this.textBox140.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox140.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox140.Text = null;
			this.textBox140.Top = 0F;
			this.textBox140.Width = 1.02F;
			this.label4.Height = 0.1F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label4.Text = "___________________________________________________________________________________________________________________________________________________";
			this.label4.Top = 0.762F;
			this.label4.Width = 10.2F;
			this.textBox141.CanShrink = true;
			this.textBox141.DataField = "IdVenta";
			this.textBox141.DistinctField = "IdVenta";
			this.textBox141.Height = 0.15F;
			this.textBox141.Left = 3.737F;
			this.textBox141.Name = "textBox141";
			this.textBox141.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox141.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox141.SummaryGroup = "groupCrediContado";
			this.textBox141.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox141.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox141.Text = null;
			this.textBox141.Top = 0F;
			this.textBox141.Width = 0.366F;
			this.label13.Height = 0.15F;
			this.label13.HyperLink = null;
			this.label13.Left = 2.999998F;
			this.label13.Name = "label13";
			this.label13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label13.Text = "Registros: ";
			this.label13.Top = 0F;
			this.label13.Width = 0.7200021F;
			this.textBox142.Height = 0.14F;
			this.textBox142.Left = 5.784F;
			this.textBox142.Name = "textBox142";
			this.textBox142.OutputFormat = resources.GetString("textBox142.OutputFormat");
			this.textBox142.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox142.Text = "123.55%";
			this.textBox142.Top = 0.152F;
			this.textBox142.Width = 0.88F;
			this.textBox143.Height = 0.14F;
			this.textBox143.Left = 6.653001F;
			this.textBox143.Name = "textBox143";
			this.textBox143.OutputFormat = resources.GetString("textBox143.OutputFormat");
			this.textBox143.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox143.Text = "123.55%";
			this.textBox143.Top = 0.152F;
			this.textBox143.Width = 0.88F;
			this.textBox144.Height = 0.14F;
			this.textBox144.Left = 7.513F;
			this.textBox144.Name = "textBox144";
			this.textBox144.OutputFormat = resources.GetString("textBox144.OutputFormat");
			this.textBox144.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox144.Text = "123.55%";
			this.textBox144.Top = 0.152F;
			this.textBox144.Width = 0.88F;
			this.textBox145.Height = 0.14F;
			this.textBox145.Left = 8.38F;
			this.textBox145.Name = "textBox145";
			this.textBox145.OutputFormat = resources.GetString("textBox145.OutputFormat");
			this.textBox145.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox145.Text = "123.55%";
			this.textBox145.Top = 0.152F;
			this.textBox145.Width = 0.88F;
			this.textBox146.Height = 0.14F;
			this.textBox146.Left = 9.247F;
			this.textBox146.Name = "textBox146";
			this.textBox146.OutputFormat = resources.GetString("textBox146.OutputFormat");
			this.textBox146.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox146.Text = "123.55%";
			this.textBox146.Top = 0.152F;
			this.textBox146.Width = 0.88F;
			this.textBox195.DataField = ".";
			this.textBox195.Height = 0.15F;
			this.textBox195.Left = 11.177F;
			this.textBox195.Name = "textBox195";
			this.textBox195.OutputFormat = resources.GetString("textBox195.OutputFormat");
			this.textBox195.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox195.Text = null;
			this.textBox195.Top = 0F;
			this.textBox195.Width = 0.083F;
			this.textBox196.DataField = ".";
			this.textBox196.Height = 0.14F;
			this.textBox196.Left = 11.177F;
			this.textBox196.Name = "textBox196";
			this.textBox196.OutputFormat = resources.GetString("textBox196.OutputFormat");
			this.textBox196.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox196.Text = null;
			this.textBox196.Top = 0.152F;
			this.textBox196.Width = 0.083F;
			this.textBox209.CanShrink = true;
			this.textBox209.DataField = "SubTotalAnticipo";
			this.textBox209.Height = 0.15F;
			this.textBox209.Left = 4.768F;
			this.textBox209.Name = "textBox209";
			this.textBox209.OutputFormat = resources.GetString("textBox209.OutputFormat");
			this.textBox209.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox209.SummaryGroup = "groupCrediContado";
			this.textBox209.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox209.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox209.Text = null;
			this.textBox209.Top = 0.454F;
			this.textBox209.Width = 1.02F;
			this.textBox210.DataField = "IvaAnticipo";
			this.textBox210.Height = 0.15F;
			this.textBox210.Left = 5.783997F;
			this.textBox210.Name = "textBox210";
			this.textBox210.OutputFormat = resources.GetString("textBox210.OutputFormat");
			this.textBox210.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox210.SummaryGroup = "groupCrediContado";
			this.textBox210.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox210.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox210.Text = "123456789012345";
			this.textBox210.Top = 0.454F;
			this.textBox210.Width = 0.88F;
			this.textBox211.CanShrink = true;
			this.textBox211.DataField = "TotalAnticipo";
			this.textBox211.Height = 0.15F;
			this.textBox211.Left = 6.666973F;
			this.textBox211.Name = "textBox211";
			this.textBox211.OutputFormat = resources.GetString("textBox211.OutputFormat");
			this.textBox211.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox211.SummaryGroup = "groupCrediContado";
			this.textBox211.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox211.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox211.Text = null;
			this.textBox211.Top = 0.454F;
			this.textBox211.Width = 1.02F;
			this.textBox212.CanShrink = true;
			this.textBox212.Height = 0.15F;
			this.textBox212.Left = 4.768F;
			this.textBox212.Name = "textBox212";
			this.textBox212.OutputFormat = resources.GetString("textBox212.OutputFormat");
			this.textBox212.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox212.Text = null;
			this.textBox212.Top = 0.614F;
			this.textBox212.Width = 1.02F;
			this.textBox213.CanShrink = true;
			this.textBox213.Height = 0.15F;
			this.textBox213.Left = 5.778023F;
			this.textBox213.Name = "textBox213";
			this.textBox213.OutputFormat = resources.GetString("textBox213.OutputFormat");
			this.textBox213.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox213.Text = null;
			this.textBox213.Top = 0.614F;
			this.textBox213.Width = 0.88F;
			this.textBox214.CanShrink = true;
			this.textBox214.Height = 0.15F;
			this.textBox214.Left = 6.668003F;
			this.textBox214.Name = "textBox214";
			this.textBox214.OutputFormat = resources.GetString("textBox214.OutputFormat");
			this.textBox214.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox214.Text = null;
			this.textBox214.Top = 0.6140001F;
			this.textBox214.Width = 1.02F;
			this.label28.Height = 0.15F;
			this.label28.HyperLink = null;
			this.label28.Left = 3F;
			this.label28.Name = "label28";
			this.label28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label28.Text = "Ventas Netas";
			this.label28.Top = 0.614F;
			this.label28.Width = 1.103F;
			this.label29.Height = 0.15F;
			this.label29.HyperLink = null;
			this.label29.Left = 3F;
			this.label29.Name = "label29";
			this.label29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label29.Text = "- Anticipos Aplicado";
			this.label29.Top = 0.454F;
			this.label29.Width = 1.103F;
			this.label38.Height = 0.15F;
			this.label38.HyperLink = null;
			this.label38.Left = 3F;
			this.label38.Name = "label38";
			this.label38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label38.Text = " Anticipos Facturado";
			this.label38.Top = 0.304F;
			this.label38.Width = 1.103F;
			this.textBox248.CanShrink = true;
			this.textBox248.DataField = "SubTotalAnticipoFacturado";
			this.textBox248.Height = 0.15F;
			this.textBox248.Left = 4.771001F;
			this.textBox248.Name = "textBox248";
			this.textBox248.OutputFormat = resources.GetString("textBox248.OutputFormat");
			this.textBox248.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox248.SummaryGroup = "groupCrediContado";
			this.textBox248.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox248.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox248.Text = null;
			this.textBox248.Top = 0.304F;
			this.textBox248.Width = 1.02F;
			this.textBox249.DataField = "IvaAnticipoFacturado";
			this.textBox249.Height = 0.15F;
			this.textBox249.Left = 5.791F;
			this.textBox249.Name = "textBox249";
			this.textBox249.OutputFormat = resources.GetString("textBox249.OutputFormat");
			this.textBox249.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox249.SummaryGroup = "groupCrediContado";
			this.textBox249.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox249.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox249.Text = "123456789012345";
			this.textBox249.Top = 0.304F;
			this.textBox249.Width = 0.88F;
			this.textBox250.CanShrink = true;
			this.textBox250.DataField = "TotalAnticipoFacturado";
			this.textBox250.Height = 0.15F;
			this.textBox250.Left = 6.670001F;
			this.textBox250.Name = "textBox250";
			this.textBox250.OutputFormat = resources.GetString("textBox250.OutputFormat");
			this.textBox250.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox250.SummaryGroup = "groupCrediContado";
			this.textBox250.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox250.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox250.Text = null;
			this.textBox250.Top = 0.304F;
			this.textBox250.Width = 1.02F;
			this.textBox374.CanShrink = true;
			this.textBox374.DataField = "TotalCantidadKilos";
			this.textBox374.Height = 0.14F;
			this.textBox374.Left = 3.687F;
			this.textBox374.Name = "textBox374";
			this.textBox374.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox374.SummaryGroup = "groupCrediContado";
			this.textBox374.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox374.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox374.Text = null;
			this.textBox374.Top = 0.154F;
			this.textBox374.Width = 0.763F;
			this.textBox375.CanShrink = true;
			this.textBox375.Height = 0.14F;
			this.textBox375.Left = 2.994F;
			this.textBox375.Name = "textBox375";
			this.textBox375.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox375.Text = "Total Kilos:";
			this.textBox375.Top = 0.154F;
			this.textBox375.Width = 0.6479999F;
			this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox119,
			this.textBox120,
			this.textBox129,
			this.textBox130});
			this.groupVendedor.Height = 0.16F;
			this.groupVendedor.Name = "groupVendedor";
			this.groupVendedor.Visible = false;
			this.textBox119.DataField = "ClaveVendedor";
			this.textBox119.Height = 0.14F;
			this.textBox119.Left = 0.8540002F;
			this.textBox119.Name = "textBox119";
			this.textBox119.OutputFormat = resources.GetString("textBox119.OutputFormat");
			this.textBox119.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox119.Text = null;
			this.textBox119.Top = 0F;
			this.textBox119.Width = 0.443F;
			this.textBox120.DataField = "NombreVendedor";
			this.textBox120.Height = 0.14F;
			this.textBox120.Left = 1.362F;
			this.textBox120.Name = "textBox120";
			this.textBox120.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox120.Text = null;
			this.textBox120.Top = 0F;
			this.textBox120.Width = 7.065F;
			this.textBox129.DataField = "SucursalClave";
			this.textBox129.Height = 0.14F;
			this.textBox129.Left = 0.3F;
			this.textBox129.Name = "textBox129";
			this.textBox129.OutputFormat = resources.GetString("textBox129.OutputFormat");
			this.textBox129.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox129.Text = null;
			this.textBox129.Top = 0F;
			this.textBox129.Width = 0.22F;
			this.textBox130.DataField = "EmpresaClave";
			this.textBox130.Height = 0.14F;
			this.textBox130.Left = 0F;
			this.textBox130.MultiLine = false;
			this.textBox130.Name = "textBox130";
			this.textBox130.OutputFormat = resources.GetString("textBox130.OutputFormat");
			this.textBox130.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox130.Text = null;
			this.textBox130.Top = 0F;
			this.textBox130.Width = 0.27F;
			this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.label23,
			this.textBox179,
			this.textBox180,
			this.textBox181,
			this.textBox182,
			this.textBox183,
			this.textBox184,
			this.textBox185,
			this.textBox186,
			this.textBox187,
			this.textBox188,
			this.label24,
			this.textBox189,
			this.label25,
			this.textBox190,
			this.textBox191,
			this.textBox192,
			this.textBox193,
			this.textBox194,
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
			this.label23.Height = 0.15F;
			this.label23.HyperLink = null;
			this.label23.Left = 1.182F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label23.Text = "Total Vendedor.";
			this.label23.Top = 0F;
			this.label23.Width = 1.727F;
			this.textBox179.CanShrink = true;
			this.textBox179.DataField = "EmpresaClave";
			this.textBox179.Height = 0.15F;
			this.textBox179.Left = 0F;
			this.textBox179.Name = "textBox179";
			this.textBox179.OutputFormat = resources.GetString("textBox179.OutputFormat");
			this.textBox179.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox179.Text = "123";
			this.textBox179.Top = 0F;
			this.textBox179.Width = 0.27F;
			this.textBox180.CanShrink = true;
			this.textBox180.DataField = "DocumentoClave";
			this.textBox180.Height = 0.15F;
			this.textBox180.Left = 0.5700001F;
			this.textBox180.Name = "textBox180";
			this.textBox180.OutputFormat = resources.GetString("textBox180.OutputFormat");
			this.textBox180.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox180.Text = "12";
			this.textBox180.Top = 0F;
			this.textBox180.Width = 0.239F;
			this.textBox181.CanShrink = true;
			this.textBox181.DataField = "SucursalClave";
			this.textBox181.Height = 0.15F;
			this.textBox181.Left = 0.3F;
			this.textBox181.Name = "textBox181";
			this.textBox181.OutputFormat = resources.GetString("textBox181.OutputFormat");
			this.textBox181.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox181.Text = "123";
			this.textBox181.Top = 0F;
			this.textBox181.Width = 0.22F;
			this.textBox182.CanShrink = true;
			this.textBox182.DataField = "SubTotal";
			this.textBox182.Height = 0.15F;
			this.textBox182.Left = 4.774F;
			this.textBox182.Name = "textBox182";
			this.textBox182.OutputFormat = resources.GetString("textBox182.OutputFormat");
			this.textBox182.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox182.SummaryGroup = "groupVendedor";
			this.textBox182.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox182.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox182.Text = null;
			this.textBox182.Top = 0F;
			this.textBox182.Width = 1.02F;
			this.textBox183.DataField = "IVA";
			this.textBox183.Height = 0.15F;
			this.textBox183.Left = 6.653F;
			this.textBox183.Name = "textBox183";
			this.textBox183.OutputFormat = resources.GetString("textBox183.OutputFormat");
			this.textBox183.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox183.SummaryGroup = "groupVendedor";
			this.textBox183.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox183.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox183.Text = null;
			this.textBox183.Top = 0F;
			this.textBox183.Width = 0.88F;
			this.textBox184.DataField = "IEPSTrasladado";
			this.textBox184.Height = 0.15F;
			this.textBox184.Left = 5.784F;
			this.textBox184.Name = "textBox184";
			this.textBox184.OutputFormat = resources.GetString("textBox184.OutputFormat");
			this.textBox184.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox184.SummaryGroup = "groupVendedor";
			this.textBox184.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox184.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox184.Text = null;
			this.textBox184.Top = 0F;
			this.textBox184.Width = 0.88F;
			this.textBox185.DataField = "ImpuestoLocal";
			this.textBox185.Height = 0.15F;
			this.textBox185.Left = 7.51F;
			this.textBox185.Name = "textBox185";
			this.textBox185.OutputFormat = resources.GetString("textBox185.OutputFormat");
			this.textBox185.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox185.SummaryGroup = "groupVendedor";
			this.textBox185.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox185.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox185.Text = null;
			this.textBox185.Top = 0F;
			this.textBox185.Width = 0.88F;
			this.textBox186.DataField = "ISRRetenidoTot";
			this.textBox186.Height = 0.15F;
			this.textBox186.Left = 8.38F;
			this.textBox186.Name = "textBox186";
			this.textBox186.OutputFormat = resources.GetString("textBox186.OutputFormat");
			this.textBox186.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox186.SummaryGroup = "groupVendedor";
			this.textBox186.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox186.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox186.Text = null;
			this.textBox186.Top = 0F;
			this.textBox186.Width = 0.88F;
			this.textBox187.DataField = "IVARetenidoTot";
			this.textBox187.Height = 0.15F;
			this.textBox187.Left = 9.243F;
			this.textBox187.Name = "textBox187";
			this.textBox187.OutputFormat = resources.GetString("textBox187.OutputFormat");
			this.textBox187.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox187.SummaryGroup = "groupVendedor";
			this.textBox187.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox187.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox187.Text = null;
			this.textBox187.Top = 0F;
			this.textBox187.Width = 0.88F;
			this.textBox188.CanShrink = true;
			this.textBox188.DataField = "Total";
			this.textBox188.Height = 0.15F;
			this.textBox188.Left = 10.11F;
			this.textBox188.Name = "textBox188";
			this.textBox188.OutputFormat = resources.GetString("textBox188.OutputFormat");
			this.textBox188.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox188.SummaryGroup = "groupVendedor";
			this.textBox188.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox188.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox188.Text = null;
			this.textBox188.Top = 0F;
			this.textBox188.Width = 1.02F;
			this.label24.Height = 0.1F;
			this.label24.HyperLink = null;
			this.label24.Left = 0F;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Courier New; font-size: 6pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label24.Text = "___________________________________________________________________________________________________________________________________________________";
			this.label24.Top = 0.772F;
			this.label24.Width = 10.2F;
			this.textBox189.CanShrink = true;
			this.textBox189.DataField = "IdVenta";
			this.textBox189.DistinctField = "IdVenta";
			this.textBox189.Height = 0.15F;
			this.textBox189.Left = 3.737F;
			this.textBox189.Name = "textBox189";
			this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox189.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
			this.textBox189.SummaryGroup = "groupVendedor";
			this.textBox189.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox189.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox189.Text = null;
			this.textBox189.Top = 0F;
			this.textBox189.Width = 0.366F;
			this.label25.Height = 0.15F;
			this.label25.HyperLink = null;
			this.label25.Left = 2.999998F;
			this.label25.Name = "label25";
			this.label25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label25.Text = "Registros: ";
			this.label25.Top = 0F;
			this.label25.Width = 0.7200021F;
			this.textBox190.Height = 0.14F;
			this.textBox190.Left = 5.784F;
			this.textBox190.Name = "textBox190";
			this.textBox190.OutputFormat = resources.GetString("textBox190.OutputFormat");
			this.textBox190.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox190.Text = "123.55%";
			this.textBox190.Top = 0.152F;
			this.textBox190.Width = 0.88F;
			this.textBox191.Height = 0.14F;
			this.textBox191.Left = 6.653001F;
			this.textBox191.Name = "textBox191";
			this.textBox191.OutputFormat = resources.GetString("textBox191.OutputFormat");
			this.textBox191.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox191.Text = "123.55%";
			this.textBox191.Top = 0.152F;
			this.textBox191.Width = 0.88F;
			this.textBox192.Height = 0.14F;
			this.textBox192.Left = 7.513F;
			this.textBox192.Name = "textBox192";
			this.textBox192.OutputFormat = resources.GetString("textBox192.OutputFormat");
			this.textBox192.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox192.Text = "123.55%";
			this.textBox192.Top = 0.152F;
			this.textBox192.Width = 0.88F;
			this.textBox193.Height = 0.14F;
			this.textBox193.Left = 8.38F;
			this.textBox193.Name = "textBox193";
			this.textBox193.OutputFormat = resources.GetString("textBox193.OutputFormat");
			this.textBox193.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox193.Text = "123.55%";
			this.textBox193.Top = 0.152F;
			this.textBox193.Width = 0.88F;
			this.textBox194.Height = 0.14F;
			this.textBox194.Left = 9.247F;
			this.textBox194.Name = "textBox194";
			this.textBox194.OutputFormat = resources.GetString("textBox194.OutputFormat");
			this.textBox194.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox194.Text = "123.55%";
			this.textBox194.Top = 0.152F;
			this.textBox194.Width = 0.88F;
			this.textBox201.DataField = ".";
			this.textBox201.Height = 0.14F;
			this.textBox201.Left = 11.18F;
			this.textBox201.Name = "textBox201";
			this.textBox201.OutputFormat = resources.GetString("textBox201.OutputFormat");
			this.textBox201.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox201.Text = null;
			this.textBox201.Top = 0.152F;
			this.textBox201.Width = 0.083F;
			this.textBox202.DataField = ".";
			this.textBox202.Height = 0.15F;
			this.textBox202.Left = 11.18F;
			this.textBox202.Name = "textBox202";
			this.textBox202.OutputFormat = resources.GetString("textBox202.OutputFormat");
			this.textBox202.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox202.Text = null;
			this.textBox202.Top = 0F;
			this.textBox202.Width = 0.083F;
			this.textBox215.CanShrink = true;
			this.textBox215.DataField = "SubTotalAnticipo";
			this.textBox215.Height = 0.15F;
			this.textBox215.Left = 4.769F;
			this.textBox215.Name = "textBox215";
			this.textBox215.OutputFormat = resources.GetString("textBox215.OutputFormat");
			this.textBox215.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox215.SummaryGroup = "groupVendedor";
			this.textBox215.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox215.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox215.Text = null;
			this.textBox215.Top = 0.454F;
			this.textBox215.Visible = false;
			this.textBox215.Width = 1.02F;
			this.textBox216.DataField = "IvaAnticipo";
			this.textBox216.Height = 0.15F;
			this.textBox216.Left = 5.779F;
			this.textBox216.Name = "textBox216";
			this.textBox216.OutputFormat = resources.GetString("textBox216.OutputFormat");
			this.textBox216.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox216.SummaryGroup = "groupVendedor";
			this.textBox216.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox216.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox216.Text = "123456789012345";
			this.textBox216.Top = 0.454F;
			this.textBox216.Visible = false;
			this.textBox216.Width = 0.88F;
			this.textBox217.CanShrink = true;
			this.textBox217.DataField = "TotalAnticipo";
			this.textBox217.Height = 0.15F;
			this.textBox217.Left = 6.658F;
			this.textBox217.Name = "textBox217";
			this.textBox217.OutputFormat = resources.GetString("textBox217.OutputFormat");
			this.textBox217.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox217.SummaryGroup = "groupVendedor";
			this.textBox217.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox217.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox217.Text = null;
			this.textBox217.Top = 0.454F;
			this.textBox217.Visible = false;
			this.textBox217.Width = 1.02F;
			this.textBox218.CanShrink = true;
			this.textBox218.Height = 0.15F;
			this.textBox218.Left = 4.774F;
			this.textBox218.Name = "textBox218";
			this.textBox218.OutputFormat = resources.GetString("textBox218.OutputFormat");
			this.textBox218.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox218.Text = null;
			this.textBox218.Top = 0.614F;
			this.textBox218.Visible = false;
			this.textBox218.Width = 1.02F;
			this.textBox219.CanShrink = true;
			this.textBox219.Height = 0.15F;
			this.textBox219.Left = 5.784F;
			this.textBox219.Name = "textBox219";
			this.textBox219.OutputFormat = resources.GetString("textBox219.OutputFormat");
			this.textBox219.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox219.Text = null;
			this.textBox219.Top = 0.614F;
			this.textBox219.Visible = false;
			this.textBox219.Width = 0.88F;
			this.textBox220.CanShrink = true;
			this.textBox220.Height = 0.15F;
			this.textBox220.Left = 6.653F;
			this.textBox220.Name = "textBox220";
			this.textBox220.OutputFormat = resources.GetString("textBox220.OutputFormat");
			this.textBox220.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox220.Text = null;
			this.textBox220.Top = 0.6140003F;
			this.textBox220.Visible = false;
			this.textBox220.Width = 1.02F;
			this.label30.Height = 0.15F;
			this.label30.HyperLink = null;
			this.label30.Left = 2.979F;
			this.label30.Name = "label30";
			this.label30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label30.Text = "Ventas Netas";
			this.label30.Top = 0.614F;
			this.label30.Visible = false;
			this.label30.Width = 1.103F;
			this.label31.Height = 0.15F;
			this.label31.HyperLink = null;
			this.label31.Left = 2.984F;
			this.label31.Name = "label31";
			this.label31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label31.Text = "- Anticipos Aplicado";
			this.label31.Top = 0.454F;
			this.label31.Visible = false;
			this.label31.Width = 1.103F;
			this.textBox242.CanShrink = true;
			this.textBox242.DataField = "SubTotalAnticipoFacturado";
			this.textBox242.Height = 0.15F;
			this.textBox242.Left = 4.774F;
			this.textBox242.Name = "textBox242";
			this.textBox242.OutputFormat = resources.GetString("textBox242.OutputFormat");
			this.textBox242.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox242.SummaryGroup = "groupVendedor";
			this.textBox242.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox242.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox242.Text = null;
			this.textBox242.Top = 0.304F;
			this.textBox242.Visible = false;
			this.textBox242.Width = 1.02F;
			this.textBox243.DataField = "IvaAnticipoFacturado";
			this.textBox243.Height = 0.15F;
			this.textBox243.Left = 5.784F;
			this.textBox243.Name = "textBox243";
			this.textBox243.OutputFormat = resources.GetString("textBox243.OutputFormat");
			this.textBox243.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox243.SummaryGroup = "groupVendedor";
			this.textBox243.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox243.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox243.Text = "123456789012345";
			this.textBox243.Top = 0.304F;
			this.textBox243.Visible = false;
			this.textBox243.Width = 0.88F;
			this.textBox244.CanShrink = true;
			this.textBox244.DataField = "TotalAnticipoFacturado";
			this.textBox244.Height = 0.15F;
			this.textBox244.Left = 6.653F;
			this.textBox244.Name = "textBox244";
			this.textBox244.OutputFormat = resources.GetString("textBox244.OutputFormat");
			this.textBox244.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox244.SummaryGroup = "groupVendedor";
			this.textBox244.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox244.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox244.Text = null;
			this.textBox244.Top = 0.304F;
			this.textBox244.Visible = false;
			this.textBox244.Width = 1.02F;
			this.label39.Height = 0.15F;
			this.label39.HyperLink = null;
			this.label39.Left = 2.979F;
			this.label39.Name = "label39";
			this.label39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.label39.Text = " Anticipos Facturado";
			this.label39.Top = 0.304F;
			this.label39.Visible = false;
			this.label39.Width = 1.103F;
			this.textBox384.CanShrink = true;
			this.textBox384.DataField = "TotalCantidadKilos";
			this.textBox384.Height = 0.14F;
			this.textBox384.Left = 3.687F;
			this.textBox384.Name = "textBox384";
			this.textBox384.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
			this.textBox384.SummaryGroup = "groupVendedor";
			this.textBox384.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox384.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox384.Text = null;
			this.textBox384.Top = 0.154F;
			this.textBox384.Width = 0.763F;
			this.textBox385.CanShrink = true;
			this.textBox385.Height = 0.14F;
			this.textBox385.Left = 2.994002F;
			this.textBox385.Name = "textBox385";
			this.textBox385.Style = "font-family: Arial; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
			this.textBox385.Text = "Total Kilos:";
			this.textBox385.Top = 0.154F;
			this.textBox385.Width = 0.6479999F;
			this.groupTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox121,
			this.textBox122,
			this.textBox127,
			this.textBox128});
			this.groupTrabajador.Height = 0.16F;
			this.groupTrabajador.Name = "groupTrabajador";
			this.groupTrabajador.Visible = false;
			this.textBox121.DataField = "NombreTrabajador";
			this.textBox121.Height = 0.14F;
			this.textBox121.Left = 1.362F;
			this.textBox121.Name = "textBox121";
			this.textBox121.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox121.Text = null;
			this.textBox121.Top = 0F;
			this.textBox121.Width = 7.065F;
			this.textBox122.DataField = "ClaveTrabajador";
			this.textBox122.Height = 0.14F;
			this.textBox122.Left = 0.8540002F;
			this.textBox122.Name = "textBox122";
			this.textBox122.OutputFormat = resources.GetString("textBox122.OutputFormat");
			this.textBox122.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox122.Text = null;
			this.textBox122.Top = 0F;
			this.textBox122.Width = 0.443F;
			this.textBox127.DataField = "SucursalClave";
			this.textBox127.Height = 0.14F;
			this.textBox127.Left = 0.3F;
			this.textBox127.Name = "textBox127";
			this.textBox127.OutputFormat = resources.GetString("textBox127.OutputFormat");
			this.textBox127.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox127.Text = null;
			this.textBox127.Top = 0F;
			this.textBox127.Width = 0.22F;
			this.textBox128.DataField = "EmpresaClave";
			this.textBox128.Height = 0.14F;
			this.textBox128.Left = 0F;
			this.textBox128.MultiLine = false;
			this.textBox128.Name = "textBox128";
			this.textBox128.OutputFormat = resources.GetString("textBox128.OutputFormat");
			this.textBox128.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox128.Text = null;
			this.textBox128.Top = 0F;
			this.textBox128.Width = 0.27F;
			this.groupFooterTrabajador.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.label20,
			this.textBox163,
			this.textBox164,
			this.textBox165,
			this.textBox166,
			this.textBox167,
			this.textBox168,
			this.textBox169,
			this.textBox170,
			this.textBox171,
			this.textBox172,
			this.label21,
			this.textBox173,
			this.label22,
			this.textBox174,
			this.textBox175,
			this.textBox176,
			this.textBox177,
			this.textBox178,
			this.textBox199,
			this.textBox200,
			this.textBox221,
			this.textBox222,
			this.textBox223,
			this.textBox224,
			this.textBox225,
			this.textBox226,
			this.label32,
			this.label33,
			this.textBox251,
			this.textBox252,
			this.textBox253,
			this.label42,
			this.textBox378,
			this.textBox379});
			this.groupFooterTrabajador.Height = 0.8966667F;
			this.groupFooterTrabajador.Name = "groupFooterTrabajador";
			this.groupFooterTrabajador.Visible = false;
			this.groupFooterTrabajador.Format += new System.EventHandler(this.groupFooterTrabajador_Format);
			this.groupFooterTrabajador.BeforePrint += new System.EventHandler(this.groupFooterTrabajador_BeforePrint);
			this.label20.Height = 0.15F;
			this.label20.HyperLink = null;
			this.label20.Left = 1.182F;
			this.label20.Name = "label20";
			this.label20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.label20.Text = "Total Trabajador.";
			this.label20.Top = 0F;
			this.label20.Width = 1.727F;
			this.textBox163.CanShrink = true;
			this.textBox163.DataField = "EmpresaClave";
			this.textBox163.Height = 0.15F;
			this.textBox163.Left = 0F;
			this.textBox163.Name = "textBox163";
			this.textBox163.OutputFormat = resources.GetString("textBox163.OutputFormat");
			this.textBox163.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox163.Text = "123";
			this.textBox163.Top = 0F;
			this.textBox163.Width = 0.27F;
			this.textBox164.CanShrink = true;
			this.textBox164.DataField = "DocumentoClave";
			this.textBox164.Height = 0.15F;
			this.textBox164.Left = 0.5700001F;
			this.textBox164.Name = "textBox164";
			this.textBox164.OutputFormat = resources.GetString("textBox164.OutputFormat");
			this.textBox164.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox164.Text = "12";
			this.textBox164.Top = 0F;
			this.textBox164.Width = 0.239F;
			this.textBox165.CanShrink = true;
			this.textBox165.DataField = "SucursalClave";
			this.textBox165.Height = 0.15F;
			this.textBox165.Left = 0.3F;
			this.textBox165.Name = "textBox165";
			this.textBox165.OutputFormat = resources.GetString("textBox165.OutputFormat");
			this.textBox165.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
			this.textBox165.Text = "123";
			this.textBox165.Top = 0F;
			this.textBox165.Width = 0.22F;
			this.textBox166.CanShrink = true;
			this.textBox166.DataField = "SubTotal";
			this.textBox166.Height = 0.15F;
			this.textBox166.Left = 4.774F;
			this.textBox166.Name = "textBox166";
			this.textBox166.OutputFormat = resources.GetString("textBox166.OutputFormat");
			this.textBox166.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
		}
	}
}
