/*
 * Lays out a printed listing of insured vehicles, nested under company and then branch groups,
 * with one detail row per record showing vehicle key, name, expiry date, insurance and policy. A
 * column-heading header repeats on each page. Three footers count records by Id: per branch, per
 * company and across the whole report. The two Format handlers compare these counts and hide a
 * footer whose total would only repeat the one printed just above it.
 */
namespace SuperADMINISTRADOR.Web.Reports {
    /// <summary>
    /// Summary description for rptSegurosTablero.
    /// </summary>
    public class rptSegurosTablero : DataDynamics.ActiveReports.ActiveReport
    {
        public rptSegurosTablero(string nombreEmpresa, string nombreEntidad)
        {
            // Builds the sections, binds the data columns and attaches both footer Format
            // handlers, which read the count boxes set up here.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when the company footer is formatted, just after its last branch footer. The two
        /// formatted counts are equal when a company has a single branch: for example, 5 and 5, so
        /// the company line is hidden. With branches of 3 and 2, it compares 2 with 5 and prints.
        /// </summary>
        private void groupFooter2_Format(object sender, System.EventArgs e)
        {
            if (this.txtNumRegSuc.Text == this.txtNumRegEmp.Text)
            {
                this.groupFooter2.Visible = false;
            }
            else
            {
                this.groupFooter2.Visible = true;
            }
        }

        /// <summary>
        /// Equal only when all records belong to one company: for example, 12 and 12, which hides
        /// the grand total.
        /// </summary>
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            if (this.txtNumRegGen.Text == this.txtNumRegEmp.Text)
            {
                this.groupFooter1.Visible = false;
            }
            else
            {
                this.groupFooter1.Visible = true;
            }
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSegurosTablero));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtNumRegSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad_value,
            this.textBox12,
            this.textBox11,
            this.textBox13,
            this.textBox26});
            this.detail.Height = 0.1925835F;
            this.detail.Name = "detail";
            // 
            // txtEntidad_value
            // 
            this.txtEntidad_value.DataField = "PersonalVehiculoClave";
            this.txtEntidad_value.Height = 0.17F;
            this.txtEntidad_value.Left = 0F;
            this.txtEntidad_value.Name = "txtEntidad_value";
            this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtEntidad_value.Text = null;
            this.txtEntidad_value.Top = 0F;
            this.txtEntidad_value.Width = 0.48F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "PersonalVehiculoNombre";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.5F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 2.907F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "NumeroPolizaSeguro";
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 6.119F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0F;
            this.textBox11.Width = 2.037F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Seguro";
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 4.108F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.991001F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "Fecha";
            this.textBox26.Height = 0.17F;
            this.textBox26.Left = 3.407F;
            this.textBox26.Name = "textBox26";
            this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.6859999F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad,
            this.textBox3,
            this.textBox14,
            this.textBox15,
            this.textBox27});
            this.groupHeader1.Height = 0.2083333F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.txtEntidad.Text = "Vehículo";
            this.txtEntidad.Top = 0F;
            this.txtEntidad.Width = 0.49F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0.52F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox3.Text = "Nombre";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.887F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 6.119F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox14.Text = "Poliza";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 2.066998F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 4.108F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox15.Text = "Seguro";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.47F;
            // 
            // textBox27
            // 
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 3.407F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox27.Text = "Vencimiento";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 0.6859999F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtNumRegGen,
            this.textBox23});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 2.373F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox24.Text = "Registros:";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.5839996F;
            // 
            // txtNumRegGen
            // 
            this.txtNumRegGen.DataField = "Id";
            this.txtNumRegGen.Height = 0.17F;
            this.txtNumRegGen.Left = 2.988F;
            this.txtNumRegGen.Name = "txtNumRegGen";
            this.txtNumRegGen.OutputFormat = resources.GetString("txtNumRegGen.OutputFormat");
            this.txtNumRegGen.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtNumRegGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtNumRegGen.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtNumRegGen.Text = null;
            this.txtNumRegGen.Top = 3.72529E-09F;
            this.txtNumRegGen.Width = 0.4490002F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 0F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox23.Text = "Total General:";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.834F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox8});
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0.2083333F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "EmpresaClave";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox6.Text = "008";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.23F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaNombre";
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0.25F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 4.798F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox19,
            this.txtNumRegEmp,
            this.textBox22});
            this.groupFooter2.Height = 0.25F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 0F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox19.Text = "Total Empresa:";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.8340001F;
            // 
            // txtNumRegEmp
            // 
            this.txtNumRegEmp.DataField = "Id";
            this.txtNumRegEmp.Height = 0.17F;
            this.txtNumRegEmp.Left = 2.988F;
            this.txtNumRegEmp.Name = "txtNumRegEmp";
            this.txtNumRegEmp.OutputFormat = resources.GetString("txtNumRegEmp.OutputFormat");
            this.txtNumRegEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtNumRegEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegEmp.SummaryGroup = "groupHeaderEmpresa";
            this.txtNumRegEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegEmp.Text = null;
            this.txtNumRegEmp.Top = 0F;
            this.txtNumRegEmp.Width = 0.4490002F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 2.373F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox22.Text = "Registros:";
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.5839996F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.textBox16});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.21875F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // textBox9
            // 
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.25F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.23F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "SucursalNombre";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 0.5F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 4.798F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "EmpresaClave";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.23F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtNumRegSuc,
            this.textBox21});
            this.groupFooter3.Height = 0.24625F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal:";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.8340001F;
            // 
            // txtNumRegSuc
            // 
            this.txtNumRegSuc.DataField = "Id";
            this.txtNumRegSuc.Height = 0.17F;
            this.txtNumRegSuc.Left = 2.988F;
            this.txtNumRegSuc.Name = "txtNumRegSuc";
            this.txtNumRegSuc.OutputFormat = resources.GetString("txtNumRegSuc.OutputFormat");
            this.txtNumRegSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtNumRegSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtNumRegSuc.SummaryGroup = "groupHeaderSucursal";
            this.txtNumRegSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtNumRegSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtNumRegSuc.Text = null;
            this.txtNumRegSuc.Top = 0F;
            this.txtNumRegSuc.Width = 0.4490002F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 2.373F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox21.Text = "Registros:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.5839996F;
            // 
            // rptSegurosTablero
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.195999F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
            "l; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
            "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumRegSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtEntidad;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox txtEntidad_value;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtNumRegGen;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooter2;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        /// <summary>
        /// Closes the branch group, matched by section order, and always prints because it has no
        /// handler.
        /// </summary>
        private DataDynamics.ActiveReports.GroupFooter groupFooter3;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox txtNumRegEmp;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtNumRegSuc;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox27;
    }
}
