/*
 * Prints one line per company with ActiveReports. Each FetchData call takes the next Object[] row
 * from the DataSource list, fills the code and name boxes of the detail section, and advances a
 * shared row counter. The group footer counts rows with a Count summary on the Clave field.
 */
using System;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptEmpresaClaveNombre.
    /// </summary>
    public class rptEmpresaClaveNombre : DataDynamics.ActiveReports.ActiveReport
    {
        private DataDynamics.ActiveReports.Detail details;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtClave;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox15;

        /// <summary>
        /// Index of the next row to print. It is shared across FetchData calls and is only ever
        /// incremented.
        /// </summary>
        private int Registro = 0;

        public rptEmpresaClaveNombre()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void rptEmpresaClaveNombre_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            System.Collections.IList lista = (System.Collections.Generic.List<Object>)this.DataSource;
            int Total = lista.Count;

            if (Registro < Total)
            {
                // Column 0 must hold integer text, or int.Parse throws.
                int i = int.Parse(((Object[])lista[Registro])[0].ToString());

                // Pads to at least three digits: 7 becomes "007", while 1234 stays "1234".
                txtClave.Text = i.ToString("0##");

                // Columns 1 to 3 are joined with two spaces, then columns 4 and 5 follow a
                // "Usuarios:" label, so each row needs at least six elements.
                txtNombre.Text = ((Object[])lista[Registro])[1].ToString() + "  " + ((Object[])lista[Registro])[2].ToString() + "  " + ((Object[])lista[Registro])[3].ToString() + "  " // Nombre completo de la empresa
                        + "Usuarios:" + ((Object[])lista[Registro])[4].ToString() + "  " + ((Object[])lista[Registro])[5].ToString();

                Registro++;
            }
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEmpresaClaveNombre));
            DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            pageHeader.Height = 0F;
            pageHeader.Name = "pageHeader";
            // 
            // details
            // 
            this.details.CanShrink = true;
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox16});
            this.details.Height = 0.250667F;
            this.details.Name = "details";
            // 
            // txtClave
            // 
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 0.005F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.217F;
            // 
            // txtNombre
            // 
            this.txtNombre.CanShrink = true;
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.278F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 7.733001F;
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.Height = 0.09899999F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.14F;
            this.textBox16.Width = 8.011001F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.005F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Empresa";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.454F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox15});
            this.groupHeader1.Height = 0.24F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.844F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "N o m b r e\r\n";
            this.textBox15.Top = 0.005F;
            this.textBox15.Width = 0.6799999F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.CanGrow = false;
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2});
            this.groupFooter1.Height = 0.1770833F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.005F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
            this.textBox5.Text = "No. Empresas:";
            this.textBox5.Top = 0.011F;
            this.textBox5.Width = 0.909F;
            // 
            // textBox6
            // 
            this.textBox6.CountNullValues = true;
            this.textBox6.DataField = "Clave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.9820001F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = "textBox6";
            this.textBox6.Top = 0.011F;
            this.textBox6.Width = 0.625F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.741F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.741F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // rptEmpresaClaveNombre
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.06924F;
            this.Sections.Add(pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptEmpresaClaveNombre_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
