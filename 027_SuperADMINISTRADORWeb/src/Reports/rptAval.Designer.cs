namespace SuperADMINISTRADOR.Web.Reports
{
	partial class rptAval
	{
		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox txtDireccion;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptAval));
			DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox20 = new DataDynamics.ActiveReports.TextBox();
			this.txtDireccion = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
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
			this.details.ColumnSpacing = 0F;
			this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.txtClave,
				this.txtNombre,
				this.textBox20,
				this.txtDireccion,
				this.textBox18});
			this.details.Height = 0.296F;
			this.details.Name = "details";
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.14F;
			this.txtClave.Left = 0F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; ddo-char-set: 1";
			this.txtClave.Text = "0123456789";
			this.txtClave.Top = 0F;
			this.txtClave.Width = 0.6300001F;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.14F;
			this.txtNombre.Left = 0.64F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0F;
			this.txtNombre.Width = 5.738F;
			// 
			// textBox20
			// 
			this.textBox20.DataField = "Rfc";
			this.textBox20.Height = 0.14F;
			this.textBox20.Left = 7.295001F;
			this.textBox20.Name = "textBox20";
			this.textBox20.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: right; ddo-char-set: 1";
			this.textBox20.Text = "XAXX010101000";
			this.textBox20.Top = 0F;
			this.textBox20.Width = 0.79F;
			// 
			// txtDireccion
			// 
			this.txtDireccion.Height = 0.13F;
			this.txtDireccion.Left = 0.64F;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal";
			this.txtDireccion.Text = null;
			this.txtDireccion.Top = 0.14F;
			this.txtDireccion.Width = 7.445F;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.14F;
			this.textBox18.Left = 6.803001F;
			this.textBox18.Name = "textBox18";
			this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
			this.textBox18.Style = "font-family: Courier New; font-size: 7pt; font-weight: normal; text-decoration: none; ddo-char-set: 1";
			this.textBox18.Text = "R.F.C.:";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.473F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.14F;
			this.textBox4.Left = 0F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Courier New; font-size: 6.75pt; font-weight: normal; text-decoration: underline; ddo-char-set: 0";
			this.textBox4.Text = "Aval";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.416F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox4});
			this.groupHeader1.Height = 0.15F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBox5,
				this.textBox6,
				this.line2});
			this.groupFooter1.Height = 0.1666667F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 0.004999941F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox5.Text = "No. Deudores:\r\n";
			this.textBox5.Top = 0.011F;
			this.textBox5.Width = 0.8190001F;
			// 
			// textBox6
			// 
			this.textBox6.CountNullValues = true;
			this.textBox6.DataField = "Clave";
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0.8750001F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = "textBox6";
			this.textBox6.Top = -7.450581E-09F;
			this.textBox6.Width = 0.625F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0.01F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0F;
			this.line2.Width = 8.085F;
			this.line2.X1 = 0.01F;
			this.line2.X2 = 8.095F;
			this.line2.Y1 = 0F;
			this.line2.Y2 = 0F;
			// 
			// rptAval
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.476667F;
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
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptRelacionPagare_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
