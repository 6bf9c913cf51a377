/*
 * Lays out a printed report of supplier invoices, grouped under a header. The header shows
 * company, folio and supplier fields with column captions. Each detail row prints an invoice
 * number, date, amount and remark. The group footer prints the amount total and two signature
 * lines. Field values come from the bound data source by DataField name.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptContraRecibo.
    /// </summary>
    public class rptContraRecibo : DataDynamics.ActiveReports.ActiveReport
    {
        public rptContraRecibo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// All controls are created and placed between the BeginInit and EndInit calls. The
        /// sections are added as header, detail, footer, which sets the order in which they print.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptContraRecibo));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.label8 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.label4 = new DataDynamics.ActiveReports.Label();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.label5 = new DataDynamics.ActiveReports.Label();
            this.label6 = new DataDynamics.ActiveReports.Label();
            this.label7 = new DataDynamics.ActiveReports.Label();
            this.label9 = new DataDynamics.ActiveReports.Label();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.label10 = new DataDynamics.ActiveReports.Label();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.label11 = new DataDynamics.ActiveReports.Label();
            this.line4 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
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
            this.detail.Height = 0.17F;
            this.detail.Name = "detail";
            // 
            // txtClave
            // 
            this.txtClave.DataField = "FacturaProveedor";
            this.txtClave.Height = 0.15F;
            this.txtClave.Left = 0.02F;
            this.txtClave.Name = "txtClave";
            this.txtClave.Style = "font-family: Arial; font-size: 8pt";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 1.061F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "FechaDetalle";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 1.3F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.855F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "Observacion";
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
            this.textBox4.DataField = "Importe";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 2.354F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; text-align: right";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.061F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label8,
            this.line1,
            this.textBox2,
            this.textBox3,
            this.label2,
            this.textBox5,
            this.textBox6,
            this.label3,
            this.textBox7,
            this.textBox8,
            this.label4,
            this.textBox9,
            this.label5,
            this.label6,
            this.label7,
            this.label9});
            this.groupHeader1.Height = 0.62875F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label8
            // 
            this.label8.Height = 0.17F;
            this.label8.HyperLink = null;
            this.label8.Left = 0.02F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label8.Text = "Empresa";
            this.label8.Top = 0F;
            this.label8.Width = 0.4680001F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.008F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.18F;
            this.line1.Width = 8.052F;
            this.line1.X1 = 0.008F;
            this.line1.X2 = 8.06F;
            this.line1.Y1 = 0.18F;
            this.line1.Y2 = 0.18F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "EmpresaClave";
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 0.508F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.3680001F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "EmpresaNombre";
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 0.906F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 3.24F;
            // 
            // label2
            // 
            this.label2.Height = 0.17F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.187F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label2.Text = "Sucursal";
            this.label2.Top = 0F;
            this.label2.Width = 0.4680001F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "EmpresaClave";
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 4.675F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.448F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "EmpresaNombre";
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 5.143F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 3.24F;
            // 
            // label3
            // 
            this.label3.Height = 0.17F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.02F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label3.Text = "Folio:";
            this.label3.Top = 0.212F;
            this.label3.Width = 0.4680001F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Clave";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 0.508F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.222F;
            this.textBox7.Width = 0.5730001F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "ProveedorClave";
            this.textBox8.Height = 0.15F;
            this.textBox8.Left = 2.483F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.212F;
            this.textBox8.Width = 0.6359998F;
            // 
            // label4
            // 
            this.label4.Height = 0.17F;
            this.label4.HyperLink = null;
            this.label4.Left = 1.837F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label4.Text = "Proveedor:";
            this.label4.Top = 0.212F;
            this.label4.Width = 0.6140001F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "ProveedorNombre";
            this.textBox9.Height = 0.15F;
            this.textBox9.Left = 3.153F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.212F;
            this.textBox9.Width = 3.75F;
            // 
            // label5
            // 
            this.label5.Height = 0.17F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.02F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label5.Text = "Factura ";
            this.label5.Top = 0.402F;
            this.label5.Width = 1.061F;
            // 
            // label6
            // 
            this.label6.Height = 0.17F;
            this.label6.HyperLink = null;
            this.label6.Left = 1.3F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.label6.Text = "Fecha Factura";
            this.label6.Top = 0.402F;
            this.label6.Width = 0.8550001F;
            // 
            // label7
            // 
            this.label7.Height = 0.17F;
            this.label7.HyperLink = null;
            this.label7.Left = 2.354F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: right; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.label7.Text = "Importe";
            this.label7.Top = 0.402F;
            this.label7.Width = 1.061F;
            // 
            // label9
            // 
            this.label9.Height = 0.17F;
            this.label9.HyperLink = null;
            this.label9.Left = 4.571F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label9.Text = "Observacion";
            this.label9.Top = 0.402F;
            this.label9.Width = 3.323F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line2,
            this.label1,
            this.line3,
            this.label10,
            this.textBox10,
            this.label11,
            this.line4});
            this.groupFooter1.Height = 1.139583F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0.71F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.9300001F;
            this.line2.Width = 2.676999F;
            this.line2.X1 = 0.71F;
            this.line2.X2 = 3.386999F;
            this.line2.Y1 = 0.9300001F;
            this.line2.Y2 = 0.9300001F;
            // 
            // label1
            // 
            this.label1.Height = 0.17F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.71F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.label1.Text = "PROVEEDOR";
            this.label1.Top = 0.96F;
            this.label1.Width = 2.677F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.56F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.9300001F;
            this.line3.Width = 2.677058F;
            this.line3.X1 = 4.56F;
            this.line3.X2 = 7.237058F;
            this.line3.Y1 = 0.9300001F;
            this.line3.Y2 = 0.9300001F;
            // 
            // label10
            // 
            this.label10.Height = 0.17F;
            this.label10.HyperLink = null;
            this.label10.Left = 4.56F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: center; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.label10.Text = "EGRESOS";
            this.label10.Top = 0.9540001F;
            this.label10.Width = 2.677F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Importe";
            this.textBox10.Height = 0.15F;
            this.textBox10.Left = 2.354F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; text-align: right";
            this.textBox10.SummaryGroup = "groupHeader1";
            this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 1.061F;
            // 
            // label11
            // 
            this.label11.Height = 0.15F;
            this.label11.HyperLink = null;
            this.label11.Left = 1.3F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial; font-size: 7.5pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.label11.Text = "Total:";
            this.label11.Top = 0.02F;
            this.label11.Width = 0.855F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 2.354F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0F;
            this.line4.Width = 1.061055F;
            this.line4.X1 = 2.354F;
            this.line4.X2 = 3.415055F;
            this.line4.Y1 = 0F;
            this.line4.Y2 = 0F;
            // 
            // rptContraRecibo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.353001F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptConceptosGasto_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// These fields are filled only by InitializeComponent, so they stay null until the
        /// constructor has run.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.Label label8;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.Label label2;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.Label label3;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Label label4;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.Label label5;
        private DataDynamics.ActiveReports.Label label6;
        private DataDynamics.ActiveReports.Label label7;
        private DataDynamics.ActiveReports.Label label9;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Label label10;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.Label label11;
        private DataDynamics.ActiveReports.Line line4;

        /// <summary>
        /// The disposing branch is empty, so all cleanup is left to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FetchData is wired to this handler in InitializeComponent. The body is empty, so each
        /// data row reaches the controls unchanged.
        /// </summary>
        private void rptConceptosGasto_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
        }
    }
}
