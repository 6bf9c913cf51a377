/*
 * Lays out an ActiveReports report of balances by month. It has a header row of column titles, one
 * detail row per data record, and a footer with grand totals of the "Cargos" and "Abonos" fields.
 * Each record's four amounts are bound to hidden text boxes. On every detail Format event,
 * detail_Format reads those hidden values as decimals and passes them, with the four visible
 * unbound boxes, to FormatearCajas. FormatearCajas writes the text and colour that the visible
 * boxes show.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptEstadoCuentaContableSaldos.
	/// </summary>
	public class rptEstadoCuentaContableSaldos : DataDynamics.ActiveReports.ActiveReport
	{
		public rptEstadoCuentaContableSaldos()
		{
			InitializeComponent();
		}

		#region ActiveReports Designer generated code
        private Detail detail;
        private GroupHeader ghTitulos;
        private GroupFooter groupFooter1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox txtSaldoAnterior;
        private TextBox txtCargos;
        private TextBox txtAbonos;
        private TextBox txtSaldoActual;
        private TextBox textBox11;
        private TextBox textBox13;
        private TextBox textBox14;
        private Line line2;
        private Line line3;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox txtSaldoAnteriorValue;
        private TextBox txtCargosValue;
        private TextBox txtAbonosValue;
        private TextBox txtSaldoActualValue;
 
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptEstadoCuentaContableSaldos));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorValue = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosValue = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosValue = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualValue = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox6,
                        this.txtSaldoAnterior,
                        this.txtCargos,
                        this.txtAbonos,
                        this.txtSaldoActual,
                        this.textBox17,
                        this.txtSaldoAnteriorValue,
                        this.txtCargosValue,
                        this.txtAbonosValue,
                        this.txtSaldoActualValue});
            this.detail.Height = 0.14F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox6
            // 
            this.textBox6.DataField = "NombreMes";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 2.436F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-size: 8pt; font-weight: normal";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 3.456F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 1.063F;
            // 
            // txtCargos
            // 
            this.txtCargos.Height = 0.14F;
            this.txtCargos.Left = 4.539001F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtCargos.Text = null;
            this.txtCargos.Top = 0F;
            this.txtCargos.Width = 1.063F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.Height = 0.14F;
            this.txtAbonos.Left = 5.622001F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 0F;
            this.txtAbonos.Width = 1.063F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 6.705F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0F;
            this.txtSaldoActual.Width = 1.063F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.788001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox17.Text = "r";
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.09399965F;
            // 
            // txtSaldoAnteriorValue
            // 
            this.txtSaldoAnteriorValue.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorValue.Height = 0.14F;
            this.txtSaldoAnteriorValue.Left = 2.27F;
            this.txtSaldoAnteriorValue.Name = "txtSaldoAnteriorValue";
            this.txtSaldoAnteriorValue.OutputFormat = resources.GetString("txtSaldoAnteriorValue.OutputFormat");
            this.txtSaldoAnteriorValue.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtSaldoAnteriorValue.Text = null;
            this.txtSaldoAnteriorValue.Top = 0.984F;
            this.txtSaldoAnteriorValue.Visible = false;
            this.txtSaldoAnteriorValue.Width = 1.063F;
            // 
            // txtCargosValue
            // 
            this.txtCargosValue.DataField = "Cargos";
            this.txtCargosValue.Height = 0.14F;
            this.txtCargosValue.Left = 3.353F;
            this.txtCargosValue.Name = "txtCargosValue";
            this.txtCargosValue.OutputFormat = resources.GetString("txtCargosValue.OutputFormat");
            this.txtCargosValue.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtCargosValue.Text = null;
            this.txtCargosValue.Top = 0.984F;
            this.txtCargosValue.Visible = false;
            this.txtCargosValue.Width = 1.063F;
            // 
            // txtAbonosValue
            // 
            this.txtAbonosValue.DataField = "Abonos";
            this.txtAbonosValue.Height = 0.14F;
            this.txtAbonosValue.Left = 4.436001F;
            this.txtAbonosValue.Name = "txtAbonosValue";
            this.txtAbonosValue.OutputFormat = resources.GetString("txtAbonosValue.OutputFormat");
            this.txtAbonosValue.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtAbonosValue.Text = null;
            this.txtAbonosValue.Top = 0.984F;
            this.txtAbonosValue.Visible = false;
            this.txtAbonosValue.Width = 1.063F;
            // 
            // txtSaldoActualValue
            // 
            this.txtSaldoActualValue.DataField = "SaldoActual";
            this.txtSaldoActualValue.Height = 0.14F;
            this.txtSaldoActualValue.Left = 5.519F;
            this.txtSaldoActualValue.Name = "txtSaldoActualValue";
            this.txtSaldoActualValue.OutputFormat = resources.GetString("txtSaldoActualValue.OutputFormat");
            this.txtSaldoActualValue.Style = "font-size: 8pt; font-weight: normal; text-align: right";
            this.txtSaldoActualValue.Text = null;
            this.txtSaldoActualValue.Top = 0.984F;
            this.txtSaldoActualValue.Visible = false;
            this.txtSaldoActualValue.Width = 1.063F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox1,
                        this.textBox2,
                        this.textBox3,
                        this.textBox4,
                        this.textBox5,
                        this.textBox16});
            this.ghTitulos.Height = 0.25F;
            this.ghTitulos.Name = "ghTitulos";
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 2.427F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8pt; font-weight: bold";
            this.textBox1.Text = "Mes";
            this.textBox1.Top = 0.02F;
            this.textBox1.Width = 1F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 3.447F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox2.Text = "Saldo Anterior";
            this.textBox2.Top = 0.02F;
            this.textBox2.Width = 1.072001F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.539F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox3.Text = "Debe";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 1.063F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.622F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox4.Text = "Haber";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 1.063F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.705F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox5.Text = "Saldo Actual";
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 1.063F;
            // 
            // textBox16
            // 
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 7.788001F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox16.Text = "r";
            this.textBox16.Top = 0.02F;
            this.textBox16.Width = 0.09399962F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
                        this.textBox11,
                        this.textBox13,
                        this.textBox14,
                        this.line2,
                        this.line3,
                        this.textBox18});
            this.groupFooter1.Height = 0.3F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 3.456F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox11.Text = "Totales";
            this.textBox11.Top = 0.02F;
            this.textBox11.Width = 1.063F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "Cargos";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 4.539F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox13.Text = null;
            this.textBox13.Top = 0.02F;
            this.textBox13.Width = 1.063F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Abonos";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.622F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-size: 8pt; font-weight: bold; text-align: right";
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox14.Text = null;
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 1.083F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 5.830001F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.02F;
            this.line2.Width = 0.875F;
            this.line2.X1 = 5.830001F;
            this.line2.X2 = 6.705001F;
            this.line2.Y1 = 0.02F;
            this.line2.Y2 = 0.02F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.747F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.02F;
            this.line3.Width = 0.875F;
            this.line3.X1 = 4.747F;
            this.line3.X2 = 5.622F;
            this.line3.Y1 = 0.02F;
            this.line3.Y2 = 0.02F;
            // 
            // textBox18
            // 
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 7.808001F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "color: White; font-size: 8pt; font-weight: normal; text-align: left";
            this.textBox18.Text = "r";
            this.textBox18.Top = 0.02F;
            this.textBox18.Width = 0.09399965F;
            // 
            // rptEstadoCuentaContableSaldos
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8F;
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion

        /// <summary>
	    /// Formatea la cuenta para que aparezca en rojo cuando sea negativo
	    /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // A null Value converts to 0, which leaves that column blank; a non-numeric value
            // makes Convert.ToDecimal throw.
            decimal vSaldoAnterior = Convert.ToDecimal(txtSaldoAnteriorValue.Value);
            decimal vCargo = Convert.ToDecimal(txtCargosValue.Value);
            decimal vAbonos = Convert.ToDecimal(txtAbonosValue.Value);
            decimal vSaldoActual = Convert.ToDecimal(txtSaldoActualValue.Value);

            List<decimal> vValores = new List<decimal>
            {
                vSaldoAnterior,
                vCargo,
                vAbonos,
                vSaldoActual
            };

            // The order must match vValores, because FormatearCajas pairs values and boxes by
            // index.
            List<TextBox> vCajas = new List<TextBox>
            {
                txtSaldoAnterior,
                txtCargos,
                txtAbonos,
                txtSaldoActual
            };

            FormatearCajas(vValores, vCajas);
        }

        /// <summary>
        /// Formatea las cajas para que aparezcan en rojo cuando su valor es negativo, 
        /// tmb pone el texto a vacío cuando el valor es 0
        /// </summary>
        /// <param name="_valores"></param>
        /// <param name="_cajas"></param>
        private void FormatearCajas(List<decimal> _valores, List<TextBox> _cajas)
        {
            // The loop runs over _valores.Count, so _cajas needs at least as many entries. For
            // example, -1234.5 becomes "-1,234.50" in red, and 0 becomes "" in black.
            for (int _i = 0; _i < _valores.Count; _i++)
            {
                _cajas[_i].Value = _valores[_i] == 0 ? "" : _valores[_i].ToString("#,##0.00");
                _cajas[_i].ForeColor = _valores[_i] < 0 ? Color.Red : Color.Black;
            }
        }
	}
}
#endregion
