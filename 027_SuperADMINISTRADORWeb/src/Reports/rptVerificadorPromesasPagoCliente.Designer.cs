namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorPromesasPagoCliente
	{
        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEncabezados;
        private DataDynamics.ActiveReports.TextBox lblEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEncabezados;
        private DataDynamics.ActiveReports.TextBox lblSucursal;
        private DataDynamics.ActiveReports.TextBox lblDocumento;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox lblClienteNombre;
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter footerSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter footerEmpresa;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderTipoPromesa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterTipoPago;
        private DataDynamics.ActiveReports.TextBox txtImporte;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox40;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox textBox41;
        private DataDynamics.ActiveReports.TextBox textBox56;
        private DataDynamics.ActiveReports.TextBox textBox55;
        private DataDynamics.ActiveReports.TextBox txtSerie;
        private DataDynamics.ActiveReports.TextBox textBox52;
        private DataDynamics.ActiveReports.TextBox textBox353;
        private DataDynamics.ActiveReports.TextBox textBox379;
        private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
        private DataDynamics.ActiveReports.TextBox textBox34;
        private DataDynamics.ActiveReports.TextBox textBox35;
        private DataDynamics.ActiveReports.TextBox textBox36;
        private DataDynamics.ActiveReports.TextBox txtTotalTp;
        private DataDynamics.ActiveReports.TextBox textBox89;
        private DataDynamics.ActiveReports.TextBox txtComprobantesDoc;
        private DataDynamics.ActiveReports.TextBox textBox109;
        private DataDynamics.ActiveReports.TextBox textBox189;
        private DataDynamics.ActiveReports.TextBox txtRegistrosProv;
        private DataDynamics.ActiveReports.TextBox txtTotalProv;
        private DataDynamics.ActiveReports.TextBox textBox83;
        private DataDynamics.ActiveReports.TextBox txtComprobantesCli;
        private DataDynamics.ActiveReports.TextBox textBox391;
        private DataDynamics.ActiveReports.TextBox textBox417;
        private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
        private DataDynamics.ActiveReports.TextBox txtTotalSuc;
        private DataDynamics.ActiveReports.TextBox textBox49;
        private DataDynamics.ActiveReports.TextBox textBox50;
        private DataDynamics.ActiveReports.TextBox textBox93;
        private DataDynamics.ActiveReports.TextBox txtComprobantesSuc;
        private DataDynamics.ActiveReports.TextBox textBox429;
        private DataDynamics.ActiveReports.TextBox textBox455;
        private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
        private DataDynamics.ActiveReports.TextBox txtTotalEmp;
        private DataDynamics.ActiveReports.TextBox textBox71;
        private DataDynamics.ActiveReports.TextBox textBox95;
        private DataDynamics.ActiveReports.TextBox txtComprobantesEmp;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox37;
        private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
        private DataDynamics.ActiveReports.TextBox txtTotalGen;
        private DataDynamics.ActiveReports.TextBox textBox98;
        private DataDynamics.ActiveReports.TextBox txtComprobantesGen;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox105;
        private DataDynamics.ActiveReports.TextBox textBox84;
        private DataDynamics.ActiveReports.TextBox textBox96;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.TextBox textBox62;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox15;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVerificadorPromesasPagoCliente));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtImporte = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEncabezados = new DataDynamics.ActiveReports.GroupHeader();
            this.lblEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.lblSucursal = new DataDynamics.ActiveReports.TextBox();
            this.lblDocumento = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.lblClienteNombre = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.footerEncabezados = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.textBox37 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosGen = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox98 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesGen = new DataDynamics.ActiveReports.TextBox();
            this.textBox105 = new DataDynamics.ActiveReports.TextBox();
            this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
            this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox41 = new DataDynamics.ActiveReports.TextBox();
            this.footerSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox391 = new DataDynamics.ActiveReports.TextBox();
            this.textBox417 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox49 = new DataDynamics.ActiveReports.TextBox();
            this.textBox50 = new DataDynamics.ActiveReports.TextBox();
            this.textBox93 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesSuc = new DataDynamics.ActiveReports.TextBox();
            this.textBox84 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox40 = new DataDynamics.ActiveReports.TextBox();
            this.footerEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox429 = new DataDynamics.ActiveReports.TextBox();
            this.textBox455 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox71 = new DataDynamics.ActiveReports.TextBox();
            this.textBox95 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesEmp = new DataDynamics.ActiveReports.TextBox();
            this.textBox96 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox109 = new DataDynamics.ActiveReports.TextBox();
            this.textBox189 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosProv = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalProv = new DataDynamics.ActiveReports.TextBox();
            this.textBox83 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesCli = new DataDynamics.ActiveReports.TextBox();
            this.textBox62 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderTipoPromesa = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox56 = new DataDynamics.ActiveReports.TextBox();
            this.textBox55 = new DataDynamics.ActiveReports.TextBox();
            this.txtSerie = new DataDynamics.ActiveReports.TextBox();
            this.textBox52 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterTipoPago = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox353 = new DataDynamics.ActiveReports.TextBox();
            this.textBox379 = new DataDynamics.ActiveReports.TextBox();
            this.txtRegistrosDoc = new DataDynamics.ActiveReports.TextBox();
            this.textBox34 = new DataDynamics.ActiveReports.TextBox();
            this.textBox35 = new DataDynamics.ActiveReports.TextBox();
            this.textBox36 = new DataDynamics.ActiveReports.TextBox();
            this.txtTotalTp = new DataDynamics.ActiveReports.TextBox();
            this.textBox89 = new DataDynamics.ActiveReports.TextBox();
            this.txtComprobantesDoc = new DataDynamics.ActiveReports.TextBox();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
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
            this.txtImporte,
            this.textBox19,
            this.textBox7,
            this.textBox9,
            this.textBox10,
            this.textBox1,
            this.textBox21,
            this.textBox22,
            this.textBox3,
            this.textBox11,
            this.textBox13,
            this.textBox14,
            this.textBox15});
            this.detail.Height = 0.3579167F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtImporte
            // 
            this.txtImporte.CanShrink = true;
            this.txtImporte.DataField = "FechaPromesa";
            this.txtImporte.Height = 0.13F;
            this.txtImporte.Left = 4.384F;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.OutputFormat = resources.GetString("txtImporte.OutputFormat");
            this.txtImporte.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; vertical-align: middle; ddo-char-set: 1";
            this.txtImporte.Text = "12/12/2017";
            this.txtImporte.Top = 0F;
            this.txtImporte.Width = 0.6329998F;
            // 
            // textBox19
            // 
            this.textBox19.CanGrow = false;
            this.textBox19.DataField = ".";
            this.textBox19.Height = 0.13F;
            this.textBox19.Left = 8.358001F;
            this.textBox19.Name = "textBox19";
            this.textBox19.OutputFormat = resources.GetString("textBox19.OutputFormat");
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox19.Text = null;
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.083F;
            // 
            // textBox7
            // 
            this.textBox7.CanShrink = true;
            this.textBox7.DataField = "EmpresaClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox7.Text = "123";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.263F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.DataField = "SucursalClave";
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 0.2780001F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox9.Text = "123";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.223F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.DataField = "Clave";
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 0.521F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox10.Text = "1234567890";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.469F;
            // 
            // textBox1
            // 
            this.textBox1.CanShrink = true;
            this.textBox1.DataField = "ClienteClave";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 1.032F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox1.Text = "121220";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.4140002F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.DataField = "Importe";
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 7.609001F;
            this.textBox21.Name = "textBox21";
            this.textBox21.OutputFormat = resources.GetString("textBox21.OutputFormat");
            this.textBox21.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.textBox21.Text = null;
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.7490004F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.DataField = "Promesa";
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 1.032F;
            this.textBox22.Name = "textBox22";
            this.textBox22.OutputFormat = resources.GetString("textBox22.OutputFormat");
            this.textBox22.Style = "font-family: Arial; font-size: 9pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.16F;
            this.textBox22.Width = 7.257F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.DataField = "ClienteNombre";
            this.textBox3.Height = 0.14F;
            this.textBox3.Left = 1.466F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox3.Text = "121220";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 2.876F;
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.DataField = "TipoPromesaNombre";
            this.textBox11.Height = 0.14F;
            this.textBox11.Left = 6.676F;
            this.textBox11.Name = "textBox11";
            this.textBox11.OutputFormat = resources.GetString("textBox11.OutputFormat");
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox11.Text = "121220";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.9029999F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.DataField = "VendedorNombre";
            this.textBox13.Height = 0.14F;
            this.textBox13.Left = 5.296F;
            this.textBox13.Name = "textBox13";
            this.textBox13.OutputFormat = resources.GetString("textBox13.OutputFormat");
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox13.Text = "121220";
            this.textBox13.Top = 0F;
            this.textBox13.Width = 1.34F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.DataField = "VendedorClave";
            this.textBox14.Height = 0.14F;
            this.textBox14.Left = 5.047F;
            this.textBox14.Name = "textBox14";
            this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox14.Text = "121220";
            this.textBox14.Top = 0F;
            this.textBox14.Width = 0.2240001F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.14F;
            this.textBox15.Left = 0.521F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Promesa:";
            this.textBox15.Top = 0.152F;
            this.textBox15.Width = 0.511F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEncabezados
            // 
            this.groupEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpresa,
            this.lblSucursal,
            this.lblDocumento,
            this.textBox5,
            this.lblClienteNombre,
            this.textBox4,
            this.textBox26,
            this.textBox2,
            this.textBox6});
            this.groupEncabezados.Height = 0.3425F;
            this.groupEncabezados.Name = "groupEncabezados";
            this.groupEncabezados.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.CanShrink = true;
            this.lblEmpresa.Height = 0.14F;
            this.lblEmpresa.Left = 0F;
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblEmpresa.Text = "Emp";
            this.lblEmpresa.Top = 0F;
            this.lblEmpresa.Width = 0.263F;
            // 
            // lblSucursal
            // 
            this.lblSucursal.CanShrink = true;
            this.lblSucursal.Height = 0.14F;
            this.lblSucursal.Left = 0.278F;
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblSucursal.Text = "Suc";
            this.lblSucursal.Top = 0F;
            this.lblSucursal.Width = 0.223F;
            // 
            // lblDocumento
            // 
            this.lblDocumento.CanShrink = true;
            this.lblDocumento.Height = 0.14F;
            this.lblDocumento.Left = 6.676F;
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblDocumento.Text = "Tipo Promesa";
            this.lblDocumento.Top = 0F;
            this.lblDocumento.Width = 0.9029999F;
            // 
            // textBox5
            // 
            this.textBox5.CanShrink = true;
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 4.384F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox5.Text = "Fecha Prom";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.6329998F;
            // 
            // lblClienteNombre
            // 
            this.lblClienteNombre.CanShrink = true;
            this.lblClienteNombre.Height = 0.14F;
            this.lblClienteNombre.Left = 1.032F;
            this.lblClienteNombre.Name = "lblClienteNombre";
            this.lblClienteNombre.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.lblClienteNombre.Text = "Cliente";
            this.lblClienteNombre.Top = 0F;
            this.lblClienteNombre.Width = 3.32F;
            // 
            // textBox4
            // 
            this.textBox4.CanShrink = true;
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.521F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox4.Text = "Folio";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.4689999F;
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 7.609001F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; text-decoration: underline; ddo-char-set: 1";
            this.textBox26.Text = "Importe";
            this.textBox26.Top = 0F;
            this.textBox26.Width = 0.7490004F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.14F;
            this.textBox2.Left = 0F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "Promesa";
            this.textBox2.Top = 0.16F;
            this.textBox2.Width = 0.501F;
            // 
            // textBox6
            // 
            this.textBox6.CanShrink = true;
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 5.047F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text-decoration: underline; ddo-char-set: 1";
            this.textBox6.Text = "Vendedor";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.589F;
            // 
            // footerEncabezados
            // 
            this.footerEncabezados.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox8,
            this.textBox37,
            this.txtRegistrosGen,
            this.txtTotalGen,
            this.textBox98,
            this.txtComprobantesGen,
            this.textBox105});
            this.footerEncabezados.Height = 0.2016667F;
            this.footerEncabezados.Name = "footerEncabezados";
            this.footerEncabezados.Format += new System.EventHandler(this.footerEncabezados_Format);
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 0.829F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox8.Text = "Total General.";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.127F;
            // 
            // textBox37
            // 
            this.textBox37.CanShrink = true;
            this.textBox37.Height = 0.14F;
            this.textBox37.Left = 3.163F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox37.Text = "Renglones:";
            this.textBox37.Top = 0F;
            this.textBox37.Width = 0.628F;
            // 
            // txtRegistrosGen
            // 
            this.txtRegistrosGen.CanShrink = true;
            this.txtRegistrosGen.DataField = "IdDetalle";
            this.txtRegistrosGen.DistinctField = "IdDetalle";
            this.txtRegistrosGen.Height = 0.14F;
            this.txtRegistrosGen.Left = 3.817F;
            this.txtRegistrosGen.Name = "txtRegistrosGen";
            this.txtRegistrosGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosGen.SummaryGroup = "groupEncabezados";
            this.txtRegistrosGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosGen.Text = null;
            this.txtRegistrosGen.Top = 0F;
            this.txtRegistrosGen.Width = 0.386F;
            // 
            // txtTotalGen
            // 
            this.txtTotalGen.CanShrink = true;
            this.txtTotalGen.DataField = "Importe";
            this.txtTotalGen.Height = 0.14F;
            this.txtTotalGen.Left = 6.879F;
            this.txtTotalGen.Name = "txtTotalGen";
            this.txtTotalGen.OutputFormat = resources.GetString("txtTotalGen.OutputFormat");
            this.txtTotalGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotalGen.SummaryGroup = "groupEncabezados";
            this.txtTotalGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalGen.Text = null;
            this.txtTotalGen.Top = 0F;
            this.txtTotalGen.Width = 0.7490004F;
            // 
            // textBox98
            // 
            this.textBox98.CanShrink = true;
            this.textBox98.Height = 0.14F;
            this.textBox98.Left = 1.981F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox98.Text = "Comprobantes:";
            this.textBox98.Top = 0F;
            this.textBox98.Width = 0.869F;
            // 
            // txtComprobantesGen
            // 
            this.txtComprobantesGen.CanShrink = true;
            this.txtComprobantesGen.DataField = "IdCheque";
            this.txtComprobantesGen.DistinctField = "IdCheque";
            this.txtComprobantesGen.Height = 0.14F;
            this.txtComprobantesGen.Left = 2.874F;
            this.txtComprobantesGen.Name = "txtComprobantesGen";
            this.txtComprobantesGen.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesGen.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesGen.SummaryGroup = "groupEncabezados";
            this.txtComprobantesGen.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesGen.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesGen.Text = null;
            this.txtComprobantesGen.Top = 0F;
            this.txtComprobantesGen.Width = 0.2730001F;
            // 
            // textBox105
            // 
            this.textBox105.CanGrow = false;
            this.textBox105.DataField = ".";
            this.textBox105.Height = 0.14F;
            this.textBox105.Left = 7.785F;
            this.textBox105.Name = "textBox105";
            this.textBox105.OutputFormat = resources.GetString("textBox105.OutputFormat");
            this.textBox105.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox105.Text = null;
            this.textBox105.Top = 0F;
            this.textBox105.Width = 0.08300035F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Height = 0F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.textBox41});
            this.groupSucursal.Height = 0.14F;
            this.groupSucursal.Name = "groupSucursal";
            this.groupSucursal.Visible = false;
            this.groupSucursal.Format += new System.EventHandler(this.groupSucursal_Format);
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.263F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.278F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.223F;
            // 
            // textBox41
            // 
            this.textBox41.DataField = "SucursalNombre";
            this.textBox41.Height = 0.14F;
            this.textBox41.Left = 1.019F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox41.Text = null;
            this.textBox41.Top = 0F;
            this.textBox41.Width = 7.17F;
            // 
            // footerSucursal
            // 
            this.footerSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox391,
            this.textBox417,
            this.txtRegistrosSuc,
            this.txtTotalSuc,
            this.textBox49,
            this.textBox50,
            this.textBox93,
            this.txtComprobantesSuc,
            this.textBox84});
            this.footerSucursal.Height = 0.1704167F;
            this.footerSucursal.Name = "footerSucursal";
            this.footerSucursal.Format += new System.EventHandler(this.footerSucursal_Format);
            // 
            // textBox391
            // 
            this.textBox391.CanShrink = true;
            this.textBox391.Height = 0.14F;
            this.textBox391.Left = 0.829F;
            this.textBox391.Name = "textBox391";
            this.textBox391.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox391.Text = "Total Sucursal.";
            this.textBox391.Top = 0F;
            this.textBox391.Width = 1.127F;
            // 
            // textBox417
            // 
            this.textBox417.CanShrink = true;
            this.textBox417.Height = 0.14F;
            this.textBox417.Left = 3.163F;
            this.textBox417.Name = "textBox417";
            this.textBox417.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox417.Text = "Renglones:";
            this.textBox417.Top = 0F;
            this.textBox417.Width = 0.628F;
            // 
            // txtRegistrosSuc
            // 
            this.txtRegistrosSuc.CanShrink = true;
            this.txtRegistrosSuc.DataField = "IdDetalle";
            this.txtRegistrosSuc.DistinctField = "IdDetalle";
            this.txtRegistrosSuc.Height = 0.14F;
            this.txtRegistrosSuc.Left = 3.817F;
            this.txtRegistrosSuc.Name = "txtRegistrosSuc";
            this.txtRegistrosSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosSuc.SummaryGroup = "groupSucursal";
            this.txtRegistrosSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosSuc.Text = null;
            this.txtRegistrosSuc.Top = 0F;
            this.txtRegistrosSuc.Width = 0.386F;
            // 
            // txtTotalSuc
            // 
            this.txtTotalSuc.CanShrink = true;
            this.txtTotalSuc.DataField = "Importe";
            this.txtTotalSuc.Height = 0.14F;
            this.txtTotalSuc.Left = 6.879F;
            this.txtTotalSuc.Name = "txtTotalSuc";
            this.txtTotalSuc.OutputFormat = resources.GetString("txtTotalSuc.OutputFormat");
            this.txtTotalSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotalSuc.SummaryGroup = "groupSucursal";
            this.txtTotalSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalSuc.Text = null;
            this.txtTotalSuc.Top = 0F;
            this.txtTotalSuc.Width = 0.7490004F;
            // 
            // textBox49
            // 
            this.textBox49.CanShrink = true;
            this.textBox49.DataField = "Sucursal.Clave";
            this.textBox49.Height = 0.14F;
            this.textBox49.Left = 0.278F;
            this.textBox49.Name = "textBox49";
            this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
            this.textBox49.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox49.Text = "123";
            this.textBox49.Top = 0F;
            this.textBox49.Width = 0.223F;
            // 
            // textBox50
            // 
            this.textBox50.CanShrink = true;
            this.textBox50.DataField = "Empresa.Clave";
            this.textBox50.Height = 0.14F;
            this.textBox50.Left = 0F;
            this.textBox50.Name = "textBox50";
            this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
            this.textBox50.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox50.Text = "123";
            this.textBox50.Top = 0F;
            this.textBox50.Width = 0.263F;
            // 
            // textBox93
            // 
            this.textBox93.CanShrink = true;
            this.textBox93.Height = 0.14F;
            this.textBox93.Left = 1.981F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox93.Text = "Comprobantes:";
            this.textBox93.Top = 0F;
            this.textBox93.Width = 0.869F;
            // 
            // txtComprobantesSuc
            // 
            this.txtComprobantesSuc.CanShrink = true;
            this.txtComprobantesSuc.DataField = "IdCheque";
            this.txtComprobantesSuc.DistinctField = "IdCheque";
            this.txtComprobantesSuc.Height = 0.14F;
            this.txtComprobantesSuc.Left = 2.874F;
            this.txtComprobantesSuc.Name = "txtComprobantesSuc";
            this.txtComprobantesSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesSuc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesSuc.SummaryGroup = "groupSucursal";
            this.txtComprobantesSuc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesSuc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesSuc.Text = null;
            this.txtComprobantesSuc.Top = 0F;
            this.txtComprobantesSuc.Width = 0.2730001F;
            // 
            // textBox84
            // 
            this.textBox84.CanGrow = false;
            this.textBox84.DataField = ".";
            this.textBox84.Height = 0.14F;
            this.textBox84.Left = 7.785F;
            this.textBox84.Name = "textBox84";
            this.textBox84.OutputFormat = resources.GetString("textBox84.OutputFormat");
            this.textBox84.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox84.Text = null;
            this.textBox84.Top = 0F;
            this.textBox84.Width = 0.08300035F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.textBox40});
            this.groupEmpresa.Height = 0.14F;
            this.groupEmpresa.Name = "groupEmpresa";
            this.groupEmpresa.Visible = false;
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
            this.txtHeaderEmpresa.Width = 0.263F;
            // 
            // textBox40
            // 
            this.textBox40.DataField = "EmpresaNombre";
            this.textBox40.Height = 0.14F;
            this.textBox40.Left = 1.019F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox40.Text = null;
            this.textBox40.Top = 0F;
            this.textBox40.Width = 7.157F;
            // 
            // footerEmpresa
            // 
            this.footerEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox429,
            this.textBox455,
            this.txtRegistrosEmp,
            this.txtTotalEmp,
            this.textBox71,
            this.textBox95,
            this.txtComprobantesEmp,
            this.textBox96});
            this.footerEmpresa.Height = 0.2329167F;
            this.footerEmpresa.Name = "footerEmpresa";
            this.footerEmpresa.Visible = false;
            this.footerEmpresa.Format += new System.EventHandler(this.footerEmpresa_Format);
            // 
            // textBox429
            // 
            this.textBox429.CanShrink = true;
            this.textBox429.Height = 0.14F;
            this.textBox429.Left = 0.829F;
            this.textBox429.Name = "textBox429";
            this.textBox429.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox429.Text = "Total Empresa.";
            this.textBox429.Top = 0F;
            this.textBox429.Width = 1.127F;
            // 
            // textBox455
            // 
            this.textBox455.CanShrink = true;
            this.textBox455.Height = 0.14F;
            this.textBox455.Left = 3.163F;
            this.textBox455.Name = "textBox455";
            this.textBox455.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox455.Text = "Renglones:";
            this.textBox455.Top = 0F;
            this.textBox455.Width = 0.628F;
            // 
            // txtRegistrosEmp
            // 
            this.txtRegistrosEmp.CanShrink = true;
            this.txtRegistrosEmp.DataField = "IdDetalle";
            this.txtRegistrosEmp.DistinctField = "IdDetalle";
            this.txtRegistrosEmp.Height = 0.14F;
            this.txtRegistrosEmp.Left = 3.817F;
            this.txtRegistrosEmp.Name = "txtRegistrosEmp";
            this.txtRegistrosEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosEmp.SummaryGroup = "groupEmpresa";
            this.txtRegistrosEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosEmp.Text = null;
            this.txtRegistrosEmp.Top = 0F;
            this.txtRegistrosEmp.Width = 0.386F;
            // 
            // txtTotalEmp
            // 
            this.txtTotalEmp.CanShrink = true;
            this.txtTotalEmp.DataField = "Importe";
            this.txtTotalEmp.Height = 0.14F;
            this.txtTotalEmp.Left = 6.879F;
            this.txtTotalEmp.Name = "txtTotalEmp";
            this.txtTotalEmp.OutputFormat = resources.GetString("txtTotalEmp.OutputFormat");
            this.txtTotalEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotalEmp.SummaryGroup = "groupEmpresa";
            this.txtTotalEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalEmp.Text = null;
            this.txtTotalEmp.Top = 0F;
            this.txtTotalEmp.Width = 0.7490004F;
            // 
            // textBox71
            // 
            this.textBox71.CanShrink = true;
            this.textBox71.DataField = "Empresa.Clave";
            this.textBox71.Height = 0.14F;
            this.textBox71.Left = 0F;
            this.textBox71.Name = "textBox71";
            this.textBox71.OutputFormat = resources.GetString("textBox71.OutputFormat");
            this.textBox71.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox71.Text = "123";
            this.textBox71.Top = 0F;
            this.textBox71.Width = 0.233F;
            // 
            // textBox95
            // 
            this.textBox95.CanShrink = true;
            this.textBox95.Height = 0.14F;
            this.textBox95.Left = 1.981F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox95.Text = "Comprobantes:";
            this.textBox95.Top = 0F;
            this.textBox95.Width = 0.869F;
            // 
            // txtComprobantesEmp
            // 
            this.txtComprobantesEmp.CanShrink = true;
            this.txtComprobantesEmp.DataField = "IdCheque";
            this.txtComprobantesEmp.DistinctField = "IdCheque";
            this.txtComprobantesEmp.Height = 0.14F;
            this.txtComprobantesEmp.Left = 2.874F;
            this.txtComprobantesEmp.Name = "txtComprobantesEmp";
            this.txtComprobantesEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesEmp.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesEmp.SummaryGroup = "groupEmpresa";
            this.txtComprobantesEmp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesEmp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesEmp.Text = null;
            this.txtComprobantesEmp.Top = 0F;
            this.txtComprobantesEmp.Width = 0.2730001F;
            // 
            // textBox96
            // 
            this.textBox96.CanGrow = false;
            this.textBox96.DataField = ".";
            this.textBox96.Height = 0.14F;
            this.textBox96.Left = 7.785F;
            this.textBox96.Name = "textBox96";
            this.textBox96.OutputFormat = resources.GetString("textBox96.OutputFormat");
            this.textBox96.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox96.Text = null;
            this.textBox96.Top = 0F;
            this.textBox96.Width = 0.08300035F;
            // 
            // groupHeaderCliente
            // 
            this.groupHeaderCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox20,
            this.textBox23,
            this.textBox24,
            this.textBox25});
            this.groupHeaderCliente.Height = 0.1666667F;
            this.groupHeaderCliente.Name = "groupHeaderCliente";
            this.groupHeaderCliente.Visible = false;
            // 
            // textBox20
            // 
            this.textBox20.DataField = "EmpresaClave";
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 0F;
            this.textBox20.MultiLine = false;
            this.textBox20.Name = "textBox20";
            this.textBox20.OutputFormat = resources.GetString("textBox20.OutputFormat");
            this.textBox20.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox20.Text = null;
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.263F;
            // 
            // textBox23
            // 
            this.textBox23.DataField = "SucursalClave";
            this.textBox23.Height = 0.14F;
            this.textBox23.Left = 0.278F;
            this.textBox23.Name = "textBox23";
            this.textBox23.OutputFormat = resources.GetString("textBox23.OutputFormat");
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox23.Text = null;
            this.textBox23.Top = 0F;
            this.textBox23.Width = 0.223F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "ClienteClave";
            this.textBox24.Height = 0.14F;
            this.textBox24.Left = 0.571F;
            this.textBox24.Name = "textBox24";
            this.textBox24.OutputFormat = resources.GetString("textBox24.OutputFormat");
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox24.Text = null;
            this.textBox24.Top = 0F;
            this.textBox24.Width = 0.243F;
            // 
            // textBox25
            // 
            this.textBox25.DataField = "ClienteNombre";
            this.textBox25.Height = 0.14F;
            this.textBox25.Left = 1.019F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox25.Text = null;
            this.textBox25.Top = 0F;
            this.textBox25.Width = 7.157F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox109,
            this.textBox189,
            this.txtRegistrosProv,
            this.txtTotalProv,
            this.textBox83,
            this.txtComprobantesCli,
            this.textBox62});
            this.groupFooterCliente.Height = 0.19125F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            this.groupFooterCliente.Visible = false;
            this.groupFooterCliente.Format += new System.EventHandler(this.groupFooterProveedor_Format);
            // 
            // textBox109
            // 
            this.textBox109.CanShrink = true;
            this.textBox109.Height = 0.14F;
            this.textBox109.Left = 0.829F;
            this.textBox109.Name = "textBox109";
            this.textBox109.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox109.Text = "Total Cliente.";
            this.textBox109.Top = 0F;
            this.textBox109.Width = 1.127F;
            // 
            // textBox189
            // 
            this.textBox189.CanShrink = true;
            this.textBox189.Height = 0.14F;
            this.textBox189.Left = 3.163F;
            this.textBox189.Name = "textBox189";
            this.textBox189.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox189.Text = "Renglones:";
            this.textBox189.Top = 0F;
            this.textBox189.Width = 0.628F;
            // 
            // txtRegistrosProv
            // 
            this.txtRegistrosProv.CanShrink = true;
            this.txtRegistrosProv.DataField = "IdDetalle";
            this.txtRegistrosProv.DistinctField = "IdDetalle";
            this.txtRegistrosProv.Height = 0.14F;
            this.txtRegistrosProv.Left = 3.817F;
            this.txtRegistrosProv.Name = "txtRegistrosProv";
            this.txtRegistrosProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosProv.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosProv.SummaryGroup = "groupHeaderCliente";
            this.txtRegistrosProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosProv.Text = null;
            this.txtRegistrosProv.Top = 0F;
            this.txtRegistrosProv.Width = 0.386F;
            // 
            // txtTotalProv
            // 
            this.txtTotalProv.CanShrink = true;
            this.txtTotalProv.DataField = "Importe";
            this.txtTotalProv.Height = 0.14F;
            this.txtTotalProv.Left = 6.879F;
            this.txtTotalProv.Name = "txtTotalProv";
            this.txtTotalProv.OutputFormat = resources.GetString("txtTotalProv.OutputFormat");
            this.txtTotalProv.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotalProv.SummaryGroup = "groupHeaderCliente";
            this.txtTotalProv.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalProv.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalProv.Text = null;
            this.txtTotalProv.Top = 0F;
            this.txtTotalProv.Width = 0.7490004F;
            // 
            // textBox83
            // 
            this.textBox83.CanShrink = true;
            this.textBox83.Height = 0.14F;
            this.textBox83.Left = 1.981F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox83.Text = "Comprobantes:";
            this.textBox83.Top = 0F;
            this.textBox83.Width = 0.869F;
            // 
            // txtComprobantesCli
            // 
            this.txtComprobantesCli.CanShrink = true;
            this.txtComprobantesCli.DataField = "IdCheque";
            this.txtComprobantesCli.DistinctField = "IdCheque";
            this.txtComprobantesCli.Height = 0.14F;
            this.txtComprobantesCli.Left = 2.874F;
            this.txtComprobantesCli.Name = "txtComprobantesCli";
            this.txtComprobantesCli.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesCli.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesCli.SummaryGroup = "groupHeaderCliente";
            this.txtComprobantesCli.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesCli.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesCli.Text = null;
            this.txtComprobantesCli.Top = 0F;
            this.txtComprobantesCli.Width = 0.2730001F;
            // 
            // textBox62
            // 
            this.textBox62.CanGrow = false;
            this.textBox62.DataField = ".";
            this.textBox62.Height = 0.14F;
            this.textBox62.Left = 7.785F;
            this.textBox62.Name = "textBox62";
            this.textBox62.OutputFormat = resources.GetString("textBox62.OutputFormat");
            this.textBox62.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox62.Text = null;
            this.textBox62.Top = 0F;
            this.textBox62.Width = 0.08300035F;
            // 
            // groupHeaderTipoPromesa
            // 
            this.groupHeaderTipoPromesa.CanGrow = false;
            this.groupHeaderTipoPromesa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox56,
            this.textBox55,
            this.txtSerie,
            this.textBox52});
            this.groupHeaderTipoPromesa.DataField = "TipoPagoClave";
            this.groupHeaderTipoPromesa.Height = 0.141F;
            this.groupHeaderTipoPromesa.Name = "groupHeaderTipoPromesa";
            this.groupHeaderTipoPromesa.Visible = false;
            // 
            // textBox56
            // 
            this.textBox56.DataField = "EmpresaClave";
            this.textBox56.Height = 0.14F;
            this.textBox56.Left = 0F;
            this.textBox56.MultiLine = false;
            this.textBox56.Name = "textBox56";
            this.textBox56.OutputFormat = resources.GetString("textBox56.OutputFormat");
            this.textBox56.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox56.Text = null;
            this.textBox56.Top = 0F;
            this.textBox56.Width = 0.263F;
            // 
            // textBox55
            // 
            this.textBox55.DataField = "SucursalClave";
            this.textBox55.Height = 0.14F;
            this.textBox55.Left = 0.278F;
            this.textBox55.Name = "textBox55";
            this.textBox55.OutputFormat = resources.GetString("textBox55.OutputFormat");
            this.textBox55.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.textBox55.Text = null;
            this.textBox55.Top = 0F;
            this.textBox55.Width = 0.223F;
            // 
            // txtSerie
            // 
            this.txtSerie.DataField = "TipoPagoClave";
            this.txtSerie.Height = 0.14F;
            this.txtSerie.Left = 0.571F;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.OutputFormat = resources.GetString("txtSerie.OutputFormat");
            this.txtSerie.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.txtSerie.Text = null;
            this.txtSerie.Top = 0F;
            this.txtSerie.Width = 0.243F;
            // 
            // textBox52
            // 
            this.textBox52.DataField = "TipoPagoNombre";
            this.textBox52.Height = 0.14F;
            this.textBox52.Left = 1.019F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox52.Text = null;
            this.textBox52.Top = 0F;
            this.textBox52.Width = 7.157F;
            // 
            // groupFooterTipoPago
            // 
            this.groupFooterTipoPago.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox353,
            this.textBox379,
            this.txtRegistrosDoc,
            this.textBox34,
            this.textBox35,
            this.textBox36,
            this.txtTotalTp,
            this.textBox89,
            this.txtComprobantesDoc,
            this.textBox12});
            this.groupFooterTipoPago.Height = 0.1808333F;
            this.groupFooterTipoPago.Name = "groupFooterTipoPago";
            this.groupFooterTipoPago.Visible = false;
            this.groupFooterTipoPago.Format += new System.EventHandler(this.groupFooterTipoPago_Format);
            // 
            // textBox353
            // 
            this.textBox353.CanShrink = true;
            this.textBox353.Height = 0.14F;
            this.textBox353.Left = 0.829F;
            this.textBox353.Name = "textBox353";
            this.textBox353.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; ddo-char-set: 1";
            this.textBox353.Text = "Total Tipo Pago.\r\n";
            this.textBox353.Top = 0F;
            this.textBox353.Width = 1.147F;
            // 
            // textBox379
            // 
            this.textBox379.CanShrink = true;
            this.textBox379.Height = 0.14F;
            this.textBox379.Left = 3.173F;
            this.textBox379.Name = "textBox379";
            this.textBox379.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox379.Text = "Renglones:";
            this.textBox379.Top = 0F;
            this.textBox379.Width = 0.628F;
            // 
            // txtRegistrosDoc
            // 
            this.txtRegistrosDoc.CanShrink = true;
            this.txtRegistrosDoc.DataField = "IdDetalle";
            this.txtRegistrosDoc.DistinctField = "IdDetalle";
            this.txtRegistrosDoc.Height = 0.14F;
            this.txtRegistrosDoc.Left = 3.827F;
            this.txtRegistrosDoc.Name = "txtRegistrosDoc";
            this.txtRegistrosDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtRegistrosDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtRegistrosDoc.SummaryGroup = "groupHeaderTipoPromesa";
            this.txtRegistrosDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtRegistrosDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtRegistrosDoc.Text = null;
            this.txtRegistrosDoc.Top = 0F;
            this.txtRegistrosDoc.Width = 0.3760003F;
            // 
            // textBox34
            // 
            this.textBox34.CanShrink = true;
            this.textBox34.DataField = "DocuClave";
            this.textBox34.Height = 0.14F;
            this.textBox34.Left = 0.571F;
            this.textBox34.Name = "textBox34";
            this.textBox34.OutputFormat = resources.GetString("textBox34.OutputFormat");
            this.textBox34.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox34.Text = "12";
            this.textBox34.Top = 0F;
            this.textBox34.Width = 0.213F;
            // 
            // textBox35
            // 
            this.textBox35.CanShrink = true;
            this.textBox35.DataField = "Sucursal.Clave";
            this.textBox35.Height = 0.14F;
            this.textBox35.Left = 0.278F;
            this.textBox35.Name = "textBox35";
            this.textBox35.OutputFormat = resources.GetString("textBox35.OutputFormat");
            this.textBox35.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox35.Text = "123";
            this.textBox35.Top = 0F;
            this.textBox35.Width = 0.223F;
            // 
            // textBox36
            // 
            this.textBox36.CanShrink = true;
            this.textBox36.DataField = "Empresa.Clave";
            this.textBox36.Height = 0.14F;
            this.textBox36.Left = 0F;
            this.textBox36.Name = "textBox36";
            this.textBox36.OutputFormat = resources.GetString("textBox36.OutputFormat");
            this.textBox36.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox36.Text = "123";
            this.textBox36.Top = 0F;
            this.textBox36.Width = 0.263F;
            // 
            // txtTotalTp
            // 
            this.txtTotalTp.CanShrink = true;
            this.txtTotalTp.DataField = "Importe";
            this.txtTotalTp.Height = 0.14F;
            this.txtTotalTp.Left = 7.368001F;
            this.txtTotalTp.Name = "txtTotalTp";
            this.txtTotalTp.OutputFormat = resources.GetString("txtTotalTp.OutputFormat");
            this.txtTotalTp.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.txtTotalTp.SummaryGroup = "groupHeaderTipoPromesa";
            this.txtTotalTp.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtTotalTp.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtTotalTp.Text = null;
            this.txtTotalTp.Top = 0F;
            this.txtTotalTp.Width = 0.749F;
            // 
            // textBox89
            // 
            this.textBox89.CanShrink = true;
            this.textBox89.Height = 0.14F;
            this.textBox89.Left = 2.001F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.textBox89.Text = "Comprobantes:";
            this.textBox89.Top = 0F;
            this.textBox89.Width = 0.869F;
            // 
            // txtComprobantesDoc
            // 
            this.txtComprobantesDoc.CanShrink = true;
            this.txtComprobantesDoc.DataField = "IdCheque";
            this.txtComprobantesDoc.DistinctField = "IdCheque";
            this.txtComprobantesDoc.Height = 0.14F;
            this.txtComprobantesDoc.Left = 2.884F;
            this.txtComprobantesDoc.Name = "txtComprobantesDoc";
            this.txtComprobantesDoc.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; ddo-char-set: 1";
            this.txtComprobantesDoc.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DCount;
            this.txtComprobantesDoc.SummaryGroup = "groupHeaderTipoPromesa";
            this.txtComprobantesDoc.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtComprobantesDoc.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtComprobantesDoc.Text = null;
            this.txtComprobantesDoc.Top = 0F;
            this.txtComprobantesDoc.Width = 0.2730001F;
            // 
            // textBox12
            // 
            this.textBox12.CanGrow = false;
            this.textBox12.DataField = ".";
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 8.117001F;
            this.textBox12.Name = "textBox12";
            this.textBox12.OutputFormat = resources.GetString("textBox12.OutputFormat");
            this.textBox12.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.textBox12.Text = null;
            this.textBox12.Top = 0F;
            this.textBox12.Width = 0.08300035F;
            // 
            // groupHeaderEmpresa
            // 
            this.groupHeaderEmpresa.Height = 0F;
            this.groupHeaderEmpresa.Name = "groupHeaderEmpresa";
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.Height = 0F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
            // 
            // rptVerificadorPromesasPagoCliente
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.439583F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeaderEmpresa);
            this.Sections.Add(this.groupEncabezados);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupHeaderCliente);
            this.Sections.Add(this.groupHeaderTipoPromesa);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooterTipoPago);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.footerSucursal);
            this.Sections.Add(this.footerEmpresa);
            this.Sections.Add(this.footerEncabezados);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.pageFooter);
            this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 18pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptVerificadorDocumentosVentas_FetchData);
            this.DataInitialize += new System.EventHandler(this.rptVerificadorDocumentosVentas_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.txtImporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClienteNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox391)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox417)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox429)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox455)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesCli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox353)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox379)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistrosDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobantesDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
	}
}
