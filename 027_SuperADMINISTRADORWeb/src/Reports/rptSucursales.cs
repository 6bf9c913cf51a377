/*
 * Lays out an ActiveReports listing of rows grouped by EmpresaId. It has a column-heading header
 * repeated on each page, a company header, one detail band per row, a per-company count footer and
 * an overall count footer. The Format handlers run as each band is laid out: the detail handler
 * renders a bound field as HTML, and the footer handlers hide count lines that would repeat.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptSucursales.
	/// </summary>
	public class rptSucursales : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.Line line3;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.TextBox fr2Registros;
		private DataDynamics.ActiveReports.TextBox gf2Registros;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox gf1Registros;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.RichTextBox rtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;

		public rptSucursales()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears the rich text first so that a row whose DetalleReporteCompleto is null or blank
		/// does not show the previous row's HTML. Otherwise the bound text box's value is rendered
		/// as HTML.
		/// </summary>
		private void detail_Format(object sender, System.EventArgs e)
		{
			rtDetalleReporteCompleto.Text = "";

			if (txtDetalleReporteCompleto.Text != null)
			{
				if (txtDetalleReporteCompleto.Text.Trim() != "")
				{
					rtDetalleReporteCompleto.Html = txtDetalleReporteCompleto.Text;
				}
			}
		}

		/// <summary>
		/// groupFooter2 is added to Sections before this footer, so it has already been formatted
		/// and has set its own visibility. Equal subtotal and grand-total text means the last
		/// company held every row, so this footer would only repeat that subtotal.
		/// </summary>
		private void groupFooter1_Format(object sender, System.EventArgs e)
		{
	
				if (this.gf2Registros.Text == this.gf1Registros.Text && this.groupFooter2.Visible == true)
				{
					this.groupFooter1.Visible = false;
				}
				else
				{
					this.groupFooter1.Visible = true;
				}
		}

		/// <summary>
		/// Hides the per-company count when its displayed text is exactly "1". The test compares
		/// text, so it depends on the gf2Registros OutputFormat.
		/// </summary>
		private void groupFooter2_Format(object sender, System.EventArgs e)
		{

			if (this.gf2Registros.Text == "1" )
					{
						this.groupFooter2.Visible = false;
					}
					else
					{
						this.groupFooter2.Visible = true;
			}
		}

	
	
	
		#region ActiveReports Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptSucursales));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.rtDetalleReporteCompleto = new DataDynamics.ActiveReports.RichTextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.gf1Registros = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.fr2Registros = new DataDynamics.ActiveReports.TextBox();
			this.gf2Registros = new DataDynamics.ActiveReports.TextBox();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1Registros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fr2Registros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gf2Registros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtDetalleReporteCompleto,
            this.textBox24,
            this.textBox25,
            this.textBox7,
            this.textBox28,
            this.textBox2,
            this.rtDetalleReporteCompleto,
            this.textBox4});
			this.detail.Height = 0.5974999F;
			this.detail.Name = "detail";
			this.detail.CanShrink = true;
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// txtDetalleReporteCompleto
			// 
			this.txtDetalleReporteCompleto.CanShrink = true;
			this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Height = 0.171F;
			this.txtDetalleReporteCompleto.Left = 0.02F;
			this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
			this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtDetalleReporteCompleto.Text = null;
			this.txtDetalleReporteCompleto.Top = 0.739F;
			this.txtDetalleReporteCompleto.Width = 7.851F;
			// 
			// textBox24
			// 
			this.textBox24.CanGrow = false;
			this.textBox24.DataField = "Clave";
			this.textBox24.Height = 0.17F;
			this.textBox24.Left = 0.344F;
			this.textBox24.Name = "textBox24";
			this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox24.Text = null;
			this.textBox24.Top = 0.02F;
			this.textBox24.Width = 0.256F;
			// 
			// textBox25
			// 
			this.textBox25.CanShrink = true;
			this.textBox25.DataField = "Nombre";
			this.textBox25.Height = 0.17F;
			this.textBox25.Left = 0.62F;
			this.textBox25.Name = "textBox25";
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.textBox25.Text = null;
			this.textBox25.Top = 0.02F;
			this.textBox25.Width = 2.823F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "GruposReporteCompleto";
			this.textBox7.Height = 0.17F;
			this.textBox7.Left = 3.473F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.02F;
			this.textBox7.Width = 2.1F;
			// 
			// textBox28
			// 
			this.textBox28.CanGrow = false;
			this.textBox28.DataField = "Empresa.Clave";
			this.textBox28.Height = 0.17F;
			this.textBox28.Left = 0.02F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; whit" +
    "e-space: nowrap; ddo-char-set: 1";
			this.textBox28.Text = null;
			this.textBox28.Top = 0.02F;
			this.textBox28.Width = 0.304F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "CatalogosReporteCompleto";
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 5.593F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.02F;
			this.textBox2.Width = 2.278F;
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
			this.rtDetalleReporteCompleto.Width = 7.851F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 0.02F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "color: White; font-family: Arial; font-size: 8pt; ddo-char-set: 1";
			this.textBox4.Text = "espacio entre detalle";
			this.textBox4.Top = 0.4F;
			this.textBox4.Width = 7.851F;
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.DataField = "Empresa.Nombre";
			this.textBox23.Height = 0.17F;
			this.textBox23.Left = 0.344F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox23.Text = null;
			this.textBox23.Top = 0.02F;
			this.textBox23.Width = 7.527F;
			// 
			// textBox10
			// 
			this.textBox10.CanGrow = false;
			this.textBox10.DataField = "Empresa.Clave";
			this.textBox10.Height = 0.17F;
			this.textBox10.Left = 0.02F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-ch" +
    "ar-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.02F;
			this.textBox10.Width = 0.304F;
			// 
			// line3
			// 
			this.line3.Height = 0.003999949F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0.04000005F;
			this.line3.Width = 8.025001F;
			this.line3.X1 = 0F;
			this.line3.X2 = 8.025001F;
			this.line3.Y1 = 0.044F;
			this.line3.Y2 = 0.04000005F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.textBox1.Text = "Emp";
			this.textBox1.Top = 0.02F;
			this.textBox1.Width = 0.304F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox9,
            this.textBox18,
            this.textBox19,
            this.textBox21});
			this.groupHeader1.Height = 0.25F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// textBox9
			// 
			this.textBox9.Height = 0.17F;
			this.textBox9.Left = 0.344F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.textBox9.Text = "Suc";
			this.textBox9.Top = 0.02F;
			this.textBox9.Width = 0.256F;
			// 
			// textBox18
			// 
			this.textBox18.Height = 0.17F;
			this.textBox18.Left = 0.62F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.textBox18.Text = "N o m b r e";
			this.textBox18.Top = 0.02F;
			this.textBox18.Width = 2.823F;
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.17F;
			this.textBox19.Left = 3.473F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.textBox19.Text = "Grupo para totales";
			this.textBox19.Top = 0.02F;
			this.textBox19.Width = 2.1F;
			// 
			// textBox21
			// 
			this.textBox21.Height = 0.17F;
			this.textBox21.Left = 5.593F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.textBox21.Text = "Catálogos";
			this.textBox21.Top = 0.02F;
			this.textBox21.Width = 2.278F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line3,
            this.textBox8,
            this.gf1Registros,
            this.textBox6});
			this.groupFooter1.Height = 0.25F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.Height = 0.17F;
			this.textBox8.Left = 0.62F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.textBox8.Text = "Total Registros:";
			this.textBox8.Top = 0.074F;
			this.textBox8.Width = 1F;
			// 
			// gf1Registros
			// 
			this.gf1Registros.CanShrink = true;
			this.gf1Registros.DataField = "Clave";
			this.gf1Registros.Height = 0.17F;
			this.gf1Registros.Left = 1.646F;
			this.gf1Registros.Name = "gf1Registros";
			this.gf1Registros.OutputFormat = resources.GetString("gf1Registros.OutputFormat");
			this.gf1Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.gf1Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.gf1Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.gf1Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.gf1Registros.Text = null;
			this.gf1Registros.Top = 0.074F;
			this.gf1Registros.Width = 0.4120002F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.DataField = "Clave";
			this.textBox6.Height = 0.17F;
			this.textBox6.Left = 2.098F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0.07400002F;
			this.textBox6.Width = 0.4120002F;
			// 
			// groupSucursal
			// 
			this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox23});
			this.groupSucursal.DataField = "EmpresaId";
			this.groupSucursal.Height = 0.25F;
			this.groupSucursal.Name = "groupSucursal";
			// 
			// groupFooter2
			// 
			this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fr2Registros,
            this.gf2Registros,
            this.line1,
            this.textBox3});
			this.groupFooter2.Height = 0.25F;
			this.groupFooter2.Name = "groupFooter2";
			this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
			// 
			// fr2Registros
			// 
			this.fr2Registros.CanShrink = true;
			this.fr2Registros.Height = 0.17F;
			this.fr2Registros.Left = 0.62F;
			this.fr2Registros.Name = "fr2Registros";
			this.fr2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.fr2Registros.Text = "Registros:";
			this.fr2Registros.Top = 0.06F;
			this.fr2Registros.Width = 1F;
			// 
			// gf2Registros
			// 
			this.gf2Registros.CanShrink = true;
			this.gf2Registros.DataField = "Clave";
			this.gf2Registros.Height = 0.17F;
			this.gf2Registros.Left = 1.646F;
			this.gf2Registros.Name = "gf2Registros";
			this.gf2Registros.OutputFormat = resources.GetString("gf2Registros.OutputFormat");
			this.gf2Registros.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.gf2Registros.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.gf2Registros.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.gf2Registros.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.gf2Registros.Text = null;
			this.gf2Registros.Top = 0.06F;
			this.gf2Registros.Width = 0.4120003F;
			// 
			// line1
			// 
			this.line1.Height = 0.003999949F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.04000005F;
			this.line1.Width = 8.025F;
			this.line1.X1 = 0F;
			this.line1.X2 = 8.025F;
			this.line1.Y1 = 0.044F;
			this.line1.Y2 = 0.04000005F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.DataField = "Clave";
			this.textBox3.Height = 0.17F;
			this.textBox3.Left = 2.098F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align:" +
    " left; ddo-char-set: 1";
			this.textBox3.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox3.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox3.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox3.Text = null;
			this.textBox3.Top = 0.06000001F;
			this.textBox3.Width = 0.4120004F;
			// 
			// rptSucursales
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.095167F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.groupSucursal);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter1);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weigh" +
            "t: normal; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
            "tyle: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gf1Registros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fr2Registros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gf2Registros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
		#endregion
	}
}
