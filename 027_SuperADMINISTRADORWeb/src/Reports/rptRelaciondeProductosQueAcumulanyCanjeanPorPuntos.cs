/*
 * Lays out an ActiveReports listing of articles with their point value and observations, grouped
 * by the Tipo field. The column-label header has no DataField, so it wraps the whole report, while
 * the inner group breaks whenever Tipo changes. Rows should therefore arrive sorted by Tipo, or
 * the same group will repeat.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos.
	/// </summary>
	public class rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos : DataDynamics.ActiveReports.ActiveReport
	{
		public rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos(string pParametros)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region ActiveReports Designer generated code
        private void groupHeaderAcumulaCanje_Format(object sender, EventArgs e)
        {

        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for ActiveReport1 support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.lblArticuloServicioDescripcion = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoEntradaSalida = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.groupHeaderAcumulaCanje = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterAcumulaCanje = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5});
            this.detail.Height = 0.151F;
            this.detail.Name = "detail";
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.DataField = "ArticuloClave";
            this.textBox2.Height = 0.151F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox2.Text = null;
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.952F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "Observaciones";
            this.textBox3.Height = 0.151F;
            this.textBox3.Left = 5.323F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.304F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "ValorEnPuntos";
            this.textBox4.Height = 0.151F;
            this.textBox4.Left = 4.378F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: none; ddo-char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.878F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.DataField = "ArticuloNombre";
            this.textBox5.Height = 0.151F;
            this.textBox5.Left = 0.952F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 3.338F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeaderEtiquetas
            // 
            this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloServicioDescripcion,
            this.textBox23,
            this.txtConceptoEntradaSalida,
            this.textBox18,
            this.textBox1});
            this.groupHeaderEtiquetas.Height = 0.151F;
            this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
            // 
            // lblArticuloServicioDescripcion
            // 
            this.lblArticuloServicioDescripcion.CanShrink = true;
            this.lblArticuloServicioDescripcion.Height = 0.151F;
            this.lblArticuloServicioDescripcion.Left = 0.9519999F;
            this.lblArticuloServicioDescripcion.Name = "lblArticuloServicioDescripcion";
            this.lblArticuloServicioDescripcion.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: underline; ddo-char-set: 1";
            this.lblArticuloServicioDescripcion.Text = "Descripción";
            this.lblArticuloServicioDescripcion.Top = 0F;
            this.lblArticuloServicioDescripcion.Width = 3.338F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.151F;
            this.textBox23.Left = 4.378F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
    "ecoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Valor en Puntos";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.878F;
            // 
            // txtConceptoEntradaSalida
            // 
            this.txtConceptoEntradaSalida.CanShrink = true;
            this.txtConceptoEntradaSalida.Height = 0.151F;
            this.txtConceptoEntradaSalida.Left = 0F;
            this.txtConceptoEntradaSalida.Name = "txtConceptoEntradaSalida";
            this.txtConceptoEntradaSalida.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.txtConceptoEntradaSalida.Text = "Articulo";
            this.txtConceptoEntradaSalida.Top = 0F;
            this.txtConceptoEntradaSalida.Width = 0.952F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.151F;
            this.textBox18.Left = 7.809001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = ".";
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.04399967F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.151F;
            this.textBox1.Left = 5.323F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Observaciones";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.304F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Height = 0.25F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // groupHeaderAcumulaCanje
            // 
            this.groupHeaderAcumulaCanje.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6});
            this.groupHeaderAcumulaCanje.DataField = "Tipo";
            this.groupHeaderAcumulaCanje.Height = 0.151F;
            this.groupHeaderAcumulaCanje.Name = "groupHeaderAcumulaCanje";
            this.groupHeaderAcumulaCanje.Format += new System.EventHandler(this.groupHeaderAcumulaCanje_Format);
            // 
            // groupFooterAcumulaCanje
            // 
            this.groupFooterAcumulaCanje.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox8});
            this.groupFooterAcumulaCanje.Height = 0.35F;
            this.groupFooterAcumulaCanje.Name = "groupFooterAcumulaCanje";
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "TipoNombre";
            this.textBox6.Height = 0.151F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox6.Text = "PRODUCTOS QUE ACUMULAN";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 4.29F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "ArticuloClave";
            this.textBox7.Height = 0.151F;
            this.textBox7.Left = 0.952F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox7.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox7.SummaryGroup = "groupHeaderAcumulaCanje";
            this.textBox7.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = " ";
            this.textBox7.Top = 0.072F;
            this.textBox7.Width = 0.6960003F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.151F;
            this.textBox8.Left = 0F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: none; ddo-char-set: 1";
            this.textBox8.Text = "Total Registros:";
            this.textBox8.Top = 0.072F;
            this.textBox8.Width = 0.952F;
            // 
            // rptRelaciondeProductosQueAcumulanyCanjeanPorPuntos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.986F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEtiquetas);
            this.Sections.Add(this.groupHeaderAcumulaCanje);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterAcumulaCanje);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                "; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
                "ic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArticuloServicioDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoEntradaSalida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		#endregion

        private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private GroupHeader groupHeaderEtiquetas;
        private TextBox lblArticuloServicioDescripcion;
        private TextBox textBox23;
        private TextBox txtConceptoEntradaSalida;
        private TextBox textBox18;
        private TextBox textBox1;
        private GroupFooter groupFooterEtiquetas;
        private GroupHeader groupHeaderAcumulaCanje;
        /// <summary>
        /// Bound to TipoNombre, so the data replaces the placeholder text at run time.
        /// </summary>
        private TextBox textBox6;
        private GroupFooter groupFooterAcumulaCanje;
        /// <summary>
        /// Counts ArticuloClave values within each Tipo group and restarts at every group break,
        /// giving the per-group record total.
        /// </summary>
        private TextBox textBox7;
        private TextBox textBox8;
    }
}
