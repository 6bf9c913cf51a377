namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorComprobanteSurtidoTraspaso
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorComprobanteSurtidoTraspaso));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.txtgf2Registros = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreSucursal = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.txtgf3Registros = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox9,
            this.textBox10,
            this.txtEntidad_value,
            this.textBox13,
            this.textBox19,
            this.textBox28,
            this.textBox29,
            this.textBox30,
            this.textBox2});
			this.detail.Height = 0.1958333F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox9
			// 
			this.textBox9.DataField = "EmpresaClave";
			this.textBox9.Height = 0.15F;
			this.textBox9.Left = 0.02F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.274F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "SucursalClave";
			this.textBox10.Height = 0.15F;
			this.textBox10.Left = 0.314F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0F;
			this.textBox10.Width = 0.274F;
			// 
			// txtEntidad_value
			// 
			this.txtEntidad_value.DataField = "SerieFolio";
			this.txtEntidad_value.Height = 0.15F;
			this.txtEntidad_value.Left = 0.601F;
			this.txtEntidad_value.Name = "txtEntidad_value";
			this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtEntidad_value.Text = null;
			this.txtEntidad_value.Top = 0F;
			this.txtEntidad_value.Width = 0.805F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = "SerieFolioOrigen";
			this.textBox13.Height = 0.15F;
			this.textBox13.Left = 2.013F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0F;
			this.textBox13.Width = 0.804F;
			// 
			// textBox19
			// 
			this.textBox19.DataField = "SucursalClaveOrigen";
			this.textBox19.Height = 0.15F;
			this.textBox19.Left = 1.459F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox19.Text = null;
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.504F;
			// 
			// textBox28
			// 
			this.textBox28.DataField = "SerieFolioRelacionados";
			this.textBox28.Height = 0.15F;
			this.textBox28.Left = 2.935F;
			this.textBox28.Name = "textBox28";
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox28.Text = null;
			this.textBox28.Top = 0F;
			this.textBox28.Width = 1.45F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "Importe";
			this.textBox29.Height = 0.15F;
			this.textBox29.Left = 5.583F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.textBox29.Text = null;
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.804F;
			// 
			// textBox30
			// 
			this.textBox30.DataField = "TotalKilos";
			this.textBox30.Height = 0.15F;
			this.textBox30.Left = 6.407001F;
			this.textBox30.Name = "textBox30";
			this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.textBox30.Text = null;
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.804F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox1,
            this.textBox3,
            this.textBox11,
            this.textBox14,
            this.textBox21,
            this.textBox23,
            this.textBox26,
            this.textBox5});
			this.groupHeader1.Height = 0.2045833F;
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
			// textBox3
			// 
			this.textBox3.Height = 0.17F;
			this.textBox3.Left = 0.601F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Serie/Folio";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.805F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.17F;
			this.textBox11.Left = 2.013F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox11.Text = "Comp. Origina";
			this.textBox11.Top = 0F;
			this.textBox11.Width = 0.804F;
			// 
			// textBox14
			// 
			this.textBox14.Height = 0.17F;
			this.textBox14.Left = 1.459F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = "Suc.Orig";
			this.textBox14.Top = 0F;
			this.textBox14.Width = 0.504F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.17F;
			this.textBox21.Left = 5.583F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox21.Text = "Importe";
			this.textBox21.Top = 0F;
			this.textBox21.Width = 0.804F;
			// 
			// textBox23
			// 
			this.textBox23.Height = 0.17F;
			this.textBox23.Left = 6.407001F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox23.Text = "Total Kilos";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.804F;
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.17F;
			this.textBox26.Left = 2.935F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox26.Text = "Comp. Relacionado ";
			this.textBox26.Top = 0F;
			this.textBox26.Width = 1.45F;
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
			// groupHeaderEmpresa
			// 
			this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.txtNombreEmpresa});
			this.groupHeaderEmpresa.DataField = "EmpresaClave";
			this.groupHeaderEmpresa.Height = 0.197F;
			this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
			this.groupHeaderEmpresa.Format += new System.EventHandler(this.groupHeader2_Format);
			// 
			// textBox4
			// 
			this.textBox4.DataField = "EmpresaClave";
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
			this.txtNombreEmpresa.DataField = "EmpresaNombre";
			this.txtNombreEmpresa.Height = 0.17F;
			this.txtNombreEmpresa.Left = 0.314F;
			this.txtNombreEmpresa.Name = "txtNombreEmpresa";
			this.txtNombreEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtNombreEmpresa.Text = null;
			this.txtNombreEmpresa.Top = 0.02F;
			this.txtNombreEmpresa.Width = 7.562F;
			// 
			// groupFooterEmpresa
			// 
			this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox22,
            this.txtgf2Registros,
            this.textBox8,
            this.textBox25,
            this.line2});
			this.groupFooterEmpresa.Height = 0.25F;
			this.groupFooterEmpresa.Name = "groupFooterEmpresa";
			this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooter2_Format);
			// 
			// textBox20
			// 
			this.textBox20.DataField = "EmpresaClave";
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
			this.textBox22.Text = "Registros Empresa:";
			this.textBox22.Top = 0.02F;
			this.textBox22.Width = 1.649F;
			// 
			// txtgf2Registros
			// 
			this.txtgf2Registros.DataField = "Id";
			this.txtgf2Registros.Height = 0.17F;
			this.txtgf2Registros.Left = 2.013F;
			this.txtgf2Registros.Name = "txtgf2Registros";
			this.txtgf2Registros.OutputFormat = resources.GetString("txtgf2Registros.OutputFormat");
			this.txtgf2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtgf2Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtgf2Registros.SummaryGroup = "groupHeaderEmpresa";
			this.txtgf2Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtgf2Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtgf2Registros.Text = null;
			this.txtgf2Registros.Top = 0.02F;
			this.txtgf2Registros.Width = 0.449F;
			// 
			// groupHeaderSucursal
			// 
			this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.txtNombreSucursal});
			this.groupHeaderSucursal.DataField = "SucursalClave";
			this.groupHeaderSucursal.Height = 0.197F;
			this.groupHeaderSucursal.Name = "groupHeaderSucursal";
			// 
			// textBox6
			// 
			this.textBox6.DataField = "EmpresaClave";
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
			this.textBox7.DataField = "SucursalClave";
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
			this.txtNombreSucursal.DataField = "SucursalNombre";
			this.txtNombreSucursal.Height = 0.17F;
			this.txtNombreSucursal.Left = 0.608F;
			this.txtNombreSucursal.Name = "txtNombreSucursal";
			this.txtNombreSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.txtNombreSucursal.Text = null;
			this.txtNombreSucursal.Top = 0.02F;
			this.txtNombreSucursal.Width = 7.268F;
			// 
			// groupFooterSucursal
			// 
			this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox16,
            this.textBox17,
            this.txtgf3Registros,
            this.textBox12,
            this.textBox31,
            this.line1});
			this.groupFooterSucursal.Height = 0.25F;
			this.groupFooterSucursal.Name = "groupFooterSucursal";
			// 
			// textBox15
			// 
			this.textBox15.DataField = "EmpresaClave";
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
			this.textBox16.DataField = "SucursalClave";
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
			this.textBox17.Text = "Registros Sucursal:";
			this.textBox17.Top = 0.04F;
			this.textBox17.Width = 1.355F;
			// 
			// txtgf3Registros
			// 
			this.txtgf3Registros.DataField = "Id";
			this.txtgf3Registros.Height = 0.17F;
			this.txtgf3Registros.Left = 2.013F;
			this.txtgf3Registros.Name = "txtgf3Registros";
			this.txtgf3Registros.OutputFormat = resources.GetString("txtgf3Registros.OutputFormat");
			this.txtgf3Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none; ddo-char-set: 1";
			this.txtgf3Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.txtgf3Registros.SummaryGroup = "groupHeaderSucursal";
			this.txtgf3Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.txtgf3Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtgf3Registros.Text = null;
			this.txtgf3Registros.Top = 0.04F;
			this.txtgf3Registros.Width = 0.4490001F;
			// 
			// textBox12
			// 
			this.textBox12.DataField = "Importe";
			this.textBox12.Height = 0.17F;
			this.textBox12.Left = 5.583F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox12.SummaryGroup = "groupHeaderSucursal";
			this.textBox12.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox12.Text = null;
			this.textBox12.Top = 0.04F;
			this.textBox12.Width = 0.8039999F;
			// 
			// textBox31
			// 
			this.textBox31.DataField = "TotalKilos";
			this.textBox31.Height = 0.17F;
			this.textBox31.Left = 6.407001F;
			this.textBox31.Name = "textBox31";
			this.textBox31.OutputFormat = resources.GetString("textBox31.OutputFormat");
			this.textBox31.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox31.SummaryGroup = "groupHeaderSucursal";
			this.textBox31.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox31.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox31.Text = null;
			this.textBox31.Top = 0.04F;
			this.textBox31.Width = 0.804F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "FechaRelacionados";
			this.textBox2.Height = 0.15F;
			this.textBox2.Left = 4.414F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.8580004F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 4.466F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "Fecha Surte";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.8060005F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 5.583F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.02F;
			this.line1.Width = 1.628F;
			this.line1.X1 = 5.583F;
			this.line1.X2 = 7.211F;
			this.line1.Y1 = 0.02F;
			this.line1.Y2 = 0.02F;
			// 
			// textBox8
			// 
			this.textBox8.DataField = "Importe";
			this.textBox8.Height = 0.17F;
			this.textBox8.Left = 5.563F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox8.SummaryGroup = "groupHeaderEmpresa";
			this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox8.Text = null;
			this.textBox8.Top = 0.02F;
			this.textBox8.Width = 0.804F;
			// 
			// textBox25
			// 
			this.textBox25.DataField = "TotalKilos";
			this.textBox25.Height = 0.17F;
			this.textBox25.Left = 6.387F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "color: Black; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
			this.textBox25.SummaryGroup = "groupHeaderEmpresa";
			this.textBox25.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox25.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox25.Text = null;
			this.textBox25.Top = 0.02F;
			this.textBox25.Width = 0.804F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 5.563F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 1.862645E-09F;
			this.line2.Width = 1.627999F;
			this.line2.X1 = 5.563F;
			this.line2.X2 = 7.191F;
			this.line2.Y1 = 1.862645E-09F;
			this.line2.Y2 = 1.862645E-09F;
			// 
			// rptVerificadorComprobanteSurtidoTraspaso
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.104167F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupHeaderEmpresa);
			this.Sections.Add(this.groupHeaderSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterSucursal);
			this.Sections.Add(this.groupFooterEmpresa);
			this.Sections.Add(this.groupFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.rptVerificadorComprobanteSurtidoTraspaso_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox txtNombreEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox txtNombreSucursal;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox txtEntidad_value;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox txtgf3Registros;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox txtgf2Registros;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox txtgf1Registros;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Line line1;
	}
}
