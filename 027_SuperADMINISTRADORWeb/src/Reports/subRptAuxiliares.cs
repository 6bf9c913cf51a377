/*
 * An ActiveReports subreport that lists Auxiliar rows under a client group and a month group
 * ("Mes"), with charges, credits and balances per row. The constructor chooses a mode. In plain
 * mode, fixed opening and closing balances passed as strings are shown in the client footer. In
 * annualized mode, a list of monthly accumulations fills the month footers. DataInitialize
 * captures the bound list. The detail Format and BeforePrint handlers then walk that list with
 * their own counters, x and y, which assumes each event fires once per record, in order.
 */
using System;
using System.Collections;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Reports {
	public class subRptAuxiliares : ActiveReport {
        /// <summary>
        /// Row index advanced by detail_BeforePrint.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Row index advanced by detail_Format; it is never reset, so one instance renders one
        /// pass.
        /// </summary>
        private int x = 0;
        /// <summary>
        /// Index into listAcumMensual; it starts at mesInicio and is advanced by groupMeses_Format.
        /// </summary>
        private int m = 0;
        private int totalRegistros = 0;
        private decimal SaldoAnterior = 0;
        private IList<AcumuladoMensualCXC> listAcumMensual = new List<AcumuladoMensualCXC>();
        private decimal SaldoActual = 0;
        private bool _anualizado = false;
        /// <summary>
        /// Replaced by the report's DataSource in subRptAuxiliares_DataInitialize.
        /// </summary>
        private IList<Auxiliar> entidades = new List<Auxiliar>();

        /// <summary>
        /// tipoCat is compared to the literal string "True". Non-empty balance strings go through
        /// decimal.Parse, which throws on non-numeric text; empty strings leave the balance at 0.
        /// </summary>
        public subRptAuxiliares(string tipoCat, string saldoAnterior = "", string saldoActual = "", string tipo = "", bool anualizado = false, IList<AcumuladoMensualCXC> _listAcumMensual = null, int mesInicio=0) {
			InitializeComponent();
            if (anualizado) {
                groupMeses.Visible = true;
                groupCliente.Visible = true;
                // With no DataField, these month footer boxes show only the text groupMeses_Format
                // writes from listAcumMensual.
                textBox12.DataField = "";
                textBox15.DataField = "";
                label19.Text = "Total General";
                listAcumMensual = _listAcumMensual;
            } else {
                textBox12.DataField = "SaldoAnterior";
                textBox15.DataField = "SaldoActual";
            }
            m = mesInicio;
        
            // This block runs after the anualizado block, so a non-"True" tipoCat hides groupMeses
            // even in annualized mode.
            if (tipoCat == "True")
            {
                textBox16.Visible = false;
                textBox23.Visible = false;
                txtSaldoActual.Visible = false;
                txtSaldoAnterior.Visible = false;
                groupMeses.Visible = true;
                label19.Location = new System.Drawing.PointF(1.783f, 0);
            }
            else
            {
               groupMeses.Visible=false;
            }

            // Turning off the grand-total summary lets textBox8 show the fixed value that
            // groupCliente_Format writes instead of accumulating.
            if (saldoAnterior != "") {
                textBox8.SummaryGroup = "";
                textBox8.SummaryRunning = SummaryRunning.None;
                textBox8.SummaryType = SummaryType.None;
                SaldoAnterior = decimal.Parse(saldoAnterior);
            }
            if (saldoActual != "") {
                textBox11.SummaryGroup = "";
                textBox11.SummaryRunning = SummaryRunning.None;
                textBox11.SummaryType = SummaryType.None;
                SaldoActual = decimal.Parse(saldoActual);
            }
            _anualizado = anualizado;
        }

        #region AcivieReports Designer generated code
        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeaderCliente;
        private GroupFooter groupCliente;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private Label label19;
        private TextBox txtSaldoAnterior;
        private TextBox txtCargos;
        private TextBox txtAbonos;
        private TextBox txtSaldoActual;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox18;
        private TextBox textBox16;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox textBox7;
        private TextBox textBox6;
        private TextBox textBox4;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private GroupHeader groupHeaderMeses;
        private GroupFooter groupMeses;
        private Label label1;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox22;
        private TextBox textBox25;
        private TextBox textBox26;
        private TextBox textBox29;
        private TextBox textBox28;
        private TextBox textBox27;
        private TextBox textBox34;
        private TextBox textBox30;
		private TextBox textBox19;
		private TextBox textBox17;

		/// <summary>
		/// Builds the layout and adds sections in nesting order: page header, client header, month
		/// header, detail, month footer, client footer, page footer. It also wires the event
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(subRptAuxiliares));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.textBox31 = new DataDynamics.ActiveReports.TextBox();
			this.textBox32 = new DataDynamics.ActiveReports.TextBox();
			this.textBox33 = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
			this.txtCargos = new DataDynamics.ActiveReports.TextBox();
			this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
			this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
			this.textBox7 = new DataDynamics.ActiveReports.TextBox();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.textBox25 = new DataDynamics.ActiveReports.TextBox();
			this.textBox26 = new DataDynamics.ActiveReports.TextBox();
			this.textBox34 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
			this.textBox23 = new DataDynamics.ActiveReports.TextBox();
			this.textBox24 = new DataDynamics.ActiveReports.TextBox();
			this.textBox18 = new DataDynamics.ActiveReports.TextBox();
			this.textBox16 = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.textBox6 = new DataDynamics.ActiveReports.TextBox();
			this.textBox22 = new DataDynamics.ActiveReports.TextBox();
			this.textBox29 = new DataDynamics.ActiveReports.TextBox();
			this.textBox30 = new DataDynamics.ActiveReports.TextBox();
			this.groupCliente = new DataDynamics.ActiveReports.GroupFooter();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.textBox8 = new DataDynamics.ActiveReports.TextBox();
			this.textBox9 = new DataDynamics.ActiveReports.TextBox();
			this.textBox10 = new DataDynamics.ActiveReports.TextBox();
			this.textBox11 = new DataDynamics.ActiveReports.TextBox();
			this.textBox28 = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderMeses = new DataDynamics.ActiveReports.GroupHeader();
			this.groupMeses = new DataDynamics.ActiveReports.GroupFooter();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.textBox12 = new DataDynamics.ActiveReports.TextBox();
			this.textBox13 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.textBox15 = new DataDynamics.ActiveReports.TextBox();
			this.textBox27 = new DataDynamics.ActiveReports.TextBox();
			this.textBox17 = new DataDynamics.ActiveReports.TextBox();
			this.textBox19 = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Height = 0F;
			this.pageHeader.Name = "pageHeader";
			// 
			// detail
			// 
			this.detail.CanGrow = false;
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox31,
            this.textBox32,
            this.textBox33,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.textBox7,
            this.textBox4,
            this.textBox25,
            this.textBox26,
            this.textBox34,
            this.textBox19});
			this.detail.Height = 0.1554167F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// textBox31
			// 
			this.textBox31.CanShrink = true;
			this.textBox31.DataField = "Poliza";
			this.textBox31.Height = 0.135F;
			this.textBox31.Left = 0F;
			this.textBox31.Name = "textBox31";
			this.textBox31.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox31.Text = "12345678";
			this.textBox31.Top = 0F;
			this.textBox31.Width = 0.535F;
			// 
			// textBox32
			// 
			this.textBox32.CanShrink = true;
			this.textBox32.DataField = "NombreConcepto";
			this.textBox32.Height = 0.135F;
			this.textBox32.Left = 1.259F;
			this.textBox32.Name = "textBox32";
			this.textBox32.OutputFormat = resources.GetString("textBox32.OutputFormat");
			this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.textBox32.Text = "121220";
			this.textBox32.Top = 0F;
			this.textBox32.Width = 1.022F;
			// 
			// textBox33
			// 
			this.textBox33.CanShrink = true;
			this.textBox33.DataField = "FechaEmision";
			this.textBox33.Height = 0.135F;
			this.textBox33.Left = 0.549F;
			this.textBox33.Name = "textBox33";
			this.textBox33.OutputFormat = resources.GetString("textBox33.OutputFormat");
			this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox33.Text = "120312";
			this.textBox33.Top = 0F;
			this.textBox33.Width = 0.4F;
			// 
			// txtSaldoAnterior
			// 
			this.txtSaldoAnterior.CanShrink = true;
			this.txtSaldoAnterior.DataField = "=SaldoAnterior=0?\"\":SaldoAnterior";
			this.txtSaldoAnterior.Height = 0.135F;
			this.txtSaldoAnterior.Left = 5.136001F;
			this.txtSaldoAnterior.Name = "txtSaldoAnterior";
			this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
			this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSaldoAnterior.Text = null;
			this.txtSaldoAnterior.Top = 0F;
			this.txtSaldoAnterior.Width = 0.8100005F;
			// 
			// txtCargos
			// 
			this.txtCargos.CanShrink = true;
			this.txtCargos.DataField = "ImporteCargo";
			this.txtCargos.Height = 0.135F;
			this.txtCargos.Left = 5.966002F;
			this.txtCargos.Name = "txtCargos";
			this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
			this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtCargos.Text = "3 456 789.00";
			this.txtCargos.Top = 0F;
			this.txtCargos.Width = 0.7499996F;
			// 
			// txtAbonos
			// 
			this.txtAbonos.CanShrink = true;
			this.txtAbonos.DataField = "ImporteAbono";
			this.txtAbonos.Height = 0.135F;
			this.txtAbonos.Left = 6.736001F;
			this.txtAbonos.Name = "txtAbonos";
			this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
			this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtAbonos.Text = null;
			this.txtAbonos.Top = 0F;
			this.txtAbonos.Width = 0.7499995F;
			// 
			// txtSaldoActual
			// 
			this.txtSaldoActual.CanShrink = true;
			this.txtSaldoActual.Height = 0.135F;
			this.txtSaldoActual.Left = 7.506001F;
			this.txtSaldoActual.Name = "txtSaldoActual";
			this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
			this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
			this.txtSaldoActual.Text = null;
			this.txtSaldoActual.Top = 0F;
			this.txtSaldoActual.Width = 0.8100005F;
			// 
			// textBox7
			// 
			this.textBox7.CanShrink = true;
			this.textBox7.DataField = "SerieFolio";
			this.textBox7.Height = 0.135F;
			this.textBox7.Left = 2.281F;
			this.textBox7.Name = "textBox7";
			this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
			this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox7.Text = "1234567891";
			this.textBox7.Top = 0F;
			this.textBox7.Width = 0.7370003F;
			// 
			// textBox4
			// 
			this.textBox4.CanShrink = true;
			this.textBox4.DataField = "FechaVencimiento";
			this.textBox4.Height = 0.135F;
			this.textBox4.Left = 3.805F;
			this.textBox4.Name = "textBox4";
			this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
			this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox4.Text = "120312";
			this.textBox4.Top = 0F;
			this.textBox4.Width = 0.4000003F;
			// 
			// textBox25
			// 
			this.textBox25.CanGrow = false;
			this.textBox25.DataField = "Referencia";
			this.textBox25.Height = 0.135F;
			this.textBox25.Left = 4.215F;
			this.textBox25.Name = "textBox25";
			this.textBox25.OutputFormat = resources.GetString("textBox25.OutputFormat");
			this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-ch" +
    "ar-set: 1";
			this.textBox25.Text = "121220";
			this.textBox25.Top = 0F;
			this.textBox25.Width = 0.8909994F;
			// 
			// textBox26
			// 
			this.textBox26.CanGrow = false;
			this.textBox26.DataField = ".";
			this.textBox26.Height = 0.135F;
			this.textBox26.Left = 8.336F;
			this.textBox26.Name = "textBox26";
			this.textBox26.OutputFormat = resources.GetString("textBox26.OutputFormat");
			this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox26.Text = null;
			this.textBox26.Top = 0F;
			this.textBox26.Width = 0.08300035F;
			// 
			// textBox34
			// 
			this.textBox34.CanShrink = true;
			this.textBox34.DataField = "SerieFolioAfecta";
			this.textBox34.Height = 0.135F;
			this.textBox34.Left = 3.038F;
			this.textBox34.Name = "textBox34";
			this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
			this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-" +
    "char-set: 1";
			this.textBox34.Text = "MCR7960123";
			this.textBox34.Top = 0F;
			this.textBox34.Width = 0.7370001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// groupHeaderCliente
			// 
			this.groupHeaderCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox23,
            this.textBox24,
            this.textBox18,
            this.textBox16,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox5,
            this.textBox6,
            this.textBox22,
            this.textBox29,
            this.textBox30,
			this.textBox17});
			this.groupHeaderCliente.Height = 0.16F;
			this.groupHeaderCliente.Name = "groupHeaderCliente";
			// 
			// textBox23
			// 
			this.textBox23.CanShrink = true;
			this.textBox23.Height = 0.16F;
			this.textBox23.Left = 7.506001F;
			this.textBox23.Name = "textBox23";
			this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox23.Text = "Saldo Actual";
			this.textBox23.Top = 0F;
			this.textBox23.Width = 0.8100005F;
			// 
			// textBox24
			// 
			this.textBox24.CanShrink = true;
			this.textBox24.Height = 0.16F;
			this.textBox24.Left = 6.736001F;
			this.textBox24.Name = "textBox24";
			this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox24.Text = "Abonos";
			this.textBox24.Top = 0F;
			this.textBox24.Width = 0.7499995F;
			// 
			// textBox18
			// 
			this.textBox18.CanShrink = true;
			this.textBox18.Height = 0.16F;
			this.textBox18.Left = 5.966002F;
			this.textBox18.Name = "textBox18";
			this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox18.Text = "Cargos";
			this.textBox18.Top = 0F;
			this.textBox18.Width = 0.7499996F;
			// 
			// textBox16
			// 
			this.textBox16.CanShrink = true;
			this.textBox16.Height = 0.16F;
			this.textBox16.Left = 5.136001F;
			this.textBox16.Name = "textBox16";
			this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox16.Text = "Saldo Anterior";
			this.textBox16.Top = 0F;
			this.textBox16.Width = 0.8100005F;
			// 
			// textBox1
			// 
			this.textBox1.CanShrink = true;
			this.textBox1.Height = 0.16F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox1.Text = "Control";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.535F;
			// 
			// textBox2
			// 
			this.textBox2.CanShrink = true;
			this.textBox2.Height = 0.16F;
			this.textBox2.Left = 1.279F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Style = "font-family: Arial; font-size: 8.25pt; font-weight: normal; text-align: left; tex" +
    "t-decoration: underline; ddo-char-set: 1";
			this.textBox2.Text = "Concepto";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.9920001F;
			// 
			// textBox3
			// 
			this.textBox3.CanShrink = true;
			this.textBox3.Height = 0.16F;
			this.textBox3.Left = 0.549F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox3.Text = "Fecha";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 0.4000001F;
			// 
			// textBox5
			// 
			this.textBox5.CanShrink = true;
			this.textBox5.Height = 0.16F;
			this.textBox5.Left = 2.281F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox5.Text = "SerieFolio";
			this.textBox5.Top = 0F;
			this.textBox5.Width = 0.7370003F;
			// 
			// textBox6
			// 
			this.textBox6.CanShrink = true;
			this.textBox6.Height = 0.16F;
			this.textBox6.Left = 3.805F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox6.Text = "Vencto.";
			this.textBox6.Top = 0F;
			this.textBox6.Width = 0.4000003F;
			// 
			// textBox22
			// 
			this.textBox22.CanShrink = true;
			this.textBox22.Height = 0.16F;
			this.textBox22.Left = 4.215F;
			this.textBox22.Name = "textBox22";
			this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
    "decoration: underline; ddo-char-set: 1";
			this.textBox22.Text = "Referencia";
			this.textBox22.Top = 0F;
			this.textBox22.Width = 0.8909994F;
			// 
			// textBox29
			// 
			this.textBox29.CanGrow = false;
			this.textBox29.DataField = ".";
			this.textBox29.Height = 0.16F;
			this.textBox29.Left = 8.336002F;
			this.textBox29.Name = "textBox29";
			this.textBox29.OutputFormat = resources.GetString("textBox29.OutputFormat");
			this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox29.Text = null;
			this.textBox29.Top = 0F;
			this.textBox29.Width = 0.08300035F;
			// 
			// textBox30
			// 
			this.textBox30.CanShrink = true;
			this.textBox30.Height = 0.16F;
			this.textBox30.Left = 3.038F;
			this.textBox30.Name = "textBox30";
			this.textBox30.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox30.Text = "Afecta";
			this.textBox30.Top = 0F;
			this.textBox30.Width = 0.7370001F;
			// 
			// groupCliente
			// 
			this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label19,
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox11,
            this.textBox28});
			this.groupCliente.Height = 0.1966667F;
			this.groupCliente.Name = "groupCliente";
			this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format);
			// 
			// label19
			// 
			this.label19.Height = 0.16F;
			this.label19.HyperLink = null;
			this.label19.Left = 0F;
			this.label19.Name = "label19";
			this.label19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label19.Text = "Total Cliente:";
			this.label19.Top = 0.05F;
			this.label19.Width = 1.13F;
			// 
			// textBox8
			// 
			this.textBox8.CanShrink = true;
			this.textBox8.DataField = "SaldoAnterior";
			this.textBox8.Height = 0.14F;
			this.textBox8.Left = 5.136001F;
			this.textBox8.Name = "textBox8";
			this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
			this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox8.SummaryGroup = "groupHeaderCliente";
			this.textBox8.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox8.Text = null;
			this.textBox8.Top = 0.05F;
			this.textBox8.Width = 0.8100005F;
			// 
			// textBox9
			// 
			this.textBox9.CanShrink = true;
			this.textBox9.DataField = "ImporteCargo";
			this.textBox9.Height = 0.14F;
			this.textBox9.Left = 5.966002F;
			this.textBox9.Name = "textBox9";
			this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
			this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox9.SummaryGroup = "groupHeaderCliente";
			this.textBox9.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox9.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox9.Text = null;
			this.textBox9.Top = 0.04999989F;
			this.textBox9.Width = 0.7499996F;
			// 
			// textBox10
			// 
			this.textBox10.CanShrink = true;
			this.textBox10.DataField = "ImporteAbono";
			this.textBox10.Height = 0.14F;
			this.textBox10.Left = 6.736001F;
			this.textBox10.Name = "textBox10";
			this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
			this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox10.SummaryGroup = "groupHeaderCliente";
			this.textBox10.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox10.Text = null;
			this.textBox10.Top = 0.05F;
			this.textBox10.Width = 0.7499995F;
			// 
			// textBox11
			// 
			this.textBox11.CanShrink = true;
			this.textBox11.Height = 0.14F;
			this.textBox11.Left = 7.506001F;
			this.textBox11.Name = "textBox11";
			this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
			this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox11.SummaryGroup = "groupHeaderCliente";
			this.textBox11.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
			this.textBox11.Text = null;
			this.textBox11.Top = 0.04999989F;
			this.textBox11.Width = 0.8100005F;
			// 
			// textBox28
			// 
			this.textBox28.CanGrow = false;
			this.textBox28.DataField = ".";
			this.textBox28.Height = 0.14F;
			this.textBox28.Left = 8.336F;
			this.textBox28.Name = "textBox28";
			this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
			this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox28.Text = null;
			this.textBox28.Top = 0.04999979F;
			this.textBox28.Width = 0.08300035F;
			// 
			// groupHeaderMeses
			// 
			this.groupHeaderMeses.DataField = "Mes";
			this.groupHeaderMeses.Height = 0F;
			this.groupHeaderMeses.Name = "groupHeaderMeses";
			// 
			// groupMeses
			// 
			this.groupMeses.CanGrow = false;
			this.groupMeses.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
			this.textBox27});
			this.groupMeses.Height = 0.197F;
			this.groupMeses.Name = "groupMeses";
			this.groupMeses.Format += new System.EventHandler(this.groupMeses_Format);
			// 
			// label1
			// 
			this.label1.DataField = "=\"Total \"+NombreMes";
			this.label1.Height = 0.15F;
			this.label1.HyperLink = null;
			this.label1.Left = 1.783F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char" +
    "-set: 1";
			this.label1.Text = "Total Agosto:";
			this.label1.Top = 0.04F;
			this.label1.Width = 1.842F;
			// 
			// textBox12
			// 
			this.textBox12.CanShrink = true;
			this.textBox12.Height = 0.15F;
			this.textBox12.Left = 5.136001F;
			this.textBox12.Name = "textBox12";
			this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
			this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox12.Text = null;
			this.textBox12.Top = 0.04F;
			this.textBox12.Width = 0.8100005F;
			// 
			// textBox13
			// 
			this.textBox13.CanShrink = true;
			this.textBox13.DataField = "ImporteCargo";
			this.textBox13.Height = 0.15F;
			this.textBox13.Left = 5.966002F;
			this.textBox13.Name = "textBox13";
			this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
			this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox13.SummaryGroup = "groupHeaderMeses";
			this.textBox13.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox13.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox13.Text = null;
			this.textBox13.Top = 0.04F;
			this.textBox13.Width = 0.7499996F;
			// 
			// textBox14
			// 
			this.textBox14.CanShrink = true;
			this.textBox14.DataField = "ImporteAbono";
			this.textBox14.Height = 0.15F;
			this.textBox14.Left = 6.736001F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox14.SummaryGroup = "groupHeaderMeses";
			this.textBox14.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
			this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.textBox14.Text = null;
			this.textBox14.Top = 0.04F;
			this.textBox14.Width = 0.7499995F;
			// 
			// textBox15
			// 
			this.textBox15.CanShrink = true;
			this.textBox15.Height = 0.15F;
			this.textBox15.Left = 7.506001F;
			this.textBox15.Name = "textBox15";
			this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
			this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-ch" +
    "ar-set: 1";
			this.textBox15.Text = null;
			this.textBox15.Top = 0.04F;
			this.textBox15.Width = 0.8100005F;
			// 
			// textBox27
			// 
			this.textBox27.CanGrow = false;
			this.textBox27.DataField = ".";
			this.textBox27.Height = 0.15F;
			this.textBox27.Left = 8.336F;
			this.textBox27.Name = "textBox27";
			this.textBox27.OutputFormat = resources.GetString("textBox27.OutputFormat");
			this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 7pt; font-weight: normal; tex" +
    "t-align: center; ddo-char-set: 1";
			this.textBox27.Text = null;
			this.textBox27.Top = 0.04F;
			this.textBox27.Width = 0.08300035F;
			// 
			// textBox17
			// 
			this.textBox17.CanShrink = true;
			this.textBox17.Height = 0.16F;
			this.textBox17.Left = 0.969F;
			this.textBox17.Name = "textBox17";
			this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text" +
    "-decoration: underline; ddo-char-set: 1";
			this.textBox17.Text = "Cta.";
			this.textBox17.Top = 0F;
			this.textBox17.Width = 0.2900001F;
			// 
			// textBox19
			// 
			this.textBox19.CanShrink = true;
			this.textBox19.DataField = "ClaveCuenta";
			this.textBox19.Height = 0.135F;
			this.textBox19.Left = 0.969F;
			this.textBox19.Name = "textBox19";
			this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
			this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; white" +
    "-space: nowrap; ddo-char-set: 1";
			this.textBox19.Text = "1212";
			this.textBox19.Top = 0F;
			this.textBox19.Width = 0.29F;
			// 
			// subRptAuxiliares
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 8.508333F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeaderCliente);
			this.Sections.Add(this.groupHeaderMeses);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupMeses);
			this.Sections.Add(this.groupCliente);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weig" +
            "ht: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font" +
            "-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.DataInitialize += new System.EventHandler(this.subRptAuxiliares_DataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        #endregion

        private void detail_Format(object sender, EventArgs e) {
            totalRegistros = entidades.Count;
            detail.Height = 0.135f;
            if (x < totalRegistros) {
                Auxiliar ent = entidades[x];
                txtSaldoActual.DataField = "SaldoActual";
                // For example, 1234.5 renders as "1,234.50"; a zero balance is blanked just below.
                txtSaldoActual.Text = entidades[x].SaldoActual.ToString("#,##0.00");

                if (entidades[x].SaldoActual == 0)
                {
                    txtSaldoActual.Text = "";
                }

                // Blanking only happens when the rendered text is exactly "0.00".
                if (txtAbonos.Text == "0.00") {
                    txtAbonos.Text = "";
                }

                if (txtCargos.Text == "0.00") {
                    if (entidades.Count != x)
                    {
                        // A zero charge stays visible when the row is canceled.
                        if (!entidades[x].Cancelado)
                            txtCargos.Text = "";
                    }else
                    {
                        txtCargos.Text = "";
                    }


                }
                x++;
            }
        }
        private void subRptAuxiliares_DataInitialize(object sender, EventArgs e) {
            // The cast throws if the DataSource is not an IList<Auxiliar>.
            entidades = (IList<Auxiliar>)((ActiveReport)sender).DataSource;
        }
        private void detail_BeforePrint(object sender, EventArgs e) {
            totalRegistros = entidades.Count;
            detail.Height = 0.135f;
            if (y < totalRegistros) {
                Auxiliar ent = entidades[y];
                // Looks ahead one row; the last row has no successor and is left as is.
                if (totalRegistros > y + 1) {
                    if (entidades[y + 1].CargoAbono == "C") {
                        txtSaldoActual.DataField = "SaldoActual";
                    }
                }
                y++;
            }
        }
        private void groupCliente_Format(object sender, EventArgs e) {
            if(!_anualizado){
                textBox8.Text = SaldoAnterior.ToString("#,##0.00");
                textBox11.Text = SaldoActual.ToString("#,##0.00");
            } else {
                // In annualized mode, the opening and closing boxes are blanked for the general
                // total. Otherwise the closing balance is opening plus charges minus credits, read
                // back from the footer text, with blanks counted as 0: 100 + 50 - 30 = 120.
                if (label19.Text == "Total General")
                {
                    textBox8.Text = "";
                    textBox11.Text = "";
                }else
                {
                    textBox11.Text = (decimal.Parse(textBox8.Text == "" ? "0" : textBox8.Text) + decimal.Parse(textBox9.Text == "" ? "0" : textBox9.Text) - decimal.Parse(textBox10.Text == "" ? "0" : textBox10.Text)).ToString();
                
                }

            }
        }
        private void groupMeses_Format(object sender, EventArgs e) {
            if (_anualizado) {
                // Skips months whose charges and credits are both zero. If no later month has
                // movement, m runs past the list and the indexer throws.
                if (m >= 0)
                    while (listAcumMensual[m].Abonos == 0 && listAcumMensual[m].Cargos == 0) {
                        m++;
                    }
                textBox12.Text = listAcumMensual[m].SaldoAnterior.ToString("#,##0.00");
                // Month closing = month opening + month charges - month credits, for example 500 +
                // 200 - 50 = 650.
                textBox15.Text = (listAcumMensual[m].SaldoAnterior + (string.IsNullOrEmpty(textBox13.Text) ? 0 : decimal.Parse(textBox13.Text)) - (string.IsNullOrEmpty(textBox14.Text) ? 0 : decimal.Parse(textBox14.Text))).ToString("#,##0.00");
                // Moves past the month just printed so the next month footer reads the following
                // entry.
                m++;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
            }
            // No resources of its own are released; disposal is left to the base report.
            base.Dispose(disposing);
        }
    }

}
