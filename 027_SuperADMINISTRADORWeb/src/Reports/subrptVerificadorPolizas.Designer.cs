namespace SuperADMINISTRADOR.Web.Reports
{
    partial class subrptVerificadorPolizas
    {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTipoPoliza;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtCapturaPolizaDebe;
        private DataDynamics.ActiveReports.TextBox txtCapturaPolizaHaber;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtTipoPolizaId;
        private DataDynamics.ActiveReports.TextBox txtTipoPolizaIdValue;
        private DataDynamics.ActiveReports.TextBox txtPolizasNoCapturadas;

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subrptVerificadorPolizas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.ghTipoPoliza = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCapturaPolizaDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtCapturaPolizaHaber = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoPolizaId = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoPolizaIdValue = new DataDynamics.ActiveReports.TextBox();
            this.txtPolizasNoCapturadas = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();

            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaIdValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizasNoCapturadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // detail
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);

            // ghTipoPoliza
            this.ghTipoPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCapturaPolizaDebe, this.txtCapturaPolizaHaber, this.textBox35, this.textBox1, this.textBox2, this.textBox3, this.txtTipoPolizaId, this.txtTipoPolizaIdValue, this.txtPolizasNoCapturadas});
            this.ghTipoPoliza.DataField = "TipoPolizaId";
            this.ghTipoPoliza.Height = 0.1400001F;
            this.ghTipoPoliza.Name = "ghTipoPoliza";
            this.ghTipoPoliza.Format += new System.EventHandler(this.ghTipoPoliza_Format);

            // txtCapturaPolizaDebe
            this.txtCapturaPolizaDebe.DataField = "ImporteCargo";
            this.txtCapturaPolizaDebe.Height = 0.14F;
            this.txtCapturaPolizaDebe.Left = 7.195F;
            this.txtCapturaPolizaDebe.Name = "txtCapturaPolizaDebe";
            this.txtCapturaPolizaDebe.OutputFormat = resources.GetString("txtCapturaPolizaDebe.OutputFormat");
            this.txtCapturaPolizaDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
    "ecoration: none";
            this.txtCapturaPolizaDebe.SummaryGroup = "ghTipoPoliza";
            this.txtCapturaPolizaDebe.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCapturaPolizaDebe.Text = null;
            this.txtCapturaPolizaDebe.Top = 0F;
            this.txtCapturaPolizaDebe.Width = 0.842F;

            // txtCapturaPolizaHaber
            this.txtCapturaPolizaHaber.DataField = "ImporteAbono";
            this.txtCapturaPolizaHaber.Height = 0.14F;
            this.txtCapturaPolizaHaber.Left = 8.077F;
            this.txtCapturaPolizaHaber.Name = "txtCapturaPolizaHaber";
            this.txtCapturaPolizaHaber.OutputFormat = resources.GetString("txtCapturaPolizaHaber.OutputFormat");
            this.txtCapturaPolizaHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.txtCapturaPolizaHaber.SummaryGroup = "ghTipoPoliza";
            this.txtCapturaPolizaHaber.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCapturaPolizaHaber.Text = null;
            this.txtCapturaPolizaHaber.Top = 0F;
            this.txtCapturaPolizaHaber.Width = 0.842F;

            // textBox35;
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 8.939F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align:" +
    " left; text-decoration: none";
            this.textBox35.Text = "r";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.07100035F;

            //textBox1;
            this.textBox1.DataField = "TipoPolizaNombre";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 4.975F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.498001F;

            //textBox2;
            this.textBox2.DataField = "TipoPoliza";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 4.8F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.1550002F;

            //textBox3;
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 3.93F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none";
            this.textBox3.Text = "Pólizas Tipo";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.842F;

            // txtTipoPolizaId
            this.txtTipoPolizaId.Height = 0.14F;
            this.txtTipoPolizaId.Left = 3.142F;
            this.txtTipoPolizaId.Name = "txtTipoPolizaId";
            this.txtTipoPolizaId.OutputFormat = resources.GetString("txtTipoPolizaId.OutputFormat");
            this.txtTipoPolizaId.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none";
            this.txtTipoPolizaId.Text = null;
            this.txtTipoPolizaId.Top = 0F;
            this.txtTipoPolizaId.Width = 0.7680007F;

            // txtTipoPolizaIdValue
            this.txtTipoPolizaIdValue.DataField = "TipoPolizaId";
            this.txtTipoPolizaIdValue.Height = 0.14F;
            this.txtTipoPolizaIdValue.Left = 3.4F;
            this.txtTipoPolizaIdValue.Name = "txtTipoPolizaIdValue";
            this.txtTipoPolizaIdValue.OutputFormat = resources.GetString("txtTipoPolizaIdValue.OutputFormat");
            this.txtTipoPolizaIdValue.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: right; text" +
    "-decoration: none";
            this.txtTipoPolizaIdValue.Text = null;
            this.txtTipoPolizaIdValue.Top = 0.942F;
            this.txtTipoPolizaIdValue.Visible = false;
            this.txtTipoPolizaIdValue.Width = 0.7680007F;

            // txtPolizasNoCapturadas
            this.txtPolizasNoCapturadas.Height = 0.14F;
            this.txtPolizasNoCapturadas.Left = 0.122F;
            this.txtPolizasNoCapturadas.Name = "txtPolizasNoCapturadas";
            this.txtPolizasNoCapturadas.OutputFormat = resources.GetString("txtPolizasNoCapturadas.OutputFormat");
            this.txtPolizasNoCapturadas.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none";
            this.txtPolizasNoCapturadas.Text = null;
            this.txtPolizasNoCapturadas.Top = 0F;
            this.txtPolizasNoCapturadas.Width = 3F;

            //groupFooter1;
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";

            base.MasterReport = false;
            base.PageSettings.PaperHeight = 11F;
            base.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 9.029F;
            this.Sections.Add(this.ghTipoPoliza);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style:" +
                        " italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapturaPolizaHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoPolizaIdValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolizasNoCapturadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
