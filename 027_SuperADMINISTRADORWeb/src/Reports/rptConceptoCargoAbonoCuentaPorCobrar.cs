/*
 * Lays out a one-page-wide ActiveReports report with a title header, a detail block per bound
 * record showing its key, name, short name and type key and name, and a footer that counts the
 * records. The constructor builds every section and control through InitializeComponent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;


namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptConceptoCargoAbonoCuentaPorCobrar : DataDynamics.ActiveReports.ActiveReport
	{
		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.TextBox textBox5;
		/// <summary>
		/// Footer total that counts the Clave field over the whole report, including records where
		/// it is null.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox16;
		/// <summary>
		/// Bound to an expression that puts "= " in front of Tipo.Nombre.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox4;
		/// <summary>
		/// Holds the same grand-total count as textBox6, but in white text.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox1;
	
		public rptConceptoCargoAbonoCuentaPorCobrar()
		{
			//
			// Required for ActiveReports Designer support
			//
			InitializeComponent();
		}

		#region ActiveReports Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds the sections in the order header, detail, footer, which is the order they print.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptConceptoCargoAbonoCuentaPorCobrar));
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// details
			// 
			this.details.CanGrow = false;
			this.details.ColumnSpacing = 0F;
			this.details.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox16,
            this.textBox2,
            this.textBox10,
            this.textBox11,
            this.textBox12,
            this.textBox41,
            this.textBox4});
			this.details.Height = 0.7837731F;
			this.details.Name = "details";
			// 
			// txtClave
			// 
			this.txtClave.DataField = "Clave";
			this.txtClave.Height = 0.17F;
			this.txtClave.Left = 0.025F;
			this.txtClave.Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.txtClave.Text = "001";
			this.txtClave.Top = 0.02F;
			this.txtClave.Width = 0.28F;
			// 
			// txtNombre
			// 
			this.txtNombre.DataField = "Nombre";
			this.txtNombre.Height = 0.17F;
			this.txtNombre.Left = 0.325F;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			this.txtNombre.Top = 0.02F;
			this.txtNombre.Width = 7.557001F;
			// 
			// textBox16
			// 
			this.textBox16.CanGrow = false;
			this.textBox16.Height = 0.17F;
			this.textBox16.Left = 0.02F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
			this.textBox16.Text = null;
			this.textBox16.Top = 0.58F;
			this.textBox16.Width = 7.862F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "= \"= \" + Tipo.Nombre";
			this.textBox2.Height = 0.17F;
			this.textBox2.Left = 4.475F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.21F;
			this.textBox2.Width = 3.407F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "Tipo.Clave";
			this.textBox10.Height = 0.17F;
			this.textBox10.Left = 4.213F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
				"r-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 0.21F;
			this.textBox10.Width = 0.245F;
			// 
			// textBox11
			// 
			this.textBox11.DataField = "NombreCorto";
			this.textBox11.Height = 0.17F;
			this.textBox11.Left = 1.653F;
			this.textBox11.Name = "textBox11";
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox11.Text = null;
			this.textBox11.Top = 0.2100001F;
			this.textBox11.Width = 2.53F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.17F;
			this.textBox12.Left = 0.02F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox12.Text = "Nombre corto/Concepto Tipo:";
			this.textBox12.Top = 0.2100001F;
			this.textBox12.Width = 1.613F;
			// 
			// textBox41
			// 
			this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
			this.textBox41.Height = 0.17F;
			this.textBox41.Left = 1.082F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 0.3900001F;
			this.textBox41.Width = 6.8F;
			// 
			// textBox4
			// 
			this.textBox4.Height = 0.17F;
			this.textBox4.Left = 0.02000012F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
				"har-set: 1";
			this.textBox4.Text = "Alta/Cambio/Baja:\r\n";
			this.textBox4.Top = 0.3900001F;
			this.textBox4.Width = 1.032F;
			// 
			// textBox8
			// 
			this.textBox8.Height = 0.17F;
			this.textBox8.Left = 0.025F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: underline; ddo-char-set: 1";
			this.textBox8.Text = "Concepto de Cargos/Abonos de CXC:";
			this.textBox8.Top = 0.02F;
			this.textBox8.Width = 2.347F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8});
			this.groupHeader1.Height = 0.25F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.CanGrow = false;
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2,
            this.textBox1});
			this.groupFooter1.Height = 0.4425F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 0.02F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox5.Text = "No. Conceptos de Cargos/Abonos de CXC:";
			this.textBox5.Top = 0.04F;
			this.textBox5.Width = 2.352F;
			// 
			// textBox6
			// 
			this.textBox6.CountNullValues = true;
			this.textBox6.DataField = "Clave";
			this.textBox6.Height = 0.17F;
			this.textBox6.Left = 2.621F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
				"ar-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Top = 0.04F;
			this.textBox6.Width = 0.4060004F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.02F;
			this.line2.Width = 8.741F;
			this.line2.X1 = 0F;
			this.line2.X2 = 8.741F;
			this.line2.Y1 = 0.02F;
			this.line2.Y2 = 0.02F;
			// 
			// textBox1
			// 
			this.textBox1.CountNullValues = true;
			this.textBox1.DataField = "Clave";
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 3.067F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
				": left; ddo-char-set: 1";
			this.textBox1.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox1.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox1.Text = "textBox6";
			this.textBox1.Top = 0.04F;
			this.textBox1.Width = 0.625F;
			// 
			// rptConceptoCargoAbonoCuentaPorCobrar
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.741F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.details);
			this.Sections.Add(this.groupFooter1);
			this.ShowParameterUI = false;
			DDCssLib.StyleSheetRule styleRule1 = new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
					"nt-size: 10pt; color: Black", "Normal");
			this.StyleSheet.Add(styleRule1);
			DDCssLib.StyleSheetRule styleRule2 = new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal");
			this.StyleSheet.Add(styleRule2);
			DDCssLib.StyleSheetRule styleRule3 = new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
					"ic", "Heading2", "Normal");
			this.StyleSheet.Add(styleRule3);
			DDCssLib.StyleSheetRule styleRule4 = new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal");
			this.StyleSheet.Add(styleRule4);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
