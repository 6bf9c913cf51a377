namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for rptServicioVehiculoRpt.
	/// </summary>
	public class rptServicioVehiculoRpt : DataDynamics.ActiveReports.ActiveReport {
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txtEntidad;
		private DataDynamics.ActiveReports.TextBox textBox3;

		private DataDynamics.ActiveReports.TextBox txtEntidad_value;
        private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox txtgf1Registros;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox7;

        public rptServicioVehiculoRpt( string nombreEmpresa, string nombreEntidad)
        {            
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptServicioVehiculoRpt));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad_value,
            this.textBox12,
            this.txtDetalleReporteCompleto,
            this.textBox19,
            this.textBox21,
            this.textBox23,
            this.textBox1,
            this.textBox2,
            this.textBox4,
            this.textBox5,
            this.textBox7});
			this.detail.Height = 0.6821668F;
			this.detail.Name = "detail";
			// 
			// txtEntidad_value
			// 
			this.txtEntidad_value.DataField = "Clave";
			this.txtEntidad_value.Height = 0.17F;
			this.txtEntidad_value.Left = 0F;
			this.txtEntidad_value.Name = "txtEntidad_value";
			this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.txtEntidad_value.Text = null;
			this.txtEntidad_value.Top = 0F;
			this.txtEntidad_value.Width = 0.47F;
			// 
			// textBox12
			// 
            this.textBox12.DataField = "Nombre";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 0.48F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 4.798F;
			// 
			// txtDetalleReporteCompleto
			// 
			this.txtDetalleReporteCompleto.DataField = "Direccion.DireccionFormatoReporte";
			this.txtDetalleReporteCompleto.Height = 0.2F;
			this.txtDetalleReporteCompleto.Left = 0F;
			this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtDetalleReporteCompleto.Text = null;
			this.txtDetalleReporteCompleto.Top = 0.398F;
			this.txtDetalleReporteCompleto.Width = 8.084001F;
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.17F;
			this.textBox19.Left = 5.346F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox19.Text = "Tipo:";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.29F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "TipoServicioVehiculo.Nombre";
			this.textBox21.Height = 0.17F;
			this.textBox21.Left = 5.867F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0F;
			this.textBox21.Width = 2.217F;
			// 
			// textBox23
			// 
			this.textBox23.DataField = "TipoServicioVehiculo.Clave";
			this.textBox23.Height = 0.17F;
			this.textBox23.Left = 5.657F;
			this.textBox23.Name = "textBox23";
			this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0.002F;
			this.textBox23.Width = 0.1739996F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 8.34465E-07F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox1.Text = "Frecuencia Tiempo:";
			this.textBox1.Top = 0.202F;
			this.textBox1.Width = 1.007999F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "PeriodoRepiteServicioVehiculo.Clave";
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 1.021F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.194F;
			this.textBox2.Width = 0.1739996F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "PeriodoRepiteServicioVehiculo.Nombre";
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 1.211F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0.202F;
			this.textBox4.Width = 3.421F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "Odometro";
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 5.867F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0.2F;
			this.textBox5.Width = 2.217001F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.17F;
			this.textBox7.Left = 4.703F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox7.Text = "Frecuencia Odometro:";
			this.textBox7.Top = 0.2F;
			this.textBox7.Width = 1.138F;
			// 
			// groupHeader1
			// 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtEntidad,
            this.textBox3});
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
			this.txtEntidad.Text = "Servicio";
			this.txtEntidad.Top = 0.02F;
			this.txtEntidad.Width = 0.47F;
			// 
			// textBox3
			// 
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0.4800006F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
            this.textBox3.Text = "Nombre";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 4.142F;
			// 
			// groupFooter1
			// 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtgf1Registros});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox24
			// 
			this.textBox24.Height = 0.17F;
			this.textBox24.Left = 0.02F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
    "coration: none; ddo-char-set: 1";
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
			// rptServicioVehiculoRpt
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.104167F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
