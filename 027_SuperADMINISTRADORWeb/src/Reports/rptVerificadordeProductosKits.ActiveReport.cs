/*
 * Builds an ActiveReports layout that lists kit components, with rows grouped by IdArticuloKit.
 * Each group opens with the kit's key and name in bold and closes with a count of its component
 * rows. Column headings sit in an outer group that repeats on every page.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptVerificadordeProductosKits : DataDynamics.ActiveReports.ActiveReport
	{
		public rptVerificadordeProductosKits()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Handles Format on the kit group header but does nothing, so the header prints its bound
		/// values unchanged.
		/// </summary>
		private void groupHeaderArticuloKit_Format(object sender, System.EventArgs e)
		{
		}

		#region ActiveReports Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReports Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadordeProductosKits));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.txtConceptoESNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloClave = new DataDynamics.ActiveReports.TextBox();
			this.txtArticuloNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtCantidad = new DataDynamics.ActiveReports.TextBox();
			this.txtUnidaddeMedida = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaClave = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaNombre = new DataDynamics.ActiveReports.TextBox();
			this.txtConceptoESClave = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeaderEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
			this.lblArticuloDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.lblCantidad = new DataDynamics.ActiveReports.TextBox();
			this.lblCuentaInventarioClave = new DataDynamics.ActiveReports.TextBox();
			this.lblUnidaddeMedida = new DataDynamics.ActiveReports.TextBox();
			this.txtCuentaInventarioNombre = new DataDynamics.ActiveReports.TextBox();
			this.lblClaveConceptoEntrada = new DataDynamics.ActiveReports.TextBox();
			this.lblNombreConceptoES = new DataDynamics.ActiveReports.TextBox();
			this.lblClaveArticulo = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderArticuloKit = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooterArticuloKit = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoESNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoESClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCuentaInventarioClave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnidaddeMedida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventarioNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaveConceptoEntrada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreConceptoES)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaveArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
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
            this.txtConceptoESNombre,
            this.txtArticuloClave,
            this.txtArticuloNombre,
            this.txtCantidad,
            this.txtUnidaddeMedida,
            this.txtCuentaClave,
            this.txtCuentaNombre,
            this.txtConceptoESClave,
            this.textBox9});
			this.detail.Height = 0.151F;
			this.detail.Name = "detail";
			this.txtConceptoESNombre.DataField = "ConceptoESNombre";
			this.txtConceptoESNombre.Height = 0.151F;
			this.txtConceptoESNombre.Left = 6.981F;
			this.txtConceptoESNombre.Name = "txtConceptoESNombre";
			this.txtConceptoESNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
			this.txtConceptoESNombre.Top = 0F;
			this.txtConceptoESNombre.Width = 1.246999F;
			this.txtArticuloClave.DataField = "ArticuloClave";
			this.txtArticuloClave.Height = 0.151F;
			this.txtArticuloClave.Left = 0F;
			this.txtArticuloClave.Name = "txtArticuloClave";
			this.txtArticuloClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: justify; te" +
    "xt-decoration: none; ddo-char-set: 1";
			this.txtArticuloClave.Top = 0F;
			this.txtArticuloClave.Width = 0.71F;
			this.txtArticuloNombre.DataField = "ArticuloNombre";
			this.txtArticuloNombre.Height = 0.151F;
			this.txtArticuloNombre.Left = 0.764F;
			this.txtArticuloNombre.Name = "txtArticuloNombre";
			this.txtArticuloNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtArticuloNombre.Top = 0F;
			this.txtArticuloNombre.Width = 2.616F;
			this.txtCantidad.DataField = "Cantidad";
			this.txtCantidad.Height = 0.151F;
			this.txtCantidad.Left = 3.459F;
			this.txtCantidad.Name = "txtCantidad";
			this.txtCantidad.OutputFormat = resources.GetString("txtCantidad.OutputFormat");
			this.txtCantidad.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtCantidad.Top = 0F;
			this.txtCantidad.Width = 0.6320007F;
			this.txtUnidaddeMedida.DataField = "UnidadMedida";
			this.txtUnidaddeMedida.Height = 0.151F;
			this.txtUnidaddeMedida.Left = 4.135F;
			this.txtUnidaddeMedida.Name = "txtUnidaddeMedida";
			this.txtUnidaddeMedida.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtUnidaddeMedida.Top = 0F;
			this.txtUnidaddeMedida.Width = 0.6099916F;
			this.txtCuentaClave.DataField = "CuentaInventarioClave";
			this.txtCuentaClave.Height = 0.151F;
			this.txtCuentaClave.Left = 4.825F;
			this.txtCuentaClave.Name = "txtCuentaClave";
			this.txtCuentaClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtCuentaClave.Top = 0F;
			this.txtCuentaClave.Width = 0.4270002F;
			this.txtCuentaNombre.DataField = "IdCuentaInventarioNombre";
			this.txtCuentaNombre.Height = 0.151F;
			this.txtCuentaNombre.Left = 5.303F;
			this.txtCuentaNombre.Name = "txtCuentaNombre";
			this.txtCuentaNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: none; ddo-char-set: 1";
			this.txtCuentaNombre.Top = 0F;
			this.txtCuentaNombre.Width = 1.220001F;
			this.txtConceptoESClave.DataField = "ConceptoESClave";
			this.txtConceptoESClave.Height = 0.151F;
			this.txtConceptoESClave.Left = 6.581F;
			this.txtConceptoESClave.Name = "txtConceptoESClave";
			this.txtConceptoESClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; tex" +
    "t-decoration: none; ddo-char-set: 1";
			this.txtConceptoESClave.Top = 0F;
			this.txtConceptoESClave.Width = 0.3700007F;
			this.textBox9.CanShrink = true;
			this.textBox9.Height = 0.151F;
			this.textBox9.Left = 8.408007F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: none; ddo-char-set: 1";
			this.textBox9.Top = 0F;
			this.textBox9.Width = 0.04399967F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeaderEtiquetas
			// 
			this.groupHeaderEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblArticuloDescripcion,
            this.lblCantidad,
            this.lblCuentaInventarioClave,
            this.lblUnidaddeMedida,
            this.txtCuentaInventarioNombre,
            this.lblClaveConceptoEntrada,
            this.lblNombreConceptoES,
            this.lblClaveArticulo,
            this.textBox18});
			this.groupHeaderEtiquetas.Height = 0.151F;
			this.groupHeaderEtiquetas.Name = "groupHeaderEtiquetas";
			this.groupHeaderEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			this.lblArticuloDescripcion.CanShrink = true;
			this.lblArticuloDescripcion.Height = 0.151F;
			this.lblArticuloDescripcion.Left = 0.7640001F;
			this.lblArticuloDescripcion.Name = "lblArticuloDescripcion";
			this.lblArticuloDescripcion.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.lblArticuloDescripcion.Text = "Descripción";
			this.lblArticuloDescripcion.Top = 0F;
			this.lblArticuloDescripcion.Width = 2.616F;
			this.lblCantidad.CanShrink = true;
			this.lblCantidad.Height = 0.151F;
			this.lblCantidad.Left = 3.459F;
			this.lblCantidad.Name = "lblCantidad";
			this.lblCantidad.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.lblCantidad.Text = "Cantidad";
			this.lblCantidad.Top = 0F;
			this.lblCantidad.Width = 0.6320007F;
			this.lblCuentaInventarioClave.CanShrink = true;
			this.lblCuentaInventarioClave.Height = 0.151F;
			this.lblCuentaInventarioClave.Left = 4.825F;
			this.lblCuentaInventarioClave.Name = "lblCuentaInventarioClave";
			this.lblCuentaInventarioClave.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.lblCuentaInventarioClave.Text = "Cuenta";
			this.lblCuentaInventarioClave.Top = 0F;
			this.lblCuentaInventarioClave.Width = 0.4270002F;
			this.lblUnidaddeMedida.CanShrink = true;
			this.lblUnidaddeMedida.Height = 0.151F;
			this.lblUnidaddeMedida.Left = 4.135F;
			this.lblUnidaddeMedida.Name = "lblUnidaddeMedida";
			this.lblUnidaddeMedida.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: right; " +
    "text-decoration: underline; ddo-char-set: 0";
			this.lblUnidaddeMedida.Text = "Unidad";
			this.lblUnidaddeMedida.Top = 0F;
			this.lblUnidaddeMedida.Width = 0.6099916F;
			this.txtCuentaInventarioNombre.CanShrink = true;
			this.txtCuentaInventarioNombre.Height = 0.151F;
			this.txtCuentaInventarioNombre.Left = 5.303F;
			this.txtCuentaInventarioNombre.Name = "txtCuentaInventarioNombre";
			this.txtCuentaInventarioNombre.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.txtCuentaInventarioNombre.Text = "Nombre";
			this.txtCuentaInventarioNombre.Top = 0F;
			this.txtCuentaInventarioNombre.Width = 1.220001F;
			this.lblClaveConceptoEntrada.CanShrink = true;
			this.lblClaveConceptoEntrada.Height = 0.151F;
			this.lblClaveConceptoEntrada.Left = 6.581F;
			this.lblClaveConceptoEntrada.Name = "lblClaveConceptoEntrada";
			this.lblClaveConceptoEntrada.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.lblClaveConceptoEntrada.Text = "Clave";
			this.lblClaveConceptoEntrada.Top = 0F;
			this.lblClaveConceptoEntrada.Width = 0.3700007F;
			this.lblNombreConceptoES.CanShrink = true;
			this.lblNombreConceptoES.Height = 0.151F;
			this.lblNombreConceptoES.Left = 6.981F;
			this.lblNombreConceptoES.Name = "lblNombreConceptoES";
			this.lblNombreConceptoES.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; t" +
    "ext-decoration: underline; ddo-char-set: 0";
			this.lblNombreConceptoES.Text = "Nombre Concepto ES";
			this.lblNombreConceptoES.Top = 0F;
			this.lblNombreConceptoES.Width = 1.246999F;
			this.lblClaveArticulo.CanShrink = true;
			this.lblClaveArticulo.Height = 0.151F;
			this.lblClaveArticulo.Left = 0F;
			this.lblClaveArticulo.Name = "lblClaveArticulo";
			this.lblClaveArticulo.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: justify;" +
    " text-decoration: underline; ddo-char-set: 0";
			this.lblClaveArticulo.Text = "Codigo";
			this.lblClaveArticulo.Top = 0F;
			this.lblClaveArticulo.Width = 0.71F;
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.151F;
			this.textBox18.Left = 8.408007F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
    "t-align: center; text-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = ".";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.04399967F;
			// 
			// groupFooterEtiquetas
			// 
			this.groupFooterEtiquetas.Height = 0F;
			this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
			// 
			// groupHeaderArticuloKit
			// 
			this.groupHeaderArticuloKit.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox3});
			this.groupHeaderArticuloKit.DataField = "IdArticuloKit";
			this.groupHeaderArticuloKit.Height = 0.151F;
			this.groupHeaderArticuloKit.Name = "groupHeaderArticuloKit";
			this.groupHeaderArticuloKit.Format += new System.EventHandler(this.groupHeaderArticuloKit_Format);
			// 
			// groupFooterArticuloKit
			// 
			this.groupFooterArticuloKit.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5});
			this.groupFooterArticuloKit.Height = 0.25F;
			this.groupFooterArticuloKit.Name = "groupFooterArticuloKit";
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.DataField = "ArticuloNombreKit";
			this.textBox1.Height = 0.151F;
			this.textBox1.Left = 1.889F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-dec" +
    "oration: none; ddo-char-set: 1";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 5.974F;
			this.textBox2.CanShrink = true;
			this.textBox2.DataField = "ArticuloClaveKit";
			this.textBox2.Height = 0.151F;
			this.textBox2.Left = 0.7640001F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 1.071F;
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.151F;
			this.textBox3.Left = 0F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox3.Text = "Articulo KIT";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.71F;
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "Cantidad";
			this.textBox4.Height = 0.151F;
			this.textBox4.Left = 2.816F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox4.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox4.SummaryGroup = "groupHeaderArticuloKit";
			this.textBox4.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox4.SummaryType = DataDynamics.ActiveReports.SummaryType.PageTotal;
			this.textBox4.Top = 0F;
			this.textBox4.Width = 1.071F;
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.151F;
			this.textBox5.Left = 0F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: justify; text" +
    "-decoration: none; ddo-char-set: 1";
			this.textBox5.Text = "Total Componentes";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 1.543F;
			// 
			// rptVerificadordeProductosKits
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.452006F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderEtiquetas);
			this.Sections.Add(this.groupHeaderArticuloKit);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooterArticuloKit);
			this.Sections.Add(this.groupFooterEtiquetas);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
            "nt-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style" +
            ": italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoESNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArticuloNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUnidaddeMedida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConceptoESClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblArticuloDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCantidad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCuentaInventarioClave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUnidaddeMedida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaInventarioNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaveConceptoEntrada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNombreConceptoES)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblClaveArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#endregion

		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		/// <summary>
		/// Has no DataField, so it wraps the whole report. Its labels share Left and Width with the
		/// detail columns they head.
		/// </summary>
		private GroupHeader groupHeaderEtiquetas;
		private GroupFooter groupFooterEtiquetas;
		private TextBox lblArticuloDescripcion;
		private TextBox lblCantidad;
		private TextBox lblCuentaInventarioClave;
		private TextBox lblUnidaddeMedida;
		private TextBox txtCuentaInventarioNombre;
		private TextBox lblClaveConceptoEntrada;
		private TextBox lblNombreConceptoES;
		private TextBox lblClaveArticulo;
		private TextBox textBox18;
		private TextBox txtConceptoESNombre;
		private TextBox txtArticuloClave;
		private TextBox txtArticuloNombre;
		private TextBox txtCantidad;
		private TextBox txtUnidaddeMedida;
		private TextBox txtCuentaClave;
		private TextBox txtCuentaNombre;
		private TextBox txtConceptoESClave;
		private TextBox textBox9;
		/// <summary>
		/// Breaks whenever IdArticuloKit changes, so rows must arrive sorted by it or a kit splits
		/// into several groups.
		/// </summary>
		private GroupHeader groupHeaderArticuloKit;
		private GroupFooter groupFooterArticuloKit;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		/// <summary>
		/// Counts Cantidad values within each kit group and restarts per group, so a kit with three
		/// component rows prints 3.
		/// </summary>
		private TextBox textBox4;
		private TextBox textBox5;
	}
}
