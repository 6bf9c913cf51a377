/*
 * Defines an ActiveReports subreport that lists account movements, each row showing account key,
 * name, charge and credit, under a header and above a footer of totals. FetchData runs once per
 * fetched row, adding each row's charge and credit to running sums, and writes the sums to the
 * footer text boxes once its counter passes the end of the list. The footer's Format handler then
 * hides or shows the footer by comparing the detail amounts' text with the totals' text.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for subRptResumenCuentas.
	/// </summary>
	public class subRptResumenCuentas : DataDynamics.ActiveReports.ActiveReport
	{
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
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;

        /// <summary>
        /// Running sums and a fetch counter shared by FetchData; nothing resets them, so they cover
        /// one pass over one DataSource.
        /// </summary>
        private decimal totalAbono = 0;
        private decimal totalCargo = 0;
        private int j = 0;

		public subRptResumenCuentas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void subRptResumenCuentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // DataSource must already be a List of MovimientoCXCDetalleDTO, or this cast throws.
            System.Collections.Generic.List<SuperADMINISTRADOR.Core.MovimientoCXCDetalleDTO> movimientoDetalle = (System.Collections.Generic.List<SuperADMINISTRADOR.Core.MovimientoCXCDetalleDTO>)this.DataSource;

            // While j indexes a row, that row is added; for two rows with charges 100 and 50,
            // calls with j = 0 and 1 give totalCargo = 150.
            if (this.j < movimientoDetalle.Count)
            {
                this.totalAbono += movimientoDetalle[j].ImporteAbono;
                this.totalCargo += movimientoDetalle[j].ImporteCargo;
            }
            else
            {
                // Reached on the call after the last row (j equals Count), which writes 150 as
                // "150.00".
                this.txtTotalCargo.Text = this.totalCargo.ToString("#,#,#,##0.00");
                this.txtTotalAbono.Text = this.totalAbono.ToString("#,#,#,##0.00");
            }
            this.j++;
        }

        private void groupFooter1_Format(object sender, EventArgs e)
        {
            // When both concatenated pairs read the same, the footer and its total boxes are
            // hidden; otherwise all three are set visible again, because visibility stays as last
            // set.
            if (this.txtCargo.Text + this.txtAbono.Text == this.txtTotalCargo.Text + txtTotalAbono.Text)
            {
                this.txtTotalAbono.Visible = false;
                this.txtTotalCargo.Visible = false;
                this.groupFooter1.Visible = false;
            }
            else
            {
                this.txtTotalAbono.Visible = true;
                this.txtTotalCargo.Visible = true;
                this.groupFooter1.Visible = true;
            }
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code

		/// <summary>
		/// Sections are added header to footer, and that order is the order the bands print.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptResumenCuentas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtRFCta = new DataDynamics.ActiveReports.TextBox();
            this.txtRFNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtAbono = new DataDynamics.ActiveReports.TextBox();
            this.txtCargo = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.label2 = new DataDynamics.ActiveReports.Label();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.label12 = new DataDynamics.ActiveReports.Label();
            this.label15 = new DataDynamics.ActiveReports.Label();
            this.label23 = new DataDynamics.ActiveReports.Label();
            this.label24 = new DataDynamics.ActiveReports.Label();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotalCargo = new DataDynamics.ActiveReports.TextBox();
            this.lblTotalCuenta = new DataDynamics.ActiveReports.Label();
            this.label3 = new DataDynamics.ActiveReports.Label();
            this.txtTotalAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.pageHeader1 = new DataDynamics.ActiveReports.PageHeader();
            this.pageFooter1 = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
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
            this.textBox18,
            this.textBox3});
            this.detail.Height = 0.295F;
            this.detail.Name = "detail";
            // 
            // txtRFCta
            // 
            this.txtRFCta.DataField = "CuentaPorCobrar.Clave";
            this.txtRFCta.Height = 0.14F;
            this.txtRFCta.Left = 1.687F;
            this.txtRFCta.Name = "txtRFCta";
            this.txtRFCta.Style = "font-family: Arial; font-size: 8pt; ddo-char-set: 1";
            this.txtRFCta.Text = null;
            this.txtRFCta.Top = 0F;
            this.txtRFCta.Width = 0.29F;
            // 
            // txtRFNombre
            // 
            this.txtRFNombre.DataField = "CuentaPorCobrar.Nombre";
            this.txtRFNombre.Height = 0.14F;
            this.txtRFNombre.Left = 1.997F;
            this.txtRFNombre.Name = "txtRFNombre";
            this.txtRFNombre.Style = "font-family: Arial; font-size: 8pt; text-align: left; ddo-char-set: 1";
            this.txtRFNombre.Text = null;
            this.txtRFNombre.Top = 0F;
            this.txtRFNombre.Width = 2.916F;
            // 
            // txtAbono
            // 
            this.txtAbono.DataField = "ImporteAbono";
            this.txtAbono.Height = 0.13F;
            this.txtAbono.Left = 5.543F;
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
            this.txtCargo.Height = 0.14F;
            this.txtCargo.Left = 5.543F;
            this.txtCargo.Name = "txtCargo";
            this.txtCargo.OutputFormat = resources.GetString("txtCargo.OutputFormat");
            this.txtCargo.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtCargo.Text = null;
            this.txtCargo.Top = 0F;
            this.txtCargo.Width = 1.145F;
            // 
            // label1
            // 
            this.label1.Height = 0.14F;
            this.label1.HyperLink = null;
            this.label1.Left = 4.933F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label1.Text = "Cargos:";
            this.label1.Top = 0F;
            this.label1.Width = 0.5800005F;
            // 
            // label2
            // 
            this.label2.Height = 0.13F;
            this.label2.HyperLink = null;
            this.label2.Left = 4.933001F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label2.Text = "Abonos:";
            this.label2.Top = 0.15F;
            this.label2.Width = 0.5799995F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 6.688F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.083F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.13F;
            this.textBox3.Left = 6.688F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = ".";
            this.textBox3.Top = 0.15F;
            this.textBox3.Width = 0.083F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label12,
            this.label15,
            this.label23,
            this.label24,
            this.textBox6});
            this.groupHeader1.Height = 0.291F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label12
            // 
            this.label12.Height = 0.15F;
            this.label12.HyperLink = null;
            this.label12.Left = 1.687F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label12.Text = "Resumen de Cuentas:";
            this.label12.Top = 0F;
            this.label12.Width = 3.226F;
            // 
            // label15
            // 
            this.label15.Height = 0.15F;
            this.label15.HyperLink = null;
            this.label15.Left = 1.687F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label15.Text = "Cta";
            this.label15.Top = 0.146F;
            this.label15.Width = 0.29F;
            // 
            // label23
            // 
            this.label23.Height = 0.15F;
            this.label23.HyperLink = null;
            this.label23.Left = 1.997F;
            this.label23.Name = "label23";
            this.label23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline" +
                "; ddo-char-set: 1";
            this.label23.Text = "Nombre";
            this.label23.Top = 0.146F;
            this.label23.Width = 2.916F;
            // 
            // label24
            // 
            this.label24.Height = 0.15F;
            this.label24.HyperLink = null;
            this.label24.Left = 5.543F;
            this.label24.Name = "label24";
            this.label24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-de" +
                "coration: underline; ddo-char-set: 1";
            this.label24.Text = "Importe";
            this.label24.Top = 0.146F;
            this.label24.Width = 1.145F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.15F;
            this.textBox6.Left = 6.688F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = ".";
            this.textBox6.Top = 0.142F;
            this.textBox6.Width = 0.083F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalCargo,
            this.lblTotalCuenta,
            this.label3,
            this.txtTotalAbono,
            this.textBox4,
            this.textBox5});
            this.groupFooter1.Height = 0.302F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // txtTotalCargo
            // 
            this.txtTotalCargo.DataField = "ImporteCargo";
            this.txtTotalCargo.Height = 0.15F;
            this.txtTotalCargo.Left = 5.543F;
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
            this.lblTotalCuenta.Left = 4.717F;
            this.lblTotalCuenta.MultiLine = false;
            this.lblTotalCuenta.Name = "lblTotalCuenta";
            this.lblTotalCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.lblTotalCuenta.Text = "Total Cargos:";
            this.lblTotalCuenta.Top = 0F;
            this.lblTotalCuenta.Width = 0.803F;
            // 
            // label3
            // 
            this.label3.Height = 0.15F;
            this.label3.HyperLink = null;
            this.label3.Left = 4.717F;
            this.label3.MultiLine = false;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.label3.Text = "Total Abonos:";
            this.label3.Top = 0.16F;
            this.label3.Width = 0.803F;
            // 
            // txtTotalAbono
            // 
            this.txtTotalAbono.DataField = "ImporteAbono";
            this.txtTotalAbono.Height = 0.15F;
            this.txtTotalAbono.Left = 5.543F;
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
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 6.688F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = ".";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.083F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 6.688F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = ".";
            this.textBox5.Top = 0.16F;
            this.textBox5.Width = 0.083F;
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
            // subRptResumenCuentas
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.subRptResumenCuentas_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtRFCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRFNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
