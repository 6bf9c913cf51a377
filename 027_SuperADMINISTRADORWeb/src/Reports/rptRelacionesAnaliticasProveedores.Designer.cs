namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptRelacionesAnaliticasProveedores
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code

        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detalle;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
        private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
        private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
        private DataDynamics.ActiveReports.GroupHeader groupSucursal;
        private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
        private DataDynamics.ActiveReports.GroupHeader groupCuenta;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
        private DataDynamics.ActiveReports.GroupHeader groupCliente;
        private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
        private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
        private DataDynamics.ActiveReports.TextBox txtEmpresa;
        private DataDynamics.ActiveReports.TextBox textBox54;
        private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
        private DataDynamics.ActiveReports.TextBox txtSucursal;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox txtCta;
        private DataDynamics.ActiveReports.TextBox txtSuc;
        private DataDynamics.ActiveReports.TextBox txtEmp;
        private DataDynamics.ActiveReports.TextBox txtNombreCliente;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnterior;
        private DataDynamics.ActiveReports.TextBox txtCargos;
        private DataDynamics.ActiveReports.TextBox txtAbonos;
        private DataDynamics.ActiveReports.TextBox txtSaldoActual;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorCuenta;
        private DataDynamics.ActiveReports.TextBox txtCargosCuenta;
        private DataDynamics.ActiveReports.TextBox txtAbonosCuenta;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualCuenta;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorSucursal;
        private DataDynamics.ActiveReports.TextBox txtCargosSucursal;
        private DataDynamics.ActiveReports.TextBox txtAbonosSucursal;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualSucursal;
        private DataDynamics.ActiveReports.TextBox lblTotalGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorGeneral;
        private DataDynamics.ActiveReports.TextBox txtCargosGeneral;
        private DataDynamics.ActiveReports.TextBox txtAbonosGeneral;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualGeneral;
        private DataDynamics.ActiveReports.TextBox textBox26;
        private DataDynamics.ActiveReports.TextBox txtCargosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtAbonosEmpresa;
        private DataDynamics.ActiveReports.TextBox txtSaldoActualEmpresa;
        private DataDynamics.ActiveReports.TextBox txtConcepto;
        private DataDynamics.ActiveReports.TextBox txtCargoFactura;
        private DataDynamics.ActiveReports.TextBox txtAbonoFactura;
        private DataDynamics.ActiveReports.TextBox txtFactura;
        private DataDynamics.ActiveReports.TextBox txtFechaEmision;
        private DataDynamics.ActiveReports.TextBox txtClaveCliente;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox13;
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox24;
        private DataDynamics.ActiveReports.TextBox textBox25;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line linSubDoc;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line12;
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox27;
        private DataDynamics.ActiveReports.TextBox textBox28;
        private DataDynamics.ActiveReports.TextBox textBox29;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox19;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox31;
        private DataDynamics.ActiveReports.TextBox textBox30;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox txtSaldoAnteriorEmpresa;
        private DataDynamics.ActiveReports.Line line16;


        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptRelacionesAnaliticasProveedores));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.detalle = new DataDynamics.ActiveReports.Detail();
            this.txtConcepto = new DataDynamics.ActiveReports.TextBox();
            this.txtCargoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonoFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFactura = new DataDynamics.ActiveReports.TextBox();
            this.txtFechaEmision = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox20 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.groupEtiquetas = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox11 = new DataDynamics.ActiveReports.TextBox();
            this.textBox13 = new DataDynamics.ActiveReports.TextBox();
            this.textBox14 = new DataDynamics.ActiveReports.TextBox();
            this.textBox15 = new DataDynamics.ActiveReports.TextBox();
            this.textBox16 = new DataDynamics.ActiveReports.TextBox();
            this.textBox18 = new DataDynamics.ActiveReports.TextBox();
            this.textBox23 = new DataDynamics.ActiveReports.TextBox();
            this.textBox24 = new DataDynamics.ActiveReports.TextBox();
            this.textBox25 = new DataDynamics.ActiveReports.TextBox();
            this.textBox27 = new DataDynamics.ActiveReports.TextBox();
            this.textBox28 = new DataDynamics.ActiveReports.TextBox();
            this.textBox29 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEtiquetas = new DataDynamics.ActiveReports.GroupFooter();
            this.lblTotalGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosGeneral = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualGeneral = new DataDynamics.ActiveReports.TextBox();
            this.line12 = new DataDynamics.ActiveReports.Line();
            this.line13 = new DataDynamics.ActiveReports.Line();
            this.line14 = new DataDynamics.ActiveReports.Line();
            this.line15 = new DataDynamics.ActiveReports.Line();
            this.textBox31 = new DataDynamics.ActiveReports.TextBox();
            this.groupEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.txtHeaderEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.textBox19 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterEmpresa = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox26 = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.line8 = new DataDynamics.ActiveReports.Line();
            this.line9 = new DataDynamics.ActiveReports.Line();
            this.line10 = new DataDynamics.ActiveReports.Line();
            this.line11 = new DataDynamics.ActiveReports.Line();
            this.textBox30 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorEmpresa = new DataDynamics.ActiveReports.TextBox();
            this.line16 = new DataDynamics.ActiveReports.Line();
            this.groupSucursal = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox54 = new DataDynamics.ActiveReports.TextBox();
            this.txtHeaderSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSucursal = new DataDynamics.ActiveReports.TextBox();
            this.textBox8 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterSucursal = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox17 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosSucursal = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualSucursal = new DataDynamics.ActiveReports.TextBox();
            this.line4 = new DataDynamics.ActiveReports.Line();
            this.line5 = new DataDynamics.ActiveReports.Line();
            this.line6 = new DataDynamics.ActiveReports.Line();
            this.line7 = new DataDynamics.ActiveReports.Line();
            this.textBox22 = new DataDynamics.ActiveReports.TextBox();
            this.groupCuenta = new DataDynamics.ActiveReports.GroupHeader();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.textBox7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox9 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCuenta = new DataDynamics.ActiveReports.GroupFooter();
            this.textBox12 = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnteriorCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtCargosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonosCuenta = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActualCuenta = new DataDynamics.ActiveReports.TextBox();
            this.linSubDoc = new DataDynamics.ActiveReports.Line();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.line3 = new DataDynamics.ActiveReports.Line();
            this.textBox21 = new DataDynamics.ActiveReports.TextBox();
            this.groupCliente = new DataDynamics.ActiveReports.GroupHeader();
            this.txtCta = new DataDynamics.ActiveReports.TextBox();
            this.txtSuc = new DataDynamics.ActiveReports.TextBox();
            this.txtEmp = new DataDynamics.ActiveReports.TextBox();
            this.txtNombreCliente = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoAnterior = new DataDynamics.ActiveReports.TextBox();
            this.txtCargos = new DataDynamics.ActiveReports.TextBox();
            this.txtAbonos = new DataDynamics.ActiveReports.TextBox();
            this.txtSaldoActual = new DataDynamics.ActiveReports.TextBox();
            this.txtClaveCliente = new DataDynamics.ActiveReports.TextBox();
            this.textBox10 = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterCliente = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).BeginInit();            
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
           
            this.pageHeader.Height = 0.07291666F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detalle
            // 
            this.detalle.CanGrow = false;
            this.detalle.ColumnSpacing = 0F;
            this.detalle.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtConcepto,
            this.txtCargoFactura,
            this.txtAbonoFactura,
            this.txtFactura,
            this.txtFechaEmision,
            this.textBox1,
            this.textBox20});
            this.detalle.Height = 0.14F;
            this.detalle.Name = "detalle";
            this.detalle.Format += new System.EventHandler(this.detalle_Format);
            // 
            // txtConcepto
            // 
            this.txtConcepto.CanGrow = false;
            this.txtConcepto.DataField = "FormaPago";
            this.txtConcepto.Height = 0.14F;
            this.txtConcepto.Left = 0.961F;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; vertical-align: top; dd" +
    "o-char-set: 1";
            this.txtConcepto.Text = null;
            this.txtConcepto.Top = 0F;
            this.txtConcepto.Width = 1.694F;
            // 
            // txtCargoFactura
            // 
            this.txtCargoFactura.CanGrow = false;
            this.txtCargoFactura.DataField = "ImporteCargo";
            this.txtCargoFactura.Height = 0.14F;
            this.txtCargoFactura.Left = 4.985F;
            this.txtCargoFactura.Name = "txtCargoFactura";
            this.txtCargoFactura.OutputFormat = resources.GetString("txtCargoFactura.OutputFormat");
            this.txtCargoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargoFactura.Text = null;
            this.txtCargoFactura.Top = 0F;
            this.txtCargoFactura.Width = 1.017F;
            // 
            // txtAbonoFactura
            // 
            this.txtAbonoFactura.CanGrow = false;
            this.txtAbonoFactura.DataField = "ImporteAbono";
            this.txtAbonoFactura.Height = 0.14F;
            this.txtAbonoFactura.Left = 6.032F;
            this.txtAbonoFactura.Name = "txtAbonoFactura";
            this.txtAbonoFactura.OutputFormat = resources.GetString("txtAbonoFactura.OutputFormat");
            this.txtAbonoFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonoFactura.Text = null;
            this.txtAbonoFactura.Top = 0F;
            this.txtAbonoFactura.Width = 0.997F;
            // 
            // txtFactura
            // 
            this.txtFactura.CanGrow = false;
            this.txtFactura.DataField = "= DocuSerie + DocuNumero";
            this.txtFactura.Height = 0.14F;
            this.txtFactura.Left = 3.945F;
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.txtFactura.Text = null;
            this.txtFactura.Top = 0F;
            this.txtFactura.Width = 1.02F;
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.CanGrow = false;
            this.txtFechaEmision.DataField = "FechaEmision";
            this.txtFechaEmision.Height = 0.14F;
            this.txtFechaEmision.Left = 2.675F;
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.OutputFormat = resources.GetString("txtFechaEmision.OutputFormat");
            this.txtFechaEmision.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; ddo-char-set: 1";
            this.txtFechaEmision.Text = null;
            this.txtFechaEmision.Top = 0F;
            this.txtFechaEmision.Width = 0.6030006F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "FacturaProveedor";
            this.textBox1.Height = 0.14F;
            this.textBox1.Left = 3.313F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; ddo" +
    "-char-set: 1";
            this.textBox1.Text = null;
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.603F;
            // 
            // textBox20
            // 
            this.textBox20.CanShrink = true;
            this.textBox20.Height = 0.14F;
            this.textBox20.Left = 8.026F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox20.Text = ".";
            this.textBox20.Top = 0F;
            this.textBox20.Width = 0.0439992F;
            // 
            // pageFooter
            // 
           
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // groupEtiquetas
            // 
            this.groupEtiquetas.CanGrow = false;
            this.groupEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox11,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox16,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox27,
            this.textBox28,
            this.textBox29,
            this.textBox2,
            this.textBox3});
            this.groupEtiquetas.Height = 0.46F;
            this.groupEtiquetas.Name = "groupEtiquetas";
            this.groupEtiquetas.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            this.groupEtiquetas.Format += new System.EventHandler(this.groupEtiquetas_Format);
            // 
            // textBox11
            // 
            this.textBox11.CanShrink = true;
            this.textBox11.Height = 0.15F;
            this.textBox11.Left = 0.02F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox11.Text = "Emp";
            this.textBox11.Top = 0.13F;
            this.textBox11.Width = 0.262F;
            // 
            // textBox13
            // 
            this.textBox13.CanShrink = true;
            this.textBox13.Height = 0.15F;
            this.textBox13.Left = 0.302F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox13.Text = "Suc";
            this.textBox13.Top = 0.13F;
            this.textBox13.Width = 0.239F;
            // 
            // textBox14
            // 
            this.textBox14.CanShrink = true;
            this.textBox14.Height = 0.15F;
            this.textBox14.Left = 0.561F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox14.Text = "Cuenta";
            this.textBox14.Top = 0.13F;
            this.textBox14.Width = 0.39F;
            // 
            // textBox15
            // 
            this.textBox15.CanShrink = true;
            this.textBox15.Height = 0.15F;
            this.textBox15.Left = 0.971F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox15.Text = "Proveedor";
            this.textBox15.Top = 0.13F;
            this.textBox15.Width = 0.583F;
            // 
            // textBox16
            // 
            this.textBox16.CanShrink = true;
            this.textBox16.Height = 0.15F;
            this.textBox16.Left = 3.945F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox16.Text = "Saldo Anterior";
            this.textBox16.Top = 0.13F;
            this.textBox16.Width = 1.02F;
            // 
            // textBox18
            // 
            this.textBox18.CanShrink = true;
            this.textBox18.Height = 0.15F;
            this.textBox18.Left = 4.985F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox18.Text = "Cargos";
            this.textBox18.Top = 0.13F;
            this.textBox18.Width = 1.017F;
            // 
            // textBox23
            // 
            this.textBox23.CanShrink = true;
            this.textBox23.Height = 0.15F;
            this.textBox23.Left = 7.066F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox23.Text = "Saldo Actual";
            this.textBox23.Top = 0.13F;
            this.textBox23.Width = 0.92F;
            // 
            // textBox24
            // 
            this.textBox24.CanShrink = true;
            this.textBox24.Height = 0.15F;
            this.textBox24.Left = 6.032F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: right; tex" +
    "t-decoration: underline; ddo-char-set: 1";
            this.textBox24.Text = "Abonos";
            this.textBox24.Top = 0.13F;
            this.textBox24.Width = 0.997F;
            // 
            // textBox25
            // 
            this.textBox25.CanShrink = true;
            this.textBox25.Height = 0.15F;
            this.textBox25.Left = 1.574F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox25.Text = "Nombre";
            this.textBox25.Top = 0.13F;
            this.textBox25.Width = 2.342F;
            // 
            // textBox27
            // 
            this.textBox27.CanShrink = true;
            this.textBox27.Height = 0.16F;
            this.textBox27.Left = 0.971F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox27.Text = "Concepto";
            this.textBox27.Top = 0.29F;
            this.textBox27.Width = 1.684F;
            // 
            // textBox28
            // 
            this.textBox28.CanShrink = true;
            this.textBox28.Height = 0.16F;
            this.textBox28.Left = 2.675F;
            this.textBox28.Name = "textBox28";
            this.textBox28.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: left; text" +
    "-decoration: underline; ddo-char-set: 1";
            this.textBox28.Text = "Fecha";
            this.textBox28.Top = 0.29F;
            this.textBox28.Width = 0.6030006F;
            // 
            // textBox29
            // 
            this.textBox29.CanShrink = true;
            this.textBox29.Height = 0.16F;
            this.textBox29.Left = 3.945F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox29.Text = "SerieFolio";
            this.textBox29.Top = 0.29F;
            this.textBox29.Width = 1.02F;
            // 
            // textBox2
            // 
            this.textBox2.CanShrink = true;
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 3.313F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Arial; font-size: 8pt; font-weight: normal; text-align: center; te" +
    "xt-decoration: underline; ddo-char-set: 1";
            this.textBox2.Text = "FactProv";
            this.textBox2.Top = 0.29F;
            this.textBox2.Width = 0.603F;
            // 
            // textBox3
            // 
            this.textBox3.CanShrink = true;
            this.textBox3.Height = 0.15F;
            this.textBox3.Left = 8.026F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox3.Text = ".";
            this.textBox3.Top = 0.13F;
            this.textBox3.Width = 0.0439992F;
            // 
            // groupFooterEtiquetas
            // 
            this.groupFooterEtiquetas.CanGrow = false;
            this.groupFooterEtiquetas.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblTotalGeneral,
            this.txtSaldoAnteriorGeneral,
            this.txtCargosGeneral,
            this.txtAbonosGeneral,
            this.txtSaldoActualGeneral,
            this.line12,
            this.line13,
            this.line14,
            this.line15,
            this.textBox31});
            this.groupFooterEtiquetas.Height = 0.192F;
            this.groupFooterEtiquetas.Name = "groupFooterEtiquetas";
            this.groupFooterEtiquetas.Format += new System.EventHandler(this.groupFooterEtiquetas_Format);
            this.groupFooterEtiquetas.BeforePrint += new System.EventHandler(this.groupFooterEtiquetas_BeforePrint);
            // 
            // lblTotalGeneral
            // 
            this.lblTotalGeneral.CanShrink = true;
            this.lblTotalGeneral.Height = 0.14F;
            this.lblTotalGeneral.Left = 1.574F;
            this.lblTotalGeneral.Name = "lblTotalGeneral";
            this.lblTotalGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.lblTotalGeneral.Text = "Total General";
            this.lblTotalGeneral.Top = 0.04F;
            this.lblTotalGeneral.Width = 2.342F;
            // 
            // txtSaldoAnteriorGeneral
            // 
            this.txtSaldoAnteriorGeneral.CanShrink = true;
            this.txtSaldoAnteriorGeneral.Height = 0.14F;
            this.txtSaldoAnteriorGeneral.Left = 3.945F;
            this.txtSaldoAnteriorGeneral.Name = "txtSaldoAnteriorGeneral";
            this.txtSaldoAnteriorGeneral.OutputFormat = resources.GetString("txtSaldoAnteriorGeneral.OutputFormat");
            this.txtSaldoAnteriorGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-c" +
    "har-set: 1";
            this.txtSaldoAnteriorGeneral.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtSaldoAnteriorGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtSaldoAnteriorGeneral.Text = null;
            this.txtSaldoAnteriorGeneral.Top = 0.04F;
            this.txtSaldoAnteriorGeneral.Width = 1.02F;
            // 
            // txtCargosGeneral
            // 
            this.txtCargosGeneral.CanShrink = true;
            this.txtCargosGeneral.DataField = "ImporteCargo";
            this.txtCargosGeneral.Height = 0.14F;
            this.txtCargosGeneral.Left = 4.985F;
            this.txtCargosGeneral.Name = "txtCargosGeneral";
            this.txtCargosGeneral.OutputFormat = resources.GetString("txtCargosGeneral.OutputFormat");
            this.txtCargosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtCargosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtCargosGeneral.Text = null;
            this.txtCargosGeneral.Top = 0.04F;
            this.txtCargosGeneral.Width = 1.017F;
            // 
            // txtAbonosGeneral
            // 
            this.txtAbonosGeneral.CanShrink = true;
            this.txtAbonosGeneral.DataField = "ImporteAbono";
            this.txtAbonosGeneral.Height = 0.14F;
            this.txtAbonosGeneral.Left = 6.032F;
            this.txtAbonosGeneral.Name = "txtAbonosGeneral";
            this.txtAbonosGeneral.OutputFormat = resources.GetString("txtAbonosGeneral.OutputFormat");
            this.txtAbonosGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonosGeneral.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.txtAbonosGeneral.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.txtAbonosGeneral.Text = null;
            this.txtAbonosGeneral.Top = 0.04F;
            this.txtAbonosGeneral.Width = 0.997F;
            // 
            // txtSaldoActualGeneral
            // 
            this.txtSaldoActualGeneral.CanShrink = true;
            this.txtSaldoActualGeneral.Height = 0.14F;
            this.txtSaldoActualGeneral.Left = 7.066F;
            this.txtSaldoActualGeneral.Name = "txtSaldoActualGeneral";
            this.txtSaldoActualGeneral.OutputFormat = resources.GetString("txtSaldoActualGeneral.OutputFormat");
            this.txtSaldoActualGeneral.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoActualGeneral.Text = null;
            this.txtSaldoActualGeneral.Top = 0.04F;
            this.txtSaldoActualGeneral.Width = 0.92F;
            // 
            // line12
            // 
            this.line12.Height = 0F;
            this.line12.Left = 3.945F;
            this.line12.LineWeight = 1F;
            this.line12.Name = "line12";
            this.line12.Top = 0.02F;
            this.line12.Width = 1.017019F;
            this.line12.X1 = 3.945F;
            this.line12.X2 = 4.962019F;
            this.line12.Y1 = 0.02F;
            this.line12.Y2 = 0.02F;
            // 
            // line13
            // 
            this.line13.Height = 0F;
            this.line13.Left = 4.985001F;
            this.line13.LineWeight = 1F;
            this.line13.Name = "line13";
            this.line13.Top = 0.02F;
            this.line13.Width = 1.017018F;
            this.line13.X1 = 4.985001F;
            this.line13.X2 = 6.002019F;
            this.line13.Y1 = 0.02F;
            this.line13.Y2 = 0.02F;
            // 
            // line14
            // 
            this.line14.Height = 0F;
            this.line14.Left = 6.032001F;
            this.line14.LineWeight = 1F;
            this.line14.Name = "line14";
            this.line14.Top = 0.02F;
            this.line14.Width = 0.9970198F;
            this.line14.X1 = 6.032001F;
            this.line14.X2 = 7.029021F;
            this.line14.Y1 = 0.02F;
            this.line14.Y2 = 0.02F;
            // 
            // line15
            // 
            this.line15.Height = 0F;
            this.line15.Left = 7.066F;
            this.line15.LineWeight = 1F;
            this.line15.Name = "line15";
            this.line15.Top = 0.02F;
            this.line15.Width = 0.9100051F;
            this.line15.X1 = 7.066F;
            this.line15.X2 = 7.976005F;
            this.line15.Y1 = 0.02F;
            this.line15.Y2 = 0.02F;
            // 
            // textBox31
            // 
            this.textBox31.CanShrink = true;
            this.textBox31.Height = 0.14F;
            this.textBox31.Left = 8.026F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox31.Text = ".";
            this.textBox31.Top = 0.04000001F;
            this.textBox31.Width = 0.0439992F;
            // 
            // groupEmpresa
            // 
            this.groupEmpresa.CanGrow = false;
            this.groupEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtHeaderEmpresa,
            this.txtEmpresa,
            this.textBox19});
            this.groupEmpresa.Height = 0.15F;
            this.groupEmpresa.Name = "groupEmpresa";
            // 
            // txtHeaderEmpresa
            // 
            this.txtHeaderEmpresa.DataField = "EmpresaClave";
            this.txtHeaderEmpresa.Height = 0.14F;
            this.txtHeaderEmpresa.Left = 0.02F;
            this.txtHeaderEmpresa.MultiLine = false;
            this.txtHeaderEmpresa.Name = "txtHeaderEmpresa";
            this.txtHeaderEmpresa.OutputFormat = resources.GetString("txtHeaderEmpresa.OutputFormat");
            this.txtHeaderEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderEmpresa.Text = null;
            this.txtHeaderEmpresa.Top = 0F;
            this.txtHeaderEmpresa.Width = 0.262F;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.DataField = "Empresa.Nombre";
            this.txtEmpresa.Height = 0.14F;
            this.txtEmpresa.Left = 0.302F;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtEmpresa.Text = null;
            this.txtEmpresa.Top = 0F;
            this.txtEmpresa.Width = 7.684F;
            // 
            // textBox19
            // 
            this.textBox19.CanShrink = true;
            this.textBox19.Height = 0.14F;
            this.textBox19.Left = 8.026F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox19.Text = ".";
            this.textBox19.Top = 0F;
            this.textBox19.Width = 0.0439992F;
            // 
            // groupFooterEmpresa
            // 
            this.groupFooterEmpresa.CanGrow = false;
            this.groupFooterEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox26,
            this.txtCargosEmpresa,
            this.txtAbonosEmpresa,
            this.txtSaldoActualEmpresa,
            this.line8,
            this.line9,
            this.line10,
            this.line11,
            this.textBox30,
            this.txtSaldoAnteriorEmpresa,
            this.line16});
            this.groupFooterEmpresa.Height = 0.197F;
            this.groupFooterEmpresa.Name = "groupFooterEmpresa";
           
            this.groupFooterEmpresa.Format += new System.EventHandler(this.groupFooterEmpresa_Format);
            this.groupFooterEmpresa.BeforePrint += new System.EventHandler(this.groupFooterEmpresa_BeforePrint);
            // 
            // textBox26
            // 
            this.textBox26.CanShrink = true;
            this.textBox26.Height = 0.14F;
            this.textBox26.Left = 1.574F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox26.Text = "Total Empresa";
            this.textBox26.Top = 0.04F;
            this.textBox26.Width = 2.342F;
            // 
            // txtCargosEmpresa
            // 
            this.txtCargosEmpresa.CanShrink = true;
            this.txtCargosEmpresa.DataField = "ImporteCargo";
            this.txtCargosEmpresa.Height = 0.14F;
            this.txtCargosEmpresa.Left = 4.985F;
            this.txtCargosEmpresa.Name = "txtCargosEmpresa";
            this.txtCargosEmpresa.OutputFormat = resources.GetString("txtCargosEmpresa.OutputFormat");
            this.txtCargosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtCargosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosEmpresa.Text = null;
            this.txtCargosEmpresa.Top = 0.04F;
            this.txtCargosEmpresa.Width = 1.017F;
            // 
            // txtAbonosEmpresa
            // 
            this.txtAbonosEmpresa.CanShrink = true;
            this.txtAbonosEmpresa.DataField = "ImporteAbono";
            this.txtAbonosEmpresa.Height = 0.14F;
            this.txtAbonosEmpresa.Left = 6.032F;
            this.txtAbonosEmpresa.Name = "txtAbonosEmpresa";
            this.txtAbonosEmpresa.OutputFormat = resources.GetString("txtAbonosEmpresa.OutputFormat");
            this.txtAbonosEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonosEmpresa.SummaryGroup = "groupEmpresa";
            this.txtAbonosEmpresa.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosEmpresa.Text = null;
            this.txtAbonosEmpresa.Top = 0.04F;
            this.txtAbonosEmpresa.Width = 0.997F;
            // 
            // txtSaldoActualEmpresa
            // 
            this.txtSaldoActualEmpresa.CanShrink = true;
            this.txtSaldoActualEmpresa.Height = 0.14F;
            this.txtSaldoActualEmpresa.Left = 7.066F;
            this.txtSaldoActualEmpresa.Name = "txtSaldoActualEmpresa";
            this.txtSaldoActualEmpresa.OutputFormat = resources.GetString("txtSaldoActualEmpresa.OutputFormat");
            this.txtSaldoActualEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoActualEmpresa.SummaryGroup = "groupEmpresa";
            this.txtSaldoActualEmpresa.Text = null;
            this.txtSaldoActualEmpresa.Top = 0.04F;
            this.txtSaldoActualEmpresa.Width = 0.92F;
            // 
            // line8
            // 
            this.line8.Height = 0F;
            this.line8.Left = 3.945F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 0.04000001F;
            this.line8.Width = 1.017019F;
            this.line8.X1 = 3.945F;
            this.line8.X2 = 4.962019F;
            this.line8.Y1 = 0.04000001F;
            this.line8.Y2 = 0.04000001F;
            // 
            // line9
            // 
            this.line9.Height = 0F;
            this.line9.Left = 4.985001F;
            this.line9.LineWeight = 1F;
            this.line9.Name = "line9";
            this.line9.Top = 0.02F;
            this.line9.Width = 1.017018F;
            this.line9.X1 = 4.985001F;
            this.line9.X2 = 6.002019F;
            this.line9.Y1 = 0.02F;
            this.line9.Y2 = 0.02F;
            // 
            // line10
            // 
            this.line10.Height = 0F;
            this.line10.Left = 6.032001F;
            this.line10.LineWeight = 1F;
            this.line10.Name = "line10";
            this.line10.Top = 0.02F;
            this.line10.Width = 0.9970198F;
            this.line10.X1 = 6.032001F;
            this.line10.X2 = 7.029021F;
            this.line10.Y1 = 0.02F;
            this.line10.Y2 = 0.02F;
            // 
            // line11
            // 
            this.line11.Height = 0F;
            this.line11.Left = 7.066F;
            this.line11.LineWeight = 1F;
            this.line11.Name = "line11";
            this.line11.Top = 0.02F;
            this.line11.Width = 0.9100051F;
            this.line11.X1 = 7.066F;
            this.line11.X2 = 7.976005F;
            this.line11.Y1 = 0.02F;
            this.line11.Y2 = 0.02F;
            // 
            // textBox30
            // 
            this.textBox30.CanShrink = true;
            this.textBox30.Height = 0.14F;
            this.textBox30.Left = 8.026F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox30.Text = ".";
            this.textBox30.Top = 0.04000001F;
            this.textBox30.Width = 0.0439992F;
            // 
            // txtSaldoAnteriorEmpresa
            // 
            this.txtSaldoAnteriorEmpresa.CanShrink = true;
            this.txtSaldoAnteriorEmpresa.Height = 0.14F;
            this.txtSaldoAnteriorEmpresa.Left = 3.945F;
            this.txtSaldoAnteriorEmpresa.Name = "txtSaldoAnteriorEmpresa";
            this.txtSaldoAnteriorEmpresa.OutputFormat = resources.GetString("txtSaldoAnteriorEmpresa.OutputFormat");
            this.txtSaldoAnteriorEmpresa.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoAnteriorEmpresa.Text = null;
            this.txtSaldoAnteriorEmpresa.Top = 0.04F;
            this.txtSaldoAnteriorEmpresa.Width = 1.02F;
            // 
            // line16
            // 
            this.line16.Height = 0F;
            this.line16.Left = 3.945001F;
            this.line16.LineWeight = 1F;
            this.line16.Name = "line16";
            this.line16.Top = 0.02200001F;
            this.line16.Width = 1.017017F;
            this.line16.X1 = 3.945001F;
            this.line16.X2 = 4.962018F;
            this.line16.Y1 = 0.02200001F;
            this.line16.Y2 = 0.02200001F;
            // 
            // groupSucursal
            // 
            this.groupSucursal.CanGrow = false;
            this.groupSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox54,
            this.txtHeaderSucursal,
            this.txtSucursal,
            this.textBox8});
            this.groupSucursal.Height = 0.15F;
            this.groupSucursal.Name = "groupSucursal";
            // 
            // textBox54
            // 
            this.textBox54.DataField = "EmpresaClave";
            this.textBox54.Height = 0.14F;
            this.textBox54.Left = 0.02F;
            this.textBox54.MultiLine = false;
            this.textBox54.Name = "textBox54";
            this.textBox54.OutputFormat = resources.GetString("textBox54.OutputFormat");
            this.textBox54.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox54.Text = null;
            this.textBox54.Top = 0F;
            this.textBox54.Width = 0.262F;
            // 
            // txtHeaderSucursal
            // 
            this.txtHeaderSucursal.DataField = "SucursalClave";
            this.txtHeaderSucursal.Height = 0.14F;
            this.txtHeaderSucursal.Left = 0.302F;
            this.txtHeaderSucursal.Name = "txtHeaderSucursal";
            this.txtHeaderSucursal.OutputFormat = resources.GetString("txtHeaderSucursal.OutputFormat");
            this.txtHeaderSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtHeaderSucursal.Text = null;
            this.txtHeaderSucursal.Top = 0F;
            this.txtHeaderSucursal.Width = 0.239F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.DataField = "Sucursal.Nombre";
            this.txtSucursal.Height = 0.14F;
            this.txtSucursal.Left = 0.561F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtSucursal.Text = null;
            this.txtSucursal.Top = 0F;
            this.txtSucursal.Width = 7.425F;
            // 
            // textBox8
            // 
            this.textBox8.CanShrink = true;
            this.textBox8.Height = 0.14F;
            this.textBox8.Left = 8.026F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox8.Text = ".";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 0.0439992F;
            // 
            // groupFooterSucursal
            // 
            this.groupFooterSucursal.CanGrow = false;
            this.groupFooterSucursal.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox17,
            this.txtSaldoAnteriorSucursal,
            this.txtCargosSucursal,
            this.txtAbonosSucursal,
            this.txtSaldoActualSucursal,
            this.line4,
            this.line5,
            this.line6,
            this.line7,
            this.textBox22});
            this.groupFooterSucursal.Height = 0.187F;
            this.groupFooterSucursal.Name = "groupFooterSucursal";
            this.groupFooterSucursal.Format += new System.EventHandler(this.groupFooterSucursal_Format);
            this.groupFooterSucursal.BeforePrint += new System.EventHandler(this.groupFooterSucursal_BeforePrint);
            // 
            // textBox17
            // 
            this.textBox17.CanShrink = true;
            this.textBox17.Height = 0.14F;
            this.textBox17.Left = 1.574F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox17.Text = "Total Sucursal";
            this.textBox17.Top = 0.04F;
            this.textBox17.Width = 2.342F;
            // 
            // txtSaldoAnteriorSucursal
            // 
            this.txtSaldoAnteriorSucursal.CanShrink = true;
            this.txtSaldoAnteriorSucursal.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorSucursal.DistinctField = "ProveedorClave";
            this.txtSaldoAnteriorSucursal.Height = 0.14F;
            this.txtSaldoAnteriorSucursal.Left = 3.945F;
            this.txtSaldoAnteriorSucursal.Name = "txtSaldoAnteriorSucursal";
            this.txtSaldoAnteriorSucursal.OutputFormat = resources.GetString("txtSaldoAnteriorSucursal.OutputFormat");
            this.txtSaldoAnteriorSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoAnteriorSucursal.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoAnteriorSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorSucursal.Text = null;
            this.txtSaldoAnteriorSucursal.Top = 0.04F;
            this.txtSaldoAnteriorSucursal.Width = 1.02F;
            // 
            // txtCargosSucursal
            // 
            this.txtCargosSucursal.CanShrink = true;
            this.txtCargosSucursal.DataField = "ImporteCargo";
            this.txtCargosSucursal.Height = 0.14F;
            this.txtCargosSucursal.Left = 4.985F;
            this.txtCargosSucursal.Name = "txtCargosSucursal";
            this.txtCargosSucursal.OutputFormat = resources.GetString("txtCargosSucursal.OutputFormat");
            this.txtCargosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargosSucursal.SummaryGroup = "groupSucursal";
            this.txtCargosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosSucursal.Text = null;
            this.txtCargosSucursal.Top = 0.04F;
            this.txtCargosSucursal.Width = 1.017F;
            // 
            // txtAbonosSucursal
            // 
            this.txtAbonosSucursal.CanShrink = true;
            this.txtAbonosSucursal.DataField = "ImporteAbono";
            this.txtAbonosSucursal.Height = 0.14F;
            this.txtAbonosSucursal.Left = 6.032F;
            this.txtAbonosSucursal.Name = "txtAbonosSucursal";
            this.txtAbonosSucursal.OutputFormat = resources.GetString("txtAbonosSucursal.OutputFormat");
            this.txtAbonosSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonosSucursal.SummaryGroup = "groupSucursal";
            this.txtAbonosSucursal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosSucursal.Text = null;
            this.txtAbonosSucursal.Top = 0.04F;
            this.txtAbonosSucursal.Width = 0.997F;
            // 
            // txtSaldoActualSucursal
            // 
            this.txtSaldoActualSucursal.CanShrink = true;
            this.txtSaldoActualSucursal.Height = 0.14F;
            this.txtSaldoActualSucursal.Left = 7.066F;
            this.txtSaldoActualSucursal.Name = "txtSaldoActualSucursal";
            this.txtSaldoActualSucursal.OutputFormat = resources.GetString("txtSaldoActualSucursal.OutputFormat");
            this.txtSaldoActualSucursal.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoActualSucursal.SummaryGroup = "groupSucursal";
            this.txtSaldoActualSucursal.Text = null;
            this.txtSaldoActualSucursal.Top = 0.04F;
            this.txtSaldoActualSucursal.Width = 0.92F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 7.066F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 0.02F;
            this.line4.Width = 0.9100041F;
            this.line4.X1 = 7.066F;
            this.line4.X2 = 7.976004F;
            this.line4.Y1 = 0.02F;
            this.line4.Y2 = 0.02F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 6.032F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 0.02F;
            this.line5.Width = 0.9970207F;
            this.line5.X1 = 6.032F;
            this.line5.X2 = 7.029021F;
            this.line5.Y1 = 0.02F;
            this.line5.Y2 = 0.02F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 4.985F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.02F;
            this.line6.Width = 1.017019F;
            this.line6.X1 = 4.985F;
            this.line6.X2 = 6.002019F;
            this.line6.Y1 = 0.02F;
            this.line6.Y2 = 0.02F;
            // 
            // line7
            // 
            this.line7.Height = 0F;
            this.line7.Left = 3.945F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 0.02F;
            this.line7.Width = 1.017019F;
            this.line7.X1 = 3.945F;
            this.line7.X2 = 4.962019F;
            this.line7.Y1 = 0.02F;
            this.line7.Y2 = 0.02F;
            // 
            // textBox22
            // 
            this.textBox22.CanShrink = true;
            this.textBox22.Height = 0.14F;
            this.textBox22.Left = 8.026F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox22.Text = ".";
            this.textBox22.Top = 0.04000001F;
            this.textBox22.Width = 0.0439992F;
            // 
            // groupCuenta
            // 
            this.groupCuenta.CanGrow = false;
            this.groupCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox9});
            this.groupCuenta.DataField = "CuentaClave";
            this.groupCuenta.Height = 0.15F;
            this.groupCuenta.Name = "groupCuenta";
            // 
            // textBox4
            // 
            this.textBox4.DataField = "EmpresaClave";
            this.textBox4.Height = 0.14F;
            this.textBox4.Left = 0.02F;
            this.textBox4.MultiLine = false;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.262F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "SucursalClave";
            this.textBox5.Height = 0.14F;
            this.textBox5.Left = 0.302F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.239F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "Cuenta.Nombre";
            this.textBox6.Height = 0.14F;
            this.textBox6.Left = 0.971F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 7.015F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "CuentaClave";
            this.textBox7.Height = 0.14F;
            this.textBox7.Left = 0.561F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.textBox7.Text = null;
            this.textBox7.Top = 0F;
            this.textBox7.Width = 0.39F;
            // 
            // textBox9
            // 
            this.textBox9.CanShrink = true;
            this.textBox9.Height = 0.14F;
            this.textBox9.Left = 8.026F;
            this.textBox9.Name = "textBox9";
            this.textBox9.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox9.Text = ".";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 0.0439992F;
            // 
            // groupFooterCuenta
            // 
            this.groupFooterCuenta.CanGrow = false;
            this.groupFooterCuenta.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox12,
            this.txtSaldoAnteriorCuenta,
            this.txtCargosCuenta,
            this.txtAbonosCuenta,
            this.txtSaldoActualCuenta,
            this.linSubDoc,
            this.line1,
            this.line2,
            this.line3,
            this.textBox21});
            this.groupFooterCuenta.Height = 0.205F;
            this.groupFooterCuenta.Name = "groupFooterCuenta";
            this.groupFooterCuenta.Format += new System.EventHandler(this.groupFooterCuenta_Format);
            
            this.groupFooterCuenta.BeforePrint += new System.EventHandler(this.groupFooterCuenta_BeforePrint);
            // 
            // textBox12
            // 
            this.textBox12.CanShrink = true;
            this.textBox12.Height = 0.14F;
            this.textBox12.Left = 1.574F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: left; text-d" +
    "ecoration: none; ddo-char-set: 1";
            this.textBox12.Text = "Total Cuenta";
            this.textBox12.Top = 0.06F;
            this.textBox12.Width = 2.342F;
            // 
            // txtSaldoAnteriorCuenta
            // 
            this.txtSaldoAnteriorCuenta.CanShrink = true;
            this.txtSaldoAnteriorCuenta.DataField = "SaldoAnterior";
            this.txtSaldoAnteriorCuenta.DistinctField = "ProveedorClave";
            this.txtSaldoAnteriorCuenta.Height = 0.14F;
            this.txtSaldoAnteriorCuenta.Left = 3.945F;
            this.txtSaldoAnteriorCuenta.Name = "txtSaldoAnteriorCuenta";
            this.txtSaldoAnteriorCuenta.OutputFormat = resources.GetString("txtSaldoAnteriorCuenta.OutputFormat");
            this.txtSaldoAnteriorCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoAnteriorCuenta.SummaryFunc = DataDynamics.ActiveReports.SummaryFunc.DSum;
            this.txtSaldoAnteriorCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoAnteriorCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoAnteriorCuenta.Text = null;
            this.txtSaldoAnteriorCuenta.Top = 0.05999999F;
            this.txtSaldoAnteriorCuenta.Width = 1.02F;
            // 
            // txtCargosCuenta
            // 
            this.txtCargosCuenta.CanShrink = true;
            this.txtCargosCuenta.DataField = "ImporteCargo";
            this.txtCargosCuenta.Height = 0.14F;
            this.txtCargosCuenta.Left = 4.985F;
            this.txtCargosCuenta.Name = "txtCargosCuenta";
            this.txtCargosCuenta.OutputFormat = resources.GetString("txtCargosCuenta.OutputFormat");
            this.txtCargosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargosCuenta.SummaryGroup = "groupCuenta";
            this.txtCargosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargosCuenta.Text = null;
            this.txtCargosCuenta.Top = 0.05999999F;
            this.txtCargosCuenta.Width = 1.017F;
            // 
            // txtAbonosCuenta
            // 
            this.txtAbonosCuenta.CanShrink = true;
            this.txtAbonosCuenta.DataField = "ImporteAbono";
            this.txtAbonosCuenta.Height = 0.14F;
            this.txtAbonosCuenta.Left = 6.032F;
            this.txtAbonosCuenta.Name = "txtAbonosCuenta";
            this.txtAbonosCuenta.OutputFormat = resources.GetString("txtAbonosCuenta.OutputFormat");
            this.txtAbonosCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonosCuenta.SummaryGroup = "groupCuenta";
            this.txtAbonosCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonosCuenta.Text = null;
            this.txtAbonosCuenta.Top = 0.05999999F;
            this.txtAbonosCuenta.Width = 0.997F;
            // 
            // txtSaldoActualCuenta
            // 
            this.txtSaldoActualCuenta.CanShrink = true;
            this.txtSaldoActualCuenta.DataField = "SubTotal";
            this.txtSaldoActualCuenta.Height = 0.14F;
            this.txtSaldoActualCuenta.Left = 7.066F;
            this.txtSaldoActualCuenta.Name = "txtSaldoActualCuenta";
            this.txtSaldoActualCuenta.OutputFormat = resources.GetString("txtSaldoActualCuenta.OutputFormat");
            this.txtSaldoActualCuenta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoActualCuenta.SummaryGroup = "groupCuenta";
            this.txtSaldoActualCuenta.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActualCuenta.Text = null;
            this.txtSaldoActualCuenta.Top = 0.05999999F;
            this.txtSaldoActualCuenta.Width = 0.92F;
            // 
            // linSubDoc
            // 
            this.linSubDoc.Height = 0F;
            this.linSubDoc.Left = 3.945F;
            this.linSubDoc.LineWeight = 1F;
            this.linSubDoc.Name = "linSubDoc";
            this.linSubDoc.Top = 0.03F;
            this.linSubDoc.Width = 1.01702F;
            this.linSubDoc.X1 = 3.945F;
            this.linSubDoc.X2 = 4.96202F;
            this.linSubDoc.Y1 = 0.03F;
            this.linSubDoc.Y2 = 0.03F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.985001F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.03F;
            this.line1.Width = 1.017018F;
            this.line1.X1 = 4.985001F;
            this.line1.X2 = 6.002019F;
            this.line1.Y1 = 0.03F;
            this.line1.Y2 = 0.03F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 6.032001F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.03F;
            this.line2.Width = 0.9970198F;
            this.line2.X1 = 6.032001F;
            this.line2.X2 = 7.029021F;
            this.line2.Y1 = 0.03F;
            this.line2.Y2 = 0.03F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 7.066F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.03F;
            this.line3.Width = 0.9100051F;
            this.line3.X1 = 7.066F;
            this.line3.X2 = 7.976005F;
            this.line3.Y1 = 0.03F;
            this.line3.Y2 = 0.03F;
            // 
            // textBox21
            // 
            this.textBox21.CanShrink = true;
            this.textBox21.Height = 0.14F;
            this.textBox21.Left = 8.026F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox21.Text = ".";
            this.textBox21.Top = 0.06F;
            this.textBox21.Width = 0.0439992F;
            // 
            // groupCliente
            // 
            this.groupCliente.CanGrow = false;
            this.groupCliente.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtCta,
            this.txtSuc,
            this.txtEmp,
            this.txtNombreCliente,
            this.txtSaldoAnterior,
            this.txtCargos,
            this.txtAbonos,
            this.txtSaldoActual,
            this.txtClaveCliente,
            this.textBox10});

            this.groupCliente.DataField = "ProveedorClave";

            this.groupCliente.Height = 0.14F;
            this.groupCliente.Name = "groupCliente";

        
            this.groupCliente.Format += new System.EventHandler(this.groupCliente_Format_1);
            this.groupCliente.BeforePrint += new System.EventHandler(this.groupCliente_BeforePrint);
            // 
            // txtCta
            // 
            this.txtCta.DataField = "CuentaClave";
            this.txtCta.Height = 0.14F;
            this.txtCta.Left = 0.561F;
            this.txtCta.Name = "txtCta";
            this.txtCta.OutputFormat = resources.GetString("txtCta.OutputFormat");
            this.txtCta.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtCta.Text = null;
            this.txtCta.Top = 0F;
            this.txtCta.Width = 0.39F;
            // 
            // txtSuc
            // 
            this.txtSuc.DataField = "SucursalClave";
            this.txtSuc.Height = 0.14F;
            this.txtSuc.Left = 0.302F;
            this.txtSuc.Name = "txtSuc";
            this.txtSuc.OutputFormat = resources.GetString("txtSuc.OutputFormat");
            this.txtSuc.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtSuc.Text = null;
            this.txtSuc.Top = 0F;
            this.txtSuc.Width = 0.239F;
            // 
            // txtEmp
            // 
            this.txtEmp.DataField = "EmpresaClave";
            this.txtEmp.Height = 0.14F;
            this.txtEmp.Left = 0.02F;
            this.txtEmp.MultiLine = false;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OutputFormat = resources.GetString("txtEmp.OutputFormat");
            this.txtEmp.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: center; ddo-" +
    "char-set: 1";
            this.txtEmp.Text = null;
            this.txtEmp.Top = 0F;
            this.txtEmp.Width = 0.262F;
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.CanGrow = false;
            
            this.txtNombreCliente.DataField = "Proveedor.Nombre";

            this.txtNombreCliente.Height = 0.14F;
            this.txtNombreCliente.Left = 1.574F;
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; ddo-char-set: 1";
            this.txtNombreCliente.Text = null;
            this.txtNombreCliente.Top = 0F;
            this.txtNombreCliente.Width = 2.342F;
            // 
            // txtSaldoAnterior
            // 
            this.txtSaldoAnterior.CanShrink = true;
            this.txtSaldoAnterior.DataField = "SaldoAnterior";
            this.txtSaldoAnterior.Height = 0.14F;
            this.txtSaldoAnterior.Left = 3.945F;
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.OutputFormat = resources.GetString("txtSaldoAnterior.OutputFormat");
            this.txtSaldoAnterior.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoAnterior.Text = null;
            this.txtSaldoAnterior.Top = 0F;
            this.txtSaldoAnterior.Width = 1.02F;
            // 
            // txtCargos
            // 
            this.txtCargos.CanShrink = true;
            this.txtCargos.DataField = "ImporteCargo";
            this.txtCargos.Height = 0.14F;
            this.txtCargos.Left = 4.985F;
            this.txtCargos.Name = "txtCargos";
            this.txtCargos.OutputFormat = resources.GetString("txtCargos.OutputFormat");
            this.txtCargos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtCargos.SummaryGroup = "groupCliente";
            this.txtCargos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtCargos.Text = null;
            this.txtCargos.Top = 0F;
            this.txtCargos.Width = 1.017F;
            // 
            // txtAbonos
            // 
            this.txtAbonos.CanShrink = true;
            this.txtAbonos.DataField = "ImporteAbono";
            this.txtAbonos.Height = 0.14F;
            this.txtAbonos.Left = 6.032F;
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.OutputFormat = resources.GetString("txtAbonos.OutputFormat");
            this.txtAbonos.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtAbonos.SummaryGroup = "groupCliente";
            this.txtAbonos.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtAbonos.Text = null;
            this.txtAbonos.Top = 0F;
            this.txtAbonos.Width = 0.997F;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.CanShrink = true;
            this.txtSaldoActual.DataField = "SubTotal";
            this.txtSaldoActual.Height = 0.14F;
            this.txtSaldoActual.Left = 7.066F;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.OutputFormat = resources.GetString("txtSaldoActual.OutputFormat");
            this.txtSaldoActual.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtSaldoActual.SummaryGroup = "groupCliente";
            this.txtSaldoActual.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.txtSaldoActual.Text = null;
            this.txtSaldoActual.Top = 0F;
            this.txtSaldoActual.Width = 0.92F;
            // 
            // txtClaveCliente
            // 

            this.txtClaveCliente.DataField = "Proveedor.Clave";

            this.txtClaveCliente.Height = 0.14F;
            this.txtClaveCliente.Left = 0.971F;
            this.txtClaveCliente.Name = "txtClaveCliente";
            this.txtClaveCliente.OutputFormat = resources.GetString("txtClaveCliente.OutputFormat");
            this.txtClaveCliente.Style = "font-family: Arial; font-size: 8pt; font-weight: bold; text-align: right; ddo-" +
    "char-set: 1";
            this.txtClaveCliente.Text = null;
            this.txtClaveCliente.Top = 0F;
            this.txtClaveCliente.Width = 0.583F;
            // 
            // textBox10
            // 
            this.textBox10.CanShrink = true;
            this.textBox10.Height = 0.14F;
            this.textBox10.Left = 8.026F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "color: Transparent; font-family: Arial; font-size: 8pt; font-weight: normal; te" +
    "xt-align: center; text-decoration: underline; ddo-char-set: 1";
            this.textBox10.Text = ".";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.0439992F;
            // 
            // groupFooterCliente
            // 
            this.groupFooterCliente.Height = 0F;
            this.groupFooterCliente.Name = "groupFooterCliente";
            // 
            // rptRelacionesAnaliticasProveedores
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.125F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupEtiquetas);
            this.Sections.Add(this.groupEmpresa);
            this.Sections.Add(this.groupSucursal);
            this.Sections.Add(this.groupCuenta);
            this.Sections.Add(this.groupCliente);
            this.Sections.Add(this.detalle);
            this.Sections.Add(this.groupFooterCliente);
            this.Sections.Add(this.groupFooterCuenta);
            this.Sections.Add(this.groupFooterSucursal);
            this.Sections.Add(this.groupFooterEmpresa);
            this.Sections.Add(this.groupFooterEtiquetas);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
            "size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptRelacionesAnaliticasProveedores_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualEmpresa)).EndInit();            
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeaderSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActualCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCargos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClaveCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
