/*
 * Lays out a list of companies as an ActiveReports report: a group header of underlined column
 * titles, one detail row per record bound to Clave, Nombre, NumeroEstaciones and Clase.Nombre, and
 * a group footer with a record count. Each row also carries DetalleReporteCompleto in a
 * white-styled text box, and details_Format renders that text as HTML in the rich text box below
 * the row.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptEmpresa.
    /// </summary>
    public class rptEmpresa : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        /// <summary>
        /// Starts each row cleared and only gets content from details_Format.
        /// </summary>
        private DataDynamics.ActiveReports.RichTextBox rtDetalleReporteCompleto;
        /// <summary>
        /// Its bound value is the source for rtDetalleReporteCompleto.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
        private DataDynamics.ActiveReports.TextBox textBox7;

        public rptEmpresa()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void rptEmpresa_DataInitialize(object sender, System.EventArgs e)
		{
		}

        private void rptEmpresa_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
        }

        
        #region ActiveReports Designer generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptEmpresa));
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
            this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // details
            // 
            this.details.CanShrink = true;
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox2,
            this.textBox3,
            this.rtDetalleReporteCompleto,
            this.txtDetalleReporteCompleto,
            this.textBox7});
            this.details.Height = 0.5938333F;
            this.details.Name = "details";
            this.details.Format += new System.EventHandler(this.details_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "Clave";
            this.txtClave.Height = 0.17F;
            this.txtClave.Left = 0.025F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0.02F;
            this.txtClave.Width = 0.581F;
            // 
            // txtNombre
            // 
            this.txtNombre.CanShrink = true;
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.17F;
            this.txtNombre.Left = 0.626F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0.02F;
            this.txtNombre.Width = 5.5F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "NumeroEstaciones";
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 6.146F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 0.5980005F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "Clase.Nombre";
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 6.769001F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 1.097999F;
            // 
            // rtDetalleReporteCompleto
            // 
            this.rtDetalleReporteCompleto.AutoReplaceFields = true;
            this.rtDetalleReporteCompleto.Font = new System.Drawing.Font("Arial", 10F);
            this.rtDetalleReporteCompleto.Height = 0.17F;
            this.rtDetalleReporteCompleto.Left = 0.025F;
            this.rtDetalleReporteCompleto.Name = "rtDetalleReporteCompleto";
            this.rtDetalleReporteCompleto.RTF = resources.GetString("rtDetalleReporteCompleto.RTF");
            this.rtDetalleReporteCompleto.Top = 0.21F;
            this.rtDetalleReporteCompleto.Width = 7.842F;
            // 
            // txtDetalleReporteCompleto
            // 
            this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Height = 0.17F;
            this.txtDetalleReporteCompleto.Left = 0.025F;
            this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
            this.txtDetalleReporteCompleto.OutputFormat = resources.GetString("txtDetalleReporteCompleto.OutputFormat");
            this.txtDetalleReporteCompleto.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtDetalleReporteCompleto.Text = null;
            this.txtDetalleReporteCompleto.Top = 0.684F;
            this.txtDetalleReporteCompleto.Width = 7.842F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0.025F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Empresa";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 0.581F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox15,
            this.textBox4,
            this.textBox6});
            this.groupHeader1.Height = 0.2074166F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 0.626F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Nombre";
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 5.5F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 6.146F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Usuarios";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.5980007F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 6.769001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Tipo de Empresa";
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 1.097999F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.CanGrow = false;
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox5,
            this.line2,
            this.textBox11,
            this.textBox12});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox1
            // 
            this.textBox1.DataField = "Id";
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 1.575F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0.04F;
            this.textBox1.Width = 0.2290001F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.626F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox5.Text = "Total Registros:";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 0.929F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 8.741F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.741F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 0.02499998F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox11.Text = "Total Registros:";
            this.textBox11.Top = 0.04000001F;
            this.textBox11.Width = 0.581F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 1.834F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox12.Text = "Total Registros:";
            this.textBox12.Top = 0.04F;
            this.textBox12.Width = 0.929F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 0.025F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox7.Text = "Espacio entre Detalles";
            this.textBox7.Top = 0.4F;
            this.textBox7.Width = 7.842F;
            // 
            // rptEmpresa
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06924F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEmpresa_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptEmpresa_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private void details_Format(object sender, System.EventArgs e)
        {
            // Both text boxes are single instances shared by every detail row, so clearing first
            // stops a previous row's HTML from showing when this row's detail is null or blank.
            rtDetalleReporteCompleto.Text = "";
            // Null is tested before Trim, and whitespace-only text counts as blank.
            if (txtDetalleReporteCompleto.Text != null)
            {
                if (txtDetalleReporteCompleto.Text.Trim() != "")
                {
                    rtDetalleReporteCompleto.Html = txtDetalleReporteCompleto.Text;
                }
            }
        }        
    }
}
