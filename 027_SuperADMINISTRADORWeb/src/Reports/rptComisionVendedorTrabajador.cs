/*
 * Prints a list of commission records, each row showing its key, name, validity dates and comment,
 * followed by two subreports for its detail lines and its rules, with a record count in the group
 * footer. On each FetchData event the handler takes the DataSource item at the current index,
 * casts it to Comision, and binds its Detalle and Reglas to fresh subreport instances. The two
 * counters are kept on the instance between events, and DataSource must be an IList<object> of
 * Comision or the casts throw.
 */
using System;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>Summary description for rptComisionVendedorTrabajador.</summary>
    public class rptComisionVendedorTrabajador : ActiveReport {
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private TextBox textBox8;
        private TextBox textBox1;
        private TextBox txtClave;
        private TextBox txtNombre;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private Line line2;
        private TextBox textBox7;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox10;
        private TextBox textBox9;
        private SubReport subDetalle;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private SubReport subDetalleReglas;
        private TextBox textBox17;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox18;
        /// <summary>
        /// Index of the next DataSource item whose subreports will be built; it only grows, by one
        /// per handled fetch.
        /// </summary>
        private int i = 0;
        /// <summary>
        /// Cached item count; while the list is empty it stays 0 and is read again on every fetch.
        /// </summary>
        private int totRegs = 0;

        public rptComisionVendedorTrabajador() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// With three items, the first three fetches bind items 0, 1 and 2, leaving i at 3, so any
        /// later fetch binds nothing.
        /// </summary>
        private void rptComisionVendedorTrabajador_FetchData(object sender, FetchEventArgs eArgs) {
            if (totRegs == 0) {
                totRegs = ((IList<object>)((ActiveReport)sender).DataSource).Count;
            }
            if (i < totRegs) {
                // Bind the header information.
                var comision =
                    (Comision)((IList<object>)((ActiveReport)sender).DataSource)[i];

                // Create an instance of the details subreport.
                subRptComisonDetalle detalle = new subRptComisonDetalle();

                // Bind the Details
                detalle.DataSource = comision.Detalle;

                // Attach the binded raport to the Subreport.
                this.subDetalle.Report = detalle;

                // Create an instance of the rules subreport.
                subRptComisonReglas reglas = new subRptComisonReglas();

                // Bind the Details
                reglas.DataSource = comision.Reglas;

                // Attach the binded raport to the Subreport.
                this.subDetalleReglas.Report = reglas;

                i++;
            }
        }

        private void detail_Format(object sender, EventArgs e) {

        }

        protected override void Dispose( bool disposing ) {
            if( disposing ) {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textBox7 in the group footer counts Id values as a running grand total beside the "Total
        /// Registros:" label.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptComisionVendedorTrabajador));
            this.pageHeader = new PageHeader();
            this.detail = new Detail();
            this.txtClave = new TextBox();
            this.txtNombre = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox10 = new TextBox();
            this.subDetalle = new SubReport();
            this.pageFooter = new PageFooter();
            this.line2 = new Line();
            this.textBox8 = new TextBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.groupHeader1 = new GroupHeader();
            this.textBox9 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.groupFooter1 = new GroupFooter();
            this.subDetalleReglas = new SubReport();
            this.textBox15 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox18 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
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
            this.detail.Controls.AddRange(new ARControl[] {
                this.txtClave,
                this.txtNombre,
                this.textBox4,
                this.textBox5,
                this.textBox10,
                this.subDetalle,
                this.subDetalleReglas,
                this.textBox17});
            this.detail.Height = 0.6905F;
            this.detail.Name = "detail";
            this.detail.Format += new EventHandler(this.detail_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "Clave";
            this.txtClave.Height = 0.17F;
            this.txtClave.Left = 0F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.567F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.17F;
            this.txtNombre.Left = 0.5870001F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 1.934F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "FechaVigenciaInicio";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 2.541F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.8070002F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "FechaVigenciaFin";
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 3.64F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.807F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "InformacionGenerica.Comentario";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 4.467F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 3.898001F;
            // 
            // subDetalle
            // 
            this.subDetalle.CloseBorder = false;
            this.subDetalle.Height = 0.219F;
            this.subDetalle.Left = 0F;
            this.subDetalle.Name = "subDetalle";
            this.subDetalle.Report = null;
            this.subDetalle.ReportName = "subDetalle";
            this.subDetalle.Top = 0.19F;
            this.subDetalle.Width = 8.365001F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new ARControl[] {
                this.line2});
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 8.085F;
            this.line2.X1 = 0F;
            this.line2.X2 = 8.085F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Comisión";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.567F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.5870001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Nombre";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.934F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 2.541F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Inicio Vigencia";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.964F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 3.566F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Fin Vigencia";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.8809998F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.587F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox6.Text = "Total Registros:";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.92F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Id";
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 1.527F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox7.SummaryFunc = SummaryFunc.Count;
            this.textBox7.SummaryRunning = SummaryRunning.All;
            this.textBox7.SummaryType = SummaryType.GrandTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.3979999F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new ARControl[] {
                this.textBox8,
                this.textBox1,
                this.textBox2,
                this.textBox3,
                this.textBox9,
                this.textBox11,
                this.textBox12,
                this.textBox13,
                this.textBox14,
                this.textBox15,
                this.textBox16});
            this.groupHeader1.Height = 0.36F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 4.467F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Comentarios\r\n";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 3.898001F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 0.587F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Vendedor/Tabajador/Perfil";
            this.textBox11.Top = 0.19F;
            this.textBox11.Width = 1.934F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 2.541F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox12.Text = "Tipo Artículo/Servicio";
            this.textBox12.Top = 0.19F;
            this.textBox12.Width = 1.906F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 5.294F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "% Comisión";
            this.textBox13.Top = 0.19F;
            this.textBox13.Width = 0.807F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 4.467F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Rango días";
            this.textBox14.Top = 0.19F;
            this.textBox14.Width = 0.807F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new ARControl[] {
                this.textBox6,
                this.textBox7,
                this.textBox18});
            this.groupFooter1.Height = 0.1770833F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // subDetalleReglas
            // 
            this.subDetalleReglas.CloseBorder = false;
            this.subDetalleReglas.Height = 0.219F;
            this.subDetalleReglas.Left = 0F;
            this.subDetalleReglas.Name = "subDetalleReglas";
            this.subDetalleReglas.Report = null;
            this.subDetalleReglas.ReportName = "subDetalleReglas";
            this.subDetalleReglas.Top = 0.4715F;
            this.subDetalleReglas.Width = 8.365F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 8.387F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = "r";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.06799966F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 6.121F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = "r";
            this.textBox16.Top = 0.19F;
            this.textBox16.Width = 0.06799966F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 8.387F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = "r";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.06799966F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 1.945F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.06799966F;
            // 
            // rptComisionVendedorTrabajador
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.5F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new FetchEventHandler(this.rptComisionVendedorTrabajador_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
