namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptResumenGeneralVendedor
    {
        #region ActiveReport Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader = null;
		private DataDynamics.ActiveReports.Detail detail = null;
		private DataDynamics.ActiveReports.PageFooter pageFooter = null;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1 = null;
		private DataDynamics.ActiveReports.SubReport subRptResumenVendedorLineas = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1 = null;
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptResumenGeneralVendedor));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.subRptResumenVendedorLineas = new DataDynamics.ActiveReports.SubReport();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.subRptResumenVendedorLineas});
			this.groupHeader1.Height = 0.28125F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// subRptResumenVendedorLineas
			// 
			this.subRptResumenVendedorLineas.CloseBorder = false;
			this.subRptResumenVendedorLineas.Height = 0.208F;
			this.subRptResumenVendedorLineas.Left = 0F;
			this.subRptResumenVendedorLineas.Name = "subRptResumenVendedorLineas";
			this.subRptResumenVendedorLineas.Report = null;
			this.subRptResumenVendedorLineas.ReportName = "subRptResumenVendedorLineas";
			this.subRptResumenVendedorLineas.Top = 0F;
			this.subRptResumenVendedorLineas.Width = 5.489F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// rptResumenGeneralVendedor
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.520834F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
						"-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.rptResumenGeneralVendedor_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    };
}
