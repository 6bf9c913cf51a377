/*
 * Lays out a tax listing report with column captions in a group header and one detail row per
 * record, bound to the Clave, Nombre, NombreFactura, Tasa and DetalleReporteCompleto fields. A
 * group footer counts the Id field over the whole data set. InitializeComponent builds the
 * controls and is called from the constructor. As each detail row is formatted, details_Format
 * copies the bound detail and rate values into the rich text box and txtTasa.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptImpuestos : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox txtNombreFactura;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox txtTasaValue;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.RichTextBox rtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox txtTasa;
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
		}
		base.Dispose(disposing);
	}

		private void InitializeComponent()
		{
			DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptImpuestos));
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombreFactura = new DataDynamics.ActiveReports.TextBox();
			this.txtTasaValue = new DataDynamics.ActiveReports.TextBox();
			this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
			this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.txtTasa = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreFactura)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTasaValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTasa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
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
            this.txtNombre,
            this.txtClave,
            this.txtNombreFactura,
            this.txtTasaValue,
            this.txtDetalleReporteCompleto,
            this.rtDetalleReporteCompleto,
            this.textBox11,
            this.txtTasa});
			this.details.Height = 0.5597501F;
			this.details.Name = "details";
			this.details.Format += new System.EventHandler(this.details_Format);
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.161F;
			this.txtNombre.Left = 0.335F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0.02F;
			this.txtNombre.Width = 2.695F;
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.161F;
			this.txtClave.Left = 0.02000001F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.txtClave.Text = null;
			this.txtClave.Top = 0.02F;
			this.txtClave.Width = 0.294F;
			// 
			// txtNombreFactura
			// 
			this.txtNombreFactura.DataField = "NombreFactura";
			this.txtNombreFactura.Height = 0.161F;
			this.txtNombreFactura.Left = 3.07F;
			this.txtNombreFactura.Name = "txtNombreFactura";
			this.txtNombreFactura.OutputFormat = resources.GetString("txtNombreFactura.OutputFormat");
			this.txtNombreFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtNombreFactura.Text = null;
			this.txtNombreFactura.Top = 0.02F;
			this.txtNombreFactura.Width = 1.853F;
			// 
			// txtTasaValue
			// 
			this.txtTasaValue.DataField = "Tasa";
			this.txtTasaValue.Height = 0.161F;
			this.txtTasaValue.Left = 4.943F;
			this.txtTasaValue.Name = "txtTasaValue";
			this.txtTasaValue.OutputFormat = resources.GetString("txtTasaValue.OutputFormat");
			this.txtTasaValue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.txtTasaValue.Text = null;
			this.txtTasaValue.Top = 0.9390001F;
			this.txtTasaValue.Width = 0.6749997F;
			// 
			// txtDetalleReporteCompleto
			// 
			this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Height = 0.161F;
			this.txtDetalleReporteCompleto.Left = 0.02F;
			this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtDetalleReporteCompleto.Text = null;
			this.txtDetalleReporteCompleto.Top = 1.142F;
			this.txtDetalleReporteCompleto.Width = 7.849F;
			// 
			// rtDetalleReporteCompleto
			// 
			this.rtDetalleReporteCompleto.AutoReplaceFields = true;
			this.rtDetalleReporteCompleto.Font = new System.Drawing.Font("Arial", 10F);
			this.rtDetalleReporteCompleto.Height = 0.17F;
			this.rtDetalleReporteCompleto.Left = 0.02F;
			this.rtDetalleReporteCompleto.Name = "rtDetalleReporteCompleto";
			this.rtDetalleReporteCompleto.RTF = resources.GetString("rtDetalleReporteCompleto.RTF");
			this.rtDetalleReporteCompleto.Top = 0.201F;
			this.rtDetalleReporteCompleto.Width = 7.849F;
			// 
			// textBox11
			// 
			this.textBox11.Height = 0.161F;
			this.textBox11.Left = 0.02F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-" +
    "set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.391F;
			this.textBox11.Width = 7.849F;
			// 
			// txtTasa
			// 
			this.txtTasa.Height = 0.161F;
			this.txtTasa.Left = 4.943F;
			this.txtTasa.Name = "txtTasa";
			this.txtTasa.OutputFormat = resources.GetString("txtTasa.OutputFormat");
			this.txtTasa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: none; ddo-char-set: 1";
			this.txtTasa.Text = null;
			this.txtTasa.Top = 0.01999998F;
			this.txtTasa.Width = 0.6749997F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox9,
            this.textBox10,
            this.textBox8});
			this.groupHeader1.Height = 0.25F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.161F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Impuesto";
			this.textBox1.Top = 0.02F;
			this.textBox1.Width = 0.6580001F;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.161F;
			this.textBox9.Left = 0.698F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.textBox9.Text = "Nombre";
			this.textBox9.Top = 0.02F;
			this.textBox9.Width = 2.352F;
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.161F;
			this.textBox10.Left = 3.07F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.textBox10.Text = "Nombre en Factura";
			this.textBox10.Top = 0.02F;
			this.textBox10.Width = 1.853F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.161F;
			this.textBox8.Left = 4.943F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.textBox8.Text = "%/Cuota";
			this.textBox8.Top = 0.02F;
			this.textBox8.Width = 0.675F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox6,
            this.textBox5,
            this.line2});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox2
			// 
			this.textBox2.DataField = "Id";
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 2.013F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
			this.textBox2.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox2.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox2.Text = null;
			this.textBox2.Top = 0.04F;
			this.textBox2.Width = 0.43F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "Id";
			this.textBox6.Height = 0.17F;
			this.textBox6.Left = 1.543F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 0.4300001F;
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 0.335F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.textBox5.Text = "Total Registros:";
			this.textBox5.Top = 0.04F;
			this.textBox5.Width = 1.188F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.02F;
			this.line2.Width = 7.869F;
			this.line2.X1 = 0F;
			this.line2.X2 = 7.869F;
			this.line2.Y1 = 0.02F;
			this.line2.Y2 = 0.02F;
			// 
			// rptImpuestos
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.983834F;
			this.Sections.Add(pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.details);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: nor" +
                    "mal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style"
                            + ": italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreFactura)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTasaValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTasa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		public rptImpuestos()
		{
			InitializeComponent();
		}

		private void details_Format(object sender, System.EventArgs e)
		{
			// Both targets are cleared first, so a row whose source is null or whitespace shows
			// them empty instead of keeping what an earlier row set.
			this.rtDetalleReporteCompleto.Text = "";
			this.txtTasa.Text = "";

			if (this.txtDetalleReporteCompleto.Text != null)
			{
				if (this.txtDetalleReporteCompleto.Text.Trim() != "")
				{
					// Assigned through Html, so markup in the field is rendered rather than shown
					// as literal text.
					this.rtDetalleReporteCompleto.Html = this.txtDetalleReporteCompleto.Text;
				}
			}

			if (this.txtTasaValue.Text != null)
			{
				if (this.txtTasaValue.Text.Trim() != "")
				{
					this.txtTasa.Text = this.txtTasaValue.Text;
				}
			}
		}
	}
}
