/*
 * Lays out a monthly account-activity report. Each detail row prints a count line (registros)
 * above an amount line: prior balance, debits (Cargos), credits (Abonos) and current balance.
 * These columns line up under the group header's labels, which repeat on every page. The group
 * footer subtotals Cargos, Abonos and their counts over the group, while balances get no totals.
 * InitializeComponent creates every control before adding the sections in header, group header,
 * detail, group footer, footer order.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;

    /// <summary>
    /// Summary description for rptControlGlobal.
    /// </summary>
    public class rptControlGlobal : DataDynamics.ActiveReports.ActiveReport
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }
        #region ActiveReport Designer generated code
        private PageHeader pageHeader = null;
        private Detail detail = null;
        private PageFooter pageFooter = null;
        private GroupHeader groupEtiquetas = null;
        private GroupFooter groupFooterEtiquetas = null;
		private TextBox textBox62;
		private TextBox textBox1;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox txtNombreMes;
		private TextBox txtSaldoAnterior;
		private TextBox txtDebe;
		private TextBox txtHaber;
		private TextBox txtSaldoActual;
		private TextBox textBox7;
		private TextBox textBox5;
		private TextBox textBox6;
		private Line line3;
		private Line line4;
		private Line line5;
		private Line line6;
		private TextBox textBox8;
		private TextBox textBox9;
		private TextBox textBox10;
		private TextBox textBox11;
		private TextBox textBox16;
		private TextBox textBox17;
		private TextBox textBox18;
		private TextBox textBox19;
		private TextBox textBox20;
		private TextBox textBox21;
		private TextBox textBox22;
		private TextBox textBox23;
		private TextBox textBox39;
		private TextBox textBox24;
		private TextBox textBox25;
		private TextBox textBox26;
		private TextBox textBox27;
		private TextBox textBox12;
		private TextBox textBox13;
		private TextBox textBox14;
		private TextBox textBox15;
		private TextBox textBox28;
		private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptControlGlobal));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtNombreMes = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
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
            this.txtNombreMes,
            this.txtSaldoAnterior,
            this.txtDebe,
            this.txtHaber,
            this.txtSaldoActual,
            this.textBox8,
            this.textBox9,
            this.textBox16,
            this.textBox17,
            this.textBox21,
            this.textBox24,
            this.textBox25});
            this.detail.Height = 0.449F;
            this.detail.Name = "detail";
            // 
            // txtNombreMes
            // 
            this.txtNombreMes.DataField = "NombreMes";
            this.txtNombreMes.Height = 0.17F;
            this.txtNombreMes.Left = 0.02F;
            this.txtNombreMes.MultiLine = false;
            this.txtNombreMes.Name = "txtNombreMes";
            this.txtNombreMes.OutputFormat = resources.GetString("txtNombreMes.OutputFormat");
            this.txtNombreMes.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-cha" +
                "r-set: 1";
            this.txtNombreMes.Text = null;
            this.txtNombreMes.Top = 0.21F;
            this.txtNombreMes.Width = 2F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.17F;
            this.txtSaldoAnterior.Left = 2.04F;
            this.txtSaldoAnterior.MultiLine = false;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtSaldoAnterior.Text = "0.00";
            this.txtSaldoAnterior.Top = 0.21F;
            this.txtSaldoAnterior.Width = 1.8F;
            // 
            // txtDebe
            // 
            this.txtDebe.DataField = "Cargos";
            this.txtDebe.Height = 0.17F;
            this.txtDebe.Left = 3.86F;
            this.txtDebe.MultiLine = false;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtDebe.Text = "0.00";
            this.txtDebe.Top = 0.21F;
            this.txtDebe.Width = 1.4F;
            // 
            // txtHaber
            // 
            this.txtHaber.DataField = "Abonos";
            this.txtHaber.Height = 0.17F;
            this.txtHaber.Left = 5.28F;
            this.txtHaber.MultiLine = false;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtHaber.Text = "0.00";
            this.txtHaber.Top = 0.21F;
            this.txtHaber.Width = 1.3F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.17F;
            this.txtSaldoActual.Left = 6.6F;
            this.txtSaldoActual.MultiLine = false;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.txtSaldoActual.Text = "0.00";
            this.txtSaldoActual.Top = 0.21F;
            this.txtSaldoActual.Width = 1.19F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "NumeroCargos";
            this.textBox8.Height = 0.17F;
            this.textBox8.Left = 3.86F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0.02F;
            this.textBox8.Width = 1.4F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "NumeroAbonos";
            this.textBox9.Height = 0.17F;
            this.textBox9.Left = 5.28F;
            this.textBox9.MultiLine = false;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0.02F;
            this.textBox9.Width = 1.3F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "NumeroRegistrosSaldoAnterior";
            this.textBox16.Height = 0.17F;
            this.textBox16.Left = 2.04F;
            this.textBox16.MultiLine = false;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.02F;
            this.textBox16.Width = 1.8F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "NumeroRegistrosSaldoActual";
            this.textBox17.Height = 0.17F;
            this.textBox17.Left = 6.6F;
            this.textBox17.MultiLine = false;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0.02F;
            this.textBox17.Width = 1.19F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "NombreMes";
            this.textBox21.Height = 0.17F;
            this.textBox21.Left = 0.02F;
            this.textBox21.MultiLine = false;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: left; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0.02F;
            this.textBox21.Width = 2F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.17F;
            this.textBox24.Left = 7.81F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0.01999998F;
            this.textBox24.Width = 0.0439992F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.17F;
            this.textBox25.Left = 7.81F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = ".";
            this.textBox25.Top = 0.21F;
            this.textBox25.Width = 0.0439992F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox62,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox7,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox20,
            this.textBox39,
            this.textBox28});
            this.groupEtiquetas.Height = 0.5841668F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // textBox62
            // 
            this.textBox62.CanShrink = true;
            this.textBox62.Height = 0.17F;
            this.textBox62.Left = 0.02F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-" +
                "decoration: underline; ddo-char-set: 1";
            this.textBox62.Text = "Mes";
            this.textBox62.Top = 0.211F;
            this.textBox62.Width = 2F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.17F;
            this.textBox1.Left = 2.04F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Saldo ANTERIOR";
            this.textBox1.Top = 0.211F;
            this.textBox1.Width = 1.8F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.17F;
            this.textBox2.Left = 3.86F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Movimientos DEBE";
            this.textBox2.Top = 0.211F;
            this.textBox2.Width = 1.4F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.17F;
            this.textBox3.Left = 5.28F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Movimientos HABER";
            this.textBox3.Top = 0.211F;
            this.textBox3.Width = 1.3F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.17F;
            this.textBox4.Left = 6.6F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Saldo ACTUAL";
            this.textBox4.Top = 0.211F;
            this.textBox4.Width = 1.19F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.Height = 0.17F;
            this.textBox7.Left = 0.02F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-de" +
                "coration: none; ddo-char-set: 1";
            this.textBox7.Text = "ESTADÍSTICA del EJERCICIO";
            this.textBox7.Top = 0.392F;
            this.textBox7.Width = 2F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.17F;
            this.textBox12.Left = 3.867F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox12.Text = "Registros";
            this.textBox12.Top = 0.02F;
            this.textBox12.Width = 1.393F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.17F;
            this.textBox13.Left = 5.28F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox13.Text = "Registros";
            this.textBox13.Top = 0.02F;
            this.textBox13.Width = 1.3F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.17F;
            this.textBox14.Left = 2.04F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox14.Text = "Registros";
            this.textBox14.Top = 0.02F;
            this.textBox14.Width = 1.8F;
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.17F;
            this.textBox15.Left = 6.6F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text" +
                "-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox15.Text = "Registros";
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 1.19F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.17F;
            this.textBox20.Left = 0.02F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: normal; text-alig" +
                "n: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = "El texto en Blanco ";
            this.textBox20.Top = 0.02F;
            this.textBox20.Width = 2F;
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.17F;
            this.textBox39.Left = 7.81F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox39.Text = ".";
            this.textBox39.Top = 0.211F;
            this.textBox39.Width = 0.0439992F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.17F;
            this.textBox28.Left = 7.81F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; tex" +
                "t-align: left; text-decoration: underline; white-space: nowrap; ddo-char-set: 1";
            this.textBox28.Text = ".";
            this.textBox28.Top = 0.02F;
            this.textBox28.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox5,
            this.line3,
            this.line6,
            this.textBox6,
            this.line4,
            this.line5,
            this.textBox10,
            this.textBox11,
            this.textBox18,
            this.textBox19,
            this.textBox22,
            this.textBox23,
            this.textBox26,
            this.textBox27});
            this.groupFooterEtiquetas.Height = 0.5420834F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            // 
            // textBox5
            // 
            this.textBox5.DataField = "Cargos";
            this.textBox5.Height = 0.17F;
            this.textBox5.Left = 3.867F;
            this.textBox5.MultiLine = false;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox5.SummaryGroup = "groupEtiquetas";
            this.textBox5.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox5.Text = null;
            this.textBox5.Top = 0.321F;
            this.textBox5.Width = 1.4F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 3.867F;
            this.line3.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.502F;
            this.line3.Width = 1.393F;
            this.line3.X1 = 3.867F;
            this.line3.X2 = 5.26F;
            this.line3.Y1 = 0.502F;
            this.line3.Y2 = 0.502F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 3.867F;
            this.line6.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.5319999F;
            this.line6.Width = 1.393F;
            this.line6.X1 = 3.867F;
            this.line6.X2 = 5.26F;
            this.line6.Y1 = 0.5319999F;
            this.line6.Y2 = 0.5319999F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Abonos";
            this.textBox6.Height = 0.17F;
            this.textBox6.Left = 5.28F;
            this.textBox6.MultiLine = false;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox6.SummaryGroup = "groupEtiquetas";
            this.textBox6.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox6.Text = null;
            this.textBox6.Top = 0.321F;
            this.textBox6.Width = 1.3F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 5.28F;
            this.line4.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.502F;
            this.line4.Width = 1.3F;
            this.line4.X1 = 5.28F;
            this.line4.X2 = 6.58F;
            this.line4.Y1 = 0.502F;
            this.line4.Y2 = 0.502F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 5.28F;
            this.line5.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.5319999F;
            this.line5.Width = 1.3F;
            this.line5.X1 = 5.28F;
            this.line5.X2 = 6.58F;
            this.line5.Y1 = 0.5319999F;
            this.line5.Y2 = 0.5319999F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "NumeroCargos";
            this.textBox10.Height = 0.17F;
            this.textBox10.Left = 3.867F;
            this.textBox10.MultiLine = false;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox10.SummaryGroup = "groupEtiquetas";
            this.textBox10.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox10.Text = null;
            this.textBox10.Top = 0.13F;
            this.textBox10.Width = 1.4F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "NumeroAbonos";
            this.textBox11.Height = 0.17F;
            this.textBox11.Left = 5.28F;
            this.textBox11.MultiLine = false;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; text-align: right; ddo-char-set: 1";
            this.textBox11.SummaryGroup = "groupEtiquetas";
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox11.Text = null;
            this.textBox11.Top = 0.13F;
            this.textBox11.Width = 1.3F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.17F;
            this.textBox18.Left = 2.04F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox18.Text = "Total Movimientos del Ejercicio:";
            this.textBox18.Top = 0.13F;
            this.textBox18.Width = 1.8F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.17F;
            this.textBox19.Left = 2.04F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-" +
                "decoration: none; ddo-char-set: 1";
            this.textBox19.Text = "Total Debe/Haber del Ejercicio:";
            this.textBox19.Top = 0.321F;
            this.textBox19.Width = 1.8F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.17F;
            this.textBox22.Left = 0.02F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
                ": right; text-decoration: none; ddo-char-set: 1";
            this.textBox22.Text = "Total Movimientos del Ejercicio:";
            this.textBox22.Top = 0.13F;
            this.textBox22.Width = 2F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.17F;
            this.textBox23.Left = 0.02F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: White; font-family: Arial; font-size: 8pt; font-weight: bold; text-align" +
                ": right; text-decoration: none; ddo-char-set: 1";
            this.textBox23.Text = "Total Movimientos del Ejercicio:";
            this.textBox23.Top = 0.321F;
            this.textBox23.Width = 2F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.17F;
            this.textBox26.Left = 7.81F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = ".";
            this.textBox26.Top = 0.13F;
            this.textBox26.Width = 0.0439992F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.17F;
            this.textBox27.Left = 7.81F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
                "xt-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = ".";
            this.textBox27.Top = 0.321F;
            this.textBox27.Width = 0.0439992F;
            // 
            // rptControlGlobal
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.9375F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                        "l; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        /// <summary>
        /// Builds the whole layout. No data source is set here, so each DataField name must match a
        /// column of whatever source is bound before running.
        /// </summary>
        public rptControlGlobal()
		{
			//
			// Required for ActiveReports support
			//
			InitializeComponent();
		}
	}
}
