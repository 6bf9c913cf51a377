/*
 * An ActiveReports layout that prints account amounts grouped in up to three nested levels
 * (RubroId, SubRubroId, SubSubRubroId), each with a subtotal footer and a whole-number percentage
 * of a total supplied by the caller. The constructor stores that total and the display options,
 * and shows or hides the outer level. Header Format handlers hide any level whose id is zero or
 * less. Detail and footer Format handlers compute a percentage from the row amount or group
 * subtotal and pass it to FormatearCajas, which formats and colours the box. The percentage column
 * is hidden when NoMostrarPorcentajes is set.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptBalanceColumna : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Denominator for every percentage; when it is zero every percentage stays 0 instead of
        /// dividing.
        /// </summary>
        private decimal _totalImporte;
        /// <summary>
        /// Read by the detail and footer Format handlers, so it must be non-null before rendering,
        /// or those handlers throw NullReferenceException.
        /// </summary>
        private SuperADMINISTRADOR.Core.rptBalanceUI _parametros;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
			}
			base.Dispose( disposing );
		}

        #region ActiveReports Designer generated code

        private Detail detail;
        private GroupHeader ghSubRubro;
        private GroupFooter gfSubRubro;
        private GroupHeader ghSubSubRubro;
        private GroupFooter gfSubSubRubro;
        private TextBox txtSubRubroNombre;
        private TextBox txtSubSubSubRubroNombre;
        private TextBox txtCuentaContableNombre;
        private TextBox txtImporte;
        private TextBox textBox1;
        private TextBox txtSubSubRubroImporte;
        private TextBox textBox3;
        private TextBox txtSubRubroImporte;
        private TextBox txtSubSubRubroId;
        private Line line1;
        private Line line2;
        private TextBox txtPorcentaje;
        private TextBox txtSubRubroPorcentaje;
        private TextBox txtSubSubRubroPorcentaje;
        private Line line4;
        private Line line3;
        private TextBox txtSubRubroId;
        private GroupHeader ghRubro;
        private TextBox textBox7;
        private TextBox txtRubroId;
        private GroupFooter gfRubro;
        private TextBox txtRubroImporte;
        private TextBox textBox4;
        private Line line5;
        private TextBox txtRubroPorcentaje;
        private Line line6;

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanceColumna));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.txtPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.ghSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSubRubroNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSubRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtSubRubroImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.ghSubSubRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.txtSubSubSubRubroNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfSubSubRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtSubSubRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtSubSubRubroImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.ghRubro = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroId = new DataDynamics.ActiveReports.TextBox();
            this.gfRubro = new DataDynamics.ActiveReports.GroupFooter();
            this.txtRubroPorcentaje = new DataDynamics.ActiveReports.TextBox();
            this.txtRubroImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubRubroNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaContableNombre,
            this.txtImporte,
            this.txtPorcentaje});
            this.detail.Height = 0.17F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.CanGrow = false;
            this.txtCuentaContableNombre.CanShrink = true;
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.15F;
            this.txtCuentaContableNombre.Left = 0.12F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-size: 10pt";
            this.txtCuentaContableNombre.Text = null;
            this.txtCuentaContableNombre.Top = 0F;
            this.txtCuentaContableNombre.Width = 2.8F;
            // 
            // txtImporte
            // 
            this.txtImporte.DataField = "Importe";
            this.txtImporte.Height = 0.15F;
            this.txtImporte.Left = 3.013F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-size: 10pt; text-align: right";
            this.txtImporte.Text = null;
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 1.074F;
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.DataField = "SubRubroNombre";
            this.txtPorcentaje.Height = 0.15F;
            this.txtPorcentaje.Left = 4.127F;
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.Style = "font-size: 10pt; text-align: right; text-decoration: none";
            this.txtPorcentaje.Text = null;
            this.txtPorcentaje.Top = 0F;
            this.txtPorcentaje.Width = 0.273F;
            // 
            // ghSubRubro
            // 
            this.ghSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubRubroNombre,
            this.txtSubRubroId});
            this.ghSubRubro.DataField = "SubRubroId";
            this.ghSubRubro.Height = 0.17F;
            this.ghSubRubro.Name = "ghSubRubro";
            this.ghSubRubro.Format += new System.EventHandler(this.ghSubRubro_Format);
            // 
            // txtSubRubroNombre
            // 
            this.txtSubRubroNombre.DataField = "SubRubroNombre";
            this.txtSubRubroNombre.Height = 0.15F;
            this.txtSubRubroNombre.Left = 0.04F;
            this.txtSubRubroNombre.Name = "txtSubRubroNombre";
            this.txtSubRubroNombre.Style = "font-size: 10pt; text-decoration: underline";
            this.txtSubRubroNombre.Text = null;
            this.txtSubRubroNombre.Top = 0F;
            this.txtSubRubroNombre.Width = 4.36F;
            // 
            // txtSubRubroId
            // 
            this.txtSubRubroId.DataField = "SubRubroId";
            this.txtSubRubroId.Height = 0.14F;
            this.txtSubRubroId.Left = 0.07F;
            this.txtSubRubroId.Name = "txtSubRubroId";
            this.txtSubRubroId.Style = "font-size: 8pt; text-decoration: underline";
            this.txtSubRubroId.Text = null;
            this.txtSubRubroId.Top = 0.583F;
            this.txtSubRubroId.Width = 3.731F;
            // 
            // gfSubRubro
            // 
            this.gfSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubRubroPorcentaje,
            this.txtSubRubroImporte,
            this.textBox3,
            this.line2,
            this.line4});
            this.gfSubRubro.Height = 0.17F;
            this.gfSubRubro.Name = "gfSubRubro";
            this.gfSubRubro.Format += new System.EventHandler(this.gfSubRubro_Format);
            // 
            // txtSubRubroPorcentaje
            // 
            this.txtSubRubroPorcentaje.DataField = "SubRubroNombre";
            this.txtSubRubroPorcentaje.Height = 0.15F;
            this.txtSubRubroPorcentaje.Left = 4.127F;
            this.txtSubRubroPorcentaje.Name = "txtSubRubroPorcentaje";
            this.txtSubRubroPorcentaje.Style = "font-size: 10pt; text-align: right; text-decoration: none";
            this.txtSubRubroPorcentaje.Text = null;
            this.txtSubRubroPorcentaje.Top = 1.110223E-16F;
            this.txtSubRubroPorcentaje.Width = 0.273F;
            // 
            // txtSubRubroImporte
            // 
            this.txtSubRubroImporte.DataField = "Importe";
            this.txtSubRubroImporte.Height = 0.15F;
            this.txtSubRubroImporte.Left = 3.013F;
            this.txtSubRubroImporte.Name = "txtSubRubroImporte";
            this.txtSubRubroImporte.OutputFormat = resources.GetString("txtSubRubroImporte.OutputFormat");
            this.txtSubRubroImporte.Style = "font-size: 10pt; text-align: right";
            this.txtSubRubroImporte.SummaryGroup = "ghSubRubro";
            this.txtSubRubroImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubRubroImporte.Text = null;
            this.txtSubRubroImporte.Top = 1.110223E-16F;
            this.txtSubRubroImporte.Width = 1.074F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "= \"Total \" + SubRubroNombre + \": \"";
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 0F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 10pt; text-align: right";
            this.textBox3.Text = null;
            this.textBox3.Top = 5.587935E-09F;
            this.textBox3.Width = 2.92F;
            // 
            // line2
            // 
            this.line2.Height = 4.656613E-09F;
            this.line2.Left = 3.013F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.01F;
            this.line2.Width = 1.074F;
            this.line2.X1 = 3.013F;
            this.line2.X2 = 4.087F;
            this.line2.Y1 = 0.01F;
            this.line2.Y2 = 0.01F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 4.169001F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.01F;
            this.line4.Width = 0.2309999F;
            this.line4.X1 = 4.169001F;
            this.line4.X2 = 4.400001F;
            this.line4.Y1 = 0.01F;
            this.line4.Y2 = 0.01F;
            // 
            // ghSubSubRubro
            // 
            this.ghSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubSubSubRubroNombre,
            this.txtSubSubRubroId});
            this.ghSubSubRubro.DataField = "SubSubRubroId";
            this.ghSubSubRubro.Height = 0.17F;
            this.ghSubSubRubro.Name = "ghSubSubRubro";
            this.ghSubSubRubro.Format += new System.EventHandler(this.ghSubSubRubro_Format);
            // 
            // txtSubSubSubRubroNombre
            // 
            this.txtSubSubSubRubroNombre.DataField = "SubSubRubroNombre";
            this.txtSubSubSubRubroNombre.Height = 0.15F;
            this.txtSubSubSubRubroNombre.Left = 0.08000001F;
            this.txtSubSubSubRubroNombre.Name = "txtSubSubSubRubroNombre";
            this.txtSubSubSubRubroNombre.Style = "font-size: 10pt";
            this.txtSubSubSubRubroNombre.Text = null;
            this.txtSubSubSubRubroNombre.Top = 0F;
            this.txtSubSubSubRubroNombre.Width = 4.32F;
            // 
            // txtSubSubRubroId
            // 
            this.txtSubSubRubroId.DataField = "SubSubRubroId";
            this.txtSubSubRubroId.Height = 0.14F;
            this.txtSubSubRubroId.Left = 0.12F;
            this.txtSubSubRubroId.Name = "txtSubSubRubroId";
            this.txtSubSubRubroId.Style = "font-size: 8pt";
            this.txtSubSubRubroId.Text = null;
            this.txtSubSubRubroId.Top = 0.531F;
            this.txtSubSubRubroId.Visible = false;
            this.txtSubSubRubroId.Width = 3.827F;
            // 
            // gfSubSubRubro
            // 
            this.gfSubSubRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSubSubRubroPorcentaje,
            this.txtSubSubRubroImporte,
            this.textBox1,
            this.line1,
            this.line3});
            this.gfSubSubRubro.Height = 0.17F;
            this.gfSubSubRubro.Name = "gfSubSubRubro";
            this.gfSubSubRubro.Format += new System.EventHandler(this.gfSubSubRubro_Format);
            // 
            // txtSubSubRubroPorcentaje
            // 
            this.txtSubSubRubroPorcentaje.DataField = "SubRubroNombre";
            this.txtSubSubRubroPorcentaje.Height = 0.15F;
            this.txtSubSubRubroPorcentaje.Left = 4.127F;
            this.txtSubSubRubroPorcentaje.Name = "txtSubSubRubroPorcentaje";
            this.txtSubSubRubroPorcentaje.Style = "font-size: 10pt; text-align: right; text-decoration: none";
            this.txtSubSubRubroPorcentaje.Text = null;
            this.txtSubSubRubroPorcentaje.Top = 9.313227E-10F;
            this.txtSubSubRubroPorcentaje.Width = 0.273F;
            // 
            // txtSubSubRubroImporte
            // 
            this.txtSubSubRubroImporte.DataField = "Importe";
            this.txtSubSubRubroImporte.Height = 0.15F;
            this.txtSubSubRubroImporte.Left = 3.013F;
            this.txtSubSubRubroImporte.Name = "txtSubSubRubroImporte";
            this.txtSubSubRubroImporte.OutputFormat = resources.GetString("txtSubSubRubroImporte.OutputFormat");
            this.txtSubSubRubroImporte.Style = "font-size: 10pt; text-align: right";
            this.txtSubSubRubroImporte.SummaryGroup = "ghSubSubRubro";
            this.txtSubSubRubroImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSubSubRubroImporte.Text = null;
            this.txtSubSubRubroImporte.Top = 9.313227E-10F;
            this.txtSubSubRubroImporte.Width = 1.074F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "= \"Total \" + SubSubRubroNombre + \": \"";
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 10pt; text-align: right";
            this.textBox1.Text = null;
            this.textBox1.Top = -1.862645E-09F;
            this.textBox1.Width = 2.92F;
            // 
            // line1
            // 
            this.line1.Height = 4.656613E-09F;
            this.line1.Left = 3.013F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.01F;
            this.line1.Width = 1.074F;
            this.line1.X1 = 3.013F;
            this.line1.X2 = 4.087F;
            this.line1.Y1 = 0.01F;
            this.line1.Y2 = 0.01F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.169F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.01F;
            this.line3.Width = 0.2309999F;
            this.line3.X1 = 4.169F;
            this.line3.X2 = 4.4F;
            this.line3.Y1 = 0.01F;
            this.line3.Y2 = 0.01F;
            // 
            // ghRubro
            // 
            this.ghRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.txtRubroId});
            this.ghRubro.DataField = "RubroId";
            this.ghRubro.Height = 0.17F;
            this.ghRubro.Name = "ghRubro";
            // 
            // textBox7
            // 
            this.textBox7.DataField = "RubroNombre";
            this.textBox7.Height = 0.15F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-size: 10pt; text-decoration: underline";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 4.4F;
            // 
            // txtRubroId
            // 
            this.txtRubroId.DataField = "RubroId";
            this.txtRubroId.Height = 0.14F;
            this.txtRubroId.Left = 0.02F;
            this.txtRubroId.Name = "txtRubroId";
            this.txtRubroId.Style = "font-size: 8pt; text-decoration: underline";
            this.txtRubroId.Text = null;
            this.txtRubroId.Top = 0.786F;
            this.txtRubroId.Width = 3.781F;
            // 
            // gfRubro
            // 
            this.gfRubro.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtRubroPorcentaje,
            this.txtRubroImporte,
            this.textBox4,
            this.line5,
            this.line6});
            this.gfRubro.Height = 0.17F;
            this.gfRubro.Name = "gfRubro";
            this.gfRubro.Format += new System.EventHandler(this.gfRubro_Format);
            // 
            // txtRubroPorcentaje
            // 
            this.txtRubroPorcentaje.Height = 0.15F;
            this.txtRubroPorcentaje.Left = 4.127F;
            this.txtRubroPorcentaje.Name = "txtRubroPorcentaje";
            this.txtRubroPorcentaje.Style = "font-size: 10pt; text-align: right; text-decoration: none";
            this.txtRubroPorcentaje.Text = null;
            this.txtRubroPorcentaje.Top = -2.220446E-16F;
            this.txtRubroPorcentaje.Width = 0.273F;
            // 
            // txtRubroImporte
            // 
            this.txtRubroImporte.DataField = "Importe";
            this.txtRubroImporte.Height = 0.15F;
            this.txtRubroImporte.Left = 3.013F;
            this.txtRubroImporte.Name = "txtRubroImporte";
            this.txtRubroImporte.OutputFormat = resources.GetString("txtRubroImporte.OutputFormat");
            this.txtRubroImporte.Style = "font-size: 10pt; text-align: right";
            this.txtRubroImporte.SummaryGroup = "ghRubro";
            this.txtRubroImporte.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRubroImporte.Top = -2.220446E-16F;
            this.txtRubroImporte.Width = 1.074F;
            // 
            // textBox4
            // 
            this.textBox4.CanGrow = false;
            this.textBox4.CanShrink = true;
            this.textBox4.DataField = "= \"Total \" + RubroNombre + \": \"";
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 0.02F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 10pt; text-align: right";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 2.9F;
            // 
            // line5
            // 
            this.line5.Height = 4.656613E-09F;
            this.line5.Left = 3.013F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.009999996F;
            this.line5.Width = 1.074F;
            this.line5.X1 = 3.013F;
            this.line5.X2 = 4.087F;
            this.line5.Y1 = 0.01F;
            this.line5.Y2 = 0.009999996F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 4.169001F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.009999996F;
            this.line6.Width = 0.2309999F;
            this.line6.X1 = 4.169001F;
            this.line6.X2 = 4.400001F;
            this.line6.Y1 = 0.009999996F;
            this.line6.Y2 = 0.009999996F;
            // 
            // rptBalanceColumna
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 4.5F;
            this.Sections.Add(this.ghRubro);
            this.Sections.Add(this.ghSubRubro);
            this.Sections.Add(this.ghSubSubRubro);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfSubSubRubro);
            this.Sections.Add(this.gfSubRubro);
            this.Sections.Add(this.gfRubro);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fon" +
                        "t-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubRubroImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubSubRubroNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubSubRubroImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubroImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

        #endregion

        public rptBalanceColumna(decimal totalImporte, SuperADMINISTRADOR.Core.rptBalanceUI parametros, bool imprimirRubro = false)
        {
            // Must run first: it creates ghRubro and gfRubro, which the next lines make visible or
            // hidden.
            InitializeComponent();
            _totalImporte = totalImporte;
            this.ghRubro.Visible = imprimirRubro;
            this.gfRubro.Visible = imprimirRubro;
            _parametros = parametros;
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e)
        {
            List<object> dataSource = (List<object>)this.DataSource;
            if (dataSource != null)
            {
                // A level prints only when its id is above 0. A row whose SubSubRubroId is 0, or
                // null, which Convert.ToInt32 turns into 0, shows its details straight under the
                // SubRubro header. The footer is set here too so header and footer stay in step.
                this.ghSubSubRubro.Visible = Convert.ToInt32(this.txtSubSubRubroId.Value) > 0;
                this.gfSubSubRubro.Visible = Convert.ToInt32(this.txtSubSubRubroId.Value) > 0;
            }
        }

        private void ghSubRubro_Format(object sender, EventArgs e)
        {
            List<object> dataSource = (List<object>)this.DataSource;
            if (dataSource != null)
            {
                this.ghSubRubro.Visible = Convert.ToInt32(this.txtSubRubroId.Value) > 0;
                this.gfSubRubro.Visible = Convert.ToInt32(this.txtSubRubroId.Value) > 0;
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            decimal porcentaje = 0;
            if (_totalImporte != 0)
            {
                // Convert.ToInt64 rounds the amount to a whole number first (to even on .5), then
                // Convert.ToInt32 rounds the quotient. Example: 250.4 becomes 250, times 100 is
                // 25000, divided by a total of 1000 gives 25.
                porcentaje = Convert.ToInt32((Convert.ToInt64(this.txtImporte.Value) * 100) / _totalImporte);
            }
            List<decimal> valores = new List<decimal>() { porcentaje};
            List<TextBox> cajas = new List<TextBox>() { this.txtPorcentaje };

            this.FormatearCajas(valores, cajas);
            
            // The value is still set, so the box is hidden rather than cleared.
            this.txtPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
        }

        private void gfSubSubRubro_Format(object sender, EventArgs e)
        {
            
            decimal porcentaje = 0;
            if (_totalImporte != 0)
            {
                // Uses the SubTotal summary of this group, so the percentage is of the group sum
                // rather than of one row.
                porcentaje = Convert.ToInt32((Convert.ToInt64(this.txtSubSubRubroImporte.Value) * 100) / _totalImporte);
            }
            List<decimal> valores = new List<decimal>() { porcentaje };
            List<TextBox> cajas = new List<TextBox>() { this.txtSubSubRubroPorcentaje };

            this.FormatearCajas(valores, cajas);
            this.txtSubSubRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            // Hides the rule above the percentage column along with it; line1 above the amount
            // stays.
            this.line3.Visible = !_parametros.NoMostrarPorcentajes;
        }

        private void gfSubRubro_Format(object sender, EventArgs e)
        {
            
            decimal porcentaje = 0;
            if (_totalImporte != 0)
            {
                porcentaje = Convert.ToInt32((Convert.ToInt64(this.txtSubRubroImporte.Value) * 100) / _totalImporte);
            }
            List<decimal> valores = new List<decimal>() { porcentaje };
            List<TextBox> cajas = new List<TextBox>() { this.txtSubRubroPorcentaje };

            this.FormatearCajas(valores, cajas);
            this.txtSubRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            this.line4.Visible = !_parametros.NoMostrarPorcentajes;
        }

        private void gfRubro_Format(object sender, EventArgs e)
        {
            
            decimal porcentaje = 0;
            if (_totalImporte != 0)
            {
                porcentaje = Convert.ToInt32((Convert.ToInt64(this.txtRubroImporte.Value) * 100) / _totalImporte);
            }

            List<decimal> valores = new List<decimal>() { porcentaje };
            List<TextBox> cajas = new List<TextBox>() { this.txtRubroPorcentaje };

            this.FormatearCajas(valores, cajas);
            this.txtRubroPorcentaje.Visible = !_parametros.NoMostrarPorcentajes;
            this.line6.Visible = !_parametros.NoMostrarPorcentajes;
        }

        /// <summary>
        /// Pairs values and boxes by index, so _cajas needs at least as many entries as _valores.
        /// Replaces any designer OutputFormat with "#,##0", showing whole numbers with thousands
        /// separators.
        /// </summary>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            for (int i = 0; i < _valores.Count; i++)
            {
                _cajas[i].OutputFormat = "#,##0";
                _cajas[i].Value = _valores[i];
                // Zero counts as non-negative and prints black; negative percentages print red.
                _cajas[i].ForeColor = _valores[i] >= 0 ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            }
        }
	}
}
