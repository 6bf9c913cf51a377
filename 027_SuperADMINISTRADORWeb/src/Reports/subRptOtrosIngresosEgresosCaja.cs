/*
 * An ActiveReports subreport that prints one line per cash entry, showing checkbook, method,
 * concept, accounting code and amount, grouped by Tipo under a title set by the constructor. Each
 * group footer shows a record count and an Importe subtotal for that group.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{	
	/// <summary>
	/// Summary description for subRptOtrosIngresosEgresosCaja.
	/// </summary>
	public partial class subRptOtrosIngresosEgresosCaja : DataDynamics.ActiveReports.ActiveReport
	{
		int _tipo;
		/// <summary>
		/// Leaves the designer's default title, the income heading.
		/// </summary>
		public subRptOtrosIngresosEgresosCaja()
		{
			InitializeComponent();	
		}
		/// <summary>
		/// Only tipo 1 gets the income title, and every other value gets the outflow title. It has
		/// to run after InitializeComponent, which creates txtTitulo.
		/// </summary>
		public subRptOtrosIngresosEgresosCaja(int tipo)
		{
			InitializeComponent();
			_tipo = tipo;
			if (_tipo == 1)
			{
				txtTitulo.Text = "Más:   Otros ingresos de caja.";
			}
			else
			{
				txtTitulo.Text = "Menos: Egresos de caja.";
			}
		}

		private void subRptOtrosIngresosEgresosCaja_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
		}

		#region ActiveReports Designer generated code
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupHeader1;
        private DataDynamics.ActiveReports.GroupFooter groupFooter1;
        private DataDynamics.ActiveReports.TextBox txtTitulo;
        /// <summary>
        /// Subtotal of Importe within each Tipo group.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtTotal;
        /// <summary>
        /// Counts Concepto.Nombre values within each Tipo group and is shown after the "Registros:"
        /// label.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox txtD4;
        private DataDynamics.ActiveReports.TextBox txtD1;
        private DataDynamics.ActiveReports.TextBox txtD2;
        private DataDynamics.ActiveReports.TextBox txtD3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        
        private void InitializeComponent() 
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptOtrosIngresosEgresosCaja));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtD4 = new DataDynamics.ActiveReports.TextBox();
            this.txtD1 = new DataDynamics.ActiveReports.TextBox();
            this.txtD2 = new DataDynamics.ActiveReports.TextBox();
            this.txtD3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtTitulo = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotal = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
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
            this.txtD4,
            this.txtD1,
            this.txtD2,
            this.txtD3,
            this.textBox5,
            this.textBox6,
            this.textBox8});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            // 
            // txtD4
            // 
            this.txtD4.DataField = "Metodo.Nombre";
            this.txtD4.Height = 0.14F;
            this.txtD4.Left = 2.412F;
            this.txtD4.MultiLine = false;
            this.txtD4.Name = "txtD4";
            this.txtD4.OutputFormat = resources.GetString("txtD4.OutputFormat");
            this.txtD4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtD4.Text = null;
            this.txtD4.Top = 0F;
            this.txtD4.Width = 1.503F;
            // 
            // txtD1
            // 
            this.txtD1.DataField = "Chequera.Abreviacion";
            this.txtD1.Height = 0.14F;
            this.txtD1.Left = 0F;
            this.txtD1.MultiLine = false;
            this.txtD1.Name = "txtD1";
            this.txtD1.OutputFormat = resources.GetString("txtD1.OutputFormat");
            this.txtD1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtD1.Text = null;
            this.txtD1.Top = 0F;
            this.txtD1.Width = 0.42F;
            // 
            // txtD2
            // 
            this.txtD2.DataField = "Chequera.Nombre";
            this.txtD2.Height = 0.14F;
            this.txtD2.Left = 0.44F;
            this.txtD2.MultiLine = false;
            this.txtD2.Name = "txtD2";
            this.txtD2.OutputFormat = resources.GetString("txtD2.OutputFormat");
            this.txtD2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtD2.Text = null;
            this.txtD2.Top = 0F;
            this.txtD2.Width = 1.503F;
            // 
            // txtD3
            // 
            this.txtD3.DataField = "Metodo.Abreviacion";
            this.txtD3.Height = 0.14F;
            this.txtD3.Left = 1.982F;
            this.txtD3.MultiLine = false;
            this.txtD3.Name = "txtD3";
            this.txtD3.OutputFormat = resources.GetString("txtD3.OutputFormat");
            this.txtD3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
                "-char-set: 1";
            this.txtD3.Text = null;
            this.txtD3.Top = 0F;
            this.txtD3.Width = 0.4000001F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Concepto.Nombre";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 3.935F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 1.638F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.DataField = "Importe";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.186F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
                "char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.9180005F;
            // 
            // textBox8
            // 
            this.textBox8.CanGrow = false;
            this.textBox8.DataField = "Concepto.CodigoContable";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 5.603F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
                "har-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.553F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTitulo});
            this.groupHeader1.DataField = "Tipo";
            this.groupHeader1.Height = 0.1458333F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // txtTitulo
            // 
            this.txtTitulo.CanShrink = true;
            this.txtTitulo.Height = 0.14F;
            this.txtTitulo.Left = 0F;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.txtTitulo.Text = "Más: Otros ingresos de caja.";
            this.txtTitulo.Top = 0F;
            this.txtTitulo.Width = 1.614F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox7,
            this.textBox13,
            this.txtTotal});
            this.groupFooter1.Height = 0.1666667F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "Concepto.Nombre";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 4.564F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.textBox7.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox7.SummaryGroup = "groupHeader1";
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.592F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 3.935F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text" +
                "-decoration: none; ddo-char-set: 1";
            this.textBox13.Text = "Registros:";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.592F;
            // 
            // txtTotal
            // 
            this.txtTotal.CanShrink = true;
            this.txtTotal.DataField = "Importe";
            this.txtTotal.Height = 0.14F;
            this.txtTotal.Left = 7.186F;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.OutputFormat = resources.GetString("txtTotal.OutputFormat");
            this.txtTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
                "ar-set: 1";
            this.txtTotal.SummaryGroup = "groupHeader1";
            this.txtTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotal.Text = null;
            this.txtTotal.Top = 0F;
            this.txtTotal.Width = 0.918F;
            // 
            // subRptOtrosIngresosEgresosCaja
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.24F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
                        "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.subRptOtrosIngresosEgresosCaja_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
    
   }
}
