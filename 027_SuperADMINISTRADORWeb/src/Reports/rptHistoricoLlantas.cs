/*
 * Builds an ActiveReports layout that lists tire-history rows, each showing the current and
 * previous tire, vehicle, Rendimiento, position, Motivo and Recorrido. The rows are nested in
 * groups by company, branch and vehicle, under a column-title header that repeats on each page.
 * InitializeComponent creates every section and text box and binds them to data fields. Footers
 * count the "Id" field at the report, company, branch and vehicle level, and the vehicle footer
 * also sums Recorrido. Two footer Format handlers hide a count footer when it would repeat the
 * count of the next inner level.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.Reports
{
    using System;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    
    public class rptHistoricoLlantas : DataDynamics.ActiveReports.ActiveReport
    {
        public rptHistoricoLlantas()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        #region ActiveReport Designer generated code

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupHeader2;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.GroupHeader groupHeader3;
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtEntidad;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox txtEntidad_value;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtgf3Registros;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox txtgf2Registros;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtgf1Registros;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.GroupHeader groupHeader4;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.GroupFooter groupFooter4;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.TextBox textBox36;

        /// <summary>
        /// Nothing of its own is released here; disposal is passed straight to the ActiveReports
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Sections.Add sets the nesting: headers go outermost to innermost, then
        /// detail, then footers innermost to outermost. groupHeader1 has no DataField, so it spans
        /// the whole report. The others start a new group whenever ClaveEmpresa, ClaveSucursal or
        /// ClaveVehiculo changes from the previous row, so the data must arrive sorted in that
        /// order or groups will split.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptHistoricoLlantas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf2Registros = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf3Registros = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader4 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter4 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.txtEntidad_value,
            this.textBox12,
            this.textBox14,
            this.textBox11,
            this.textBox13,
            this.textBox19,
            this.textBox21,
            this.textBox25,
            this.textBox5,
            this.textBox26,
            this.textBox29});
            this.detail.Height = 0.26F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox9
            // 
            this.textBox9.DataField = "ClaveEmpresa";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.02F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.274F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "ClaveSucursal";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 0.314F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.274F;
            // 
            // txtEntidad_value
            // 
            this.txtEntidad_value.DataField = "ClaveLlantaAct";
            this.txtEntidad_value.Height = 0.17F;
            this.txtEntidad_value.Left = 0.608F;
            this.txtEntidad_value.Name = "txtEntidad_value";
            this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtEntidad_value.Text = null;
            this.txtEntidad_value.Top = 0F;
            this.txtEntidad_value.Width = 0.2330001F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "NombreLlantaAct";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.851F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 1.329F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.068F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0.192F;
            this.textBox14.Width = 8.43F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "ClaveVehiculo";
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 2.21F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox11.Text = "666";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.2330001F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "NombreVehiculo";
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 2.463F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.5F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "ClaveLlantaAnt";
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 3.983F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.2330001F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "NombreLlantaAnt";
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 4.226001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 1.5F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "Rendimiento";
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 5.736F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 0.7019997F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Motivo";
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 6.756001F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 1.117999F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "Posicion";
            this.textBox26.Height = 0.17F;
            this.textBox26.Left = 6.458F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.2780003F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "Recorrido";
            this.textBox29.Height = 0.17F;
            this.textBox29.Left = 7.892F;
            this.textBox29.Name = "textBox29";
            this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.5580009F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox1,
            this.txtEntidad,
            this.textBox23,
            this.textBox27,
            this.textBox3,
            this.textBox2,
            this.textBox8,
            this.textBox28});
            this.groupHeader1.Height = 0.1733333F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 0.02F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Emp";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.274F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.314F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Suc";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.274F;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0.608F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.txtEntidad.Text = "Llanta Actual";
            this.txtEntidad.Top = 0F;
            this.txtEntidad.Width = 1.582F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 3.983F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Llanta Anterior";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 1.743F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 2.21F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "Vehículo";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 1.753F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 5.736F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Rendimiento";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7019997F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 6.756001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Motivo";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.117999F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 6.458F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Posi";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.2780004F;
            // 
            // textBox28
            // 
            this.textBox28.Height = 0.17F;
            this.textBox28.Left = 7.892F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = "Recorrido";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.5580001F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtgf1Registros});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 0.02F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox24.Text = "Total Registros:";
            this.textBox24.Top = 0.02F;
            this.textBox24.Width = 1.218F;
            // 
            // txtgf1Registros
            // 
            this.txtgf1Registros.DataField = "Id";
            this.txtgf1Registros.Height = 0.17F;
            this.txtgf1Registros.Left = 1.258F;
            this.txtgf1Registros.Name = "txtgf1Registros";
            this.txtgf1Registros.OutputFormat = resources.GetString("txtgf1Registros.OutputFormat");
            this.txtgf1Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtgf1Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf1Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtgf1Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtgf1Registros.Text = null;
            this.txtgf1Registros.Top = 0.02F;
            this.txtgf1Registros.Width = 0.4490002F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.txtNombreEmpresa});
            this.groupHeader2.DataField = "ClaveEmpresa";
            this.groupHeader2.Height = 0.197F;
            this.groupHeader2.Name = "groupHeader2";
            this.groupHeader2.Format += new System.EventHandler(this.groupHeader2_Format);
            // 
            // textBox4
            // 
            this.textBox4.DataField = "ClaveEmpresa";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.274F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "NombreEmpresa";
            this.txtNombreEmpresa.Height = 0.17F;
            this.txtNombreEmpresa.Left = 0.314F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0.02F;
            this.txtNombreEmpresa.Width = 7.79F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox22,
            this.txtgf2Registros});
            this.groupFooter2.Height = 0.25F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "ClaveEmpresa";
            this.textBox20.Height = 0.17F;
            this.textBox20.Left = 0.02F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0.02F;
            this.textBox20.Width = 0.274F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 0.314F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox22.Text = "Registros:";
            this.textBox22.Top = 0.02F;
            this.textBox22.Width = 0.924F;
            // 
            // txtgf2Registros
            // 
            this.txtgf2Registros.DataField = "Id";
            this.txtgf2Registros.Height = 0.17F;
            this.txtgf2Registros.Left = 1.258F;
            this.txtgf2Registros.Name = "txtgf2Registros";
            this.txtgf2Registros.OutputFormat = resources.GetString("txtgf2Registros.OutputFormat");
            this.txtgf2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtgf2Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf2Registros.SummaryGroup = "groupHeader2";
            this.txtgf2Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf2Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf2Registros.Text = null;
            this.txtgf2Registros.Top = 0.02F;
            this.txtgf2Registros.Width = 0.449F;
            // 
            // groupHeader3
            // 
            this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.txtNombreSucursal});
            this.groupHeader3.DataField = "ClaveSucursal";
            this.groupHeader3.Height = 0.197F;
            this.groupHeader3.Name = "groupHeader3";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "ClaveEmpresa";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.274F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "ClaveSucursal";
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 0.314F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.02F;
            this.textBox7.Width = 0.274F;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.DataField = "NombreSucursal";
            this.txtNombreSucursal.Height = 0.17F;
            this.txtNombreSucursal.Left = 0.608F;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0.02F;
            this.txtNombreSucursal.Width = 7.496F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.txtgf3Registros});
            this.groupFooter3.Height = 0.25F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox15
            // 
            this.textBox15.DataField = "ClaveEmpresa";
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.04F;
            this.textBox15.Width = 0.274F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "ClaveSucursal";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0.314F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.274F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0.608F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Registros:";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 0.64F;
            // 
            // txtgf3Registros
            // 
            this.txtgf3Registros.DataField = "Id";
            this.txtgf3Registros.Height = 0.17F;
            this.txtgf3Registros.Left = 1.258F;
            this.txtgf3Registros.Name = "txtgf3Registros";
            this.txtgf3Registros.OutputFormat = resources.GetString("txtgf3Registros.OutputFormat");
            this.txtgf3Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.txtgf3Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf3Registros.SummaryGroup = "groupHeader3";
            this.txtgf3Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf3Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf3Registros.Text = null;
            this.txtgf3Registros.Top = 0.04F;
            this.txtgf3Registros.Width = 0.4490001F;
            // 
            // groupHeader4
            // 
            this.groupHeader4.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox34,
            this.textBox35});
            this.groupHeader4.DataField = "ClaveVehiculo";
            this.groupHeader4.Height = 0.2083333F;
            this.groupHeader4.Name = "groupHeader4";
            // 
            // groupFooter4
            // 
            this.groupFooter4.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox30,
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.textBox36});
            this.groupFooter4.Height = 0.2083333F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // textBox30
            // 
            this.textBox30.DataField = "ClaveEmpresa";
            this.textBox30.Height = 0.17F;
            this.textBox30.Left = 0F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.274F;
            // 
            // textBox31
            // 
            this.textBox31.DataField = "ClaveSucursal";
            this.textBox31.Height = 0.17F;
            this.textBox31.Left = 0.294F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox31.Text = null;
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.274F;
            // 
            // textBox32
            // 
            this.textBox32.Height = 0.17F;
            this.textBox32.Left = 0.5880001F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox32.Text = "Registros:";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.64F;
            // 
            // textBox33
            // 
            this.textBox33.DataField = "Id";
            this.textBox33.Height = 0.17F;
            this.textBox33.Left = 1.238F;
            this.textBox33.Name = "textBox33";
            this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
            this.textBox33.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox33.SummaryGroup = "groupHeader4";
            this.textBox33.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox33.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox33.Text = null;
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.4490001F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "ClaveVehiculo";
            this.textBox34.Height = 0.17F;
            this.textBox34.Left = 0.314F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: none; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.274F;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "NombreVehiculo";
            this.textBox35.Height = 0.17F;
            this.textBox35.Left = 0.608F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 7.496F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "Recorrido";
            this.textBox36.Height = 0.17F;
            this.textBox36.Left = 7.892F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeader4";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.5580009F;
            // 
            // rptHistoricoLlantas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.50025F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader3);
            this.Sections.Add(this.groupHeader4);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private void groupHeader2_Format(object sender, EventArgs e)
        {         
        }

        /// <summary>
        /// The company footer formats just before this one, so txtgf2Registros still holds the last
        /// company's count. If all 12 rows belong to one company, both boxes read "12" and the
        /// grand-total footer is hidden as redundant. The comparison is on formatted text, not on
        /// numbers.
        /// </summary>
        private void groupFooter1_Format(object sender, EventArgs e)
        {
            if (this.txtgf1Registros.Text == this.txtgf2Registros.Text)
            {
                this.groupFooter1.Visible = false;
            }
            else
            {
                this.groupFooter1.Visible = true;
            }
        }

        /// <summary>
        /// The branch footer has just formatted, so txtgf3Registros holds the last branch's count.
        /// If a company has a single branch with 5 rows, both read "5" and only the branch footer
        /// shows. A company whose last branch holds fewer rows than the company total keeps its
        /// footer visible.
        /// </summary>
        private void groupFooter2_Format(object sender, EventArgs e)
        {
            if (this.txtgf2Registros.Text == this.txtgf3Registros.Text)
            {
                this.groupFooter2.Visible = false;
            }
            else
            {
                this.groupFooter2.Visible = true;
            }
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {

        }

        private void detail_Format(object sender, EventArgs e)
        {

        }
    }
}
