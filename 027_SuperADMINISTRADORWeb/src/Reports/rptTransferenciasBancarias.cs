/*
 * Lays out an ActiveReports listing of bank transfers, where each detail row shows origin and
 * destination company, branch, account, bank and currency, plus amount, date, exchange rate and
 * remarks. Rows are grouped by EmpresaRender, then SucursalRender, inside an outer group whose
 * header repeats on each page. The footers count records by Id and sum Importe. Two Format
 * handlers hide an outer footer when its count text matches the count text of the footer just
 * inside it.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptTransferenciasBancarias.
	/// </summary>
	public class rptTransferenciasBancarias : DataDynamics.ActiveReports.ActiveReport
	{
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
		private DataDynamics.ActiveReports.TextBox txtDetalleReporteCompleto;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		/// <summary>
		/// Branch record count that groupFooter2_Format compares against the company count.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtgf3Registros;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox22;
		/// <summary>
		/// Company record count, read by both footer handlers.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtgf2Registros;
		private DataDynamics.ActiveReports.TextBox textBox24;
		/// <summary>
		/// Grand count over all rows, with running set to All.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtgf1Registros;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox57;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox textBox60;

		/// <summary>
		/// InitializeComponent creates every section and control and wires the Format handlers, so
		/// the footer handlers would find null fields without it.
		/// </summary>
		public rptTransferenciasBancarias()
		{
			//
			// Required for ActiveReports Designer support
			//
			InitializeComponent();
		}




        private void groupHeader2_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Hides the outer footer when the grand count text equals the text left in the company
        /// footer, so a lone company does not repeat the same totals. For example, 7 rows all in
        /// one company give "7" in both, and the footer is hidden.
        /// </summary>
        private void groupFooter1_Format(object sender, System.EventArgs e)
        {
            if (txtgf1Registros.Text == txtgf2Registros.Text)
            {
                this.groupFooter1.Visible = false;
            }
            else
            {
                this.groupFooter1.Visible = true;

            }

        }

        /// <summary>
        /// Hides the company footer when its count text equals the last branch count. For example,
        /// a company whose 3 rows all sit in one branch gets only the branch footer. The comparison
        /// is on formatted Text, not on numbers.
        /// </summary>
        private void groupFooter2_Format(object sender, System.EventArgs e)
        {
            if (txtgf2Registros.Text == txtgf3Registros.Text)
            {
                this.groupFooter2.Visible = false;
            }
            else
            {
                this.groupFooter2.Visible = true;

            }

        }

        private void groupHeader1_Format(object sender, System.EventArgs e)
        {
           
          
        }

        private void detail_Format(object sender, System.EventArgs e)
        {
            
           
        }




        protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
		/// <summary>
		/// Sections are added outer to inner and then back out, so groupFooter3 formats before
		/// groupFooter2 and groupFooter2 before groupFooter1. The visibility handlers depend on
		/// that order, because the inner count must already be filled when the outer footer
		/// formats. Count boxes use SummaryFunc.Count on Id. Importe totals set no SummaryFunc and
		/// use the default. Each BeginInit is paired with an EndInit at the end of this method.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTransferenciasBancarias));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad_value = new DataDynamics.ActiveReports.TextBox();
            this.txtDetalleReporteCompleto = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox57 = new DataDynamics.ActiveReports.TextBox();
            this.textBox58 = new DataDynamics.ActiveReports.TextBox();
            this.textBox59 = new DataDynamics.ActiveReports.TextBox();
            this.textBox60 = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.txtEntidad = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.textBox53 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf1Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtgf2Registros = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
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
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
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
            this.txtDetalleReporteCompleto,
            this.textBox21,
            this.textBox23,
            this.textBox25,
            this.textBox26,
            this.textBox27,
            this.textBox14,
            this.textBox30,
            this.textBox33,
            this.textBox34,
            this.textBox50,
            this.textBox51,
            this.textBox54,
            this.textBox55,
            this.textBox28,
            this.textBox29,
            this.textBox46,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox59,
            this.textBox60,
            this.textBox45});
            this.detail.Height = 0.6630834F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox9
            // 
            this.textBox9.DataField = "Empresa.Clave";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 0.02000006F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.274F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "Sucursal.Clave";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 0.3140001F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.274F;
            // 
            // txtEntidad_value
            // 
            this.txtEntidad_value.DataField = "Clave";
            this.txtEntidad_value.Height = 0.17F;
            this.txtEntidad_value.Left = 0.608F;
            this.txtEntidad_value.Name = "txtEntidad_value";
            this.txtEntidad_value.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtEntidad_value.Text = null;
            this.txtEntidad_value.Top = 0F;
            this.txtEntidad_value.Width = 0.3610001F;
            // 
            // txtDetalleReporteCompleto
            // 
            this.txtDetalleReporteCompleto.DataField = "DetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Height = 0.1F;
            this.txtDetalleReporteCompleto.Left = 0F;
            this.txtDetalleReporteCompleto.Name = "txtDetalleReporteCompleto";
            this.txtDetalleReporteCompleto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.txtDetalleReporteCompleto.Text = null;
            this.txtDetalleReporteCompleto.Top = 0.563F;
            this.txtDetalleReporteCompleto.Width = 8.361F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 2.872F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox21.Text = "Moneda:";
            this.textBox21.Top = 0.19F;
            this.textBox21.Width = 0.5000002F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "MonedaOrigen";
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 3.4F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 0.192F;
            this.textBox23.Width = 1.14F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 7.581005F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox25.Text = "TC:";
            this.textBox25.Top = 0.372F;
            this.textBox25.Width = 0.22F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "TipoCambio";
            this.textBox26.Height = 0.17F;
            this.textBox26.Left = 7.821001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox26.Text = null;
            this.textBox26.Top = 0.372F;
            this.textBox26.Width = 0.5400001F;
            // 
            // textBox27
            // 
            this.textBox27.DataField = "Importe";
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 5.943F;
            this.textBox27.Name = "textBox27";
            this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox27.Text = null;
            this.textBox27.Top = 0.38F;
            this.textBox27.Width = 0.7299999F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 0F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox14.Text = "Fecha:";
            this.textBox14.Top = 0.374F;
            this.textBox14.Width = 0.41F;
            // 
            // textBox30
            // 
            this.textBox30.DataField = "Fecha";
            this.textBox30.Height = 0.17F;
            this.textBox30.Left = 0.43F;
            this.textBox30.Name = "textBox30";
            this.textBox30.OutputFormat = resources.GetString("textBox30.OutputFormat");
            this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox30.Text = null;
            this.textBox30.Top = 0.374F;
            this.textBox30.Width = 0.6F;
            // 
            // textBox33
            // 
            this.textBox33.Height = 0.17F;
            this.textBox33.Left = 1.212F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox33.Text = "Observaciones:";
            this.textBox33.Top = 0.38F;
            this.textBox33.Width = 0.8690001F;
            // 
            // textBox34
            // 
            this.textBox34.DataField = "Observacion";
            this.textBox34.Height = 0.17F;
            this.textBox34.Left = 2.091F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox34.Text = null;
            this.textBox34.Top = 0.38F;
            this.textBox34.Width = 2.918F;
            // 
            // textBox50
            // 
            this.textBox50.DataField = "CodigoContableOrigen";
            this.textBox50.Height = 0.17F;
            this.textBox50.Left = 1.503F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 1.359F;
            // 
            // textBox51
            // 
            this.textBox51.DataField = "CodigoContableDestino";
            this.textBox51.Height = 0.17F;
            this.textBox51.Left = 5.314F;
            this.textBox51.Name = "textBox51";
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 1.359F;
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaDestino.Clave";
            this.textBox54.Height = 0.17F;
            this.textBox54.Left = 4.711F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.274F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalDestino.Clave";
            this.textBox55.Height = 0.17F;
            this.textBox55.Left = 5.015F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
                "t-decoration: none; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.274F;
            // 
            // textBox28
            // 
            this.textBox28.DataField = "CuentaOrigen";
            this.textBox28.Height = 0.17F;
            this.textBox28.Left = 2.872F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox28.Text = null;
            this.textBox28.Top = 0F;
            this.textBox28.Width = 1.668F;
            // 
            // textBox29
            // 
            this.textBox29.DataField = "CuentaDestino";
            this.textBox29.Height = 0.17F;
            this.textBox29.Left = 6.693F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox29.Text = null;
            this.textBox29.Top = 0F;
            this.textBox29.Width = 1.667999F;
            // 
            // textBox46
            // 
            this.textBox46.Height = 0.17F;
            this.textBox46.Left = 6.693F;
            this.textBox46.Name = "textBox46";
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox46.Text = "Moneda:";
            this.textBox46.Top = 0.19F;
            this.textBox46.Width = 0.4900002F;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "MonedaDestino";
            this.textBox56.Height = 0.17F;
            this.textBox56.Left = 7.207F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0.192F;
            this.textBox56.Width = 1.154F;
            // 
            // textBox57
            // 
            this.textBox57.Height = 0.17F;
            this.textBox57.Left = 1.212F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox57.Text = "Banco:";
            this.textBox57.Top = 0.192F;
            this.textBox57.Width = 0.41F;
            // 
            // textBox58
            // 
            this.textBox58.Height = 0.17F;
            this.textBox58.Left = 5.023F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox58.Text = "Banco:";
            this.textBox58.Top = 0.19F;
            this.textBox58.Width = 0.41F;
            // 
            // textBox59
            // 
            this.textBox59.DataField = "bancoOrigen";
            this.textBox59.Height = 0.17F;
            this.textBox59.Left = 1.632F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox59.Text = null;
            this.textBox59.Top = 0.19F;
            this.textBox59.Width = 1.22F;
            // 
            // textBox60
            // 
            this.textBox60.DataField = "BancoDestino";
            this.textBox60.Height = 0.17F;
            this.textBox60.Left = 5.453F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
                "oration: none; ddo-char-set: 1";
            this.textBox60.Text = null;
            this.textBox60.Top = 0.19F;
            this.textBox60.Width = 1.220001F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.17F;
            this.textBox45.Left = 5.443F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox45.Text = "Importe:";
            this.textBox45.Top = 0.38F;
            this.textBox45.Width = 0.4800004F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox18,
            this.textBox1,
            this.txtEntidad,
            this.textBox48,
            this.textBox49,
            this.textBox52,
            this.textBox53});
            this.groupHeader1.Height = 0.1837499F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 0.02000006F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox18.Text = "Emp";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.274F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 0.3140001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox1.Text = "Suc";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.274F;
            // 
            // txtEntidad
            // 
            this.txtEntidad.Height = 0.17F;
            this.txtEntidad.Left = 0.608F;
            this.txtEntidad.Name = "txtEntidad";
            this.txtEntidad.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.txtEntidad.Text = "Transf. Banc.";
            this.txtEntidad.Top = 0F;
            this.txtEntidad.Width = 0.7400001F;
            // 
            // textBox48
            // 
            this.textBox48.Height = 0.17F;
            this.textBox48.Left = 1.493F;
            this.textBox48.Name = "textBox48";
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox48.Text = "Cuenta Origen";
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.9F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.17F;
            this.textBox49.Left = 5.314F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox49.Text = "Cuenta Destino";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.9F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.17F;
            this.textBox52.Left = 5.015F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox52.Text = "Suc";
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.274F;
            // 
            // textBox53
            // 
            this.textBox53.Height = 0.17F;
            this.textBox53.Left = 4.711F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underlin" +
                "e; ddo-char-set: 1";
            this.textBox53.Text = "Emp";
            this.textBox53.Top = 0F;
            this.textBox53.Width = 0.274F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox24,
            this.txtgf1Registros,
            this.textBox8,
            this.textBox42});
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
            // textBox42
            // 
            this.textBox42.DataField = "Importe";
            this.textBox42.Height = 0.17F;
            this.textBox42.Left = 5.943F;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox42.SummaryGroup = "groupHeader1";
            this.textBox42.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.7299999F;
            // 
            // groupHeader2
            // 
            this.groupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.txtNombreEmpresa});
            this.groupHeader2.DataField = "EmpresaRender";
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
            this.textBox5,
            this.textBox39});
            this.groupFooter2.Height = 0.1875F;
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
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.274F;
            // 
            // textBox22
            // 
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 0.314F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox22.Text = "Reg. Emp:";
            this.textBox22.Top = 0F;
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
            this.txtgf2Registros.Top = 0F;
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
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.887F;
            // 
            // textBox39
            // 
            this.textBox39.DataField = "Importe";
            this.textBox39.Height = 0.17F;
            this.textBox39.Left = 5.943F;
            this.textBox39.Name = "textBox39";
            this.textBox39.OutputFormat = resources.GetString("textBox39.OutputFormat");
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox39.SummaryGroup = "groupHeader2";
            this.textBox39.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox39.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox39.Text = null;
            this.textBox39.Top = 0F;
            this.textBox39.Width = 0.7299999F;
            // 
            // groupHeader3
            // 
            this.groupHeader3.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7,
            this.txtNombreSucursal});
            this.groupHeader3.DataField = "SucursalRender";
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
            this.textBox2,
            this.textBox36});
            this.groupFooter3.Height = 0.1770833F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // textBox15
            // 
            this.textBox15.DataField = "Empresa.Clave";
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 0.02000012F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
                ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.274F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Sucursal.Clave";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 0.3140001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
                ": center; text-decoration: none; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.274F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 0.6080001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Reg. Suc:";
            this.textBox17.Top = 0F;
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
            this.txtgf3Registros.Top = 0F;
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
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.887F;
            // 
            // textBox36
            // 
            this.textBox36.DataField = "Importe";
            this.textBox36.Height = 0.17F;
            this.textBox36.Left = 5.943F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox36.SummaryGroup = "groupHeader3";
            this.textBox36.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox36.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox36.Text = null;
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.7299999F;
            // 
            // rptTransferenciasBancarias
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.417F;
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.groupHeader2);
            this.Sections.Add(this.groupHeader3);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                        "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetalleReporteCompleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf1Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf2Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtgf3Registros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
