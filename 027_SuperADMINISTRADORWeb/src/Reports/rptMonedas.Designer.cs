namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMonedas
	{
		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.RichTextBox rtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox15;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptMonedas));
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// details
			// 
			this.details.ColumnSpacing = 0F;
			this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.txtClave,
			this.txtNombre,
			this.textBox3,
			this.textBox9,
			this.textBox10,
			this.textBox11,
			this.textBox14,
			this.textBox16,
			this.txtDetalleReporteCompleto,
			this.textBox18,
			this.rtDetalleReporteCompleto});
			this.details.Height = 0.5835001F;
			this.details.Name = "details";
			this.details.Format += new System.EventHandler(this.details_Format);
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.17F;
			this.txtClave.Left = 0.02F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.txtClave.Text = null;
			this.txtClave.Top = 0.02F;
			this.txtClave.Width = 0.567F;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.17F;
			this.txtNombre.Left = 0.6070001F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0.02F;
			this.txtNombre.Width = 2.017F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "TipoMoneda.Nombre";
			this.textBox3.Height = 0.17F;
			this.textBox3.Left = 2.735F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0.02F;
			this.textBox3.Width = 0.71F;
			// 
			// textBox9
			// 
			this.textBox9.DataField = "NombreSingular";
			this.textBox9.Height = 0.17F;
			this.textBox9.Left = 3.465F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox9.Text = null;
			this.textBox9.Top = 0.02F;
			this.textBox9.Width = 0.5650001F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "NombrePlural";
			this.textBox10.Height = 0.17F;
			this.textBox10.Left = 4.05F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.02F;
			this.textBox10.Width = 0.7319999F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "LeyendaCentavos";
			this.textBox11.Height = 0.17F;
			this.textBox11.Left = 4.817F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.02F;
			this.textBox11.Width = 1.618F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "IdiomaReporteCompleto";
			this.textBox14.Height = 0.17F;
			this.textBox14.Left = 6.451F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 0.02F;
			this.textBox14.Width = 0.763F;
			// 
			// textBox16
			// 
			this.textBox16.DataField = "NumeroDecimalesRedondear";
			this.textBox16.Height = 0.17F;
			this.textBox16.Left = 7.224F;
			this.textBox16.Name = "textBox16";
			this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0.02F;
			this.textBox16.Width = 0.6940002F;
			// 
			// txtDetalleReporteCompleto
			// 
			this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Height = 0.17F;
			this.txtDetalleReporteCompleto.Left = 0.02F;
			this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtDetalleReporteCompleto.Text = null;
			this.txtDetalleReporteCompleto.Top = 0.721F;
			this.txtDetalleReporteCompleto.Width = 7.804F;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.17F;
			this.textBox18.Left = 0.02F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0.394F;
			this.textBox18.Width = 7.898F;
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
			this.rtDetalleReporteCompleto.Width = 7.898F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.17F;
			this.textBox8.Left = 0.02F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox8.Text = "Moneda";
			this.textBox8.Top = 0.02F;
			this.textBox8.Width = 0.567F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox8,
			this.textBox1,
			this.textBox2,
			this.textBox4,
			this.textBox7,
			this.textBox12,
			this.textBox13,
			this.textBox15});
			this.groupHeader1.Height = 0.1979167F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
			this.textBox5,
			this.line2,
			this.textBox6,
			this.textBox17});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 0.6070001F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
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
			this.textBox6.Left = 1.547F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 0.3979999F;
			// 
			// textBox17
			// 
			this.textBox17.DataField = "Id";
			this.textBox17.Height = 0.17F;
			this.textBox17.Left = 1.985F;
			this.textBox17.Name = "textBox17";
			this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
			this.textBox17.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.textBox17.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox17.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox17.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox17.Text = null;
			this.textBox17.Top = 0.04F;
			this.textBox17.Width = 0.6480001F;
			// 
			// textBox15
			// 
			this.textBox15.Height = 0.17F;
			this.textBox15.Left = 7.224F;
			this.textBox15.Name = "textBox15";
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox15.Text = "Decimales";
			this.textBox15.Top = 0.02F;
			this.textBox15.Width = 0.6940004F;
			// 
			// textBox13
			// 
			this.textBox13.Height = 0.17F;
			this.textBox13.Left = 6.451F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox13.Text = "Idioma";
			this.textBox13.Top = 0.02F;
			this.textBox13.Width = 0.7629995F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.17F;
			this.textBox12.Left = 4.817F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox12.Text = "Centavos";
			this.textBox12.Top = 0.02F;
			this.textBox12.Width = 1.618F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.17F;
			this.textBox7.Left = 4.05F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox7.Text = "Plural";
			this.textBox7.Top = 0.02F;
			this.textBox7.Width = 0.7319999F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 3.465F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox4.Text = "Singular";
			this.textBox4.Top = 0.02F;
			this.textBox4.Width = 0.5650001F;
			// 
			// textBox2
			// 
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 2.735F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Clase";
			this.textBox2.Top = 0.02F;
			this.textBox2.Width = 0.7100002F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 0.6070001F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Nombre";
			this.textBox1.Top = 0.02F;
			this.textBox1.Width = 2.017F;
			// 
			// rptMonedas
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.476667F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.details);
			this.Sections.Add(this.groupFooter1);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMonedas_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
