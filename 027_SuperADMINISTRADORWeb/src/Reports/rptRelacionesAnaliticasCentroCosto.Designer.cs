namespace SuperADMINISTRADOR.Web.Reports {
    using System;
    using System.Resources;
    using DataDynamics.ActiveReports;

    public partial class rptRelacionesAnaliticasCentroCosto {
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableClave;
        private DataDynamics.ActiveReports.TextBox txtCuentaContableNombre;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtDebe;
        private DataDynamics.ActiveReports.TextBox txtHaber;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox txtEspacio;
        private DataDynamics.ActiveReports.TextBox txtEsNegrita;
        private DataDynamics.ActiveReports.TextBox txtEsSalto;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line lnMayor;
        private DataDynamics.ActiveReports.TextBox txtEsCuentaMayor;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.GroupHeader ghTipoCuenta;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.GroupFooter gfTipoCuenta;
        private DataDynamics.ActiveReports.TextBox txtTipoClave;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtEsEtiqueta;
        private DataDynamics.ActiveReports.TextBox txtTitulo;

        private void InitializeComponent() {
            ResourceManager resources = new ResourceManager(typeof(rptRelacionesAnaliticasCentroCosto));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtCuentaContableClave = new DataDynamics.ActiveReports.TextBox();
            this.txtCuentaContableNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtDebe = new DataDynamics.ActiveReports.TextBox();
            this.txtHaber = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtEspacio = new DataDynamics.ActiveReports.TextBox();
            this.txtEsNegrita = new DataDynamics.ActiveReports.TextBox();
            this.txtEsSalto = new DataDynamics.ActiveReports.TextBox();
            this.lnMayor = new DataDynamics.ActiveReports.Line();
            this.txtEsCuentaMayor = new DataDynamics.ActiveReports.TextBox();
            this.txtEsEtiqueta = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo = new DataDynamics.ActiveReports.TextBox();
            this.ghTitulos = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.gfTitulos = new DataDynamics.ActiveReports.GroupFooter();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.gfEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.ghSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.gfSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.ghTipoCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipoClave = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.gfTipoCuenta = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsNegrita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsSalto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsCuentaMayor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEtiqueta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCuentaContableClave,
            this.txtCuentaContableNombre,
            this.txtSaldoAnterior,
            this.txtDebe,
            this.txtHaber,
            this.txtSaldoActual,
            this.txtEspacio,
            this.txtEsNegrita,
            this.txtEsSalto,
            this.lnMayor,
            this.txtEsCuentaMayor,
            this.txtEsEtiqueta,
            this.txtTitulo});
            this.detail.Height = 0.16F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtCuentaContableClave
            // 
            this.txtCuentaContableClave.DataField = "CuentaContableClave";
            this.txtCuentaContableClave.Height = 0.14F;
            this.txtCuentaContableClave.Left = 0.02F;
            this.txtCuentaContableClave.Name = "txtCuentaContableClave";
            this.txtCuentaContableClave.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableClave.Text = null;
            this.txtCuentaContableClave.Top = 0F;
            this.txtCuentaContableClave.Width = 1.666F;
            // 
            // txtCuentaContableNombre
            // 
            this.txtCuentaContableNombre.CanGrow = false;
            this.txtCuentaContableNombre.CanShrink = true;
            this.txtCuentaContableNombre.DataField = "CuentaContableNombre";
            this.txtCuentaContableNombre.Height = 0.14F;
            this.txtCuentaContableNombre.Left = 1.706F;
            this.txtCuentaContableNombre.Name = "txtCuentaContableNombre";
            this.txtCuentaContableNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtCuentaContableNombre.Text = null;
            this.txtCuentaContableNombre.Top = 0F;
            this.txtCuentaContableNombre.Width = 2.654F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 4.432F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 0.947F;
            // 
            // txtDebe
            // 
            this.txtDebe.DataField = "Debe";
            this.txtDebe.Height = 0.14F;
            this.txtDebe.Left = 5.399F;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.OutputFormat = resources.GetString("txtDebe.OutputFormat");
            this.txtDebe.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtDebe.Text = null;
            this.txtDebe.Top = 0F;
            this.txtDebe.Width = 0.8530007F;
            // 
            // txtHaber
            // 
            this.txtHaber.DataField = "Haber";
            this.txtHaber.Height = 0.14F;
            this.txtHaber.Left = 6.272F;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.OutputFormat = resources.GetString("txtHaber.OutputFormat");
            this.txtHaber.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtHaber.Text = null;
            this.txtHaber.Top = 0F;
            this.txtHaber.Width = 0.8530007F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.DataField = "SaldoActual";
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 7.145F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: none";
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0F;
            this.txtSaldoActual.Width = 0.8530007F;
            // 
            // txtEspacio
            // 
            this.txtEspacio.Height = 0.14F;
            this.txtEspacio.Left = 8.018F;
            this.txtEspacio.Name = "txtEspacio";
            this.txtEspacio.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEspacio.Text = "r";
            this.txtEspacio.Top = 0F;
            this.txtEspacio.Width = 0.07200035F;
            // 
            // txtEsNegrita
            // 
            this.txtEsNegrita.DataField = "EsNegrita";
            this.txtEsNegrita.Height = 0.14F;
            this.txtEsNegrita.Left = 0.02F;
            this.txtEsNegrita.Name = "txtEsNegrita";
            this.txtEsNegrita.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsNegrita.Text = null;
            this.txtEsNegrita.Top = 1.088F;
            this.txtEsNegrita.Visible = false;
            this.txtEsNegrita.Width = 1.666F;
            // 
            // txtEsSalto
            // 
            this.txtEsSalto.DataField = "EsSalto";
            this.txtEsSalto.Height = 0.14F;
            this.txtEsSalto.Left = 0.02F;
            this.txtEsSalto.Name = "txtEsSalto";
            this.txtEsSalto.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsSalto.Text = null;
            this.txtEsSalto.Top = 1.2905F;
            this.txtEsSalto.Visible = false;
            this.txtEsSalto.Width = 1.666F;
            // 
            // lnMayor
            // 
            this.lnMayor.Height = 0F;
            this.lnMayor.Left = 0.01999998F;
            this.lnMayor.LineWeight = 1F;
            this.lnMayor.Name = "lnMayor";
            this.lnMayor.Top = 0.19F;
            this.lnMayor.Width = 7.978F;
            this.lnMayor.X1 = 0.01999998F;
            this.lnMayor.X2 = 7.998F;
            this.lnMayor.Y1 = 0.19F;
            this.lnMayor.Y2 = 0.19F;
            // 
            // txtEsCuentaMayor
            // 
            this.txtEsCuentaMayor.DataField = "EsCuentaMayor";
            this.txtEsCuentaMayor.Height = 0.14F;
            this.txtEsCuentaMayor.Left = 0.02F;
            this.txtEsCuentaMayor.Name = "txtEsCuentaMayor";
            this.txtEsCuentaMayor.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsCuentaMayor.Text = null;
            this.txtEsCuentaMayor.Top = 1.493F;
            this.txtEsCuentaMayor.Visible = false;
            this.txtEsCuentaMayor.Width = 1.666F;
            // 
            // txtEsEtiqueta
            // 
            this.txtEsEtiqueta.DataField = "EsEtiqueta";
            this.txtEsEtiqueta.Height = 0.14F;
            this.txtEsEtiqueta.Left = 0.02F;
            this.txtEsEtiqueta.Name = "txtEsEtiqueta";
            this.txtEsEtiqueta.Style = "font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.txtEsEtiqueta.Text = null;
            this.txtEsEtiqueta.Top = 1.6955F;
            this.txtEsEtiqueta.Visible = false;
            this.txtEsEtiqueta.Width = 1.666F;
            // 
            // txtTitulo
            // 
            this.txtTitulo.DataField = "Titulo";
            this.txtTitulo.Height = 0.16F;
            this.txtTitulo.Left = 0.02F;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Style = "font-family: Arial; font-size: 10pt; font-weight: bold; text-align: center; text-decoration: none";
            this.txtTitulo.Text = "1120 Clientes";
            this.txtTitulo.Top = 0F;
            this.txtTitulo.Width = 7.978F;
            // 
            // ghTitulos
            // 
            this.ghTitulos.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox15,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox20,
            this.textBox10});
            this.ghTitulos.Height = 0.16F;
            this.ghTitulos.Name = "ghTitulos";
            // 
            // textBox15
            // 
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.02F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox15.Text = "Cuenta";
            this.textBox15.Top = 0.02F;
            this.textBox15.Width = 1.666F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 4.432F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox3.Text = "Saldo ANTERIOR";
            this.textBox3.Top = 0.02F;
            this.textBox3.Width = 0.9470005F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 5.399003F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox4.Text = "D E B E";
            this.textBox4.Top = 0.02F;
            this.textBox4.Width = 0.853F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 6.272F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox5.Text = "H A B E R";
            this.textBox5.Top = 0.02F;
            this.textBox5.Width = 0.853F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 7.145F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox6.Text = "Saldo ACTUAL";
            this.textBox6.Top = 0.02F;
            this.textBox6.Width = 0.853F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 1.706F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none";
            this.textBox20.Text = "C A T Á L O G O";
            this.textBox20.Top = 0.02F;
            this.textBox20.Width = 2.654F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 8.018F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: White; font-family: Arial; font-size: 7pt; font-weight: normal; text-align: left; text-decoration: none";
            this.textBox10.Text = "r";
            this.textBox10.Top = 0.02F;
            this.textBox10.Width = 0.07200035F;
            // 
            // gfTitulos
            // 
            this.gfTitulos.Height = 0F;
            this.gfTitulos.Name = "gfTitulos";
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.DataField = "EmpresaId";
            this.ghEmpresa.Height = 0F;
            this.ghEmpresa.Name = "ghEmpresa";
            // 
            // gfEmpresa
            // 
            this.gfEmpresa.Height = 0F;
            this.gfEmpresa.Name = "gfEmpresa";
            // 
            // ghSucursal
            // 
            this.ghSucursal.DataField = "SucursalId";
            this.ghSucursal.Height = 0F;
            this.ghSucursal.Name = "ghSucursal";
            // 
            // gfSucursal
            // 
            this.gfSucursal.Height = 0F;
            this.gfSucursal.Name = "gfSucursal";
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.textBox7,
            this.textBox8,
            this.textBox9,
            this.line1,
            this.textBox11,
            this.textBox12});
            this.reportFooter1.Height = 0.37F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // textBox1
            // 
            this.textBox1.DataField = "SaldoAnteriorDeudoraTotales";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 4.432F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox1.Text = null;
            this.textBox1.Top = 0.07F;
            this.textBox1.Width = 0.947F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "DebeTotales";
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 5.399001F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox2.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox2.Text = null;
            this.textBox2.Top = 0.07F;
            this.textBox2.Width = 0.8530007F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "HaberTotales";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 6.272F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox7.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox7.Text = null;
            this.textBox7.Top = 0.07F;
            this.textBox7.Width = 0.8530007F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "SaldoActualDeudoraTotales";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 7.145F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox8.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox8.Text = null;
            this.textBox8.Top = 0.07F;
            this.textBox8.Width = 0.8530007F;
            // 
            // textBox9
            // 
            this.textBox9.CanGrow = false;
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.01999998F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox9.Text = "G r a n  T o t a l :  ";
            this.textBox9.Top = 0.07F;
            this.textBox9.Width = 4.34F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.432F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.07F;
            this.line1.Width = 3.566F;
            this.line1.X1 = 4.432F;
            this.line1.X2 = 7.998F;
            this.line1.Y1 = 0.07F;
            this.line1.Y2 = 0.07F;
            // 
            // textBox11
            // 
            this.textBox11.DataField = "SaldoAnteriorAcreedoraTotales";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 4.432F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox11.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox11.Text = null;
            this.textBox11.Top = 0.23F;
            this.textBox11.Width = 0.947F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "SaldoActualAcreedoraTotales";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 7.145F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox12.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.textBox12.Text = null;
            this.textBox12.Top = 0.23F;
            this.textBox12.Width = 0.8530007F;
            // 
            // ghTipoCuenta
            // 
            this.ghTipoCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.txtTipoClave,
            this.textBox14,
            this.textBox16});
            this.ghTipoCuenta.DataField = "CuentaContableTipoClave";
            this.ghTipoCuenta.Height = 0.14F;
            this.ghTipoCuenta.Name = "ghTipoCuenta";
            this.ghTipoCuenta.Format += new System.EventHandler(this.ghTipoCuenta_Format);
            // 
            // textBox13
            // 
            this.textBox13.DataField = "CuentaContableTipoNombre";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 0.02F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.textBox13.Text = null;
            this.textBox13.Top = 0F;
            this.textBox13.Width = 5.359F;
            // 
            // txtTipoClave
            // 
            this.txtTipoClave.DataField = "CuentaContableTipoClave";
            this.txtTipoClave.Height = 0.14F;
            this.txtTipoClave.Left = 0.02F;
            this.txtTipoClave.Name = "txtTipoClave";
            this.txtTipoClave.Style = "font-family: Arial; font-size: 7pt; font-weight: bold; text-align: left; text-decoration: underline";
            this.txtTipoClave.Text = null;
            this.txtTipoClave.Top = 0.577F;
            this.txtTipoClave.Visible = false;
            this.txtTipoClave.Width = 1.666F;
            // 
            // textBox14
            // 
            this.textBox14.DataField = "Debe";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.399001F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox14.SummaryGroup = "ghTipoCuenta";
            this.textBox14.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox14.Text = null;
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.8530007F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "Haber";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 6.272F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: none";
            this.textBox16.SummaryGroup = "ghTipoCuenta";
            this.textBox16.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.8530007F;
            // 
            // gfTipoCuenta
            // 
            this.gfTipoCuenta.Height = 0F;
            this.gfTipoCuenta.Name = "gfTipoCuenta";
            // 
            // rptRelacionesAnaliticasCentroCosto
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.475F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.ghTitulos);
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.ghSucursal);
            this.Sections.Add(this.ghTipoCuenta);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.gfTipoCuenta);
            this.Sections.Add(this.gfSucursal);
            this.Sections.Add(this.gfEmpresa);
            this.Sections.Add(this.gfTitulos);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaContableNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEspacio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsNegrita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsSalto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsCuentaMayor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsEtiqueta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
