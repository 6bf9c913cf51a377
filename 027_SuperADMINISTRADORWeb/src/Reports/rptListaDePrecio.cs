/*
 * Lays out a printable price-list report: each data row shows Clave and Nombre, four Si/No values
 * computed by field expressions from boolean fields, and the currency's key and name. The footer
 * counts Id values across the whole report as a grand total. The FetchData handler steps through
 * the bound list by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptListaDePrecio : ActiveReport
	{
		#region ActiveReports Designer generated code
		private Detail details;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox5;
        private TextBox textBox8;
        private TextBox txtClave;
        private TextBox txtNombre;
        private Line line2;
        private TextBox textBox3;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox14;
        private TextBox textBox2;
        private TextBox textBox4;
        private TextBox textBox7;
        private TextBox textBox13;
        private TextBox textBox6;
        private TextBox textBox1;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox15;


        /// <summary>
        /// Row index and cached row count kept across FetchData calls; both start at zero and
        /// nothing here resets them.
        /// </summary>
        int	i = 0;
        int totalRegistros = 0;

		public rptListaDePrecio(string extraParams)
		{
			//
			// Required for ActiveReports Designer support
			//
			InitializeComponent();
		}

        private void rptMonedas_FetchData(object sender, FetchEventArgs eArgs)
        {
            if (totalRegistros == 0)
            {
                // The count is read on the first fetch; for an empty list it stays zero and is
                // read again on each call. DataSource must be an IList<object>, or the cast
                // throws.
                totalRegistros = ((IList<object>)((ActiveReport)sender).DataSource).Count;
            }
            if (i < totalRegistros)
            {
                object currentMonedasData = ((IList<object>)((ActiveReport)sender).DataSource)[i];
            }
            i++;
        }
        
        private void details_Format(object sender, EventArgs e)
        {
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptListaDePrecio));
            this.details = new Detail();
            this.txtClave = new TextBox();
            this.txtNombre = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox14 = new TextBox();
            this.textBox4 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox8 = new TextBox();
            this.groupHeader1 = new GroupHeader();
            this.groupFooter1 = new GroupFooter();
            this.textBox5 = new TextBox();
            this.line2 = new Line();
            this.textBox6 = new TextBox();
            this.textBox15 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // details
            // 
            this.details.ColumnSpacing = 0F;
            this.details.Controls.AddRange(new ARControl[] {
            this.txtClave,
            this.txtNombre,
            this.textBox3,
            this.textBox9,
            this.textBox10,
            this.textBox14,
            this.textBox4,
            this.textBox7,
            this.textBox2,
            this.textBox1,
            this.textBox11,
            this.textBox12,
            this.textBox13,
            this.textBox15});
            this.details.Height = 0.5368333F;
            this.details.Name = "details";
            this.details.Format += new EventHandler(this.details_Format);
            // 
            // txtClave
            // 
            this.txtClave.DataField = "Clave";
            this.txtClave.Height = 0.17F;
            this.txtClave.Left = 1.862645E-09F;
            this.txtClave.Name = "txtClave";
            this.txtClave.OutputFormat = resources.GetString("txtClave.OutputFormat");
            this.txtClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
                "char-set: 1";
            this.txtClave.Text = null;
            this.txtClave.Top = 0F;
            this.txtClave.Width = 0.7320001F;
            // 
            // txtNombre
            // 
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.17F;
            this.txtNombre.Left = 0.752F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 4.513F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "=IncluyeIVA=true?\"Si\":\"No\"";
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 0.752F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0.19F;
            this.textBox3.Width = 0.2149999F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "=ModificaPrecFact=true?\"Si\":\"No\"";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 2.751F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.19F;
            this.textBox9.Width = 0.215F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "=CriterioAlFacturar =true?\"Si\":\"No\"";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 5.04F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0.19F;
            this.textBox10.Width = 0.2150046F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "=Activa=true?\"Si\":\"No\"";
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 5.916F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox14.Text = null;
            this.textBox14.Top = 1.490116E-08F;
            this.textBox14.Width = 0.2250005F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 1.31F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox4.Text = "Modifica Precio al facturar:";
            this.textBox4.Top = 0.19F;
            this.textBox4.Width = 1.421F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 3.398F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox7.Text = "Asignar otro criterio al facturar:";
            this.textBox7.Top = 0.19F;
            this.textBox7.Width = 1.612F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox2.Text = "Incluye IVA:";
            this.textBox2.Top = 0.19F;
            this.textBox2.Width = 0.7320001F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 5.402999F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
                "ecoration: none; ddo-char-set: 1";
            this.textBox1.Text = "Moneda:";
            this.textBox1.Top = 0.19F;
            this.textBox1.Width = 0.4930007F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "Moneda.Clave";
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 5.916F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox11.Text = null;
            this.textBox11.Top = 0.19F;
            this.textBox11.Width = 0.2250005F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "Moneda.Nombre";
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 6.181F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0.19F;
            this.textBox12.Width = 2.162001F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 5.403F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox13.Text = "Activa:";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.493F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Lista Precio";
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 0.7320001F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new ARControl[] {
            this.textBox8});
            this.groupHeader1.Height = 0.198F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new ARControl[] {
            this.textBox5,
            this.line2,
            this.textBox6});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 0.017F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
                "r-set: 1";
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
            this.textBox6.Left = 0.9570005F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
                "r-set: 1";
            this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox6.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.04F;
            this.textBox6.Width = 0.3979999F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.13F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-" +
                "set: 1";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.381F;
            this.textBox15.Width = 7.849F;
            // 
            // rptListaDePrecio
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight:" +
                        " normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new FetchEventHandler(this.rptMonedas_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
