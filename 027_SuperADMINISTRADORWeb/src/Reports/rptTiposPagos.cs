/*
 * Defines a letter-size ActiveReports layout for payment types. Its sections print in the order
 * they are added: a "Tipos de Pago:" header, one detail block per data item, and a footer with a
 * grand-total count. Detail text boxes bind to the item's key, name and print flag, and to the key
 * and name of nested objects for type, payable account, policy type, treasury account and
 * concepts. The FetchData handler reads the report's DataSource and advances a counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	public class rptTiposPagos : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Written only by the FetchData handler. It rises by one per fetch and stops at the data
		/// source's item count.
		/// </summary>
		private int registro = 0;
		
		public rptTiposPagos()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		#region ActiveReports Designer generated code
		private DataDynamics.ActiveReports.Detail detail = null;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1 = null;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1 = null;
		private DataDynamics.ActiveReports.Line line7 = null;
		private DataDynamics.ActiveReports.TextBox textBox46 = null;
		private DataDynamics.ActiveReports.Label label10 = null;
		private DataDynamics.ActiveReports.TextBox textBox41 = null;
		private DataDynamics.ActiveReports.TextBox textBox6 = null;
		private DataDynamics.ActiveReports.TextBox textBox1 = null;
		private DataDynamics.ActiveReports.TextBox textBox3 = null;
		private DataDynamics.ActiveReports.TextBox textBox5 = null;
		private DataDynamics.ActiveReports.TextBox textBox7 = null;
		private DataDynamics.ActiveReports.TextBox textBox37 = null;
		private DataDynamics.ActiveReports.TextBox textBox39 = null;
		private DataDynamics.ActiveReports.TextBox textBox42 = null;
		private DataDynamics.ActiveReports.TextBox textBox2 = null;
		private DataDynamics.ActiveReports.Label label4 = null;
		private DataDynamics.ActiveReports.TextBox textBox12 = null;
		private DataDynamics.ActiveReports.TextBox textBox13 = null;
		private DataDynamics.ActiveReports.TextBox textBox26 = null;
		private DataDynamics.ActiveReports.TextBox textBox27 = null;
		private DataDynamics.ActiveReports.TextBox textBox55 = null;
		private DataDynamics.ActiveReports.TextBox textBox56 = null;
		private DataDynamics.ActiveReports.TextBox textBox57 = null;
		private DataDynamics.ActiveReports.TextBox textBox58 = null;
		private DataDynamics.ActiveReports.TextBox textBox10 = null;
		private DataDynamics.ActiveReports.TextBox textBox19 = null;
		private DataDynamics.ActiveReports.TextBox textBox21 = null;
		private DataDynamics.ActiveReports.TextBox textBox29 = null;
		private DataDynamics.ActiveReports.TextBox textBox14 = null;
		private DataDynamics.ActiveReports.TextBox textBox32 = null;
		private DataDynamics.ActiveReports.TextBox textBox34 = null;
		private DataDynamics.ActiveReports.TextBox textBox36 = null;
		private DataDynamics.ActiveReports.TextBox textBox38 = null;
 
		/// <summary>
		/// Builds every control, binds the fields and wires the Format and FetchData handlers.
		/// Fields and events are set between the BeginInit and EndInit calls.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptTiposPagos));
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox41 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.textBox39 = new DataDynamics.ActiveReports.TextBox();
			this.textBox42 = new DataDynamics.ActiveReports.TextBox();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox55 = new DataDynamics.ActiveReports.TextBox();
			this.textBox56 = new DataDynamics.ActiveReports.TextBox();
			this.textBox57 = new DataDynamics.ActiveReports.TextBox();
			this.textBox58 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			this.textBox21 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.textBox36 = new DataDynamics.ActiveReports.TextBox();
			this.textBox38 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.line7 = new DataDynamics.ActiveReports.Line();
			this.textBox46 = new DataDynamics.ActiveReports.TextBox();
			this.label10 = new DataDynamics.ActiveReports.Label();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// detail
			// 
			this.detail.CanShrink = true;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox41,
            this.textBox6,
            this.textBox3,
            this.textBox5,
            this.textBox7,
            this.textBox37,
            this.textBox39,
            this.textBox42,
            this.label4,
            this.textBox2,
            this.textBox12,
            this.textBox13,
            this.textBox26,
            this.textBox27,
            this.textBox55,
            this.textBox56,
            this.textBox57,
            this.textBox58,
            this.textBox10,
            this.textBox19,
            this.textBox21,
            this.textBox29,
            this.textBox14,
            this.textBox32,
            this.textBox34,
            this.textBox36,
            this.textBox38});
			this.detail.Height = 1.543583F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// textBox41
			// 
			this.textBox41.DataField = "InformacionGenerica.InfoFormatoReporte";
			this.textBox41.Height = 0.14F;
			this.textBox41.Left = 1.062F;
			this.textBox41.Name = "textBox41";
			this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox41.Text = null;
			this.textBox41.Top = 1.295F;
			this.textBox41.Width = 6.967F;
			// 
			// textBox6
			// 
			this.textBox6.Height = 0.14F;
			this.textBox6.Left = 0F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-c" +
    "har-set: 1";
			this.textBox6.Text = "Alta/Cambio/Baja:\r\n";
			this.textBox6.Top = 1.295F;
			this.textBox6.Width = 1.04F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "Clave";
			this.textBox3.Height = 0.14F;
			this.textBox3.Left = 0F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox3.Text = null;
			this.textBox3.Top = -3.552714E-15F;
			this.textBox3.Width = 0.24F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "Nombre";
			this.textBox5.Height = 0.14F;
			this.textBox5.Left = 0.28F;
			this.textBox5.Name = "textBox5";
			this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox5.Text = null;
			this.textBox5.Top = -3.552714E-15F;
			this.textBox5.Width = 4.255F;
			// 
			// textBox7
			// 
			this.textBox7.Height = 0.14F;
			this.textBox7.Left = 4.711F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.textBox7.Text = "Imprimir:";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.6269999F;
			// 
			// textBox37
			// 
			this.textBox37.DataField = "Imprimir";
			this.textBox37.Height = 0.14F;
			this.textBox37.Left = 5.298F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox37.Text = null;
			this.textBox37.Top = 0F;
			this.textBox37.Width = 2.731F;
			// 
			// textBox39
			// 
			this.textBox39.Height = 0.14F;
			this.textBox39.Left = 0F;
			this.textBox39.Name = "textBox39";
			this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.textBox39.Text = "Pago Tipo:";
			this.textBox39.Top = 0.15F;
			this.textBox39.Width = 1.272F;
			// 
			// textBox42
			// 
			this.textBox42.DataField = "Tipo.Nombre";
			this.textBox42.Height = 0.14F;
			this.textBox42.Left = 1.639F;
			this.textBox42.Name = "textBox42";
			this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
			this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox42.Text = null;
			this.textBox42.Top = 0.15F;
			this.textBox42.Width = 6.400001F;
			// 
			// label4
			// 
			this.label4.Height = 0.14F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.label4.Text = "Movimientos Automáticos";
			this.label4.Top = 0.33F;
			this.label4.Width = 8.029F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "Tipo.Clave";
			this.textBox2.Height = 0.14F;
			this.textBox2.Left = 1.292F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.15F;
			this.textBox2.Width = 0.327F;
			// 
			// textBox12
			// 
			this.textBox12.Height = 0.14F;
			this.textBox12.Left = 0F;
			this.textBox12.Name = "textBox12";
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; " +
    "ddo-char-set: 1";
			this.textBox12.Text = "Cuenta por Pagar:";
			this.textBox12.Top = 0.655F;
			this.textBox12.Width = 1.272F;
			// 
			// textBox13
			// 
			this.textBox13.DataField = "CXP.Nombre";
			this.textBox13.Height = 0.14F;
			this.textBox13.Left = 1.639F;
			this.textBox13.Name = "textBox13";
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox13.Text = null;
			this.textBox13.Top = 0.655F;
			this.textBox13.Width = 2.899F;
			// 
			// textBox26
			// 
			this.textBox26.Height = 0.14F;
			this.textBox26.Left = 0F;
			this.textBox26.Name = "textBox26";
			this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; " +
    "ddo-char-set: 1";
			this.textBox26.Text = "Cuenta de Tesorería:";
			this.textBox26.Top = 1.135F;
			this.textBox26.Width = 1.272F;
			// 
			// textBox27
			// 
			this.textBox27.DataField = "CuentaTesoreria.Nombre";
			this.textBox27.Height = 0.14F;
			this.textBox27.Left = 1.639F;
			this.textBox27.Name = "textBox27";
			this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox27.Text = null;
			this.textBox27.Top = 1.135F;
			this.textBox27.Width = 2.899F;
			// 
			// textBox55
			// 
			this.textBox55.Height = 0.14F;
			this.textBox55.Left = 0F;
			this.textBox55.Name = "textBox55";
			this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-decoration: none; " +
    "ddo-char-set: 1";
			this.textBox55.Text = "Tipo Poliza:";
			this.textBox55.Top = 0.81F;
			this.textBox55.Width = 1.272F;
			// 
			// textBox56
			// 
			this.textBox56.DataField = "TipoPoliza.Nombre";
			this.textBox56.Height = 0.14F;
			this.textBox56.Left = 1.639F;
			this.textBox56.Name = "textBox56";
			this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox56.Text = null;
			this.textBox56.Top = 0.81F;
			this.textBox56.Width = 2.896F;
			// 
			// textBox57
			// 
			this.textBox57.DataField = "ConceptoCXP.Nombre";
			this.textBox57.Height = 0.14F;
			this.textBox57.Left = 5.665F;
			this.textBox57.Name = "textBox57";
			this.textBox57.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox57.Text = null;
			this.textBox57.Top = 0.655F;
			this.textBox57.Width = 2.364F;
			// 
			// textBox58
			// 
			this.textBox58.Height = 0.14F;
			this.textBox58.Left = 4.711F;
			this.textBox58.Name = "textBox58";
			this.textBox58.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.textBox58.Text = "Concepto:";
			this.textBox58.Top = 0.655F;
			this.textBox58.Width = 0.6269999F;
			// 
			// textBox10
			// 
			this.textBox10.DataField = "ConceptoTesoreria.Nombre";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 5.665F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
			this.textBox10.Text = null;
			this.textBox10.Top = 1.135F;
			this.textBox10.Width = 2.364F;
			// 
			// textBox19
			// 
			this.textBox19.Height = 0.14F;
			this.textBox19.Left = 4.711F;
			this.textBox19.Name = "textBox19";
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal";
			this.textBox19.Text = "Concepto:";
			this.textBox19.Top = 1.135F;
			this.textBox19.Width = 0.6269999F;
			// 
			// textBox21
			// 
			this.textBox21.DataField = "CXP.Clave";
			this.textBox21.Height = 0.14F;
			this.textBox21.Left = 1.292F;
			this.textBox21.Name = "textBox21";
			this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox21.Text = null;
			this.textBox21.Top = 0.655F;
			this.textBox21.Width = 0.327F;
			// 
			// textBox29
			// 
			this.textBox29.DataField = "ConceptoCXP.Clave";
			this.textBox29.Height = 0.14F;
			this.textBox29.Left = 5.368F;
			this.textBox29.Name = "textBox29";
			this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox29.Text = null;
			this.textBox29.Top = 0.655F;
			this.textBox29.Width = 0.2789996F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "CuentaTesoreria.Clave";
			this.textBox14.Height = 0.14F;
			this.textBox14.Left = 1.292F;
			this.textBox14.Name = "textBox14";
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox14.Text = null;
			this.textBox14.Top = 1.135F;
			this.textBox14.Width = 0.327F;
			// 
			// textBox32
			// 
			this.textBox32.DataField = "TipoPoliza.Clave";
			this.textBox32.Height = 0.14F;
			this.textBox32.Left = 1.292F;
			this.textBox32.Name = "textBox32";
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox32.Text = null;
			this.textBox32.Top = 0.815F;
			this.textBox32.Width = 0.327F;
			// 
			// textBox34
			// 
			this.textBox34.DataField = "ConceptoTesoreria.Clave";
			this.textBox34.Height = 0.14F;
			this.textBox34.Left = 5.368F;
			this.textBox34.Name = "textBox34";
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 1";
			this.textBox34.Text = null;
			this.textBox34.Top = 1.135F;
			this.textBox34.Width = 0.2789996F;
			// 
			// textBox36
			// 
			this.textBox36.Height = 0.14F;
			this.textBox36.Left = 0F;
			this.textBox36.Name = "textBox36";
			this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.textBox36.Text = "Movimientos de Tesoreria al generar el Pago:";
			this.textBox36.Top = 0.9750001F;
			this.textBox36.Width = 8.029F;
			// 
			// textBox38
			// 
			this.textBox38.Height = 0.14F;
			this.textBox38.Left = 0F;
			this.textBox38.Name = "textBox38";
			this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: none; dd" +
    "o-char-set: 1";
			this.textBox38.Text = "Movimientos de CXP al generar el Pago";
			this.textBox38.Top = 0.495F;
			this.textBox38.Width = 8.029F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1});
			this.groupHeader1.Height = 0.14F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
			// 
			// textBox1
			// 
			this.textBox1.Height = 0.14F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
    "coration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Tipos de Pago:";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 4.538F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.CanGrow = false;
			this.groupFooter1.CanShrink = true;
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line7,
            this.textBox46,
            this.label10});
			this.groupFooter1.Height = 0.16F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// line7
			// 
			this.line7.Height = 0F;
			this.line7.Left = 0F;
			this.line7.LineWeight = 2F;
			this.line7.Name = "line7";
			this.line7.Top = 0F;
			this.line7.Width = 8.481947F;
			this.line7.X1 = 0F;
			this.line7.X2 = 8.481947F;
			this.line7.Y1 = 0F;
			this.line7.Y2 = 0F;
			// 
			// textBox46
			// 
			this.textBox46.DataField = "Id";
			this.textBox46.Height = 0.14F;
			this.textBox46.Left = 2.15F;
			this.textBox46.Name = "textBox46";
			this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
			this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
			this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox46.Text = null;
			this.textBox46.Top = 0.012F;
			this.textBox46.Width = 0.545F;
			// 
			// label10
			// 
			this.label10.Height = 0.14F;
			this.label10.HyperLink = null;
			this.label10.Left = 0.01000005F;
			this.label10.Name = "label10";
			this.label10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold";
			this.label10.Text = "No. de Tipos de Pagos:";
			this.label10.Top = 0.012F;
			this.label10.Width = 2.096F;
			// 
			// rptTiposPagos
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.143333F;
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
            "size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptTipoDocumentoEmitir_FetchData);
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// Requires DataSource to be a List&lt;object&gt;. Any other type throws
		/// InvalidCastException at the cast, and a null source throws at Count. With 3 items,
		/// registro goes 1, 2, 3 and then stays at 3.
		/// </summary>
		private void rptTipoDocumentoEmitir_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
		{
			IList itemList = (List<object>)((DataDynamics.ActiveReports.ActiveReport)sender).DataSource;	
			
			if (this.registro < itemList.Count)
				this.registro++;
		}

		/// <summary>
		/// Runs when the detail section is formatted. Its body is empty, so the detail prints
		/// exactly as laid out.
		/// </summary>
		private void detail_Format(object sender, EventArgs e)
		{
		}
	}
}
