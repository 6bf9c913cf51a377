/*
 * Lays out a report whose only content is one rich-text box in the detail section, filled from an
 * embedded RTF resource, with zero-height page header and footer on letter-size paper.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Summary description for rptDatosConvenioResguardo.
    /// </summary>
    public class rptDatosConvenioResguardo : DataDynamics.ActiveReports.ActiveReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private RichTextBox rtReporte;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptDatosConvenioResguardo));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.rtReporte = new DataDynamics.ActiveReports.RichTextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.rtReporte});
            this.detail.Height = 1.59375F;
            this.detail.Name = "detail";
            // 
            // rtReporte
            // 
            this.rtReporte.AutoReplaceFields = true;
            this.rtReporte.Font = new System.Drawing.Font("Arial", 10F);
            this.rtReporte.Height = 1.5F;
            this.rtReporte.Left = 0.219F;
            this.rtReporte.Name = "rtReporte";
            this.rtReporte.RTF = resources.GetString("rtReporte.RTF");
            this.rtReporte.Top = 0F;
            this.rtReporte.Width = 8.084001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptDatosConvenioResguardo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.53125F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        public rptDatosConvenioResguardo()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the HTML set here is applied after rtReporte
            // has already been loaded from the RTF resource.
            this.rtReporte.Html = "HOLA CAROLA";
        }
        
    }
}
