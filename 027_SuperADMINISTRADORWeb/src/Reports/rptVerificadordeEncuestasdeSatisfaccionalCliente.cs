/*
 * Lays out a printable ActiveReports report of survey answers: one detail row per answered
 * question, nested in group sections for company, branch, client, driver and survey date. Each
 * group header breaks when its DataField value changes between consecutive records, so the bound
 * data must arrive ordered by those keys. The driver and survey footers print an average of
 * Califica110 and a record count for their group. No data source is set here.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    /// <summary>
    /// Summary description for rptVerificadordeEncuestasdeSatisfaccionalCliente.
    /// </summary>
    public class rptVerificadordeEncuestasdeSatisfaccionalCliente : DataDynamics.ActiveReports.ActiveReport {
        
        /// <summary>
        /// The constructor builds every section and control through InitializeComponent, so the
        /// layout is ready before the report is run.
        /// </summary>
        public rptVerificadordeEncuestasdeSatisfaccionalCliente() {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Subscribed to pageFooter.Format in InitializeComponent; it does nothing, and the page
        /// footer has zero height.
        /// </summary>
        private void pageFooter_Format(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// No resources of its own are released; all disposal goes to the base report.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            base.Dispose(disposing);
        }
        #region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        /// <summary>
        /// Breaks on ClaveEmpresa but is set invisible, so no company line prints.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        /// <summary>
        /// Breaks on ClaveChofer and shows PersonaEntrega.Nombre; its footer summarises the same
        /// records.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderChofer;
        private DataDynamics.ActiveReports.GroupFooter groupFooterChofer;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioClave;
        private DataDynamics.ActiveReports.TextBox lblCostoFinal;
        private DataDynamics.ActiveReports.TextBox lblArticuloServicioDescripcion;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox TextBox3;
        /// <summary>
        /// Its expression prints Califica110 only when PreguntaEncuesta.TipoCalifica110 is true,
        /// and an empty string otherwise.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox TextBox8;
        private DataDynamics.ActiveReports.TextBox TextBox6;
        /// <summary>
        /// Prints "Si" or "No" from CalificaSiNo only for yes/no questions, and is blank otherwise.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox TextBox7;
        private DataDynamics.ActiveReports.TextBox TextBox4;
        private DataDynamics.ActiveReports.TextBox TextBox5;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox23;
        /// <summary>
        /// Breaks on Fecha, so consecutive records with an equal Fecha form one survey group even
        /// if they belong to different documents.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEncuesta;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEncuesta;
        /// <summary>
        /// The DataField string must match the source member name exactly, spelling included, or
        /// the box prints empty.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox49;
        /// <summary>
        /// Sections are added as page header, then group headers from outermost to innermost, then
        /// detail, then footers in reverse. That order sets the nesting, so it must be kept when
        /// adding a group. The Avg and Count summaries reset per group through SummaryGroup, and
        /// the average covers every record's Califica110, whatever the question type.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptVerificadordeEncuestasdeSatisfaccionalCliente));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.TextBox3 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox8 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox6 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox7 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox4 = new DataDynamics.ActiveReports.TextBox();
			this.TextBox5 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblCostoFinal = new DataDynamics.ActiveReports.TextBox();
			this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.txtClaveEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderChofer = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterChofer = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderEncuesta = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEncuesta = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox47 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox48 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox35 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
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
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBox3,
            this.TextBox8,
            this.TextBox6,
            this.TextBox7,
            this.TextBox4,
            this.TextBox5});
			this.detail.Height = 0.151F;
			this.detail.Name = "detail";
			// 
			// TextBox3
			// 
			this.TextBox3.CanShrink = true;
			this.TextBox3.DataField = "=PreguntaEncuesta.Clave";
			this.TextBox3.Height = 0.151F;
			this.TextBox3.Left = 0F;
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
			this.TextBox3.Text = null;
			this.TextBox3.Top = 0F;
			this.TextBox3.Width = 0.5F;
			// 
			// TextBox8
			// 
			this.TextBox8.CanShrink = true;
			this.TextBox8.DataField = "=PreguntaEncuesta.TipoCalifica110 ? (Califica110.ToString()) : (\"\")";
			this.TextBox8.Height = 0.151F;
			this.TextBox8.Left = 4.612983F;
			this.TextBox8.Name = "TextBox8";
			this.TextBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.TextBox8.Text = null;
			this.TextBox8.Top = 0F;
			this.TextBox8.Width = 0.4490176F;
			// 
			// TextBox6
			// 
			this.TextBox6.CanShrink = true;
			this.TextBox6.DataField = "=PreguntaEncuesta.Nombre";
			this.TextBox6.Height = 0.151F;
			this.TextBox6.Left = 0.5250001F;
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.TextBox6.Text = null;
			this.TextBox6.Top = 0F;
			this.TextBox6.Width = 3.731F;
			// 
			// TextBox7
			// 
			this.TextBox7.CanShrink = true;
			this.TextBox7.DataField = "=PreguntaEncuesta.TipoSiNo ? (CalificaSiNo? \"Si\" : \"No\") : (\"\")";
			this.TextBox7.Height = 0.151F;
			this.TextBox7.Left = 4.256F;
			this.TextBox7.Name = "TextBox7";
			this.TextBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.TextBox7.Text = null;
			this.TextBox7.Top = 0F;
			this.TextBox7.Width = 0.3569864F;
			// 
			// TextBox4
			// 
			this.TextBox4.CanShrink = true;
			this.TextBox4.Height = 0.151F;
			this.TextBox4.Left = 8.18F;
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: none; ddo-char-set: 1";
			this.TextBox4.Text = ".";
			this.TextBox4.Top = 0F;
			this.TextBox4.Width = 0.0439992F;
			// 
			// TextBox5
			// 
			this.TextBox5.CanShrink = true;
			this.TextBox5.DataField = "PorqueCalificaAsi";
			this.TextBox5.Height = 0.151F;
			this.TextBox5.Left = 5.062F;
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.TextBox5.Text = null;
			this.TextBox5.Top = 0F;
			this.TextBox5.Width = 3.018021F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.lblArticuloServicioClave,
            this.lblCostoFinal,
            this.lblArticuloServicioDescripcion,
            this.textBox15,
            this.textBox12});
			this.groupHeaderEtiquetas.Height = 0.151F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.151F;
			this.textBox24.Left = 4.256F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Si/No";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.3569864F;
			// 
			// lblArticuloServicioClave
			// 
			this.lblArticuloServicioClave.CanShrink = true;
			this.lblArticuloServicioClave.Height = 0.151F;
			this.lblArticuloServicioClave.Left = 0F;
			this.lblArticuloServicioClave.Name = "lblArticuloServicioClave";
			this.lblArticuloServicioClave.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblArticuloServicioClave.Text = "Clave";
			this.lblArticuloServicioClave.Top = 0F;
			this.lblArticuloServicioClave.Width = 0.5F;
			// 
			// lblCostoFinal
			// 
			this.lblCostoFinal.CanShrink = true;
			this.lblCostoFinal.Height = 0.151F;
			this.lblCostoFinal.Left = 5.062F;
			this.lblCostoFinal.Name = "lblCostoFinal";
			this.lblCostoFinal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblCostoFinal.Text = "   Porque califico así";
			this.lblCostoFinal.Top = 0F;
			this.lblCostoFinal.Width = 3.018021F;
			// 
			// lblArticuloServicioDescripcion
			// 
			this.lblArticuloServicioDescripcion.CanShrink = true;
			this.lblArticuloServicioDescripcion.Height = 0.151F;
			this.lblArticuloServicioDescripcion.Left = 0.5250001F;
			this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
			this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.lblArticuloServicioDescripcion.Text = "Pregunta";
			this.lblArticuloServicioDescripcion.Top = 0F;
			this.lblArticuloServicioDescripcion.Width = 3.731F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.151F;
			this.textBox15.Left = 8.18F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = ".";
			this.textBox15.Top = 0F;
			this.textBox15.Width = 0.0439992F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.151F;
			this.textBox12.Left = 4.612983F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = "Califica";
			this.textBox12.Top = 0F;
			this.textBox12.Width = 0.4490176F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.txtClaveEmpresa,
            this.textBox16,
            this.textBox25});
			this.groupHeaderEmpresa.DataField = "ClaveEmpresa";
			this.groupHeaderEmpresa.Height = 0.125F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			this.groupHeaderEmpresa.Visible = false;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "Empresa.Nombre";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 1.147F;
			this.textBox2.MultiLine = false;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 6.618F;
			// 
			// txtClaveEmpresa
			// 
			this.txtClaveEmpresa.CanShrink = true;
			this.txtClaveEmpresa.DataField = "ClaveEmpresa";
			this.txtClaveEmpresa.Height = 0.125F;
			this.txtClaveEmpresa.Left = 0.617F;
			this.txtClaveEmpresa.Name = "txtClaveEmpresa";
			this.txtClaveEmpresa.OutputFormat = resources.GetString("txtClaveEmpresa.OutputFormat");
			this.txtClaveEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.txtClaveEmpresa.Text = "123";
			this.txtClaveEmpresa.Top = 0F;
			this.txtClaveEmpresa.Width = 0.53F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.125F;
			this.textBox16.Left = 8.18F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = ".";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.0439992F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.Height = 0.125F;
			this.textBox25.Left = 0.05799994F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox25.Text = "Empresa:";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.5590001F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Height = 0F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox11,
            this.textBox13,
            this.textBox26});
			this.groupHeaderSucursal.DataField = "ClaveSucursal";
			this.groupHeaderSucursal.Height = 0.125F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "Sucursal.Nombre";
			this.textBox1.Height = 0.125F;
			this.textBox1.Left = 1.147F;
			this.textBox1.MultiLine = false;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 6.618F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.DataField = "ClaveSucursal";
			this.textBox11.Height = 0.125F;
			this.textBox11.Left = 0.617F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox11.Text = "123";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.53F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.Height = 0.125F;
			this.textBox13.Left = 8.18F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = ".";
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.0439992F;
			// 
			// textBox26
			// 
			this.textBox26.CanShrink = true;
			this.textBox26.Height = 0.125F;
			this.textBox26.Left = 0.05799994F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox26.Text = "Sucursal:";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.5590001F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Height = 0F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// groupHeaderCliente
			// 
			this.groupHeaderCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox14,
            this.textBox17,
            this.textBox18,
            this.textBox27});
			this.groupHeaderCliente.DataField = "ClaveCliente";
			this.groupHeaderCliente.Height = 0.125F;
			this.groupHeaderCliente.Name = "groupHeaderCliente";
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "Cliente.Nombre";
			this.textBox14.Height = 0.125F;
			this.textBox14.Left = 1.147F;
			this.textBox14.MultiLine = false;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0F;
			this.textBox14.Width = 6.618F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.DataField = "ClaveCliente";
			this.textBox17.Height = 0.125F;
			this.textBox17.Left = 0.617F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox17.Text = "123";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.53F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.125F;
			this.textBox18.Left = 8.18F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.0439992F;
			// 
			// textBox27
			// 
			this.textBox27.CanShrink = true;
			this.textBox27.Height = 0.125F;
			this.textBox27.Left = 0.05799994F;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox27.Text = "Cliente:";
			this.textBox27.Top = 0F;
			this.textBox27.Width = 0.5590001F;
			// 
			// groupFooterCliente
			// 
			this.groupFooterCliente.Height = 0F;
			this.groupFooterCliente.Name = "groupFooterCliente";
			// 
			// groupHeaderChofer
			// 
			this.groupHeaderChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.textBox23});
			this.groupHeaderChofer.DataField = "ClaveChofer";
			this.groupHeaderChofer.Height = 0.125F;
			this.groupHeaderChofer.Name = "groupHeaderChofer";
			// 
			// textBox20
			// 
			this.textBox20.CanShrink = true;
			this.textBox20.DataField = "ClaveChofer";
			this.textBox20.Height = 0.125F;
			this.textBox20.Left = 0.617F;
			this.textBox20.Name = "textBox20";
			this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
			this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox20.Text = "123";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.53F;
			// 
			// textBox21
			// 
			this.textBox21.CanShrink = true;
			this.textBox21.Height = 0.125F;
			this.textBox21.Left = 8.18F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = ".";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.0439992F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.DataField = "PersonaEntrega.Nombre";
			this.textBox22.Height = 0.125F;
			this.textBox22.Left = 1.147F;
			this.textBox22.MultiLine = false;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox22.Text = null;
			this.textBox22.Top = 0F;
			this.textBox22.Width = 6.618F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.125F;
			this.textBox23.Left = 0.05799994F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox23.Text = "Chofer:";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.5590001F;
			// 
			// groupFooterChofer
			// 
			this.groupFooterChofer.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox32,
            this.textBox33,
            this.textBox34,
            this.textBox35,
            this.textBox36});
			this.groupFooterChofer.Height = 0.2333333F;
			this.groupFooterChofer.Name = "groupFooterChofer";
			// 
			// groupHeaderEncuesta
			// 
			this.groupHeaderEncuesta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox31,
            this.textBox9,
            this.textBox10});
			this.groupHeaderEncuesta.DataField = "Fecha";
			this.groupHeaderEncuesta.Height = 0.125F;
			this.groupHeaderEncuesta.Name = "groupHeaderEncuesta";
			// 
			// textBox28
			// 
			this.textBox28.CanShrink = true;
			this.textBox28.Height = 0.125F;
			this.textBox28.Left = 0.058F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox28.Text = "Encuesta:";
			this.textBox28.Top = 0F;
			this.textBox28.Width = 0.5590001F;
			// 
			// textBox29
			// 
			this.textBox29.CanShrink = true;
			this.textBox29.DataField = "Fecha";
			this.textBox29.Height = 0.125F;
			this.textBox29.Left = 0.617F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; dd" +
    "o-char-set: 1";
			this.textBox29.Text = "123";
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.6720001F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.125F;
			this.textBox30.Left = 1.483F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox30.Text = "Recibio Mcia/Respondio Encuesta:";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 1.925F;
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "PersonaRecibe";
			this.textBox31.Height = 0.125F;
			this.textBox31.Left = 3.501F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox31.Text = null;
			this.textBox31.Top = 0F;
			this.textBox31.Width = 3.322F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "SerieFolioDocuemntoEntrega";
			this.textBox9.Height = 0.125F;
			this.textBox9.Left = 7.408F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox9.Text = "123";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.7719998F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.Height = 0.125F;
			this.textBox10.Left = 6.949F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox10.Text = "Docto:";
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.4180003F;
			// 
			// groupFooterEncuesta
			// 
			this.groupFooterEncuesta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.textBox47,
            this.textBox41,
            this.textBox48,
            this.textBox49});
			this.groupFooterEncuesta.Height = 0.225F;
			this.groupFooterEncuesta.Name = "groupFooterEncuesta";
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.DataField = "Califica110";
			this.textBox19.Height = 0.151F;
			this.textBox19.Left = 4.613F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.textBox19.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox19.SummaryGroup = "groupHeaderEncuesta";
			this.textBox19.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox19.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.4490176F;
			// 
			// textBox47
			// 
			this.textBox47.CanShrink = true;
			this.textBox47.DataField = "Fecha";
			this.textBox47.Height = 0.14F;
			this.textBox47.Left = 0F;
			this.textBox47.Name = "textBox47";
			this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
			this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox47.Text = "123";
			this.textBox47.Top = 0F;
			this.textBox47.Width = 0.683F;
			// 
			// textBox41
			// 
			this.textBox41.CanShrink = true;
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 0.829F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox41.Text = "Encuesta";
			this.textBox41.Top = 0F;
			this.textBox41.Width = 1.127F;
			// 
			// textBox48
			// 
			this.textBox48.CanShrink = true;
			this.textBox48.Height = 0.14F;
			this.textBox48.Left = 2.172F;
			this.textBox48.Name = "textBox48";
			this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox48.Text = "Registros:";
			this.textBox48.Top = 0F;
			this.textBox48.Width = 0.729F;
			// 
			// textBox49
			// 
			this.textBox49.CanShrink = true;
			this.textBox49.DataField = "Fecha";
			this.textBox49.Height = 0.14F;
			this.textBox49.Left = 2.914F;
			this.textBox49.Name = "textBox49";
			this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox49.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox49.SummaryGroup = "groupHeaderEncuesta";
			this.textBox49.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox49.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox49.Text = null;
			this.textBox49.Top = 0F;
			this.textBox49.Width = 0.3760003F;
			// 
			// textBox32
			// 
			this.textBox32.CanShrink = true;
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 0.829F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox32.Text = "Chofer";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.127F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "Califica110";
			this.textBox33.Height = 0.151F;
			this.textBox33.Left = 4.613001F;
			this.textBox33.Name = "textBox33";
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Avg;
			this.textBox33.SummaryGroup = "groupHeaderChofer";
			this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox33.Text = null;
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.4490176F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.DataField = "ClaveChofer";
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 0F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox34.Text = "123";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.5330001F;
			// 
			// textBox35
			// 
			this.textBox35.CanShrink = true;
			this.textBox35.Height = 0.14F;
			this.textBox35.Left = 2.172F;
			this.textBox35.Name = "textBox35";
			this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox35.Text = "Registros:";
			this.textBox35.Top = 0F;
			this.textBox35.Width = 0.729F;
			// 
			// textBox36
			// 
			this.textBox36.CanShrink = true;
			this.textBox36.DataField = "ClaveChofer";
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 2.914F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-c" +
    "har-set: 1";
			this.textBox36.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox36.SummaryGroup = "groupHeaderChofer";
			this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox36.Text = null;
			this.textBox36.Top = 0F;
			this.textBox36.Width = 0.3760003F;
			// 
			// rptVerificadordeEncuestasdeSatisfaccionalCliente
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 9.190001F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.groupHeaderCliente);
			this.Sections.Add(this.groupHeaderChofer);
			this.Sections.Add(this.groupHeaderEncuesta);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterEncuesta);
			this.Sections.Add(this.groupFooterChofer);
			this.Sections.Add(this.groupFooterCliente);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
            "size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.TextBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCostoFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
