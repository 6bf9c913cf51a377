/*
 * Defines a subreport that lists additional charge concepts. It has a header with a title and a
 * "Concepto" label, one detail line per row bound to
 * IdConceptoCargaAdicionalEntradaVehiculo.Nombre, and a footer with a total count.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using NHibernate;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports {
	/// <summary>
	/// Summary description for subRptEntradaVehiculoCargos.
	/// </summary>

	public class subRptEntradaVehiculoCargos : DataDynamics.ActiveReports.ActiveReport {

		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.Line line2;

		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
			}
			base.Dispose( disposing );
		}

		#region ActiveReports Designer generated code

		/// <summary>
		/// Adds the sections in header, detail and footer order. textBox6 counts Id values as a
		/// grand total and takes its output format from the class resources.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources =
				new System.Resources.ResourceManager( typeof( subRptEntradaVehiculoCargos ) );
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox3});
			this.detail.Height = 0.17F;
			this.detail.Name = "detail";
			// 
			// textBox3
			// 
			this.textBox3.DataField = "IdConceptoCargaAdicionalEntradaVehiculo.Nombre";
			this.textBox3.Height = 0.17F;
			this.textBox3.Left = 0.02F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = 0F;
			this.textBox3.Width = 4F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox1});
			this.groupHeader1.Height = 0.389F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// textBox10
			// 
			this.textBox10.Height = 0.17F;
			this.textBox10.Left = 0.02F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: underline; ddo-char-set: 1";
			this.textBox10.Text = "Detalle de Cargos Adicionales";
			this.textBox10.Top = 0.02F;
			this.textBox10.Width = 1.723F;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.17F;
			this.textBox1.Left = 0.02F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
				"coration: none; ddo-char-set: 1";
			this.textBox1.Text = "Concepto";
			this.textBox1.Top = 0.219F;
			this.textBox1.Width = 4F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.textBox6,
            this.line2});
			this.groupFooter1.Height = 0.20125F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// textBox5
			// 
			this.textBox5.Height = 0.17F;
			this.textBox5.Left = 1.279F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-d" +
				"ecoration: none; ddo-char-set: 1";
			this.textBox5.Text = "Total:";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 1.865F;
			// 
			// textBox6
			// 
			this.textBox6.DataField = "Id";
			this.textBox6.Height = 0.17F;
			this.textBox6.Left = 3.186F;
			this.textBox6.Name = "textBox6";
			this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
				"-decoration: none; ddo-char-set: 1";
			this.textBox6.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox6.Text = null;
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.834F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0.02000022F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0F;
			this.line2.Width = 4F;
			this.line2.X1 = 0.02000022F;
			this.line2.X2 = 4.02F;
			this.line2.Y1 = 0F;
			this.line2.Y2 = 0F;
			// 
			// subRptEntradaVehiculoCargos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
                        "-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

        /// <summary>
        /// Builds the layout through InitializeComponent before the report can be bound or run.
        /// </summary>
        public subRptEntradaVehiculoCargos()
        {
            InitializeComponent();
            EntradaVehiculoCargaAdicional entradaVehiculoCargaAdicional = new EntradaVehiculoCargaAdicional();
        }

        private void pageHeader_Format(object sender, EventArgs e)
        {

        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
           
        }

    }
}
