/*
 * Lays out an ActiveReports currency listing and fills its detail row by hand from the data
 * source, which it reads as a list of object arrays. InitializeComponent builds a group header of
 * column titles, a detail band of four text boxes and a group footer that counts the Clave field
 * as a grand total. Each FetchData call reads the row at index i and then advances i, so both
 * counters carry state from one call to the next.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptMonedasClaveNombre : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Index of the next row to read; it grows on every FetchData call, even past the last row.
		/// </summary>
		int i = 0;
		/// <summary>
		/// Row count, read on the first FetchData; zero means not read yet, so an empty source is
		/// counted again on each call.
		/// </summary>
		int totalRegistros = 0;

		public rptMonedasClaveNombre()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose(disposing);
		}
		
		#region ActiveReports Designer generated code











		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptMonedasClaveNombre));
			DataDynamics.ActiveReports.PageHeader pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.details = new DataDynamics.ActiveReports.Detail();
			this.txtClave = new DataDynamics.ActiveReports.TextBox();
			this.txtNombre = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			((DataDynamics.ActiveReports.Section)(pageHeader)).Height = 0F;
			((DataDynamics.ActiveReports.Section)(pageHeader)).Name = "pageHeader";
			// 
			// details
			// 
			this.details.ColumnSpacing = 0F;
			((DataDynamics.ActiveReports.Section)(this.details)).Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox9,
            this.textBox11});
			((DataDynamics.ActiveReports.Section)(this.details)).Height = 0.17F;
			((DataDynamics.ActiveReports.Section)(this.details)).Name = "details";
			// 
			// txtClave
			// 
			((DataDynamics.ActiveReports.ARControl)(this.txtClave)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.txtClave)).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.txtClave)).Name = "txtClave";
			this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
			this.txtClave.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtClave.Text = "01";
			((DataDynamics.ActiveReports.ARControl)(this.txtClave)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.txtClave)).Width = 0.211F;
			// 
			// txtNombre
			// 
			((DataDynamics.ActiveReports.ARControl)(this.txtNombre)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.txtNombre)).Left = 0.248F;
			((DataDynamics.ActiveReports.ARControl)(this.txtNombre)).Name = "txtNombre";
			this.txtNombre.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.txtNombre.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.txtNombre)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.txtNombre)).Width = 1.796F;
			// 
			// textBox9
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox9)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox9)).Left = 2.064F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox9)).Name = "textBox9";
			this.textBox9.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox9.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox9)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox9)).Width = 0.74F;
			// 
			// textBox11
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox11)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox11)).Left = 2.824F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox11)).Name = "textBox11";
			this.textBox11.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox11.Text = null;
			((DataDynamics.ActiveReports.ARControl)(this.textBox11)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox11)).Width = 5.311F;
			// 
			// textBox7
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox7)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox7)).Left = 2.064F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox7)).Name = "textBox7";
			this.textBox7.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: und" +
    "erline; ddo-char-set: 1";
			this.textBox7.Text = "Clase:\r\n";
			((DataDynamics.ActiveReports.ARControl)(this.textBox7)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox7)).Width = 0.388F;
			// 
			// textBox8
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox8)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox8)).Left = 0.005000001F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox8)).Name = "textBox8";
			this.textBox8.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.textBox8.Text = "Moneda";
			((DataDynamics.ActiveReports.ARControl)(this.textBox8)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox8)).Width = 0.383F;
			// 
			// pageFooter
			// 
			((DataDynamics.ActiveReports.Section)(this.pageFooter)).Height = 0F;
			((DataDynamics.ActiveReports.Section)(this.pageFooter)).Name = "pageFooter";
			// 
			// groupHeader1
			// 
			((DataDynamics.ActiveReports.Section)(this.groupHeader1)).Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox14,
            this.textBox7,
            this.textBox15,
            this.textBox17});
			((DataDynamics.ActiveReports.Section)(this.groupHeader1)).Height = 0.24F;
			((DataDynamics.ActiveReports.Section)(this.groupHeader1)).Name = "groupHeader1";
			// 
			// textBox14
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox14)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox14)).Left = 0.5930001F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox14)).Name = "textBox14";
			this.textBox14.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left; te" +
    "xt-decoration: underline; ddo-char-set: 1";
			this.textBox14.Text = "Nombre";
			((DataDynamics.ActiveReports.ARControl)(this.textBox14)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox14)).Width = 0.6000001F;
			// 
			// textBox15
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox15)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox15)).Left = 2.824F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox15)).Name = "textBox15";
			this.textBox15.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: und" +
    "erline; ddo-char-set: 1";
			this.textBox15.Text = "Singular Plural Centavos Idioma Decimales";
			((DataDynamics.ActiveReports.ARControl)(this.textBox15)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox15)).Width = 2.471F;
			// 
			// textBox17
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox17)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox17)).Left = 5.3F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox17)).Name = "textBox17";
			this.textBox17.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-decoration: und" +
    "erline; ddo-char-set: 1";
			this.textBox17.Text = "Nivel contable Moneda";
			((DataDynamics.ActiveReports.ARControl)(this.textBox17)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox17)).Width = 2.835F;
			// 
			// groupFooter1
			// 
			((DataDynamics.ActiveReports.Section)(this.groupFooter1)).Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2,
            this.textBox1});
			((DataDynamics.ActiveReports.Section)(this.groupFooter1)).Height = 0.1555833F;
			((DataDynamics.ActiveReports.Section)(this.groupFooter1)).Name = "groupFooter1";
			// 
			// textBox5
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox5)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox5)).Left = 1.025F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox5)).Name = "textBox5";
			this.textBox5.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox5.Text = "No. Monedas:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox5)).Top = 0.01F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox5)).Width = 0.8050001F;
			// 
			// textBox6
			// 
			this.textBox6.CountNullValues = true;
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).DataField = "Clave";
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).Left = 1.842F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).Name = "textBox6";
			this.textBox6.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; text-align: left";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = "textBox6";
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).Top = 0.01F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox6)).Width = 0.625F;
			// 
			// line2
			// 
			((DataDynamics.ActiveReports.ARControl)(this.line2)).Height = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.line2)).Left = 0F;
			this.line2.LineWeight = 1F;
			((DataDynamics.ActiveReports.ARControl)(this.line2)).Name = "line2";
			((DataDynamics.ActiveReports.ARControl)(this.line2)).Top = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.line2)).Width = 8.085F;
			this.line2.X1 = 0F;
			this.line2.X2 = 8.085F;
			this.line2.Y1 = 0F;
			this.line2.Y2 = 0F;
			// 
			// textBox1
			// 
			((DataDynamics.ActiveReports.ARControl)(this.textBox1)).Height = 0.14F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox1)).Left = 0F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox1)).Name = "textBox1";
			this.textBox1.Style = "font-family: Courier New; font-size: 7pt; font-weight: bold; ddo-char-set: 1";
			this.textBox1.Text = "Total General:";
			((DataDynamics.ActiveReports.ARControl)(this.textBox1)).Top = 0.01F;
			((DataDynamics.ActiveReports.ARControl)(this.textBox1)).Width = 0.868F;
			// 
			// rptMonedasClaveNombre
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
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
            "t-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
            "italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMonedas_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		

		#endregion

		#region EventHandlers

		private DataDynamics.ActiveReports.Detail details;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtClave;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox1;



		private void rptMonedas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			if(totalRegistros == 0)
			{
				totalRegistros = ((IList<object>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource)).Count;
			}

			if(i < totalRegistros)
			{
				object objColonia = ((IList<object>)(((DataDynamics.ActiveReports.ActiveReport)sender).DataSource))[i];

				// Each row must be an object[] with at least nine elements.
				txtClave.Text = ((object[])objColonia)[0].ToString();
				txtNombre.Text = ((object[])objColonia)[1].ToString();
				textBox9.Text = ((object[])objColonia)[2].ToString();
				// Columns 3 to 8 share one box, each pair separated by two spaces; column 6 equal
				// to "1" prints Español and any other value prints Inglés.
				textBox11.Text = 
					((object[])objColonia)[3].ToString() + "  " +
					((object[])objColonia)[4].ToString() + "  " +
					((((object[])objColonia)[5] != null) ? ((object[])objColonia)[5].ToString() : "") + "  " +
					((((object[])objColonia)[6].ToString() == "1") ? "Español" : "Inglés") + "  " +
					((object[])objColonia)[7].ToString() + "  " +
					((((object[])objColonia)[8] != null) ? ((object[])objColonia)[8].ToString() : "");
			}

			i++;
		}
		#endregion
	}
}
