/*
 * Lays out a one-group list of banks. The group header prints the title and a rule. Each detail
 * row prints the Clave and Nombre fields beside a fixed caption and the
 * InformacionGenerica.InfoFormatoReporte value, and the footer prints a count. The FetchData
 * handler counts records as the engine pulls them and writes that count into the footer text box
 * once the data source is exhausted.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptBancos.
    /// </summary>
    public class rptBancos : DataDynamics.ActiveReports.ActiveReport
    {
        public rptBancos()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region ActiveReport Designer generated code

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox4;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalRegistros = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.line2 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtClave,
                this.textBox1,
                this.textBox41,
                this.textBox4});
            this.detail.Height = 0.2127959F;
            this.detail.Name = "detail";
            // 
            // txtClave
            // 
            this.txtClave.DataField = "Clave";
            this.txtClave.Height = 0.15F;
            this.txtClave.Left = 0.02F;
            this.txtClave.Name = "txtClave";
            this.txtClave.Style = "font-family: Arial; font-size: 8pt";
            this.txtClave.Text = "0004";
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.448F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Nombre";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0.488F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 3.125F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
            this.textBox41.Height = 0.15F;
            this.textBox41.Left = 4.571F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
            this.textBox41.Text = "Alta";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 3.323F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 3.613F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox4.Text = "Alta/Cambio/Baja:\r\n";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.958F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.label8,
                this.line1});
            this.groupHeader1.Height = 0.1874999F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label8
            // 
            this.label8.Height = 0.17F;
            this.label8.HyperLink = null;
            this.label8.Left = 0.02F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.label8.Text = "Bancos";
            this.label8.Top = 0F;
            this.label8.Width = 1.25F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.008F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.17F;
            this.line1.Width = 8.052F;
            this.line1.X1 = 0.008F;
            this.line1.X2 = 8.06F;
            this.line1.Y1 = 0.17F;
            this.line1.Y2 = 0.17F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                this.txtTotalRegistros,
                this.label1,
                this.line2});
            this.groupFooter1.Height = 0.2815001F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // txtTotalRegistros
            // 
            this.txtTotalRegistros.DataField = "Id";
            this.txtTotalRegistros.Height = 0.17F;
            this.txtTotalRegistros.Left = 0.738F;
            this.txtTotalRegistros.Name = "txtTotalRegistros";
            this.txtTotalRegistros.Style = "font-family: Arial; font-size: 7pt; ddo-char-set: 1";
            this.txtTotalRegistros.Text = null;
            this.txtTotalRegistros.Top = 0.04F;
            this.txtTotalRegistros.Width = 0.562F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.02F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; ddo-char-set: 1";
            this.label1.Text = "No. Bancos:";
            this.label1.Top = 0.04F;
            this.label1.Width = 0.6980001F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.052F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.052F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // rptBancos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.174F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptConceptosGasto_FetchData);
            this.ReportStart += new System.EventHandler(this.rptConceptosGasto_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Number of records fetched so far; it also serves as the total shown in the footer.
        /// </summary>
        private int i = 0;

        private void rptConceptosGasto_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The DataSource must be castable to IList<object>. With three items, the first three
            // fetches raise i to 3, and the fourth falls through to the else branch.
            if (i < ((System.Collections.Generic.IList<object>)this.DataSource).Count)
            {                
                object linea = ((System.Collections.Generic.IList<object>)this.DataSource)[i];
                                
                i++;                
            }
            else
            {               
                // Runs once the list is exhausted, so the footer shows the fetched count, for
                // example "3"; an empty list shows "0".
                this.txtTotalRegistros.Text = i.ToString();
            }
        }

        private void rptConceptosGasto_ReportStart(object sender, System.EventArgs e)
        {

        }

        private void ghCatalogo_Format(object sender, System.EventArgs e)
        {
            
        }
    }
}
