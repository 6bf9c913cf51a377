namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptFacturasConSaldo
    {
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupVendedor;
        private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox32;
        private DataDynamics.ActiveReports.TextBox textBox33;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox txtClaveEmpSuc;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox txtClaveSuc;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox txtTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtTotalSucursal;
        private DataDynamics.ActiveReports.TextBox txtTotalVendedor;
        private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox64;
        private DataDynamics.ActiveReports.TextBox textBox66;
        private DataDynamics.ActiveReports.TextBox txtAbono;
        private DataDynamics.ActiveReports.GroupHeader groupUsuarioElabora;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox38;
        private DataDynamics.ActiveReports.GroupFooter groupFooterUsuarioElabora;
        private DataDynamics.ActiveReports.TextBox textBox39;
        private DataDynamics.ActiveReports.TextBox txtTotalUsuario;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox45;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox47;
        private DataDynamics.ActiveReports.TextBox textBox43;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox46;
        private DataDynamics.ActiveReports.TextBox textBox42;
        private DataDynamics.ActiveReports.TextBox textBox48;
        private DataDynamics.ActiveReports.TextBox textBox44;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox txtTotalClaveSucursal;
        private DataDynamics.ActiveReports.TextBox textBox51;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox txtTotalCliente;
        private DataDynamics.ActiveReports.TextBox txtDoctosCliente;
        private DataDynamics.ActiveReports.TextBox txtTotalDocumentos;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox txtNombreCliente;
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox textBox1;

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptFacturasConSaldo));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.txtAbono = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox32 = new DataDynamics.ActiveReports.TextBox();
            this.textBox33 = new DataDynamics.ActiveReports.TextBox();
            this.textBox64 = new DataDynamics.ActiveReports.TextBox();
            this.textBox66 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.txtClaveEmpSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveSuc = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox45 = new DataDynamics.ActiveReports.TextBox();
            this.textBox46 = new DataDynamics.ActiveReports.TextBox();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalClaveSucursal = new DataDynamics.ActiveReports.TextBox();
            this.groupVendedor = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterVendedor = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalVendedor = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.textBox42 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox51 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox47 = new DataDynamics.ActiveReports.TextBox();
            this.textBox48 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.groupUsuarioElabora = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox38 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterUsuarioElabora = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox39 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalUsuario = new DataDynamics.ActiveReports.TextBox();
            this.textBox43 = new DataDynamics.ActiveReports.TextBox();
            this.textBox44 = new DataDynamics.ActiveReports.TextBox();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtDoctosCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalDocumentos = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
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
            this.textBox8,
            this.textBox9,
            this.textBox10,
            this.textBox12,
            this.textBox16,
            this.textBox18,
            this.textBox19,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.txtAbono,
            this.textBox23,
            this.textBox17});
            this.detail.Height = 0.155F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // textBox8
            // 
            this.textBox8.DataField = "EmpresaClave";
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0F;
            this.textBox8.MultiLine = false;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox8.Text = null;
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.262F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.282F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = null;
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.239F;
            // 
            // textBox10
            // 
            this.textBox10.DataField = "CuentaClave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.541F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox10.Text = null;
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.34F;
            // 
            // textBox12
            // 
            this.textBox12.DataField = "ClienteClave";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 0.9110001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.4999999F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "FechaEmision";
            this.textBox16.Height = 0.14F;
            this.textBox16.Left = 1.431F;
            this.textBox16.Name = "textBox16";
            this.textBox16.OutputFormat = resources.GetString("textBox16.OutputFormat");
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox16.Text = "28/04/2014";
            this.textBox16.Top = 0F;
            this.textBox16.Width = 0.589F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "= Serie + Folio";
            this.textBox18.Height = 0.14F;
            this.textBox18.Left = 2.043F;
            this.textBox18.Name = "textBox18";
            this.textBox18.OutputFormat = resources.GetString("textBox18.OutputFormat");
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox18.Text = null;
            this.textBox18.Top = 0F;
            this.textBox18.Width = 0.8420001F;
            // 
            // textBox19
            // 
            this.textBox19.DataField = "ChequeraAbreviacion";
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 4.255F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.473F;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "Observaciones";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 2.902F;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 1.320001F;
            // 
            // textBox21
            // 
            this.textBox21.DataField = "MetodoPagoAbrev";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 4.737998F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.4299999F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "Importe";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 5.198F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0F;
            this.textBox22.Width = 0.9150001F;
            // 
            // txtAbono
            // 
            this.txtAbono.DataField = "Abono";
            this.txtAbono.Height = 0.14F;
            this.txtAbono.Left = 6.143F;
            this.txtAbono.Name = "txtAbono";
            this.txtAbono.OutputFormat = resources.GetString("txtAbono.OutputFormat");
            this.txtAbono.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtAbono.Text = null;
            this.txtAbono.Top = 0F;
            this.txtAbono.Width = 0.8689995F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 7.942F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = ".";
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.0439992F;
            // 
            // textBox17
            // 
            this.textBox17.DataField = "Saldo";
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 7.032001F;
            this.textBox17.Name = "textBox17";
            this.textBox17.OutputFormat = resources.GetString("textBox17.OutputFormat");
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox17.Text = null;
            this.textBox17.Top = 0F;
            this.textBox17.Width = 0.8689993F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox13,
            this.textBox34,
            this.textBox2,
            this.textBox4,
            this.textBox5,
            this.textBox3,
            this.textBox32,
            this.textBox33,
            this.textBox64,
            this.textBox66,
            this.textBox1});
            this.groupEtiquetas.Height = 0.1645833F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emp";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.262F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.282F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Suc";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 0.239F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.Height = 0.15F;
            this.textBox34.Left = 1.431F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox34.Text = "Fecha";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.589F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.15F;
            this.textBox2.Left = 2.043F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Serie y Folio";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.8420001F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.15F;
            this.textBox4.Left = 5.198F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Importe";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.9150001F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.15F;
            this.textBox5.Left = 6.143F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Abono";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.869F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 2.902F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = "Forma Pago";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 1.320001F;
            // 
            // textBox32
            // 
            this.textBox32.CanShrink = true;
            this.textBox32.Height = 0.15F;
            this.textBox32.Left = 4.255F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox32.Text = "Chra";
            this.textBox32.Top = 0F;
            this.textBox32.Width = 0.473F;
            // 
            // textBox33
            // 
            this.textBox33.CanShrink = true;
            this.textBox33.Height = 0.15F;
            this.textBox33.Left = 4.738F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox33.Text = "Pago";
            this.textBox33.Top = 0F;
            this.textBox33.Width = 0.4299999F;
            // 
            // textBox64
            // 
            this.textBox64.CanShrink = true;
            this.textBox64.Height = 0.15F;
            this.textBox64.Left = 0.541F;
            this.textBox64.Name = "textBox64";
            this.textBox64.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox64.Text = "Cta";
            this.textBox64.Top = 0F;
            this.textBox64.Width = 0.34F;
            // 
            // textBox66
            // 
            this.textBox66.CanShrink = true;
            this.textBox66.Height = 0.15F;
            this.textBox66.Left = 0.9110001F;
            this.textBox66.Name = "textBox66";
            this.textBox66.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox66.Text = "Cliente";
            this.textBox66.Top = 0F;
            this.textBox66.Width = 0.5F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.Height = 0.15F;
            this.textBox1.Left = 7.032001F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox1.Text = "Saldo";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.869F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtTotalGeneral,
            this.textBox49,
            this.textBox50,
            this.textBox37,
            this.textBox56});
            this.groupFooterEtiquetas.Height = 0.1455F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 0.5409999F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0F;
            this.lblTotalGeneral.Width = 2.176F;
            // 
            // txtTotalGeneral
            // 
            this.txtTotalGeneral.DataField = "Abono";
            this.txtTotalGeneral.Height = 0.14F;
            this.txtTotalGeneral.Left = 6.143F;
            this.txtTotalGeneral.Name = "txtTotalGeneral";
            this.txtTotalGeneral.OutputFormat = resources.GetString("txtTotalGeneral.OutputFormat");
            this.txtTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalGeneral.SummaryGroup = "groupEtiquetas";
            this.txtTotalGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtTotalGeneral.Text = null;
            this.txtTotalGeneral.Top = 0F;
            this.txtTotalGeneral.Width = 0.8689993F;
            // 
            // textBox49
            // 
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 2.737F;
            this.textBox49.MultiLine = false;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox49.Text = "Comprobantes:";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 1.025F;
            // 
            // textBox50
            // 
            this.textBox50.CanGrow = false;
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Folio";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 3.787F;
            this.textBox50.MultiLine = false;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox50.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox50.SummaryGroup = "groupEtiquetas";
            this.textBox50.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox50.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox50.Text = null;
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.398F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 7.942F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox37.Text = ".";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.0439992F;
            // 
            // textBox56
            // 
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.5210001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtClaveEmpSuc,
            this.txtSucursal,
            this.txtClaveSuc});
            this.groupSucursal.DataField = "SucursalClave";
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // txtClaveEmpSuc
            // 
            this.txtClaveEmpSuc.DataField = "EmpresaClave";
            this.txtClaveEmpSuc.Height = 0.14F;
            this.txtClaveEmpSuc.Left = 0F;
            this.txtClaveEmpSuc.MultiLine = false;
            this.txtClaveEmpSuc.Name = "txtClaveEmpSuc";
            this.txtClaveEmpSuc.OutputFormat = resources.GetString("txtClaveEmpSuc.OutputFormat");
            this.txtClaveEmpSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveEmpSuc.Text = null;
            this.txtClaveEmpSuc.Top = 0F;
            this.txtClaveEmpSuc.Width = 0.262F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "SucursalNombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.541F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 6.471001F;
            // 
            // txtClaveSuc
            // 
            this.txtClaveSuc.DataField = "SucursalClave";
            this.txtClaveSuc.Height = 0.14F;
            this.txtClaveSuc.Left = 0.282F;
            this.txtClaveSuc.Name = "txtClaveSuc";
            this.txtClaveSuc.OutputFormat = resources.GetString("txtClaveSuc.OutputFormat");
            this.txtClaveSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtClaveSuc.Text = null;
            this.txtClaveSuc.Top = 0F;
            this.txtClaveSuc.Width = 0.239F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox27,
            this.txtTotalSucursal,
            this.textBox45,
            this.textBox46,
            this.textBox31,
            this.txtTotalClaveSucursal});
            this.groupFooterSucursal.Height = 0.333F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.14F;
            this.textBox27.Left = 0.5409999F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox27.Text = "Total Sucursal";
            this.textBox27.Top = 0F;
            this.textBox27.Width = 2.176F;
            // 
            // txtTotalSucursal
            // 
            this.txtTotalSucursal.DataField = "Abono";
            this.txtTotalSucursal.Height = 0.14F;
            this.txtTotalSucursal.Left = 6.143F;
            this.txtTotalSucursal.Name = "txtTotalSucursal";
            this.txtTotalSucursal.OutputFormat = resources.GetString("txtTotalSucursal.OutputFormat");
            this.txtTotalSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalSucursal.SummaryGroup = "groupSucursal";
            this.txtTotalSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSucursal.Text = null;
            this.txtTotalSucursal.Top = 0F;
            this.txtTotalSucursal.Width = 0.8689993F;
            // 
            // textBox45
            // 
            this.textBox45.Height = 0.14F;
            this.textBox45.Left = 2.737F;
            this.textBox45.MultiLine = false;
            this.textBox45.Name = "textBox45";
            this.textBox45.OutputFormat = resources.GetString("textBox45.OutputFormat");
            this.textBox45.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox45.Text = "Comprobantes:";
            this.textBox45.Top = 0F;
            this.textBox45.Width = 1.025F;
            // 
            // textBox46
            // 
            this.textBox46.CanGrow = false;
            this.textBox46.CanShrink = true;
            this.textBox46.DataField = "Folio";
            this.textBox46.Height = 0.14F;
            this.textBox46.Left = 3.787F;
            this.textBox46.MultiLine = false;
            this.textBox46.Name = "textBox46";
            this.textBox46.OutputFormat = resources.GetString("textBox46.OutputFormat");
            this.textBox46.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox46.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox46.SummaryGroup = "groupSucursal";
            this.textBox46.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox46.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox46.Text = null;
            this.textBox46.Top = 0F;
            this.textBox46.Width = 0.398F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 7.942F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0F;
            this.textBox31.Width = 0.0439992F;
            // 
            // txtTotalClaveSucursal
            // 
            this.txtTotalClaveSucursal.DataField = "SucursalClave";
            this.txtTotalClaveSucursal.Height = 0.14F;
            this.txtTotalClaveSucursal.Left = 0F;
            this.txtTotalClaveSucursal.Name = "txtTotalClaveSucursal";
            this.txtTotalClaveSucursal.OutputFormat = resources.GetString("txtTotalClaveSucursal.OutputFormat");
            this.txtTotalClaveSucursal.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.txtTotalClaveSucursal.Text = null;
            this.txtTotalClaveSucursal.Top = 0F;
            this.txtTotalClaveSucursal.Width = 0.5210001F;
            // 
            // groupVendedor
            // 
            this.groupVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox6,
            this.textBox7});
            this.groupVendedor.DataField = "VendedorClave";
            this.groupVendedor.Height = 0.15625F;
            this.groupVendedor.Name = "groupVendedor";
            this.groupVendedor.Visible = false;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "VendedorClave";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.521F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "= VendedorClave = 0 ? \"Sin Vendedor\" : VendedorClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.541F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 6.471001F;
            // 
            // groupFooterVendedor
            // 
            this.groupFooterVendedor.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtTotalVendedor,
            this.textBox41,
            this.textBox42,
            this.textBox29,
            this.textBox51});
            this.groupFooterVendedor.Height = 0.333F;
            this.groupFooterVendedor.Name = "groupFooterVendedor";
            this.groupFooterVendedor.Visible = false;
            this.groupFooterVendedor.Format += new System.EventHandler(this.groupFooterVendedor_Format);
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 0.5409999F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Vendedor";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 2.176F;
            // 
            // txtTotalVendedor
            // 
            this.txtTotalVendedor.DataField = "Abono";
            this.txtTotalVendedor.Height = 0.14F;
            this.txtTotalVendedor.Left = 6.143F;
            this.txtTotalVendedor.Name = "txtTotalVendedor";
            this.txtTotalVendedor.OutputFormat = resources.GetString("txtTotalVendedor.OutputFormat");
            this.txtTotalVendedor.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalVendedor.SummaryGroup = "groupVendedor";
            this.txtTotalVendedor.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalVendedor.Text = null;
            this.txtTotalVendedor.Top = 0F;
            this.txtTotalVendedor.Width = 0.8689993F;
            // 
            // textBox41
            // 
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 2.737F;
            this.textBox41.MultiLine = false;
            this.textBox41.Name = "textBox41";
            this.textBox41.OutputFormat = resources.GetString("textBox41.OutputFormat");
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = "Comprobantes:";
            this.textBox41.Top = 0F;
            this.textBox41.Width = 1.025F;
            // 
            // textBox42
            // 
            this.textBox42.CanGrow = false;
            this.textBox42.CanShrink = true;
            this.textBox42.DataField = "Folio";
            this.textBox42.Height = 0.14F;
            this.textBox42.Left = 3.787F;
            this.textBox42.MultiLine = false;
            this.textBox42.Name = "textBox42";
            this.textBox42.OutputFormat = resources.GetString("textBox42.OutputFormat");
            this.textBox42.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox42.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox42.SummaryGroup = "groupVendedor";
            this.textBox42.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox42.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox42.Text = null;
            this.textBox42.Top = 0F;
            this.textBox42.Width = 0.398F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.14F;
            this.textBox29.Left = 7.942F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = ".";
            this.textBox29.Top = 0F;
            this.textBox29.Width = 0.0439992F;
            // 
            // textBox51
            // 
            this.textBox51.Height = 0.14F;
            this.textBox51.Left = 0F;
            this.textBox51.Name = "textBox51";
            this.textBox51.OutputFormat = resources.GetString("textBox51.OutputFormat");
            this.textBox51.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox51.Text = null;
            this.textBox51.Top = 0F;
            this.textBox51.Width = 0.5210001F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa});
            this.groupEmpresa.DataField = "EmpresaClave";
            this.groupEmpresa.Height = 0.1354167F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Format += new System.EventHandler(this.groupEmpresa_Format);
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "EmpresaNombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.541F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 6.471001F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox28,
            this.txtTotalEmpresa,
            this.textBox47,
            this.textBox48,
            this.textBox36,
            this.textBox55});
            this.groupFooterEmpresa.Height = 0.1455F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.14F;
            this.textBox28.Left = 0.5409999F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox28.Text = "Total Empresa";
            this.textBox28.Top = 0F;
            this.textBox28.Width = 2.176F;
            // 
            // txtTotalEmpresa
            // 
            this.txtTotalEmpresa.DataField = "Abono";
            this.txtTotalEmpresa.Height = 0.14F;
            this.txtTotalEmpresa.Left = 6.143F;
            this.txtTotalEmpresa.Name = "txtTotalEmpresa";
            this.txtTotalEmpresa.OutputFormat = resources.GetString("txtTotalEmpresa.OutputFormat");
            this.txtTotalEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalEmpresa.SummaryGroup = "groupEmpresa";
            this.txtTotalEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmpresa.Text = null;
            this.txtTotalEmpresa.Top = 0F;
            this.txtTotalEmpresa.Width = 0.8689993F;
            // 
            // textBox47
            // 
            this.textBox47.Height = 0.14F;
            this.textBox47.Left = 2.737F;
            this.textBox47.MultiLine = false;
            this.textBox47.Name = "textBox47";
            this.textBox47.OutputFormat = resources.GetString("textBox47.OutputFormat");
            this.textBox47.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox47.Text = "Comprobantes:";
            this.textBox47.Top = 0F;
            this.textBox47.Width = 1.025F;
            // 
            // textBox48
            // 
            this.textBox48.CanGrow = false;
            this.textBox48.CanShrink = true;
            this.textBox48.DataField = "Folio";
            this.textBox48.Height = 0.14F;
            this.textBox48.Left = 3.787F;
            this.textBox48.MultiLine = false;
            this.textBox48.Name = "textBox48";
            this.textBox48.OutputFormat = resources.GetString("textBox48.OutputFormat");
            this.textBox48.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox48.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox48.SummaryGroup = "groupEmpresa";
            this.textBox48.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox48.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox48.Text = null;
            this.textBox48.Top = 0F;
            this.textBox48.Width = 0.398F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 7.942F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox36.Text = ".";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.0439992F;
            // 
            // textBox55
            // 
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.5210001F;
            // 
            // groupUsuarioElabora
            // 
            this.groupUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox35,
            this.textBox38});
            this.groupUsuarioElabora.DataField = "UsuarioElaboraClave";
            this.groupUsuarioElabora.Height = 0.15625F;
            this.groupUsuarioElabora.Name = "groupUsuarioElabora";
            this.groupUsuarioElabora.Visible = false;
            // 
            // textBox35
            // 
            this.textBox35.DataField = "UsuarioElaboraNombre";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.541F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox35.Text = null;
            this.textBox35.Top = 0F;
            this.textBox35.Width = 6.471001F;
            // 
            // textBox38
            // 
            this.textBox38.DataField = "UsuarioElaboraClave";
            this.textBox38.Height = 0.14F;
            this.textBox38.Left = 0F;
            this.textBox38.Name = "textBox38";
            this.textBox38.OutputFormat = resources.GetString("textBox38.OutputFormat");
            this.textBox38.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.textBox38.Text = null;
            this.textBox38.Top = 0F;
            this.textBox38.Width = 0.5210001F;
            // 
            // groupFooterUsuarioElabora
            // 
            this.groupFooterUsuarioElabora.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox39,
            this.txtTotalUsuario,
            this.textBox43,
            this.textBox44,
            this.textBox30,
            this.textBox52});
            this.groupFooterUsuarioElabora.Height = 0.333F;
            this.groupFooterUsuarioElabora.Name = "groupFooterUsuarioElabora";
            this.groupFooterUsuarioElabora.Visible = false;
            this.groupFooterUsuarioElabora.Format += new System.EventHandler(this.groupFooterUsuarioElabora_Format);
            // 
            // textBox39
            // 
            this.textBox39.CanShrink = true;
            this.textBox39.Height = 0.14F;
            this.textBox39.Left = 0.5409999F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox39.Text = "Total Usuario";
            this.textBox39.Top = 0F;
            this.textBox39.Width = 2.176F;
            // 
            // txtTotalUsuario
            // 
            this.txtTotalUsuario.DataField = "Abono";
            this.txtTotalUsuario.Height = 0.14F;
            this.txtTotalUsuario.Left = 6.143F;
            this.txtTotalUsuario.Name = "txtTotalUsuario";
            this.txtTotalUsuario.OutputFormat = resources.GetString("txtTotalUsuario.OutputFormat");
            this.txtTotalUsuario.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalUsuario.SummaryGroup = "groupUsuarioElabora";
            this.txtTotalUsuario.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalUsuario.Text = null;
            this.txtTotalUsuario.Top = 0F;
            this.txtTotalUsuario.Width = 0.8689993F;
            // 
            // textBox43
            // 
            this.textBox43.Height = 0.14F;
            this.textBox43.Left = 2.737F;
            this.textBox43.MultiLine = false;
            this.textBox43.Name = "textBox43";
            this.textBox43.OutputFormat = resources.GetString("textBox43.OutputFormat");
            this.textBox43.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox43.Text = "Comprobantes:";
            this.textBox43.Top = 0F;
            this.textBox43.Width = 1.025F;
            // 
            // textBox44
            // 
            this.textBox44.CanGrow = false;
            this.textBox44.CanShrink = true;
            this.textBox44.DataField = "Folio";
            this.textBox44.Height = 0.14F;
            this.textBox44.Left = 3.787F;
            this.textBox44.MultiLine = false;
            this.textBox44.Name = "textBox44";
            this.textBox44.OutputFormat = resources.GetString("textBox44.OutputFormat");
            this.textBox44.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.textBox44.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.textBox44.SummaryGroup = "groupUsuarioElabora";
            this.textBox44.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.textBox44.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.textBox44.Text = null;
            this.textBox44.Top = 0F;
            this.textBox44.Width = 0.398F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 7.942F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = ".";
            this.textBox30.Top = 0F;
            this.textBox30.Width = 0.0439992F;
            // 
            // textBox52
            // 
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 0F;
            this.textBox52.Name = "textBox52";
            this.textBox52.OutputFormat = resources.GetString("textBox52.OutputFormat");
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 0.5210001F;
            // 
            // groupCliente
            // 
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtNombreCliente,
            this.txtClaveCliente});
            this.groupCliente.DataField = "ClienteNombre";
            this.groupCliente.Height = 0.1770834F;
            this.groupCliente.Name = "groupCliente";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.DataField = "ClienteNombre";
            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 0.541F;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0F;
            this.txtNombreCliente.Width = 6.471001F;
            // 
            // txtClaveCliente
            // 
            this.txtClaveCliente.DataField = "ClienteClave";
            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0F;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0F;
            this.txtClaveCliente.Width = 0.5210001F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox25,
            this.txtTotalCliente,
            this.txtDoctosCliente,
            this.txtTotalDocumentos,
            this.textBox24,
            this.textBox40});
            this.groupFooterCliente.Height = 0.3333334F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterCliente_Format);
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 0.5409999F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-decoration: none; ddo-char-set: 1";
            this.textBox25.Text = "Total Cliente";
            this.textBox25.Top = 0F;
            this.textBox25.Width = 2.176F;
            // 
            // txtTotalCliente
            // 
            this.txtTotalCliente.DataField = "Abono";
            this.txtTotalCliente.Height = 0.14F;
            this.txtTotalCliente.Left = 6.143F;
            this.txtTotalCliente.Name = "txtTotalCliente";
            this.txtTotalCliente.OutputFormat = resources.GetString("txtTotalCliente.OutputFormat");
            this.txtTotalCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-char-set: 1";
            this.txtTotalCliente.SummaryGroup = "groupCliente";
            this.txtTotalCliente.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalCliente.Text = null;
            this.txtTotalCliente.Top = 0F;
            this.txtTotalCliente.Width = 0.8689993F;
            // 
            // txtDoctosCliente
            // 
            this.txtDoctosCliente.Height = 0.14F;
            this.txtDoctosCliente.Left = 2.737F;
            this.txtDoctosCliente.MultiLine = false;
            this.txtDoctosCliente.Name = "txtDoctosCliente";
            this.txtDoctosCliente.OutputFormat = resources.GetString("txtDoctosCliente.OutputFormat");
            this.txtDoctosCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtDoctosCliente.Text = "Comprobantes:";
            this.txtDoctosCliente.Top = 0F;
            this.txtDoctosCliente.Width = 1.025F;
            // 
            // txtTotalDocumentos
            // 
            this.txtTotalDocumentos.CanGrow = false;
            this.txtTotalDocumentos.CanShrink = true;
            this.txtTotalDocumentos.DataField = "Folio";
            this.txtTotalDocumentos.Height = 0.14F;
            this.txtTotalDocumentos.Left = 3.787F;
            this.txtTotalDocumentos.MultiLine = false;
            this.txtTotalDocumentos.Name = "txtTotalDocumentos";
            this.txtTotalDocumentos.OutputFormat = resources.GetString("txtTotalDocumentos.OutputFormat");
            this.txtTotalDocumentos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; white-space: nowrap; ddo-char-set: 1";
            this.txtTotalDocumentos.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.Count;
            this.txtTotalDocumentos.SummaryGroup = "groupCliente";
            this.txtTotalDocumentos.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalDocumentos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalDocumentos.Text = null;
            this.txtTotalDocumentos.Top = 0F;
            this.txtTotalDocumentos.Width = 0.398F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 7.942F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = ".";
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.0439992F;
            // 
            // textBox40
            // 
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 0F;
            this.textBox40.Name = "textBox40";
            this.textBox40.OutputFormat = resources.GetString("textBox40.OutputFormat");
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 0.521F;
            // 
            // rptFacturasConSaldo
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.004166F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupUsuarioElabora);
            this.Sections.Add(this.groupVendedor);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterVendedor);
            this.Sections.Add(this.groupFooterUsuarioElabora);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptMovimientosPagos_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveEmpSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalClaveSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoctosCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
