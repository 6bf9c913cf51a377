/*
 * Builds an ActiveReports layout of offer products: underlined column captions, a header with list
 * key and name, one detail row per record bound to item, price, discount, date and active-flag
 * fields, and a footer with a grand-total record count. All layout is set in InitializeComponent;
 * the wired FetchData and Format handlers are empty, so values come straight from the data fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptProductosDeOferta.
    /// </summary>
    public class rptProductosDeOferta : DataDynamics.ActiveReports.ActiveReport
    {
        public rptProductosDeOferta()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void rptMonedas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {

        }

        private void details_Format(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        private Detail details;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox5;
        private TextBox textBox8;
        private TextBox txtClave;
        private TextBox txtNombre;
        private Line line2;
        private TextBox textBox13;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private GroupHeader groupHeaderLista;
        private TextBox textBox4;
        private TextBox textBox7;
        private GroupFooter groupFooter2;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox14;
        private TextBox textBox16;
        private TextBox textBox12;
        private TextBox textBox15;
        private TextBox textBox17;
        private TextBox textBox18;
        /// <summary>
        /// Its DataField expression turns the DetalleActivo boolean into "Si" or "No", as textBox19
        /// does for ListaActiva.
        /// </summary>
        private TextBox textBox19;
        private TextBox textBox20;

        /// <summary>
        /// The caption header is added first so it encloses the list header, and footers are added
        /// in reverse so groupFooter2 closes before groupFooter1; textBox6 counts Id over the whole
        /// report.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptProductosDeOferta));
            this.details = new DataDynamics.ActiveReports.Detail();
            this.txtClave = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderLista = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox13,
            this.textBox9,
            this.textBox10,
            this.textBox14,
            this.textBox16,
            this.textBox19,
            this.textBox20});
            this.details.Height = 0.16F;
            this.details.Name = "details";
            this.details.Format += new System.EventHandler(this.details_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "ArticuloClave";
            this.txtClave.Height = 0.14F;
            this.txtClave.Left = 1.862645E-09F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-c" +
    "har-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.732F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "ArticuloNombre";
            this.txtNombre.Height = 0.14F;
            this.txtNombre.Left = 0.742F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.932F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Precio";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 4.973F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.7119999F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "PorcDescInc";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 5.729F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.399F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "PrecioConDescInc";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 6.178F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.002F;
            this.textBox10.Width = 0.7119999F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "FechaInicio";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 3.693F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = "12/09/2013";
            this.textBox14.Top = 0.002F;
            this.textBox14.Width = 0.592F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "FechaFin";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 4.335F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = "12/09/2013";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.592F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "=ListaActiva=true?\"Si\":\"No\"";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 6.940001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.2819995F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "=DetalleActivo=true?\"Si\":\"No\"";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 7.282001F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-c" +
    "har-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0.002F;
            this.textBox20.Width = 0.2819994F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Artículo";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.7320001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox11,
            this.textBox12,
            this.textBox15,
            this.textBox17,
            this.textBox18});
            this.groupHeader1.Height = 0.2F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 4.973F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Precio";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.7119999F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 5.728F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox2.Text = "%Desc";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.4000003F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0.742F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Descripcion";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.919F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 6.178F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Precio Desc";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.7119999F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 3.693F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox12.Text = "F.Inicio";
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.592F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 4.335F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Fecha Fin";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.592F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 6.940001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox17.Text = "P.A.";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.2819995F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 7.282001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.textBox18.Text = "D.A.";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.2819994F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.line2,
            this.textBox6});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.017F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
            this.textBox5.Text = "Total Registros:";
            this.textBox5.Top = 0.04F;
            this.textBox5.Width = 0.9200001F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 8.085F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.085F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Id";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.9570005F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.04F;
            this.textBox6.Width = 0.3979999F;
            // 
            // groupHeaderLista
            // 
            this.groupHeaderLista.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox7});
            this.groupHeaderLista.Height = 0.17F;
            this.groupHeaderLista.Name = "groupHeaderLista";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ListaClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.732F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ListaNombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.742F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 2.932F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            // 
            // rptProductosDeOferta
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.174833F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeaderLista);
            this.Sections.Add(this.details);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
            "-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
            "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMonedas_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
