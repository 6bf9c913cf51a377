namespace SuperADMINISTRADOR.Web.Reports {
	
	partial class rptClientes : DataDynamics.ActiveReports.ActiveReport
	{
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}
		#region ActiveReports Designer generated code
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
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtEntidad_value;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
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
		private DataDynamics.ActiveReports.RichTextBox rtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox5;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptClientes));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf2Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader3 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf3Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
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
            this.txtDetalleReporteCompleto,
            this.textBox14,
            this.rtDetalleReporteCompleto});
            this.detail.Height = 0.59375F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Empresa.Clave";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.02F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.02F;
            this.textBox9.Width = 0.274F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Sucursal.Clave";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 0.314F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.274F;
            // 
            // txtEntidad_value
            // 
            this.txtEntidad_value.DataField = "Clave";
            this.txtEntidad_value.Height = 0.17F;
            this.txtEntidad_value.Left = 0.608F;
            this.txtEntidad_value.Name = "txtEntidad_value";
            this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtEntidad_value.Text = null;
            this.txtEntidad_value.Top = 0.02F;
            this.txtEntidad_value.Width = 0.6800001F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "Nombre";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 1.318F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0.02F;
            this.textBox12.Width = 6.548F;
            // 
            // txtDetalleReporteCompleto
            // 
            this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Height = 0.2F;
            this.txtDetalleReporteCompleto.Left = 0.02F;
            this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
            this.txtDetalleReporteCompleto.Text = null;
            this.txtDetalleReporteCompleto.Top = 1.003F;
            this.txtDetalleReporteCompleto.Width = 7.856F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 0.02F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
    "n: left; text-decoration: none; ddo-char-set: 1";
            this.textBox14.Text = ".";
            this.textBox14.Top = 0.4F;
            this.textBox14.Width = 7.856F;
            // 
            // rtDetalleReporteCompleto
            // 
            this.rtDetalleReporteCompleto.AutoReplaceFields = true;
			this.rtDetalleReporteCompleto.Font = new System.Drawing.Font("Arial", 10F);
            this.rtDetalleReporteCompleto.Height = 0.17F;
            this.rtDetalleReporteCompleto.Left = 0.02F;
            this.rtDetalleReporteCompleto.Name = "rtDetalleReporteCompleto";
            this.rtDetalleReporteCompleto.RTF = resources.GetString("rtDetalleReporteCompleto.RTF");
            this.rtDetalleReporteCompleto.Top = 0.21F;
            this.rtDetalleReporteCompleto.Width = 7.856F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox1,
            this.txtEntidad,
            this.textBox3});
            this.groupHeader1.Height = 0.2083333F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 0.02F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox18.Text = "Emp";
            this.textBox18.Top = 0.02F;
            this.textBox18.Width = 0.274F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.314F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox1.Text = "Suc";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 0.274F;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0.608F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.txtEntidad.Text = "Proveedor";
            this.txtEntidad.Top = 0.02F;
            this.txtEntidad.Width = 0.6800001F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 1.318F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox3.Text = "Nombre";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 6.548F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtgf1Registros,
            this.textBox8});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 0.02F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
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
            this.txtgf1Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtgf1Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf1Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtgf1Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtgf1Registros.Text = null;
            this.txtgf1Registros.Top = 0.02F;
            this.txtgf1Registros.Width = 0.4490002F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "Id";
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 1.747F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox8.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox8.SummaryGroup = "groupHeader3";
            this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 0.887F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.txtNombreEmpresa});
            this.groupHeader2.DataField = "idEmpresaReporteCompleto";
            this.groupHeader2.Height = 0.197F;
            this.groupHeader2.Name = "groupHeader2";
            this.groupHeader2.Format += new System.EventHandler(this.groupHeader2_Format);
            // 
            // textBox4
            // 
            this.textBox4.DataField = "Empresa.Clave";
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.274F;
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.DataField = "Empresa.Nombre";
            this.txtNombreEmpresa.Height = 0.17F;
            this.txtNombreEmpresa.Left = 0.314F;
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.txtNombreEmpresa.Text = null;
            this.txtNombreEmpresa.Top = 0.02F;
            this.txtNombreEmpresa.Width = 7.562F;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox22,
            this.txtgf2Registros,
            this.textBox5});
            this.groupFooter2.Height = 0.25F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Empresa.Clave";
            this.textBox20.Height = 0.17F;
            this.textBox20.Left = 0.02F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0.02F;
            this.textBox20.Width = 0.274F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 0.314F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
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
            this.txtgf2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtgf2Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf2Registros.SummaryGroup = "groupHeader2";
            this.txtgf2Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf2Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf2Registros.Text = null;
            this.txtgf2Registros.Top = 0.02F;
            this.txtgf2Registros.Width = 0.449F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Id";
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 1.747F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox5.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox5.SummaryGroup = "groupHeader3";
            this.textBox5.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 0.887F;
            // 
            // groupHeader3
            // 
            this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.txtNombreSucursal});
            this.groupHeader3.DataField = "idSucursalReporteCompleto";
            this.groupHeader3.Height = 0.197F;
            this.groupHeader3.Name = "groupHeader3";
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Empresa.Clave";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 0.02F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.274F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "Sucursal.Clave";
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 0.314F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-" +
    "decoration: none; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0.02F;
            this.textBox7.Width = 0.274F;
            // 
            // txtNombreSucursal
            // 
            this.txtNombreSucursal.DataField = "Sucursal.Nombre";
            this.txtNombreSucursal.Height = 0.17F;
            this.txtNombreSucursal.Left = 0.608F;
            this.txtNombreSucursal.Name = "txtNombreSucursal";
            this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtNombreSucursal.Text = null;
            this.txtNombreSucursal.Top = 0.02F;
            this.txtNombreSucursal.Width = 7.268F;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.txtgf3Registros,
            this.textBox2});
            this.groupFooter3.Height = 0.25F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox15
            // 
            this.textBox15.DataField = "Empresa.Clave";
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
    ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.04F;
            this.textBox15.Width = 0.274F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Sucursal.Clave";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0.314F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
    ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.04F;
            this.textBox16.Width = 0.274F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0.608F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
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
            this.txtgf3Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.txtgf3Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtgf3Registros.SummaryGroup = "groupHeader3";
            this.txtgf3Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtgf3Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtgf3Registros.Text = null;
            this.txtgf3Registros.Top = 0.04F;
            this.txtgf3Registros.Width = 0.4490001F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "Id";
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 1.747F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; text-decoration: none; ddo-char-set: 1";
            this.textBox2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox2.SummaryGroup = "groupHeader3";
            this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0.04F;
            this.textBox2.Width = 0.887F;
            // 
            // rptClientes
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.104167F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader3);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
