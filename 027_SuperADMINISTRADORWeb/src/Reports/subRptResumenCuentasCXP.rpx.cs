/*
 * Builds an ActiveReports subreport that lists account key, name, cargo and abono for each row,
 * with cargo and abono totals in a group footer. FetchData walks the List<MovimientoCXPDetalleDTO>
 * data source, sums both amounts, and writes the formatted totals once it is called past the last
 * row. The footer's Format handler then shows or hides the footer by comparing text.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
	public class subRptResumenCuentasCXP : DataDynamics.ActiveReports.ActiveReport {	
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.PageHeader pageHeader1;
		private DataDynamics.ActiveReports.PageFooter pageFooter1;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.Label label23;
		private DataDynamics.ActiveReports.Label label24;
		private DataDynamics.ActiveReports.TextBox txtRFCta;
		private DataDynamics.ActiveReports.TextBox txtRFNombre;
		private DataDynamics.ActiveReports.TextBox txtAbono;
		private DataDynamics.ActiveReports.TextBox txtCargo;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.TextBox txtTotalCargo;
		private DataDynamics.ActiveReports.Label lblTotalCuenta;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.TextBox txtTotalAbono;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;

		public subRptResumenCuentasCXP() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Running sums filled by FetchData. For example, cargos of 100 and 50.5 give 150.5, which
		/// is shown as "150.50".
		/// </summary>
		decimal totalAbono = 0;
		decimal totalCargo = 0;

		/// <summary>
		/// Counts FetchData calls since construction and serves as the index into the data source.
		/// </summary>
		int j = 0;
		private void subRptResumenCuentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {
		
			List<MovimientoCXPDetalleDTO> detalles = (List<MovimientoCXPDetalleDTO>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;
			if (j < detalles.Count) {
				totalAbono = totalAbono + detalles[j].ImporteAbono;
				totalCargo = totalCargo + detalles[j].ImporteCargo;
			} else {
				// Reached once j equals or exceeds the row count, so these totals include every
				// row summed above.
				txtTotalCargo.Text = totalCargo.ToString("#,##0.00");
				txtTotalAbono.Text = totalAbono.ToString("#,##0.00");
			}
			j++;
		}

		private void groupFooter1_Format(object sender, System.EventArgs e) {
			// Joins the current detail cargo and abono text and compares it with the joined totals
			// text. When the two strings are equal, both totals and the footer are hidden.
			if (txtCargo.Text + txtAbono.Text == txtTotalCargo.Text + txtTotalAbono.Text) {
				txtTotalAbono.Visible = false;
				txtTotalCargo.Visible = false;
				groupFooter1.Visible = false;
			} else {
				txtTotalAbono.Visible = true;
				txtTotalCargo.Visible = true;
				groupFooter1.Visible = true;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides the layout, this wires up FetchData and the footer Format handler, which the
		/// totals logic depends on.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptResumenCuentasCXP));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtRFCta = new DataDynamics.ActiveReports.TextBox();
			this.txtRFNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtAbono = new DataDynamics.ActiveReports.TextBox();
			this.txtCargo = new DataDynamics.ActiveReports.TextBox();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.label12 = new DataDynamics.ActiveReports.Label();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.label23 = new DataDynamics.ActiveReports.Label();
			this.label24 = new DataDynamics.ActiveReports.Label();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalCargo = new DataDynamics.ActiveReports.TextBox();
			this.lblTotalCuenta = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.txtTotalAbono = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
			this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
			((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCargo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalAbono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtRFCta,
            this.txtRFNombre,
            this.txtAbono,
            this.txtCargo,
            this.label1,
            this.label2,
            this.textBox4,
            this.textBox5});
			this.detail.Height = 0.3F;
			this.detail.Name = "detail";
			// 
			// txtRFCta
			// 
			this.txtRFCta.DataField = "CuentaPorPagar.Clave";
			this.txtRFCta.Height = 0.15F;
			this.txtRFCta.Left = 1.34F;
			this.txtRFCta.Name = "txtRFCta";
			this.txtRFCta.Style = "font-family: Arial; font-size: 8pt; text-align: center; ddo-char-set: 1";
			this.txtRFCta.Text = null;
			this.txtRFCta.Top = 0F;
			this.txtRFCta.Width = 0.41F;
			// 
			// txtRFNombre
			// 
			this.txtRFNombre.DataField = "CuentaPorPagar.Nombre";
			this.txtRFNombre.Height = 0.15F;
			this.txtRFNombre.Left = 1.777F;
			this.txtRFNombre.Name = "txtRFNombre";
			this.txtRFNombre.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
			this.txtRFNombre.Text = null;
			this.txtRFNombre.Top = 0F;
			this.txtRFNombre.Width = 2.856F;
			// 
			// txtAbono
			// 
			this.txtAbono.DataField = "ImporteAbono";
			this.txtAbono.Height = 0.15F;
			this.txtAbono.Left = 5.393F;
			this.txtAbono.Name = "txtAbono";
			this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
			this.txtAbono.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtAbono.Text = null;
			this.txtAbono.Top = 0.15F;
			this.txtAbono.Width = 1.145F;
			// 
			// txtCargo
			// 
			this.txtCargo.DataField = "ImporteCargo";
			this.txtCargo.Height = 0.15F;
			this.txtCargo.Left = 5.393F;
			this.txtCargo.Name = "txtCargo";
			this.txtCargo.OutputFormat = resources.GetString("txtCargo.OutputFormat");
			this.txtCargo.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtCargo.Text = null;
			this.txtCargo.Top = 0F;
			this.txtCargo.Width = 1.145F;
			// 
			// label1
			// 
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 4.729F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.label1.Text = "Cargos:";
			this.label1.Top = 0F;
			this.label1.Width = 0.587F;
			// 
			// label2
			// 
			this.label2.Height = 0.15F;
			this.label2.HyperLink = null;
			this.label2.Left = 4.729F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-cha" +
    "r-set: 1";
			this.label2.Text = "Abonos:";
			this.label2.Top = 0.15F;
			this.label2.Width = 0.587F;
			// 
			// textBox4
			// 
			this.textBox4.CanGrow = false;
			this.textBox4.DataField = ".";
			this.textBox4.Height = 0.15F;
			this.textBox4.Left = 6.538F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox4.Text = null;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.08300035F;
			// 
			// textBox5
			// 
			this.textBox5.CanGrow = false;
			this.textBox5.DataField = ".";
			this.textBox5.Height = 0.15F;
			this.textBox5.Left = 6.538F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = 0.15F;
			this.textBox5.Width = 0.08300035F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label12,
            this.label15,
            this.label23,
            this.label24,
            this.textBox3});
			this.groupHeader1.Height = 0.3F;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// label12
			// 
			this.label12.Height = 0.15F;
			this.label12.HyperLink = null;
			this.label12.Left = 1.34F;
			this.label12.Name = "label12";
			this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.label12.Text = "Resumen de Cuentas:";
			this.label12.Top = 0F;
			this.label12.Width = 3.293F;
			// 
			// label15
			// 
			this.label15.Height = 0.15F;
			this.label15.HyperLink = null;
			this.label15.Left = 1.34F;
			this.label15.Name = "label15";
			this.label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
			this.label15.Text = "Cuenta";
			this.label15.Top = 0.16F;
			this.label15.Width = 0.41F;
			// 
			// label23
			// 
			this.label23.Height = 0.15F;
			this.label23.HyperLink = null;
			this.label23.Left = 1.777F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
    "; ddo-char-set: 1";
			this.label23.Text = "Nombre";
			this.label23.Top = 0.16F;
			this.label23.Width = 2.856F;
			// 
			// label24
			// 
			this.label24.Height = 0.15F;
			this.label24.HyperLink = null;
			this.label24.Left = 5.393F;
			this.label24.Name = "label24";
			this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
			this.label24.Text = "Importe";
			this.label24.Top = 0.16F;
			this.label24.Width = 1.145F;
			// 
			// textBox3
			// 
			this.textBox3.CanGrow = false;
			this.textBox3.DataField = ".";
			this.textBox3.Height = 0.15F;
			this.textBox3.Left = 6.538F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0.16F;
			this.textBox3.Width = 0.083F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCargo,
            this.lblTotalCuenta,
            this.label3,
            this.txtTotalAbono,
            this.textBox6,
            this.textBox7});
			this.groupFooter1.Height = 0.31F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// txtTotalCargo
			// 
			this.txtTotalCargo.Height = 0.15F;
			this.txtTotalCargo.Left = 5.393F;
			this.txtTotalCargo.MultiLine = false;
			this.txtTotalCargo.Name = "txtTotalCargo";
			this.txtTotalCargo.OutputFormat = resources.GetString("txtTotalCargo.OutputFormat");
			this.txtTotalCargo.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtTotalCargo.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalCargo.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalCargo.Text = null;
			this.txtTotalCargo.Top = 0F;
			this.txtTotalCargo.Width = 1.145F;
			// 
			// lblTotalCuenta
			// 
			this.lblTotalCuenta.Height = 0.15F;
			this.lblTotalCuenta.HyperLink = null;
			this.lblTotalCuenta.Left = 4.483F;
			this.lblTotalCuenta.MultiLine = false;
			this.lblTotalCuenta.Name = "lblTotalCuenta";
			this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.lblTotalCuenta.Text = "Total Cargos:";
			this.lblTotalCuenta.Top = 0F;
			this.lblTotalCuenta.Width = 0.8330002F;
			// 
			// label3
			// 
			this.label3.Height = 0.15F;
			this.label3.HyperLink = null;
			this.label3.Left = 4.483F;
			this.label3.MultiLine = false;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.label3.Text = "Total Abonos:";
			this.label3.Top = 0.16F;
			this.label3.Width = 0.8330002F;
			// 
			// txtTotalAbono
			// 
			this.txtTotalAbono.Height = 0.15F;
			this.txtTotalAbono.Left = 5.393F;
			this.txtTotalAbono.MultiLine = false;
			this.txtTotalAbono.Name = "txtTotalAbono";
			this.txtTotalAbono.OutputFormat = resources.GetString("txtTotalAbono.OutputFormat");
			this.txtTotalAbono.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
			this.txtTotalAbono.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtTotalAbono.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalAbono.Text = null;
			this.txtTotalAbono.Top = 0.16F;
			this.txtTotalAbono.Width = 1.145F;
			// 
			// textBox6
			// 
			this.textBox6.CanGrow = false;
			this.textBox6.DataField = ".";
			this.textBox6.Height = 0.15F;
			this.textBox6.Left = 6.538F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.083F;
			// 
			// textBox7
			// 
			this.textBox7.CanGrow = false;
			this.textBox7.DataField = ".";
			this.textBox7.Height = 0.15F;
			this.textBox7.Left = 6.538F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox7.Text = null;
			this.textBox7.Top = 0.16F;
			this.textBox7.Width = 0.083F;
			// 
			// pageHeader1
			// 
			this.pageHeader1.Height = 0F;
			this.pageHeader1.Name = "pageHeader1";
			// 
			// pageFooter1
			// 
			this.pageFooter1.Height = 0F;
			this.pageFooter1.Name = "pageFooter1";
			// 
			// subRptResumenCuentasCXP
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.239663F;
			this.Sections.Add(this.pageHeader1);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
            "normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-sty" +
            "le: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.subRptResumenCuentas_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalCargo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalAbono)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
