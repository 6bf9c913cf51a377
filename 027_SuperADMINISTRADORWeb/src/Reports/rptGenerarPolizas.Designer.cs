namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptGenerarPolizas
    {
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptGenerarPolizas));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtCargo = new DataDynamics.ActiveReports.TextBox();
            this.txtAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotCargoPol = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotCargoCue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotCargoSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotAbonoPol = new DataDynamics.ActiveReports.TextBox();
            this.txtTotAbonoCue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotAbonoSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotCargoEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtTotAbonoEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtContPoliza = new DataDynamics.ActiveReports.TextBox();
            this.txtContSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtContEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotaClaveEmp = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotaClaveEmpSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotaClaveSuc = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.txtAbonoTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtConceptoTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtCentrosTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtCodigoContTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtSubAsientoTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtAsientoContableTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursalTotal = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresaTotal = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTotaClaveEmpCue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotaClaveSucCue = new DataDynamics.ActiveReports.TextBox();
            this.txtTotaClaveCue = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.txtcontCuenta = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderPoliza = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterPoliza = new DataDynamics.ActiveReports.GroupFooter();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoPol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoPol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContPoliza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmpSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentrosTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubAsientoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsientoContableTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmpCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveSucCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcontCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtSucursal,
            this.txtEmpresa,
            this.textBox3,
            this.textBox5,
            this.txtConcepto,
            this.txtCargo,
            this.txtAbono,
            this.textBox43,
            this.textBox18});
            this.detail.Height = 0.15F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtSucursal
            // 
            this.txtSucursal.CanGrow = false;
            this.txtSucursal.DataField = "SucursalClave";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.29F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.OutputFormat = resources.GetString("txtSucursal.OutputFormat");
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtSucursal.Text = "001\r\n";
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 0.24F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.CanGrow = false;
            this.txtEmpresa.DataField = "EmpresaClave";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.OutputFormat = resources.GetString("txtEmpresa.OutputFormat");
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtEmpresa.Text = "123";
            this.txtEmpresa.Top = 3.72529E-09F;
            this.txtEmpresa.Width = 0.27F;
            // 
            // textBox3
            // 
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "CodigoContable";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 1.082F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.328F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "CentroCosto";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 3.437F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 1.117587E-08F;
            this.textBox5.Width = 0.9760003F;
            // 
            // txtConcepto
            // 
            this.txtConcepto.CanGrow = false;
            this.txtConcepto.DataField = "AsientoContableVentaNom";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 4.442F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.OutputFormat = resources.GetString("txtConcepto.OutputFormat");
            this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 3.72529E-09F;
            this.txtConcepto.Width = 2.126F;
            // 
            // txtCargo
            // 
            this.txtCargo.DataField = "=Cargo=0?\"\":Cargo";
            this.txtCargo.Height = 0.14F;
            this.txtCargo.Left = 6.590001F;
            this.txtCargo.Name = "txtCargo";
            this.txtCargo.OutputFormat = resources.GetString("txtCargo.OutputFormat");
            this.txtCargo.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargo.Text = null;
            this.txtCargo.Top = 0F;
            this.txtCargo.Width = 0.9699998F;
            // 
            // txtAbono
            // 
            this.txtAbono.DataField = "=Abono=0?\"\":Abono";
            this.txtAbono.Height = 0.14F;
            this.txtAbono.Left = 7.598001F;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
            this.txtAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbono.Text = null;
            this.txtAbono.Top = 0F;
            this.txtAbono.Width = 1.02F;
            // 
            // textBox43
            // 
            this.textBox43.CanGrow = false;
            this.textBox43.DataField = "asientoContableClave";
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 0.553F;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox43.Text = null;
            this.textBox43.Top = 0F;
            this.textBox43.Width = 0.174F;
            // 
            // textBox18
            // 
            this.textBox18.CanGrow = false;
            this.textBox18.DataField = "AsientoContableVentaClave";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 0.809F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.164F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Emp";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.27F;
            // 
            // textBox9
            // 
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.29F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = "Suc";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.24F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 4.442F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Concepto";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 2.126F;
            // 
            // textBox8
            // 
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 6.59F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = "Cargo    ";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.97F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 7.598001F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Abono";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 1.02F;
            // 
            // textBox42
            // 
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 0.553F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox42.Text = "As";
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.174F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 1.082F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Código contable";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 2.328F;
            // 
            // textBox4
            // 
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 3.437F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Centro ICG";
            this.textBox4.Top = 7.450581E-09F;
            this.textBox4.Width = 0.976F;
            // 
            // txtTotCargoPol
            // 
            this.txtTotCargoPol.CountNullValues = true;
            this.txtTotCargoPol.DataField = "Cargo";
            this.txtTotCargoPol.Height = 0.14F;
            this.txtTotCargoPol.Left = 6.590001F;
            this.txtTotCargoPol.Name = "txtTotCargoPol";
            this.txtTotCargoPol.OutputFormat = resources.GetString("txtTotCargoPol.OutputFormat");
            this.txtTotCargoPol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotCargoPol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTotCargoPol.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotCargoPol.Text = null;
            this.txtTotCargoPol.Top = 0.11F;
            this.txtTotCargoPol.Width = 0.9700003F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 3.437F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox10.Text = "Total Sucursal";
            this.textBox10.Top = 7.450581E-09F;
            this.textBox10.Width = 0.976F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 5.230016F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox12.Text = "Registros:";
            this.textBox12.Top = 0.003000014F;
            this.textBox12.Width = 0.695F;
            // 
            // textBox13
            // 
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 3.437F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox13.Text = "Total Empresa";
            this.textBox13.Top = 7.450581E-09F;
            this.textBox13.Width = 0.976F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 5.23F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox17.Text = "Registros:";
            this.textBox17.Top = 0.003000028F;
            this.textBox17.Width = 0.695F;
            // 
            // txtTotCargoCue
            // 
            this.txtTotCargoCue.CountNullValues = true;
            this.txtTotCargoCue.DataField = "Cargo";
            this.txtTotCargoCue.Height = 0.14F;
            this.txtTotCargoCue.Left = 6.590001F;
            this.txtTotCargoCue.Name = "txtTotCargoCue";
            this.txtTotCargoCue.OutputFormat = resources.GetString("txtTotCargoCue.OutputFormat");
            this.txtTotCargoCue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotCargoCue.SummaryGroup = "groupHeaderCuenta";
            this.txtTotCargoCue.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotCargoCue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotCargoCue.Text = null;
            this.txtTotCargoCue.Top = 0F;
            this.txtTotCargoCue.Width = 0.9700003F;
            // 
            // txtTotCargoSuc
            // 
            this.txtTotCargoSuc.CountNullValues = true;
            this.txtTotCargoSuc.DataField = "Cargo";
            this.txtTotCargoSuc.Height = 0.14F;
            this.txtTotCargoSuc.Left = 6.590001F;
            this.txtTotCargoSuc.Name = "txtTotCargoSuc";
            this.txtTotCargoSuc.OutputFormat = resources.GetString("txtTotCargoSuc.OutputFormat");
            this.txtTotCargoSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotCargoSuc.SummaryGroup = "groupHeaderSucursal";
            this.txtTotCargoSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotCargoSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotCargoSuc.Text = null;
            this.txtTotCargoSuc.Top = 0F;
            this.txtTotCargoSuc.Width = 0.9700003F;
            // 
            // txtTotAbonoPol
            // 
            this.txtTotAbonoPol.CountNullValues = true;
            this.txtTotAbonoPol.DataField = "Abono";
            this.txtTotAbonoPol.Height = 0.14F;
            this.txtTotAbonoPol.Left = 7.598001F;
            this.txtTotAbonoPol.Name = "txtTotAbonoPol";
            this.txtTotAbonoPol.OutputFormat = resources.GetString("txtTotAbonoPol.OutputFormat");
            this.txtTotAbonoPol.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotAbonoPol.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtTotAbonoPol.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotAbonoPol.Text = null;
            this.txtTotAbonoPol.Top = 0.11F;
            this.txtTotAbonoPol.Width = 1.02F;
            // 
            // txtTotAbonoCue
            // 
            this.txtTotAbonoCue.CountNullValues = true;
            this.txtTotAbonoCue.DataField = "Abono";
            this.txtTotAbonoCue.Height = 0.14F;
            this.txtTotAbonoCue.Left = 7.598001F;
            this.txtTotAbonoCue.Name = "txtTotAbonoCue";
            this.txtTotAbonoCue.OutputFormat = resources.GetString("txtTotAbonoCue.OutputFormat");
            this.txtTotAbonoCue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotAbonoCue.SummaryGroup = "groupHeaderCuenta";
            this.txtTotAbonoCue.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotAbonoCue.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotAbonoCue.Text = null;
            this.txtTotAbonoCue.Top = 0F;
            this.txtTotAbonoCue.Width = 1.02F;
            // 
            // txtTotAbonoSuc
            // 
            this.txtTotAbonoSuc.CountNullValues = true;
            this.txtTotAbonoSuc.DataField = "Abono";
            this.txtTotAbonoSuc.Height = 0.14F;
            this.txtTotAbonoSuc.Left = 7.598001F;
            this.txtTotAbonoSuc.Name = "txtTotAbonoSuc";
            this.txtTotAbonoSuc.OutputFormat = resources.GetString("txtTotAbonoSuc.OutputFormat");
            this.txtTotAbonoSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotAbonoSuc.SummaryGroup = "groupHeaderSucursal";
            this.txtTotAbonoSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotAbonoSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotAbonoSuc.Text = null;
            this.txtTotAbonoSuc.Top = 0F;
            this.txtTotAbonoSuc.Width = 1.02F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 3.437F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox23.Text = "Total Póliza";
            this.textBox23.Top = 0.11F;
            this.textBox23.Width = 0.976F;
            // 
            // textBox24
            // 
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 5.23F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox24.Text = "Registros:";
            this.textBox24.Top = 0.11F;
            this.textBox24.Width = 0.695F;
            // 
            // txtTotCargoEmp
            // 
            this.txtTotCargoEmp.CountNullValues = true;
            this.txtTotCargoEmp.DataField = "Cargo";
            this.txtTotCargoEmp.Height = 0.14F;
            this.txtTotCargoEmp.Left = 6.590001F;
            this.txtTotCargoEmp.Name = "txtTotCargoEmp";
            this.txtTotCargoEmp.OutputFormat = resources.GetString("txtTotCargoEmp.OutputFormat");
            this.txtTotCargoEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotCargoEmp.SummaryGroup = "groupHeaderEmpresa";
            this.txtTotCargoEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotCargoEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotCargoEmp.Text = null;
            this.txtTotCargoEmp.Top = 0F;
            this.txtTotCargoEmp.Width = 0.9700003F;
            // 
            // txtTotAbonoEmp
            // 
            this.txtTotAbonoEmp.CountNullValues = true;
            this.txtTotAbonoEmp.DataField = "Abono";
            this.txtTotAbonoEmp.Height = 0.14F;
            this.txtTotAbonoEmp.Left = 7.598001F;
            this.txtTotAbonoEmp.Name = "txtTotAbonoEmp";
            this.txtTotAbonoEmp.OutputFormat = resources.GetString("txtTotAbonoEmp.OutputFormat");
            this.txtTotAbonoEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotAbonoEmp.SummaryGroup = "groupHeaderEmpresa";
            this.txtTotAbonoEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotAbonoEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotAbonoEmp.Text = null;
            this.txtTotAbonoEmp.Top = 0F;
            this.txtTotAbonoEmp.Width = 1.02F;
            // 
            // txtContPoliza
            // 
            this.txtContPoliza.CountNullValues = true;
            this.txtContPoliza.Height = 0.14F;
            this.txtContPoliza.Left = 5.944F;
            this.txtContPoliza.Name = "txtContPoliza";
            this.txtContPoliza.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtContPoliza.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtContPoliza.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtContPoliza.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtContPoliza.Text = null;
            this.txtContPoliza.Top = 0.11F;
            this.txtContPoliza.Width = 0.614F;
            // 
            // txtContSucursal
            // 
            this.txtContSucursal.CountNullValues = true;
            this.txtContSucursal.Height = 0.14F;
            this.txtContSucursal.Left = 5.944F;
            this.txtContSucursal.Name = "txtContSucursal";
            this.txtContSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtContSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtContSucursal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtContSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtContSucursal.Text = null;
            this.txtContSucursal.Top = 0F;
            this.txtContSucursal.Width = 0.614F;
            // 
            // txtContEmpresa
            // 
            this.txtContEmpresa.CountNullValues = true;
            this.txtContEmpresa.Height = 0.14F;
            this.txtContEmpresa.Left = 5.944F;
            this.txtContEmpresa.Name = "txtContEmpresa";
            this.txtContEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtContEmpresa.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtContEmpresa.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtContEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtContEmpresa.Text = null;
            this.txtContEmpresa.Top = 0F;
            this.txtContEmpresa.Width = 0.614F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.textBox40});
            this.groupHeaderEmpresa.DataField = "EmpresaClave";
            this.groupHeaderEmpresa.Height = 0.15F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // textBox28
            // 
            this.textBox28.CanGrow = false;
            this.textBox28.DataField = "EmpresaClave";
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0F;
            this.textBox28.Name = "textBox28";
            this.textBox28.OutputFormat = resources.GetString("textBox28.OutputFormat");
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox28.Text = "123";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 0.27F;
            // 
            // textBox40
            // 
            this.textBox40.CanGrow = false;
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.082F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.536F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox13,
            this.textBox17,
            this.txtContEmpresa,
            this.txtTotaClaveEmp,
            this.txtTotAbonoEmp,
            this.txtTotCargoEmp});
            this.groupFooterEmpresa.Height = 0.14F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // txtTotaClaveEmp
            // 
            this.txtTotaClaveEmp.CountNullValues = true;
            this.txtTotaClaveEmp.DataField = "Clave";
            this.txtTotaClaveEmp.Height = 0.14F;
            this.txtTotaClaveEmp.Left = 0F;
            this.txtTotaClaveEmp.Name = "txtTotaClaveEmp";
            this.txtTotaClaveEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotaClaveEmp.Text = null;
            this.txtTotaClaveEmp.Top = 0F;
            this.txtTotaClaveEmp.Width = 0.27F;
            // 
            // groupHeaderSucursal
            // 
            this.groupHeaderSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox38,
            this.textBox41,
            this.textBox15});
            this.groupHeaderSucursal.DataField = "SucursalClave";
            this.groupHeaderSucursal.Height = 0.15F;
            this.groupHeaderSucursal.Name = "groupHeaderSucursal";
            // 
            // textBox38
            // 
            this.textBox38.CanGrow = false;
            this.textBox38.DataField = "SucursalClave";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 0.29F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox38.Text = "001\r\n";
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.24F;
            // 
            // textBox41
            // 
            this.textBox41.CanGrow = false;
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.082F;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.536F;
            // 
            // textBox15
            // 
            this.textBox15.CanGrow = false;
            this.textBox15.DataField = "EmpresaClave";
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox15.Text = "123";
            this.textBox15.Top = 0F;
            this.textBox15.Width = 0.27F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox10,
            this.textBox12,
            this.txtContSucursal,
            this.txtTotaClaveEmpSuc,
            this.txtTotaClaveSuc,
            this.txtTotCargoSuc,
            this.txtTotAbonoSuc});
            this.groupFooterSucursal.Height = 0.14F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            // 
            // txtTotaClaveEmpSuc
            // 
            this.txtTotaClaveEmpSuc.CountNullValues = true;
            this.txtTotaClaveEmpSuc.DataField = "EmpresaClave";
            this.txtTotaClaveEmpSuc.Height = 0.14F;
            this.txtTotaClaveEmpSuc.Left = 0F;
            this.txtTotaClaveEmpSuc.Name = "txtTotaClaveEmpSuc";
            this.txtTotaClaveEmpSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotaClaveEmpSuc.Text = null;
            this.txtTotaClaveEmpSuc.Top = 0F;
            this.txtTotaClaveEmpSuc.Width = 0.27F;
            // 
            // txtTotaClaveSuc
            // 
            this.txtTotaClaveSuc.CountNullValues = true;
            this.txtTotaClaveSuc.DataField = "SucursalClave";
            this.txtTotaClaveSuc.Height = 0.14F;
            this.txtTotaClaveSuc.Left = 0.29F;
            this.txtTotaClaveSuc.Name = "txtTotaClaveSuc";
            this.txtTotaClaveSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotaClaveSuc.Text = null;
            this.txtTotaClaveSuc.Top = 0F;
            this.txtTotaClaveSuc.Width = 0.24F;
            // 
            // groupHeaderCuenta
            // 
            this.groupHeaderCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtAbonoTotal,
            this.txtCargoTotal,
            this.txtConceptoTotal,
            this.txtCentrosTotal,
            this.txtCodigoContTotal,
            this.txtSubAsientoTotal,
            this.txtAsientoContableTotal,
            this.txtSucursalTotal,
            this.txtEmpresaTotal});
            this.groupHeaderCuenta.DataField = "CodigoContable";
            this.groupHeaderCuenta.Height = 0.1441667F;
            this.groupHeaderCuenta.Name = "groupHeaderCuenta";
            // 
            // txtAbonoTotal
            // 
            this.txtAbonoTotal.DataField = "Abono";
            this.txtAbonoTotal.Height = 0.14F;
            this.txtAbonoTotal.Left = 7.598001F;
            this.txtAbonoTotal.Name = "txtAbonoTotal";
            this.txtAbonoTotal.OutputFormat = resources.GetString("txtAbonoTotal.OutputFormat");
            this.txtAbonoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbonoTotal.SummaryGroup = "groupHeaderCuenta";
            this.txtAbonoTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonoTotal.Text = null;
            this.txtAbonoTotal.Top = 0F;
            this.txtAbonoTotal.Visible = false;
            this.txtAbonoTotal.Width = 1.02F;
            // 
            // txtCargoTotal
            // 
            this.txtCargoTotal.DataField = "Cargo";
            this.txtCargoTotal.Height = 0.14F;
            this.txtCargoTotal.Left = 6.590001F;
            this.txtCargoTotal.Name = "txtCargoTotal";
            this.txtCargoTotal.OutputFormat = resources.GetString("txtCargoTotal.OutputFormat");
            this.txtCargoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtCargoTotal.SummaryGroup = "groupHeaderCuenta";
            this.txtCargoTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargoTotal.Text = null;
            this.txtCargoTotal.Top = 0F;
            this.txtCargoTotal.Visible = false;
            this.txtCargoTotal.Width = 0.9700005F;
            // 
            // txtConceptoTotal
            // 
            this.txtConceptoTotal.CanGrow = false;
            this.txtConceptoTotal.DataField = "AsientoContableVentaNom";
            this.txtConceptoTotal.Height = 0.14F;
            this.txtConceptoTotal.Left = 4.442F;
            this.txtConceptoTotal.Name = "txtConceptoTotal";
            this.txtConceptoTotal.OutputFormat = resources.GetString("txtConceptoTotal.OutputFormat");
            this.txtConceptoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtConceptoTotal.Text = null;
            this.txtConceptoTotal.Top = 3.72529E-09F;
            this.txtConceptoTotal.Visible = false;
            this.txtConceptoTotal.Width = 2.126F;
            // 
            // txtCentrosTotal
            // 
            this.txtCentrosTotal.DataField = "CentroCosto";
            this.txtCentrosTotal.Height = 0.14F;
            this.txtCentrosTotal.Left = 3.437F;
            this.txtCentrosTotal.Name = "txtCentrosTotal";
            this.txtCentrosTotal.OutputFormat = resources.GetString("txtCentrosTotal.OutputFormat");
            this.txtCentrosTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtCentrosTotal.Text = null;
            this.txtCentrosTotal.Top = 1.117587E-08F;
            this.txtCentrosTotal.Visible = false;
            this.txtCentrosTotal.Width = 0.976F;
            // 
            // txtCodigoContTotal
            // 
            this.txtCodigoContTotal.CanGrow = false;
            this.txtCodigoContTotal.DataField = "CodigoContable";
            this.txtCodigoContTotal.Height = 0.14F;
            this.txtCodigoContTotal.Left = 1.082F;
            this.txtCodigoContTotal.Name = "txtCodigoContTotal";
            this.txtCodigoContTotal.OutputFormat = resources.GetString("txtCodigoContTotal.OutputFormat");
            this.txtCodigoContTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtCodigoContTotal.Text = null;
            this.txtCodigoContTotal.Top = 0F;
            this.txtCodigoContTotal.Width = 2.328F;
            // 
            // txtSubAsientoTotal
            // 
            this.txtSubAsientoTotal.CanGrow = false;
            this.txtSubAsientoTotal.DataField = "AsientoContableVentaClave";
            this.txtSubAsientoTotal.Height = 0.14F;
            this.txtSubAsientoTotal.Left = 0.809F;
            this.txtSubAsientoTotal.Name = "txtSubAsientoTotal";
            this.txtSubAsientoTotal.OutputFormat = resources.GetString("txtSubAsientoTotal.OutputFormat");
            this.txtSubAsientoTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtSubAsientoTotal.Text = null;
            this.txtSubAsientoTotal.Top = 0F;
            this.txtSubAsientoTotal.Width = 0.164F;
            // 
            // txtAsientoContableTotal
            // 
            this.txtAsientoContableTotal.CanGrow = false;
            this.txtAsientoContableTotal.DataField = "asientoContableClave";
            this.txtAsientoContableTotal.Height = 0.14F;
            this.txtAsientoContableTotal.Left = 0.553F;
            this.txtAsientoContableTotal.Name = "txtAsientoContableTotal";
            this.txtAsientoContableTotal.OutputFormat = resources.GetString("txtAsientoContableTotal.OutputFormat");
            this.txtAsientoContableTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtAsientoContableTotal.Text = null;
            this.txtAsientoContableTotal.Top = 0F;
            this.txtAsientoContableTotal.Width = 0.174F;
            // 
            // txtSucursalTotal
            // 
            this.txtSucursalTotal.CanGrow = false;
            this.txtSucursalTotal.DataField = "SucursalClave";
            this.txtSucursalTotal.Height = 0.14F;
            this.txtSucursalTotal.Left = 0.29F;
            this.txtSucursalTotal.Name = "txtSucursalTotal";
            this.txtSucursalTotal.OutputFormat = resources.GetString("txtSucursalTotal.OutputFormat");
            this.txtSucursalTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtSucursalTotal.Text = "001\r\n";
            this.txtSucursalTotal.Top = 0F;
            this.txtSucursalTotal.Width = 0.24F;
            // 
            // txtEmpresaTotal
            // 
            this.txtEmpresaTotal.CanGrow = false;
            this.txtEmpresaTotal.DataField = "EmpresaClave";
            this.txtEmpresaTotal.Height = 0.14F;
            this.txtEmpresaTotal.Left = 0F;
            this.txtEmpresaTotal.Name = "txtEmpresaTotal";
            this.txtEmpresaTotal.OutputFormat = resources.GetString("txtEmpresaTotal.OutputFormat");
            this.txtEmpresaTotal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtEmpresaTotal.Text = "123";
            this.txtEmpresaTotal.Top = 3.72529E-09F;
            this.txtEmpresaTotal.Width = 0.27F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotaClaveEmpCue,
            this.txtTotaClaveSucCue,
            this.txtTotaClaveCue,
            this.textBox45,
            this.txtcontCuenta,
            this.textBox7,
            this.txtTotAbonoCue,
            this.txtTotCargoCue,
            this.textBox16,
            this.textBox19});
            this.groupFooterCuenta.Height = 0.14F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            // 
            // txtTotaClaveEmpCue
            // 
            this.txtTotaClaveEmpCue.CountNullValues = true;
            this.txtTotaClaveEmpCue.DataField = "EmpresaClave";
            this.txtTotaClaveEmpCue.Height = 0.14F;
            this.txtTotaClaveEmpCue.Left = 0F;
            this.txtTotaClaveEmpCue.Name = "txtTotaClaveEmpCue";
            this.txtTotaClaveEmpCue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotaClaveEmpCue.Text = null;
            this.txtTotaClaveEmpCue.Top = 0F;
            this.txtTotaClaveEmpCue.Width = 0.27F;
            // 
            // txtTotaClaveSucCue
            // 
            this.txtTotaClaveSucCue.CountNullValues = true;
            this.txtTotaClaveSucCue.DataField = "SucursalClave";
            this.txtTotaClaveSucCue.Height = 0.14F;
            this.txtTotaClaveSucCue.Left = 0.29F;
            this.txtTotaClaveSucCue.Name = "txtTotaClaveSucCue";
            this.txtTotaClaveSucCue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotaClaveSucCue.Text = null;
            this.txtTotaClaveSucCue.Top = 0F;
            this.txtTotaClaveSucCue.Width = 0.24F;
            // 
            // txtTotaClaveCue
            // 
            this.txtTotaClaveCue.DataField = "CodigoContable";
            this.txtTotaClaveCue.Height = 0.14F;
            this.txtTotaClaveCue.Left = 1.082F;
            this.txtTotaClaveCue.Name = "txtTotaClaveCue";
            this.txtTotaClaveCue.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtTotaClaveCue.Text = null;
            this.txtTotaClaveCue.Top = 0F;
            this.txtTotaClaveCue.Width = 2.328F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 3.437F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; vertical-align: middle; ddo-char-set: 1";
            this.textBox45.Text = "Subtotal Cuenta";
            this.textBox45.Top = 7.450581E-09F;
            this.textBox45.Width = 0.976F;
            // 
            // txtcontCuenta
            // 
            this.txtcontCuenta.CountNullValues = true;
            this.txtcontCuenta.Height = 0.14F;
            this.txtcontCuenta.Left = 5.944F;
            this.txtcontCuenta.Name = "txtcontCuenta";
            this.txtcontCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtcontCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtcontCuenta.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtcontCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtcontCuenta.Text = null;
            this.txtcontCuenta.Top = 0F;
            this.txtcontCuenta.Width = 0.614F;
            // 
            // textBox7
            // 
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 5.230016F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; vertical-align: bottom; ddo-char-set: 1";
            this.textBox7.Text = "Registros:";
            this.textBox7.Top = 7.450581E-09F;
            this.textBox7.Width = 0.695F;
            // 
            // groupHeaderPoliza
            // 
            this.groupHeaderPoliza.Height = 0F;
            this.groupHeaderPoliza.Name = "groupHeaderPoliza";
            // 
            // groupFooterPoliza
            // 
            this.groupFooterPoliza.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotAbonoPol,
            this.textBox24,
            this.txtContPoliza,
            this.txtTotCargoPol,
            this.textBox23,
            this.line3});
            this.groupFooterPoliza.Height = 0.3054167F;
            this.groupFooterPoliza.Name = "groupFooterPoliza";
            this.groupFooterPoliza.Format += new System.EventHandler(this.groupFooterPoliza_Format);
            // 
            // line3
            // 
            this.line3.Height = 0.003999993F;
            this.line3.Left = 0F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.09F;
            this.line3.Width = 11.334F;
            this.line3.X1 = 0F;
            this.line3.X2 = 11.334F;
            this.line3.Y1 = 0.094F;
            this.line3.Y2 = 0.09F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox42,
            this.textBox9,
            this.textBox6,
            this.textBox8,
            this.textBox11,
            this.textBox1,
            this.textBox2,
            this.textBox4,
            this.textBox14});
            this.reportHeader1.Height = 0.1301666F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 0.809F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Sa";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.164F;
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0.01041667F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // textBox16
            // 
            this.textBox16.CanGrow = false;
            this.textBox16.DataField = "asientoContableClave";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 0.553F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox16.Text = null;
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.174F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = "AsientoContableVentaClave";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 0.8089997F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.164F;
            // 
            // rptGenerarPolizas
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.698583F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.groupHeaderPoliza);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupHeaderSucursal);
            this.Sections.Add(this.groupHeaderCuenta);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterPoliza);
            this.Sections.Add(this.reportFooter1);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptGenerarPolizas_FetchData);
            this.ReportStart += new System.EventHandler(this.rptGenerarPolizas_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoPol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoPol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotCargoEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotAbonoEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContPoliza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmpSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCentrosTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoContTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubAsientoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAsientoContableTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursalTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresaTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveEmpCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveSucCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotaClaveCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtcontCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtTotCargoPol;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox txtConcepto;
        private DataDynamics.ActiveReports.TextBox txtCargo;
        private DataDynamics.ActiveReports.TextBox txtAbono;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtTotCargoCue;
        private DataDynamics.ActiveReports.TextBox txtTotCargoSuc;
        private DataDynamics.ActiveReports.TextBox txtTotAbonoPol;
        private DataDynamics.ActiveReports.TextBox txtTotAbonoCue;
        private DataDynamics.ActiveReports.TextBox txtTotAbonoSuc;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox txtTotCargoEmp;
        private DataDynamics.ActiveReports.TextBox txtTotAbonoEmp;
        private DataDynamics.ActiveReports.TextBox txtContPoliza;
        private DataDynamics.ActiveReports.TextBox txtContSucursal;
        private DataDynamics.ActiveReports.TextBox txtContEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveEmp;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveEmpSuc;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveSuc;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveEmpCue;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveSucCue;
        private DataDynamics.ActiveReports.TextBox txtTotaClaveCue;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox txtcontCuenta;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderPoliza;
        private DataDynamics.ActiveReports.GroupFooter groupFooterPoliza;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtAbonoTotal;
        private DataDynamics.ActiveReports.TextBox txtCargoTotal;
        private DataDynamics.ActiveReports.TextBox txtConceptoTotal;
        private DataDynamics.ActiveReports.TextBox txtCentrosTotal;
        private DataDynamics.ActiveReports.TextBox txtSubAsientoTotal;
        private DataDynamics.ActiveReports.TextBox txtAsientoContableTotal;
        private DataDynamics.ActiveReports.TextBox txtSucursalTotal;
        private DataDynamics.ActiveReports.TextBox txtEmpresaTotal;
        private DataDynamics.ActiveReports.TextBox txtCodigoContTotal;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox19;
    }
}
